/*
 * Guided step that selects a city tile: OnEnter finds the tile by CityTileType and records it as
 * step content. ActivateTile then selects or deselects it, registers OnCleanUp, and replaces the
 * processor's coroutines with a delayed advance to the next instruction. Subclasses reuse
 * ActivateTile with other lookups.
 */
using UnityEngine;

namespace MileRa.Guided
{
	public class ActivateCityTile : GuidedProcess
	{
        public ActivateCityTile(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
        {
        }

        /// <summary>
        /// Set by OnEnter in this class and its subclasses; read by ActivateTile and OnCleanUp.
        /// </summary>
        protected CityTile tile;

        public override bool OnEnter()
        {
            tile = MonoSingleton<CityMapView>.Instance.FindTile(instruction.CityTileType);
            processor.AddStepContent(instruction.CityTileType.ToString());
            return ActivateTile(true);
		}

        protected bool ActivateTile(bool active)
        {
            // A failed lookup returns false with an error and schedules nothing.
            if (tile == null)
            {
                error = "City tile is not valid";
                return false;
            }

            tile.OnSelected(active);

            processor.OnCleanUp += OnCleanUp;
            // Stops every coroutine on the processor before scheduling the delayed advance, so
            // only this step's timer runs.
            processor.StopAllCoroutines();
            processor.StartCoroutine(processor.ProcessInstructionAfterDelay(instruction.DurationSeconds));
            return true;
        }

        public override void OnCleanUp()
        {
            // Deselects only while the tile is still active in the hierarchy.
            if (tile != null && tile.gameObject.activeInHierarchy)
                tile.OnSelected(false);
        }
    }
}
