/*
 * Lets a scene object play a named sound effect whenever an AudioManager instance exists.
 */
using Lorsalio;
using UnityEngine;

namespace MileRa
{
    public class AudioFX : MonoBehaviour
    {
        public void PlayClip(string clipName)
		{
            if(AudioManager.Instance != null)
			{
                AudioManager.Instance.PlayFX(clipName, false);
			}            
        }
    }
}
