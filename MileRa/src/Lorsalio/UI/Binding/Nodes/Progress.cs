/*
 * Binding-graph node that measures where the current time falls between a start and an end time.
 * It always publishes the time remaining until the end and, when a start time is bound, also the
 * elapsed time and the elapsed fraction of the whole interval.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


namespace Lorsalio.UI.Binding.Nodes
{
    [AddComponentMenu("")] // Hides from menu
    [AddNodeMenu("Time/Progress")]
    public class Progress : BinderNode {
        [NodeInput]
        [RestrictType(typeof(DateTime))]
        public BindReference StartTime = new BindReference();

        [NodeInput]
        [RestrictType(typeof(DateTime))]
        public BindReference EndTime = new BindReference();

        [NodeInput]
        [RestrictType(typeof(DateTime))]
        public BindReference CurrentTime = new BindReference();

        [NodeOutput]
        public readonly Bindable<TimeSpan> ElapsedTime = new Bindable<TimeSpan>();

        [NodeOutput]
        public readonly Bindable<TimeSpan> RemainingTime = new Bindable<TimeSpan>();

        [NodeOutput]
        public readonly Bindable<float> ProgressAmount = new Bindable<float>();

        public override void Refresh() {
            DateTime endTime = EndTime.GetValue<DateTime>();
            DateTime now = CurrentTime.GetValue<DateTime>();
            // Once now passes a non-default end time, the end time is used instead, so remaining
            // stops at zero and progress at 1; a default end time disables this clamp.
            DateTime currentPoint = now > endTime && endTime != default(DateTime) ? endTime : now;

            RemainingTime.Value = endTime - currentPoint;

            // Without a bound start time only RemainingTime is updated; ElapsedTime and
            // ProgressAmount keep their last values.
            if (StartTime.IsSet) {
                DateTime startTime = StartTime.GetValue<DateTime>();

                TimeSpan elapsed = currentPoint - startTime;
                TimeSpan total = endTime - startTime;
                ElapsedTime.Value = elapsed;
                // Example: start 10:00, end 10:10 and now 10:04 give elapsed 4 minutes, total 10
                // minutes, progress 0.4 and remaining 6 minutes.
                ProgressAmount.Value = (float)(elapsed.TotalSeconds / total.TotalSeconds);
          }
        }

        protected override void SetUpBindReferenceFields() {
            bindReferences = new List<BindReference> {
        StartTime,
        EndTime,
        CurrentTime,
      };
        }
    }

}
