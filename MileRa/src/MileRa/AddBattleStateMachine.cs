/*
 * Wraps a child BattleAnimationStateMachine as one step of a parent machine. Enter records how far
 * into the step playback already is, Apply queues the child on the parent at that offset, and
 * Revert resets the child and queues its removal. The step itself predicts zero time, so the child
 * runs alongside the parent's later steps.
 */
namespace MileRa
{
    internal class AddBattleStateMachine : BattlePresentationState
    {
        public readonly BattleAnimationStateMachine stateMachine;
        public readonly BattleAnimationStateMachine parentStateMachine;
        
        private         float                       elapsed;
        private         float                       timescale;

        public AddBattleStateMachine(BattleAnimationStateMachine parentStateMachine, BattleAnimationStateMachine stateMachine)
        {
            this.stateMachine                                  = stateMachine;
            this.parentStateMachine = parentStateMachine;
        }

        public override void Enter(float elapsed, float timescale)
        {
            this.elapsed   = elapsed;
            this.timescale = timescale;
        }

        public override void Apply()
        {
            parentStateMachine.AddChild(stateMachine, elapsed, timescale);
        }

        public override void Revert()
        {
            stateMachine.Reset();
            parentStateMachine.RemoveChild(stateMachine);
        }

        public override float CalculatePredictedDuration(float startTime)
        {
            // Without a dependency, the child's step timings are laid out from its Spawner step's
            // predicted absolute start, so Spawner must be set; the returned total is not used.
            if (!stateMachine.HasDependency)
            {
                stateMachine.CalculatePredictedDuration(stateMachine.Spawner.PredictedAbsoluteStartTime);
            }

            return base.CalculatePredictedDuration(startTime);
        }
    }
}
