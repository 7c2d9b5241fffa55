/*
 * Plays a particle effect with all its child systems as one battle step. The step's length comes
 * from CalculatePredictedDuration, which must run before Enter; on Apply or Revert the particles
 * are cleared and the object's earlier active state is restored.
 */
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
    internal class EmitParticleState : BattlePresentationState
    {
        private readonly ParticleSystem rootEmitter;
        private readonly ParticleSystem[] emitters;
        private float duration;
        private bool previousActivityState;

        public EmitParticleState(ParticleSystem emitter)
        {
            rootEmitter = emitter;
            emitters    = rootEmitter.GetComponentsInChildren<ParticleSystem>(true);
        }

        public override void Enter(float elapsed, float timescale)
        {
            previousActivityState = rootEmitter.gameObject.activeSelf;
            rootEmitter.gameObject.SetActive(true);
            SetPlaybackTimeScale(1);
            
            // Simulating at speed 1 fast-forwards the particles to the step's offset, so a step
            // entered late or by a seek shows them mid-effect; the real timescale is set
            // afterwards.
            rootEmitter.Simulate(elapsed);
            
            SetPlaybackTimeScale(timescale);

            // Playback starts only when time runs forward and the offset still lies inside the
            // effect.
            if (timescale > 0f && elapsed < duration)
            {
                rootEmitter.Play();
            }
        }

        public override bool Update(float dt, float timescale)
        {
            var isFinished = GetPlaybackTime() + dt >= duration;

            SetPlaybackTimeScale(timescale);

            if (!rootEmitter.isPlaying && !isFinished)
            {
                rootEmitter.Play();
            }

            return isFinished;
        }

        public override void Apply()
        {
            Revert();
        }

        public override void Revert()
        {
            rootEmitter.Clear();
            rootEmitter.gameObject.SetActive(previousActivityState);
        }

        public override float CalculatePredictedDuration(float startTime)
        {
            foreach (var e in emitters)
            {
                if (e.emission.enabled)
                {
                    // Takes the latest end over enabled emitters: delay 0.2 with lifetime 1.0 and
                    // delay 0 with lifetime 1.5 give 1.5. It never drops below a value from an
                    // earlier call.
                    duration = Mathf.Max(e.startDelay + e.startLifetime, duration);
                }
            }

            return duration;
        }

        private void SetPlaybackTimeScale(float timeScale)
        {
            foreach (var emitter in emitters)
            {
                emitter.playbackSpeed = timeScale;
            }
        }

        private float GetPlaybackTime()
        {
            var result = float.MinValue;

            foreach (var emitter in emitters)
            {
                result = Mathf.Max(emitter.time, result);
            }

            return result;
        }
    }
}
