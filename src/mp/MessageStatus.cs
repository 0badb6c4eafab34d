using UnityEngine;

namespace mp {
	/// <summary>
	/// An enum representing the billing status of a message.
	/// </summary>
	public enum MessageStatus { NotSent = 0, Pending, Billed, Failed };
}
