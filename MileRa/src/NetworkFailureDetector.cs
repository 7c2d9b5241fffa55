using System;
using System.Collections.Generic;

/// <summary>
/// Watches the packets a connection sends for their acks. When one has waited longer than
/// failureTimeout the network counts as failing until the connection restarts detection.
/// </summary>
public class NetworkFailureDetector
{
	const double failureTimeoutSeconds = 20;

	private readonly Dictionary<int, DateTime> pendingRequests = new Dictionary<int, DateTime>();

	public int NoofPendingAcks { get { return pendingRequests.Count; } }

	public bool IsNetworkExperiencingFailure { get; private set; }

	public void RestartDetecting()
	{
		pendingRequests.Clear();
		IsNetworkExperiencingFailure = false;
	}

	public void RecordRequest(int messageId)
	{
		pendingRequests[messageId] = DateTime.Now;
	}

	public void RecordAck(int messageId)
	{
		pendingRequests.Remove(messageId);
	}

	/// <summary>
	/// True while any request has waited for its ack longer than the timeout.
	/// </summary>
	public bool CheckForProblems()
	{
		DateTime now = DateTime.Now;
		bool failing = false;
		foreach (DateTime sentAt in pendingRequests.Values)
		{
			if ((now - sentAt).TotalSeconds > failureTimeoutSeconds)
			{
				failing = true;
				break;
			}
		}
		IsNetworkExperiencingFailure = failing;
		return failing;
	}
}
