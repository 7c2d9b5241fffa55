/*
 * Holds a timer's start time, end time and kind as bindable values. The single-argument
 * SetDuration starts the timer at the current server time. The two-argument overload sets both
 * times directly, and SetTimerType records which tile timer this is.
 */
using System;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
    public class TimerView : MonoBehaviour
    {
        public readonly Bindable<DateTime> StartTime = new Bindable<DateTime>();
        public readonly Bindable<DateTime> EndTime = new Bindable<DateTime>();
        public readonly Bindable<MapView.TileTimer> TimerType = new Bindable<MapView.TileTimer>();

        public void SetDuration(DateTime endTime)
        {
            StartTime.Value = ServerTime.CurrentTime;
            EndTime.Value = endTime;
        }

        public void SetDuration(DateTime startTime, DateTime endTime)
        {
            StartTime.Value = startTime;
            EndTime.Value = endTime;
        }

        public void SetTimerType(MapView.TileTimer timerType)
        {
            TimerType.Value = timerType;
        }
    }
}
