/*
 * Plays one Animator state as a battle step and can freeze the animator on any frame.
 * CalculatePredictedDuration must run first: it probes the state for its length and loop flag and
 * marks the state invalid if the Animator did not land on it, after which Enter, Update and Apply
 * leave the animator alone and Update finishes at once.
 */
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
    internal class PlayAnimatorState : BattlePresentationState
    {
        public const  float AnimationStart = 0f;
        public const  float AnimationEnd   = 1f;
        private const int   defaultLayer   = 0;
        /// <summary>
        /// Layer -1 makes Animator.Play use the first state found with the given hash.
        /// </summary>
        private const int   unspecifiedLayer = -1;
        private const float playbackSpeed    = 1f;
        private const float pauseSpeed       = 0f;

        private readonly int    animationNameHash;
        private readonly Animator animation;
        private readonly float  speed;

        private float duration;
        private int   previousAnimationName;
        private float previousAnimationStart;
        private bool  previousActivityState;

        private bool isAnimationValid = true;

        public PlayAnimatorState(GameObject parent, string animationName)
        {
            animation         = parent.GetComponent<Animator>();
            animationNameHash = Animator.StringToHash(animationName);
            speed             = 1f;
        }

        public PlayAnimatorState(Animator parent, int animationNameHash)
        {
            animation         = parent;
            this.animationNameHash = animationNameHash;
            speed             = 1f;
        }

        public override void Enter(float elapsed, float timescale)
        {
            previousActivityState = animation.gameObject.activeSelf;
            
            if (isAnimationValid)
            {
                animation.gameObject.SetActive(true);
                var previousStateInfo = animation.GetCurrentAnimatorStateInfo(defaultLayer);
                previousAnimationName  = previousStateInfo.fullPathHash;
                // The state that was playing and its clamped progress are kept so Revert can
                // freeze the animator back on that frame.
                previousAnimationStart = Mathf.Clamp(previousStateInfo.normalizedTime, AnimationStart, AnimationEnd);
                animation.speed = speed * timescale;

                // Starts at the normalised time matching the offset, so duration 2 entered at 0.5
                // starts at 0.25, then advances the animator by elapsed.
                animation.Play(animationNameHash, unspecifiedLayer, playbackSpeed / duration * elapsed);
                animation.Update(elapsed);
            }
        }

        public override bool Update(float dt, float timescale)
        {
            var isFinished = true;

            if (isAnimationValid)
            {
                animation.speed = speed * timescale;

                var stateInfo = animation.GetCurrentAnimatorStateInfo(defaultLayer);
                var step      = duration > 0f ? playbackSpeed / duration * dt : 0f;
                // Finished when the state does not loop and one more frame, dt divided by duration
                // in normalised time, would reach the end; a looping state never finishes here.
                isFinished = !stateInfo.loop && stateInfo.normalizedTime + step >= PlayAnimatorState.AnimationEnd;
            }

            return isFinished;
        }

        public override void Apply()
        {
            if (isAnimationValid)
            {
                Pause(animation, animationNameHash, AnimationEnd);
            }
        }

        public override void Revert()
        {
            if (isAnimationValid)
            {
                Pause(animation, previousAnimationName, previousAnimationStart);
            }

            animation.gameObject.SetActive(previousActivityState);
        }

        public override float CalculatePredictedDuration(float startTime)
        {
            var isInfinite = false;

            Enter(0, 1);

            var stateInfo = animation.GetCurrentAnimatorStateInfo(defaultLayer);
            // Entering at zero with speed 1 should make the requested state current; comparing
            // short name hashes checks that it did.
            var matched   = animationNameHash == stateInfo.shortNameHash;

            if (matched)
            {
                isInfinite = stateInfo.loop;
                duration   = animation.GetCurrentAnimatorStateInfo(defaultLayer).length;
            }

            Revert();
            isAnimationValid = matched;
            // A looping state predicts float.MaxValue, so steps after it get a predicted start
            // near the float maximum.
            return isInfinite ? float.MaxValue : duration;
        }

        /// <summary>
        /// Holds a frame: speed zero stops the clock, Play jumps to the progress, and Update(0)
        /// applies that pose without advancing time.
        /// </summary>
        public static void Pause(Animator animation, int animationName, float progress)
        {
            animation.speed = pauseSpeed;
            animation.Play(animationName, unspecifiedLayer, progress);
            animation.Update(0);
        }
    }
}
