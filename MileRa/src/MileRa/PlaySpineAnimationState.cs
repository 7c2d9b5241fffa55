/*
 * Battle presentation step that plays one Spine animation once on a target's skeleton and finishes
 * when track time reaches a duration. Afterward it can restore the skeleton's original animation
 * and loop flag, or freeze the final frame. The constructor records the original animation, and
 * when the requested name is not in the skeleton data it falls back to the animation currently
 * playing on track 0. When no duration is given, CalculatePredictedDuration measures one by
 * entering, reading the track end time and reverting.
 */
using Lorsalio.UI.Binding;
using UnityEngine;
using UnityEngine.UI;
using static Spine.AnimationState;

namespace MileRa
{
    class PlaySpineAnimationState : BattlePresentationState
    {
        SkeletonAnimation animation;
        AudioAnimHandler audioHandler;
        string initialAnimationName;
        bool initialAnimationLoop;
        string animationName;
        /// <summary>
        /// Sentinel meaning the duration has to be measured from the animation itself.
        /// </summary>
        const float invalidDuration = -1f;
        float duration, elapsed;
        bool revertOnComplete, pauseOnComplete, resumeOnEnter;

        public PlaySpineAnimationState(GameObject target, string animationName, bool revertOnComplete = true, bool pauseOnComplete = false, float duration = invalidDuration, bool resumeOnEnter = false)
        {
            animation = target.GetComponent<SkeletonAnimation>();
            audioHandler = target.GetComponent<AudioAnimHandler>();

            var foundAnimation = animation.skeletonDataAsset.GetSkeletonData(true).FindAnimation(animationName);
            this.animationName = foundAnimation == null ? animation.state.GetCurrent(0).Animation.Name : animationName;
            this.initialAnimationName = animation.AnimationName;
            this.initialAnimationLoop = animation.loop;

            this.duration = duration;
            this.revertOnComplete = revertOnComplete;
            this.pauseOnComplete = pauseOnComplete;
            this.resumeOnEnter = resumeOnEnter;
        }

        public override void Enter(float elapsed, float timescale)
        {
            this.elapsed = elapsed;
            animation.loop = false;
            animation.AnimationName = animationName;
            animation.loop = false;
            animation.timeScale = timescale;
            animation.state.Update(Mathf.Clamp(elapsed, float.MinValue, duration));

            if (audioHandler != null)
                audioHandler.AddEventHandler();

            if (resumeOnEnter)
            {
                // Resets the track's own time scale to the playback speed, which undoes the zero
                // that Apply sets when pausing on completion.
                animation.state.GetCurrent(0).TimeScale = timescale;
            }
        }

        public override bool Update(float dt, float timescale)
        {
            animation.timeScale = timescale;
            var track = animation.state.GetCurrent(0);
            // Elapsed comes from the track time rather than being accumulated, so it falls back to
            // 0 once another animation replaces this one on track 0.
            elapsed = track == null || track.animation.name != animationName ? 0 : track.Time;
            elapsed += dt;
            return elapsed >= duration;
        }

        public override void Apply()
        {
            if (revertOnComplete)
                Revert();

            // Runs after any revert, so when both flags are set it is the restored animation that
            // gets frozen.
            if (pauseOnComplete)
                animation.state.GetCurrent(0).TimeScale = 0;
        }

        public override void Revert()
        {
            animation.AnimationName = initialAnimationName;
            animation.loop = initialAnimationLoop;
            animation.Reset();
        }

        public override float CalculatePredictedDuration(float startTime)
        {
            if (duration == invalidDuration)
            {
                // Measured at a time scale of 1, then cached in duration so this measurement
                // happens once.
                Enter(0, 1);
                duration = animation.state.GetCurrent(0).EndTime;
                Revert();
            }
            return duration;
        }
    }
}
