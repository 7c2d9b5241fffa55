/*
 * Shows a countdown until a tile's objective despawns. SetUp stores the tile and converts its Unix
 * despawn time to a DateTime. A coroutine runs only while the component is enabled and recomputes
 * the remaining time against ServerTime every RefreshRate seconds. The timer is shown only when
 * the remaining time falls below a global threshold.
 */
using Lorsalio.Utils;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
    public class ObjectiveDespawnTimer : TileOverlay
    {
        [SerializeField]
        private GameObject timerObject;
        [SerializeField]
        private Text timerText;
        private Tile tile;
        /// <summary>
        /// Set by SetUp. It is not read while tile is null, because CalculateTimeRemaining checks
        /// the tile first.
        /// </summary>
        private DateTime endTime = DateTime.MinValue;

        private void Awake()
        {
            type = TileOverlayType.DespawnTimer;
            // Built in Awake, which Unity runs before OnEnable starts the coroutine that yields
            // it.
            updateRate = new WaitForSeconds(RefreshRate);
        }

        private void OnEnable()
        {
            if (updateState == null)
            {
                updateState = StartCoroutine(UpdateRoutine());
            }
        }

        void OnDisable()
        {
            if (updateState != null)
            {
                StopCoroutine(updateState);
                updateState = null;
            }
        }

        public void SetUp(Tile tileData)
        {
            tile = tileData;
            endTime = tile.DespawnTimeEnd.FromUnixTime();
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
            // A despawn time of 0 means no timer, so the object is hidden and the text cleared.
            if (tile != null && tile.DespawnTimeEnd != 0)
            {
                DateTime currentTime = ServerTime.CurrentTime;
                DateTime currentTimestamp = currentTime > endTime ? endTime : currentTime; // Make sure that the despawn timer never goes below zero

                var timeRemaining = endTime - currentTimestamp;

                // Determine if the time is within the range and visibility should be enabled

                bool displayTimer = (int)timeRemaining.TotalSeconds < GameDefinitions.GlobalSettingAsInt(GlobalSettings.ShowDespawnTimerThresholdSeconds);
                // The seconds are truncated toward zero before the comparison. For example, with a
                // threshold of 60, 59.9 seconds left counts as 59 and shows the timer, while 60.4
                // counts as 60 and hides it. Past the end time the remaining time is clamped to
                // zero, which shows below any positive threshold.
                timerObject.SetActive(displayTimer);

                if (displayTimer)
                {
                    timerText.text = TimeFormatting.LocaliseDuration(timeRemaining, true, " ", ":", false, true);
                }
            }
            else
            {
                timerObject.SetActive(false);
                timerText.text = string.Empty;
            }
        }
    }
}
