using UnityEngine;

namespace MileRa
{
    public class AudioAnimationController : StateMachineBehaviour
    {
        public string animEnterSound = string.Empty;

        // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            // Runs on every entry into this state, so a transition back into it plays the sound
            // again.
            MonoSingleton<AudioManager>.Instance.PlayFX(animEnterSound, false);
        }
    }
}
