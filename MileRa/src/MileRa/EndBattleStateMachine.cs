/*
 * Ends another battle animation machine as a step: Apply completes and applies all its remaining
 * steps, and Revert resets it to the start.
 */
namespace MileRa
{
    internal class EndBattleStateMachine : BattlePresentationState
    {
        public readonly BattleAnimationStateMachine stateMachine;

        public EndBattleStateMachine(BattleAnimationStateMachine stateMachine)
        {
            this.stateMachine = stateMachine;
        }

        public override void Apply()
        {
            stateMachine.JumpToEnd();
        }

        public override void Revert()
        {
            stateMachine.Reset();
        }
    }
}
