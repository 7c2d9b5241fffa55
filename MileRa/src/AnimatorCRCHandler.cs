/*
 * Lets animation states be played by the CRC of their clip name. Awake hashes every clip name of
 * the animator's controller into animClipNames. PlayAnimationState(int) looks the name up and
 * passes it to the inherited string overload.
 */
using Lorsalio.Utils;
using UnityEngine;

[RequireComponent( typeof( Animator ) )]
public class AnimatorCRCHandler : AnimatorHandler {
    public DictionaryWithDefault<int, string> animClipNames = new DictionaryWithDefault<int, string>();

    private void Awake() {
        // Cache crc to names
        var anims = animator.runtimeAnimatorController.animationClips;
        for ( int i = 0, l = anims.Length; i < l; i++ ) {
            string name = anims[i].name;
            int crc = CRCUtils.GenerateInt( name );
            // If two clip names share a CRC, the later clip's name replaces the earlier one.
            animClipNames[crc] = name;
        }
    }

    public void PlayAnimationState( int animationCrc ) {
        var name = findNameFromCrc( animationCrc );
        // An unknown CRC gives an empty name, so nothing is played.
        if ( name != string.Empty ) {
            PlayAnimationState( name );
        }
    }

    string findNameFromCrc( int crc ) {
        if ( animClipNames.ContainsKey( crc ) ) {
            return animClipNames[crc];
        }
        return string.Empty;
    }
}
