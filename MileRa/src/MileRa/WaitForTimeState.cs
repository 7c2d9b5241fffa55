/*
 * Battle presentation step that finishes once a fixed duration has passed, counting from the
 * elapsed time given at Enter plus each frame's dt; its predicted duration is always that fixed
 * value.
 */
namespace MileRa
{
    class WaitForTimeState : BattlePresentationState
    {
        readonly float duration;
        float elapsed;
        public WaitForTimeState(float duration) => this.duration = duration;
        public override void Enter(float elapsed, float timescale) => this.elapsed = elapsed;
        public override bool Update(float dt, float timescale)
        {
            elapsed += dt;
            return elapsed >= duration;
        }
        public override float CalculatePredictedDuration(float startTime)
        {
            return duration;
        }
    }
}
