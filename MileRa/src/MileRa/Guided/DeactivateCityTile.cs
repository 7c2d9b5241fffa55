/*
 * Deselects a city tile found by CityTileType through ActivateTile(false), then moves on after the
 * delay. The empty OnCleanUp override means cleanup changes nothing.
 */
using UnityEngine;

namespace MileRa.Guided
{
    public class DeactivateCityTile : ActivateCityTile
    {
        public DeactivateCityTile(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
        {

        }

        public override bool OnEnter()
        {
            tile = MonoSingleton<CityMapView>.Instance.FindTile(instruction.CityTileType);
            return ActivateTile(false);
        }

        public override void OnCleanUp()
        {
        }
    }
}
