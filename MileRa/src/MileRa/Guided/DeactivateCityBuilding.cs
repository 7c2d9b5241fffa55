/*
 * Deselects a city tile found by entity type through ActivateTile(false), which still registers
 * cleanup and schedules the next instruction. The empty OnCleanUp override means cleanup changes
 * nothing, and no step content is recorded.
 */
namespace MileRa.Guided
{
    public class DeactivateCityBuilding : ActivateCityTile
    {
        public DeactivateCityBuilding(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
        {
        }

        public override bool OnEnter() // Overrides derived functionality on entity type and not city tile.
        {
            tile = MonoSingleton<CityMapView>.Instance.FindTile(instruction.EntityType);
            return ActivateTile(false);
        }

        public override void OnCleanUp()
        {
        }
    }
}
