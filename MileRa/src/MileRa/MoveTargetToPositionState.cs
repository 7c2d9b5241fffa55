/*
 * Moves a transform, in world or local space, along an ease-in-out path over a fixed duration as
 * one battle step. The end point is read when the step is entered, while Revert always snaps back
 * to the start position given at construction.
 */
using System;
using Lorsalio.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
    internal class MoveTargetToPositionState : BattlePresentationState
    {
        private readonly Vector3 startPosition;
        private readonly Func<Vector3> endPositionOnEnter;
        private readonly float duration;
        private readonly bool isWorldPosition;
        private Vector3 endPosition;
        private AnimationCurve curveX;
        private AnimationCurve curveY;
        private AnimationCurve curveZ;
        private Transform      target;
        private float          elapsedTime;

        /// <summary>
        /// A fixed end point is wrapped in a function so both constructors share one path.
        /// </summary>
        public MoveTargetToPositionState(Vector3 startPosition, Vector3 endPositionOnEnter, Transform target, float duration, bool isWorldPosition = true) : this(startPosition, () => endPositionOnEnter, target, duration, isWorldPosition) {}
        
        public MoveTargetToPositionState(Vector3 startPosition, Func<Vector3> endPositionOnEnter, Transform target, float duration, bool isWorldPosition = true)
        {
            this.duration         = duration;
            this.startPosition    = startPosition;
            this.endPositionOnEnter = endPositionOnEnter;
            this.target           = target;
            this.isWorldPosition  = isWorldPosition;
        }

        public override void Enter(float elapsed, float timescale)
        {
            elapsedTime = elapsed;
            // The curves run from where the target actually is on entry, not from startPosition,
            // to the end point resolved now; Enter's elapsed seeds the clock, so duration 0.5
            // entered at 0.2 evaluates the curves at 0.2 straight away.
            endPosition = endPositionOnEnter.Invoke();
            curveX      = AnimationCurve.EaseInOut(0f, GetTargetPosition().x, duration, endPosition.x);
            curveY      = AnimationCurve.EaseInOut(0f, GetTargetPosition().y, duration, endPosition.y);
            curveZ      = AnimationCurve.EaseInOut(0f, GetTargetPosition().z, duration, endPosition.z);
            UpdatePosition(elapsedTime);
        }

        public override bool Update(float dt, float timescale)
        {
            elapsedTime += dt;
            UpdatePosition(elapsedTime);
            return elapsedTime >= duration;
        }

        public override void Apply()
        {
            // Apply lands exactly on the end point whatever time was last evaluated.
            SetTargetPosition(endPosition);
        }

        public override void Revert()
        {
            SetTargetPosition(startPosition);
        }

        public override float CalculatePredictedDuration(float startTime)
        {
            return duration;
        }

        private void UpdatePosition(float elapsed)
        {
            // A zero or negative duration skips curve evaluation, so the target only moves on
            // Apply or Revert.
            if (duration > 0)
            {
                SetTargetPosition(new Vector3(curveX.Evaluate(elapsedTime), curveY.Evaluate(elapsedTime), curveZ.Evaluate(elapsedTime)));
            }
        }

        private void SetTargetPosition(Vector3 position)
        {
            if (isWorldPosition)
            {
                target.position = position.Validate();
            }
            else
            {
                target.localPosition = position.Validate();
            }
        }

        private Vector3 GetTargetPosition()
        {
            return isWorldPosition ? target.position : target.localPosition;
        }
    }
}
