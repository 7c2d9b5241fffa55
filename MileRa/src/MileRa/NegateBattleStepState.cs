/*
 * Undoes another step's effect as its own: applying this step reverts that step's state, and
 * reverting this step applies it again.
 */
namespace MileRa
{
    internal class NegateBattleStepState : BattlePresentationState
    {
        private readonly BattleStep battleStep;

        public NegateBattleStepState(BattleStep battleStep)
        {
            this.battleStep = battleStep;
        }

        public override void Apply()
        {
            battleStep.State.Revert();
        }

        public override void Revert()
        {
            battleStep.State.Apply();
        }
    }
}
