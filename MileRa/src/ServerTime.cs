/*
 * Keeps a millisecond offset between the local UTC clock and the game server clock.
 * RequestServerClockSync sends the client's current time, and the SyncClocks handler, registered
 * in Awake, turns the reply into timeAdjustmentMS. CurrentTime and CurrentTimeMS apply that
 * offset, which is zero until the first sync.
 */
using System;

using UnityEngine;

using Lorsalio;
using Lorsalio.Server;
using Lorsalio.Utils;

public class ServerTime : MonoSingleton< ServerTime >
{
	/// <summary>
	/// True when we have shifted the client clock by a mix of client and server clock time.
	/// </summary>
	public static bool IsTimeSynced = false;
	static DateTime earliestUTCTime = TimeUtils.Epoch;

	static long timeAdjustmentMS = 0;
	public static DateTime CurrentTime
	{
		get { return DateTime.UtcNow.AddMilliseconds((double)timeAdjustmentMS); }
	}

	public static long CurrentTimeMS
	{
		get { return DateTimeToUnixTime(CurrentTime); }
	}

	public static bool HasUnixTimeBeenPassed( long unixTime )
	{
		return CurrentTimeMS >= unixTime;
	}

	public static long DateTimeToUnixTime(DateTime clientTime)
	{
		// Milliseconds since TimeUtils.Epoch, truncated toward zero.
		return (long)(clientTime - earliestUTCTime).TotalMilliseconds;
	}

	protected override void Awake()
	{
		base.Awake();

		GameServer4X._onSyncClocks += SyncClocks;
	}

	public void RequestServerClockSync()
	{
		GameServer4X.Send(
			new SyncClocks()
			{
				clientTime = DateTimeToUnixTime(DateTime.UtcNow),
			},
			null,
			false
		);
	}

	private void SyncClocks(SyncClocks syncClocks)
	{
		// Assumes the trip is symmetric. For example, sent at 1000, handled at 1200 and server
		// time 5000 give timeToSend 200 and time 3800, so the adjustment is 3900.
		long timeToSend = DateTimeToUnixTime(DateTime.UtcNow) - syncClocks.clientTime;
		long time = syncClocks.serverTime - DateTimeToUnixTime(DateTime.UtcNow);
		timeAdjustmentMS = time + (timeToSend / 2);
		IsTimeSynced = true;
	}
}
