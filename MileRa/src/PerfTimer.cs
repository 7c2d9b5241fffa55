/*
 * Logs elapsed wall-clock milliseconds with a label at each checkpoint.
 */
using Lorsalio.Server;
using Lorsalio.Utils;
using System;
using UnityEngine;

public struct PerfTimer
{
    long startTime;
    string timerName;

    public PerfTimer( string name )
    {
        timerName = name;

        startTime = GetTimeMiliseconds();
    }

    public void Checkpoint( string name )
    {
        long now = GetTimeMiliseconds();
        // Measured from construction every time, since startTime is never updated.
        long sinceLastCheckPoint = ( now - startTime );

        Debug.Log( timerName + ": " + sinceLastCheckPoint + " ms - " + name );
    }

    static long GetTimeMiliseconds()
    {
        TimeSpan currentTime = DateTime.UtcNow - TimeUtils.Epoch;
        return (long) currentTime.TotalMilliseconds;
    }
}
