/*
 * Plays an ordered list of battle steps one after another on a single clock, then ticks nested
 * child machines. CalculatePredictedDuration must run first to give each step a predicted start
 * and length. Update enters, ticks and applies steps; SeekTo jumps to a time by applying earlier
 * steps outright; Reset reverts touched steps in reverse order. Child additions and removals are
 * queued as actions and carried out only at fixed points, so the child list never changes while it
 * is being iterated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
    public class BattleAnimationStateMachine
    {
        public readonly List<BattleStep>                                      BattleSteps;
        public          BattleStep                                            Spawner;
        public          bool                                                  HasDependency;
        /// <summary>
        /// First step Update looks at; it is clamped to the last index, so once the final step
        /// completes the index stays on it.
        /// </summary>
        private         int                                                   battleStepIndex;
        private         List<BattleAnimationStateMachine>                     children;
        private         List<Action>                                          childrenModifications;
        private         float                                                 elapsed;
        /// <summary>
        /// Sum of predicted durations of timed steps finished so far, that is, where the clock
        /// would be if each had taken exactly its prediction.
        /// </summary>
        private         float                                                 elapsedPredicted;
        private         BattleStep                                            enteredBattleStep;

        public BattleAnimationStateMachine()
        {
            BattleSteps           = new List<BattleStep>();
            children              = new List<BattleAnimationStateMachine>();
            childrenModifications = new List<Action>();
        }

        public void AddChild(BattleAnimationStateMachine child, float stateElapsed, float timescale)
        {
            childrenModifications.Add(() =>
                                      {
                                          child.SeekTo(stateElapsed, timescale);
                                          children.Add(child);
                                      });
        }

        public void RemoveChild(BattleAnimationStateMachine child)
        {
            childrenModifications.Add(() => { children.Remove(child); });
        }

        public void Update(float dt, float timescale)
        {
            var newElapsed = elapsed + dt;

            for (var i = battleStepIndex; i < BattleSteps.Count; i++)
            {
                var battleStep = BattleSteps[i];

                if (battleStep.IsComplete) continue;
                // A step counts as started once Enter has run on it, whatever its Elapsed value.
                var hasStarted = battleStep == enteredBattleStep;

                if (!hasStarted)
                {
                    enteredBattleStep    = battleStep;
                    battleStep.StartTime = elapsed;
                    // Early or late entry carries over: if a first step predicted at 1.0 finishes
                    // on a 0.3 s frame at clock 1.2, elapsedPredicted is 1.0, so the next step is
                    // entered at clock 1.2 with Elapsed 0.2 and its state can skip ahead by that
                    // much.
                    battleStep.Elapsed   = elapsed - elapsedPredicted;
                    battleStep.State.Enter(battleStep.Elapsed, timescale);
                }

                battleStep.Elapsed    += dt;
                battleStep.IsComplete =  battleStep.State.Update(dt, timescale);

                if (!battleStep.IsComplete) break;

                battleStep.State.Apply();
                IncrementBattleStepIndex(i);

                // A completed zero-length step lets the loop go on to the next step in the same
                // frame, but a timed step stops it, so at most one timed step finishes per Update;
                // its Duration runs to the end of this frame.
                if (battleStep.PredictedDuration != 0)
                {
                    elapsedPredicted       += battleStep.PredictedDuration;
                    battleStep.Duration    =  newElapsed - battleStep.StartTime;
                    break;
                }
            }

            elapsed = newElapsed;
            // The first pass adds children queued by steps applied this frame, so a new child gets
            // its first update now; the second applies changes queued during the child updates.
            ProcessChildModifications();

            foreach (var child in children)
            {
                child.Update(dt, timescale);
            }

            ProcessChildModifications();
        }

        public float GetElapsed()
        {
            return elapsed;
        }

        public void SeekTo(float targetElapsed, float timescale)
        {
            SeekTo(targetElapsed, timescale, BattleSteps.Count);
        }

        /// <summary>
        /// Rebuilds state from scratch up to targetElapsed, looking only at the first
        /// battleStepTotal steps. After Reset, each step whose predicted end lies before the target
        /// is entered and applied at once, and the first one that does not is entered part way and
        /// left running for Update. With predictions 1.0 and 2.0 and a target of 1.5, the first
        /// step is applied, and the second is entered with Elapsed 0.5, leaving the clock at 1.5. A
        /// total of zero or less does nothing, not even Reset.
        /// </summary>
        private void SeekTo(float targetElapsed, float timescale, int battleStepTotal)
        {
            if (battleStepTotal <= 0) return;

            Reset();

            while (battleStepIndex < battleStepTotal)
            {
                var   battleStep               = BattleSteps[battleStepIndex];
                var   battleStepEndTime        = elapsed + battleStep.PredictedDuration;
                var   battleStepElapsed        = targetElapsed - elapsed;
                battleStep.StartTime = elapsed;
                // The test is strict, so a step ending exactly at the target is entered with its
                // full predicted length but left incomplete for Update to finish.
                if (battleStepEndTime < targetElapsed && battleStepElapsed >= battleStep.PredictedDuration)
                {
                    battleStep.Elapsed     =  battleStep.PredictedDuration;
                    elapsed                += battleStep.Elapsed;
                    elapsedPredicted       =  elapsed;
                    battleStep.Duration    =  battleStep.PredictedDuration;
                    battleStep.IsComplete  =  true;
                    battleStep.State.Enter(battleStepElapsed, timescale);
                    battleStep.State.Apply();
                    ProcessChildModifications();
                    battleStepIndex++;
               }
                else
                {
                    elapsed            += battleStepElapsed;
                    battleStep.Elapsed =  battleStepElapsed;

                    battleStep.State.Enter(battleStepElapsed, timescale);
                    enteredBattleStep = battleStep;
                    break;
                }
            }

            battleStepIndex = Mathf.Clamp(battleStepIndex, 0, GetLastBattleStepIndex());
        }

        private void ProcessChildModifications()
        {
            foreach (var newChildAction in childrenModifications)
            {
                newChildAction.Invoke();
            }

            childrenModifications.Clear();
        }

        public bool IsFinished()
        {
            // Because the index is clamped at the last step, finishing is judged by that step's
            // completion; an empty list counts as finished.
            return BattleSteps.Count == 0 || (battleStepIndex                                   == GetLastBattleStepIndex() && BattleSteps[GetLastBattleStepIndex()].IsComplete);
        }

        /// <summary>
        /// Completes and applies every step not yet complete without entering or ticking it, so
        /// Elapsed and Duration stay as they were and children are not advanced.
        /// </summary>
        public void JumpToEnd()
        {
            if (BattleSteps.Count > 0)
            {
                for (var i = battleStepIndex; i <= GetLastBattleStepIndex(); i++)
                {
                    var battleStep = BattleSteps[i];

                    if (!battleStep.IsComplete)
                    {
                        battleStep.IsComplete = true;
                        battleStep.State.Apply();
                    }
                }

                battleStepIndex = GetLastBattleStepIndex();
            }
        }

        /// <summary>
        /// Lays steps end to end, each predicted start being the sum of earlier predictions:
        /// predictions 0.5, 0 and 1.2 from a start of 2 give absolute starts 2, 2.5 and 2.5 and
        /// return 1.7.
        /// </summary>
        public float CalculatePredictedDuration(float absoluteStartTime = 0)
        {
            var totalDuration = 0f;

            foreach (var battleStep in BattleSteps)
            {
                battleStep.PredictedAbsoluteStartTime =  absoluteStartTime + totalDuration;
                battleStep.PredictedRelativeStartTime =  totalDuration;
                battleStep.PredictedDuration          =  battleStep.State.CalculatePredictedDuration(battleStep.PredictedRelativeStartTime);
                totalDuration                         += battleStep.PredictedDuration;
            }

            return totalDuration;
        }

        public void Reset()
        {
            // An empty step list leaves everything untouched, children and queued changes
            // included.
            if (BattleSteps.Count > 0)
            {
                elapsed          = 0;
                elapsedPredicted = 0;
                battleStepIndex  = GetLastBattleStepIndex();

                // Walks from the last step back to the first so later effects are undone before
                // earlier ones; only steps with progress, completion or an Enter are reverted.
                while (battleStepIndex >= 0)
                {
                    var battleStep = BattleSteps[battleStepIndex];

                    if (battleStep.Elapsed > 0 || battleStep.IsComplete || battleStep == enteredBattleStep)
                    {
                        battleStep.IsComplete = false;
                        battleStep.Elapsed    = 0;
                        battleStep.StartTime  = 0;
                        battleStep.Duration   = 0;
                        battleStep.State.Revert();
                    }

                    battleStepIndex--;
                }

                battleStepIndex   = 0;
                enteredBattleStep = null;

                foreach (var child in children)
                {
                    child.Reset();
                }

                // Reverted steps may have queued child removals here; the queue and the child list
                // are dropped outright instead.
                childrenModifications.Clear();
                children.Clear();
            }
        }

        /// <summary>
        /// Applies the first given number of steps for good and drops them: after Reset and a fresh
        /// prediction, a seek to the largest time applies those steps, children and queued changes
        /// are discarded, and one fewer steps are removed from the front. Trimming 3 of 5 applies
        /// steps 0 to 2 and keeps the completed old step 2 first, followed by old steps 3 and 4,
        /// with clock and index at 0.
        /// </summary>
        public void TrimFromStart(int steps)
        {
            if (BattleSteps.Count > 0)
            {
                steps = Mathf.Clamp(steps, 0, BattleSteps.Count);

                Reset();
                CalculatePredictedDuration();
                SeekTo(float.MaxValue, 1, steps);
                childrenModifications.Clear();
                children.Clear();
                BattleSteps.RemoveRange(0, Mathf.Max(steps - 1, 0));
                elapsed          = 0;
                elapsedPredicted = 0;
                battleStepIndex = 0;
            }
        }

        private void IncrementBattleStepIndex(int index)
        {
            battleStepIndex = Mathf.Clamp(index + 1, 0, GetLastBattleStepIndex());
        }

        private int GetLastBattleStepIndex()
        {
            return BattleSteps.Count == 0 ? 0 : BattleSteps.Count - 1;
        }
    }
}
