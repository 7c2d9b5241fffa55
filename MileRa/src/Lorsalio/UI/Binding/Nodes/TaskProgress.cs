/*
 * Binding-graph node that tracks a bound server Task between its start and end times. On each
 * Refresh it derives the elapsed, remaining and total time, a progress fraction, and a position
 * interpolated between the task's start and end locations. When no task with a non-empty taskId is
 * bound, every output is reset to zero values.
 */
using Lorsalio.Server;
using Lorsalio.Utils;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Lorsalio.UI.Binding.Nodes {
  [AddComponentMenu("")] // Hides from menu
  [AddNodeMenu("Time/TaskProgress")]
  public class TaskProgress : BinderNode {
    [NodeInput]
    [RestrictType(typeof(Task))]
    public BindReference ServerTask = new BindReference();

    [NodeInput]
    [RestrictType(typeof(DateTime))]
    public BindReference CurrentTime = new BindReference();

    [NodeOutput]
    public readonly Bindable<TimeSpan> ElapsedTime = new Bindable<TimeSpan>();

    [NodeOutput]
    public readonly Bindable<TimeSpan> RemainingTime = new Bindable<TimeSpan>();

    [NodeOutput]
    public readonly Bindable<TimeSpan> TotalTime = new Bindable<TimeSpan>();

    [NodeOutput]
    public readonly Bindable<float> ProgressAmount = new Bindable<float>();

    [NodeOutput]
    public readonly Bindable<Vector3> CurrentPosition = new Bindable<Vector3>();

    [NodeOutput]
    public readonly Bindable<Vector3> StartPosition = new Bindable<Vector3>();

    [NodeOutput]
    public readonly Bindable<Vector3> EndPosition = new Bindable<Vector3>();

    public override void Refresh() {
      TimeSpan elapsed = new TimeSpan();
      TimeSpan remaining = new TimeSpan();

      // Positions are computed as Vector2 and widened into the Vector3 outputs with z set to zero.
      Vector2 currentPosition = Vector2.zero;
      Vector2 startPosition = Vector2.zero;
      Vector2 endPosition = Vector2.zero;

      float progressAmt = 0;
      if (ServerTask.IsSet) {
        Task task = ServerTask.GetValue<Task>();
        if (task != null && !string.IsNullOrEmpty(task.taskId)) {
          DateTime startTime = TimeUtils.FromUnixTime(task.startTime);
          DateTime endTime = TimeUtils.FromUnixTime(task.endTime);

          DateTime now = CurrentTime.GetValue<DateTime>();
          // Times past the end are clamped to the end time, so remaining bottoms out at zero;
          // there is no matching clamp at the start.
          DateTime currentPoint = now > endTime ? endTime : now;
          remaining = endTime - currentPoint;

          TimeSpan currentSpan = currentPoint - startTime;
          TimeSpan total = endTime - startTime;
          elapsed = currentSpan;
          // Example: a 100-second task viewed 25 seconds in gives a progress of 0.25.
          progressAmt = (float)(currentSpan.TotalSeconds / total.TotalSeconds);

          startPosition = new Vector2(task.startLocation.x, task.startLocation.y);
          endPosition = new Vector2(task.endLocation.x, task.endLocation.y);

          Vector2 distance = endPosition - startPosition;
          // This is linear interpolation: at 0.25, start (0,0) and end (8,4) give a current
          // position of (2,1).
          currentPosition = startPosition + (progressAmt * distance);
        }
      }

      RemainingTime.Value = remaining;
      ElapsedTime.Value = elapsed;
      ProgressAmount.Value = progressAmt;
      // Remaining plus elapsed equals endTime minus startTime whenever a task is present, and zero
      // otherwise.
      TotalTime.Value = remaining + elapsed;
      CurrentPosition.Value = currentPosition;
      StartPosition.Value = startPosition;
      EndPosition.Value = endPosition;
    }

    protected override void SetUpBindReferenceFields() {
      bindReferences = new List<BindReference>() {
        ServerTask,
        CurrentTime
      };
    }
  }

}
