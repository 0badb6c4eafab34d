// Stand-in for the mobile payment plug-in's billing service (namespace mp): the calls Upgrade and
// LoadingScene make. It answers unpaid: a payment request fails and no product is billed. Only the
// tests can mark a product billed (MpUtils.billed is internal to them).
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("tests")]

namespace mp {
	public class PaymentRequest {
		public string serviceId, appSecret, productName, displayString;
		public bool consumable;
	}

	public class PaymentResponse {
		public string productName;
		public MessageStatus billingStatus;
	}

	public static class MpUtils {
		internal static HashSet<string> billed = new HashSet<string>();
		static Dictionary<long, PaymentResponse> responses = new Dictionary<long, PaymentResponse>();
		static Queue<long> broadcast = new Queue<long>();

		public static void EnablePaymentBroadcast(string permission){}

		/// <summary>Answers at once with a broadcast message that PullBroadcastMessageId hands out.</summary>
		public static void MakePayment(PaymentRequest request){
			var status = billed.Contains(request.productName) ? MessageStatus.Billed : MessageStatus.Failed;
			Console.WriteLine("payment " + request.productName + " \"" + request.displayString + "\": " + status);
			long id = responses.Count + 1;
			responses[id] = new PaymentResponse { productName = request.productName, billingStatus = status };
			broadcast.Enqueue(id);
		}

		/// <summary>0 when no message waits.</summary>
		public static long PullBroadcastMessageId() => broadcast.Count > 0 ? broadcast.Dequeue() : 0;

		public static void QueryPaymentResponse(long messageId, Action<PaymentResponse> callback){
			responses.TryGetValue(messageId, out var response);
			callback(response);
		}

		public static MessageStatus GetNonConsumablePaymentStatus(string serviceId, string appSecret, string productName){
			return billed.Contains(productName) ? MessageStatus.Billed : MessageStatus.NotSent;
		}
	}
}
