using System;
using UnityEngine;

/// <summary>
/// Tracks whether the device has a usable network. The state is polled, at most once a second,
/// whenever NetworkUnreachableTime is read; a change raises _onSocketConnectivityChanged with the
/// new reachability.
/// </summary>
public static class NetworkReachabilityDetector
{
	public static event Action<bool> _onSocketConnectivityChanged = delegate { };

	private static bool reachable = true;
	private static DateTime lastPoll = DateTime.MinValue;
	private static DateTime unreachableSince;

	/// <summary>
	/// Seconds since the network was lost, or 0 while it is reachable.
	/// </summary>
	public static float NetworkUnreachableTime
	{
		get
		{
			DateTime now = DateTime.Now;
			if ((now - lastPoll).TotalSeconds >= 1)
			{
				lastPoll = now;
				bool nowReachable = Application.internetReachability != NetworkReachability.NotReachable;
				if (nowReachable != reachable)
				{
					reachable = nowReachable;
					unreachableSince = now;
					_onSocketConnectivityChanged(reachable);
				}
			}
			return reachable ? 0f : (float)(now - unreachableSince).TotalSeconds;
		}
	}
}
