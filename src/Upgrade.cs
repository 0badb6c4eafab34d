/*
 * Sells a one-time unlock: clicking this object starts a non-consumable payment, and the next
 * Update checks the result through a broadcast message and the stored purchase status, saving it
 * in the PP_KEY_FULL preference. Once that preference is positive, each frame shows the upgraded
 * marker and hides this object.
 */
using UnityEngine;
using mp;

public class Upgrade : MonoBehaviour
{
	//replace resources with respective account resources key
	public static string serviceId = "YOUR_SERVICE_ID";
	public static string inAppSecret = "YOUR_IN_APP_SECRET";
	public static string productName = "UpgradeAngka";

	/// <summary>
	/// Set by a click and cleared after the single check in Update.
	/// </summary>
	private bool check;
	[SerializeField] private GameObject UpgradedText;
	
	// Use this for initialization
	void Start ()
	{
		check = false;
		MpUtils.EnablePaymentBroadcast("mp.demo.permissions.PAYMENT_BROADCAST");

	}
	
	// Update is called once per frame
	void Update ()
	{
		if (check) {
			PollBroadcastMessages();
			// restore always clears check, so the purchase is checked in one frame only; any
			// status other than Billed writes 0 to the key.
			restore();
		}
		// PlayerPrefs persists across sessions, so an earlier unlock also swaps this object for
		// the marker.
		if (PlayerPrefs.GetInt ("PP_KEY_FULL", 0) > 0) {
			UpgradedText.SetActive (true);
			gameObject.SetActive(false);
		}
	}

	void OnMouseUp ()
	{
		MpUtils.MakePayment(new PaymentRequest()
		                    {
								serviceId = serviceId,
								appSecret = inAppSecret,
		                       productName = productName,
		                       displayString = "Unlock full version",
		                       consumable = false
		});
		check = true;

	}

	private void PollBroadcastMessages() {
		long messageId = MpUtils.PullBroadcastMessageId();
		if (messageId > 0L) {
			// Only a Billed response for this product sets the flag; other responses leave check
			// unchanged.
			MpUtils.QueryPaymentResponse(messageId, delegate(PaymentResponse response) {
				// If the above query doesn't fail, we can deduce that messageId is a payment response message identifier.
				if (response != null &&
				    response.billingStatus == MessageStatus.Billed &&
				    response.productName == productName) {
						PlayerPrefs.SetInt("PP_KEY_FULL", 1);
						check = false;
				}
			});
		}
	}

	private void restore() {
		MessageStatus status = MpUtils.GetNonConsumablePaymentStatus(serviceId, inAppSecret, productName);
		if (status == MessageStatus.Billed) {
			PlayerPrefs.SetInt("PP_KEY_FULL", 1);
		} else {
			PlayerPrefs.SetInt("PP_KEY_FULL", 0);
		}
		check = false;
	}
}
