namespace Lorsalio.Websocket
{
	/// <summary>
	/// Acknowledgement frames: the server answers each packet with one, carrying the packet's
	/// message id and a status where 0 is success.
	/// </summary>
	public static class Ack
	{
		/// <summary>
		/// Packet id of an ack frame; no message type uses 0.
		/// </summary>
		public const int PACKET_ID = 0;
		public const int STATUS_SUCCESS = (int)AckStatus.Success;
	}

	public enum AckStatus
	{
		Success = 0,
	}
}
