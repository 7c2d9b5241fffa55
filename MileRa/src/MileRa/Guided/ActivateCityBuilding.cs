/*
 * Selects a city tile found by the instruction's entity type instead of its city tile type. Step
 * content, selection, cleanup and the delayed advance to the next instruction all come from the
 * base class's ActivateTile path.
 */
namespace MileRa.Guided
{
    public class ActivateCityBuilding : ActivateCityTile
    {
        public ActivateCityBuilding(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
        {
        }

        public override bool OnEnter() // Overrides derived functionality on entity type and not city tile.
        {
            tile = MonoSingleton<CityMapView>.Instance.FindTile(instruction.EntityType);
            processor.AddStepContent(instruction.EntityType.ToString());
            return ActivateTile(true);
        }
    }
}
