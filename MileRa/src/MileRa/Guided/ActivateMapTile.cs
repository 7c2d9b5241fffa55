/*
 * Guided step that pans the world map camera to one of the player's stored map targets and waits
 * for the player to tap it. WaitForMapTile validates the target index, then waits for the MapView
 * singleton and for the tile view, easing the camera over about one second. It then shows a tile
 * indicator whose tap calls OnInteraction. OnInteraction selects the tile and schedules the next
 * instruction; OnCleanUp clears the selection and indicators.
 */
using System.Collections;
using Lorsalio;
using UnityEngine;
using Lorsalio.Utils;
using MileRa;

namespace MileRa.Guided
{
	public class ActivateMapTile : GuidedProcess
	{
		public ActivateMapTile(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
		{

        }

        /// <summary>
        /// Grid coordinates, truncated to int whenever passed to MapView.
        /// </summary>
        private Vector2 worldCoords;

        public override bool OnEnter()
        {
            processor.AddStepContent(instruction.MapTargetIndex.ToString());
            processor.StartCoroutine(WaitForMapTile());
            return true;
        }

        public IEnumerator WaitForMapTile()
        {
            // setup world coordinates
            if (instruction.MapTargetIndex >= PlayerState.me.MapTargets.Count || instruction.MapTargetIndex < 0)
            {
                // Sets the error and returns without showing the error popup that the later
                // failures show.
                error = "Invalid map target: " + instruction.MapTargetIndex + "/" + PlayerState.me.MapTargets.Count + ".";
                yield break;
            }

            worldCoords = PlayerState.me.MapTargets[instruction.MapTargetIndex];

            // MapView might need to instantiate - wait on it
            var timeoutExpired = Time.time + 15f;
            while (Time.time < timeoutExpired)
            {
                if(MonoSingleton<MapView>.Instance != null)
				    break;

                yield return null;
            }

            if(MonoSingleton<MapView>.Instance == null)
            {
                error = "MapView not initialised.";
                processor.ShowErrorPopup(this);
                yield break;
            }

            var tileView = MonoSingleton<MapView>.Instance.GetTile((int)worldCoords.x, (int)worldCoords.y);
            while (Time.time < timeoutExpired)
            {
                if (tileView != null)
                    break;

                tileView = MonoSingleton<MapView>.Instance.GetTile((int)worldCoords.x, (int)worldCoords.y);
                yield return null;
            }

            if(tileView == null)
            {
                error = "Tile does not exist at " + worldCoords.ToString() + ".";
                processor.ShowErrorPopup(this);
                yield break;
            }

            // Move to tile
            float progress = 0.0f;
            // Runs from 0 to 1 over one time unit; progress grows by deltaTime, so the pan lasts
            // about one second.
            var transitionCurve = AnimationCurve.EaseInOut(0.0f, 0.0f, 1.0f, 1.0f);
            // Falls back to the player's city location when the map has no last known position.
            var startPosition = MonoSingleton<MapView>.Instance.LastKnownPosition ?? (Vector3)PlayerState.me.CityLocation;

            while (progress < 1.0f)
            {
                MonoSingleton<MapView>.Instance.MoveCameraToWorldSpace(Vector3.Lerp(startPosition, tileView.transform.position, transitionCurve.Evaluate(progress)));
                progress += Time.deltaTime;
                yield return null;
            }

            // Snaps exactly onto the tile, since the last lerp may stop short of it; for example,
            // progress 0.98 plus 0.03 exits the loop having last evaluated 0.98.
            MonoSingleton<MapView>.Instance.MoveCameraToGridSpace((int)worldCoords.x, (int)worldCoords.y);

            processor.ShowMapTileIndicator(tileView.gameObject, OnInteraction);

            // Registered only once the indicator is up, so earlier failures register no cleanup.
            processor.OnCleanUp += OnCleanUp;
        }

        public override void OnInteraction()
        {
            MonoSingleton<MapView>.Instance.SelectTile((int)worldCoords.x, (int)worldCoords.y);
            processor.RemoveTileIndicator();
            processor.RemoveButtonHighlight();
            // Clears any running coroutines on the processor before the delayed advance is
            // scheduled.
            processor.StopAllCoroutines();
            processor.StartCoroutine(processor.ProcessInstructionAfterDelay(instruction.DurationSeconds));
        }

        public override void OnCleanUp()
        {
            if (MonoSingleton<MapView>.Instance != null && MonoSingleton<MapView>.Instance.gameObject.activeInHierarchy)
            {
                MonoSingleton<MapView>.Instance.RemoveSelection();
            }

            processor.RemoveTileIndicator();
            processor.RemoveButtonHighlight();
        }
    }
}
