/*
 * Shows a countdown for a tile event and the icon for its kind: build, demolish, release, teleport
 * or ark. SetUp hands the end time and kind to the TimerView, enables the matching icon and
 * renders once. The coroutine, started in OnEnable and stopped in OnDisable, re-renders every
 * RefreshRate seconds.
 */
using System;
using System.Collections;
using Lorsalio.Server;
using Lorsalio.UI.Binding;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
    public class MapEventTimer : TileOverlay
    {
	[SerializeField] private TimerView timerView;
	[SerializeField] private GameObject buildIcon;
	[SerializeField] private GameObject demolishIcon;
	[SerializeField] private GameObject abandonIcon;
	[SerializeField] private GameObject teleportIcon;
	[SerializeField] private GameObject arkIcon;
	[SerializeField] private Text timerText;
	
        private void Awake()
        {
            type = TileOverlayType.MapEventTimer;

            updateRate = new WaitForSeconds(RefreshRate);
        }

        private void OnEnable()
	{
            if (updateState == null)
            {
                updateState = this.StartCoroutine(UpdateRoutine());
            }
	}

	private void OnDisable()
	{
            if (updateState != null)
            {
                StopCoroutine(updateState);
                updateState = null;
            }
	}

	public void SetUp(MapView.TileTimer type, DateTime endTime)
	{
	    timerView.SetDuration(endTime);
	    timerView.SetTimerType(type);
	    
	    buildIcon.SetActive(type == MapView.TileTimer.Build);
	    demolishIcon.SetActive(type == MapView.TileTimer.Demolish);
	    abandonIcon.SetActive(type == MapView.TileTimer.Release);
	    teleportIcon.SetActive(type == MapView.TileTimer.Teleport);
	    arkIcon.SetActive(type == MapView.TileTimer.Ark);

	    CalculateTimeRemaining();
	}

	protected override IEnumerator UpdateRoutine()
	{
	    while (true)
	    {
		CalculateTimeRemaining();

		yield return updateRate;
	    }
	}

	private void CalculateTimeRemaining()
	{
	    // The end time is read back from the TimerView, so the view stays the only place that
	    // holds it.
	    var endTime = timerView.EndTime.Value;
	    var now = ServerTime.CurrentTime;

	    // This clamps now to the end time, so the duration never goes negative. With the end 30 s
	    // ahead, 30 s is shown. Once now passes the end, renderDate equals endTime and zero is
	    // shown.
	    var renderDate = now > endTime ? endTime : now;
	    
	    var timeLeft = endTime - renderDate;

	    timerText.text = TimeFormatting.LocaliseDuration(timeLeft, true, " ", ":", false, true);
	}
    }
}
