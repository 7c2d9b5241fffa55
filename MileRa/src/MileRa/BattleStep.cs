namespace MileRa
{
    /// <summary>
    /// Timing record for one state on the timeline, filled in by BattleAnimationStateMachine.
    /// </summary>
    public class BattleStep
    {
        public BattlePresentationState State                              { get; set; }
        public bool                    IsComplete                         { get; set; }
        /// <summary>
        /// Time into the step since it was entered; zero or less just after Enter.
        /// </summary>
        public float                   Elapsed                            { get; set; }
        public float                   Duration                           { get; set; }

        public float StartTime                        { get; set; }              // The time this state started
        public float PredictedAbsoluteStartTime       { get; set; }              // The time this state was predicted to start in the full state machine
        public float PredictedRelativeStartTime { get; set; }              // The time this state was predicted to start relative to its parent
        public float PredictedDuration                { get; set; }              // The presupposed cumulative time of this state
    }
}
