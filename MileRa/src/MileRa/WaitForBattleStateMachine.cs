using UnityEngine;

namespace MileRa
{
    /// <summary>
    /// Blocks the parent sequence until a child battle state machine finishes.
    /// </summary>
    class WaitForBattleStateMachine : BattlePresentationState
    {
        /* We allocate a minimum of 1/FPS seconds per skill. This is because if a skill is too early in
         * the animation queue, the duration of the skill can be reported as zero, which means that the
         * skills after it will never play or have a second to animate. A single frame is a reasonable fix for this.*/
        const float MinimumAnimationDuration = 1.0f / 30.0f;
        public readonly BattleAnimationStateMachine stateMachine;

        public WaitForBattleStateMachine(BattleAnimationStateMachine stateMachine) : base()
        {
            this.stateMachine = stateMachine;
            // Marks the child as having a dependency.
            this.stateMachine.HasDependency = true;
        }

        // We are finished once the child state machine is finished
        public override bool Update(float dt, float timescale) => stateMachine.IsFinished();

        // If we get interrupted, rewind fully to the state where we wait for the state machine to complete.
        // This will effectively reset the child statemachine as well.
        public override void Revert() => stateMachine.Reset();

        // If the child state machine is skipped, make sure we won't be.
        public override void Apply() => stateMachine.JumpToEnd();

        // We must predict our duration from when the child state machine was expected to run and
        // how long it was expected to take, keeping it at least one frame
        public override float CalculatePredictedDuration(float startTime)
        {
            var minStartTime = stateMachine.Spawner.PredictedAbsoluteStartTime;
            var maxDuration = stateMachine.CalculatePredictedDuration(minStartTime);
            // The gap between the child's spawn time and our parent's start, plus the child's
            // length and one frame.
            var minDuration = stateMachine.Spawner.PredictedAbsoluteStartTime - Parent.PredictedAbsoluteStartTime + maxDuration + MinimumAnimationDuration;
            // Keeps the wait at least one frame. For example, a child predicted at 2s with a 1s
            // offset gives 3+1/30.
            var expectedDelay = Mathf.Max(minDuration, MinimumAnimationDuration);
            return expectedDelay;
        }
    }
}
