using System.Collections;
using UnityEngine;

[RequireComponent( typeof( Animator ) )]
public class AnimatorHandler : MonoBehaviour {

    [SerializeField]
    protected Animator animator;

    string previousStateName = string.Empty;

    /// <summary>
    /// Repeats are skipped only after the previous state has finished and been stored; calling
    /// again while it plays restarts it. Use EnsureAnimationState to force a restart.
    /// </summary>
    public void PlayAnimationState( string animationName ) {
        // Early out if the requested state is the same as the previous one
        if ( animationName == previousStateName ) {
            return;
        }
        EnsureAnimationState( animationName );
    }

    public void EnsureAnimationState( string animationName ) {
        // Coroutines cannot start on an inactive object, so calls made while inactive do nothing.
        if ( gameObject.activeSelf ) {
            animator.enabled = true;
            previousStateName = string.Empty;
            animator.Play( animationName );
            StopAllCoroutines();
            StartCoroutine( SwitchOffAnimatorAfterState( animationName ) );
        }
    }

    public void OnDisabled() {
        StopAllCoroutines();
    }

    /// <summary>
    /// Switches the animator off when the state has played once, layer 0 only. A looping state
    /// whose time passes 1 also stops here.
    /// </summary>
    IEnumerator SwitchOffAnimatorAfterState( string animationName ) {
        // Wait until animator is playing the animation
        while ( !animator.GetCurrentAnimatorStateInfo( 0 ).IsName( animationName ) ) {
            yield return null;
        }

        // Stop once animation completes
        while ( (animator.GetCurrentAnimatorStateInfo( 0 ).normalizedTime <= 1 || animator.IsInTransition( 0 ) ) ) {
            yield return null;
        }

        // Turn off the animator
        animator.enabled = false;
        // Set only on completion, so an interrupted state is not stored as the previous one.
        previousStateName = animationName;
    }
}
