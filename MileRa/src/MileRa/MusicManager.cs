using System;
using System.Collections;
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
    /// <summary>
    /// Drives a single music voice. The current track fades out, a short silence follows, then the
    /// next track fades in.
    /// </summary>
    public class MusicManager : MonoSingleton<MusicManager>
    {
        private const string musicVolumeSaveKey = "music_volume";

        public AudioSource musicVoice;

        public List<AudioClip> residentMusicClips;

        public float DefaultFadeOutTime = 1.0f;
        public float DefaultTimeBetweenTracks = 1.0f;
        public float DefaultFadeInTime = 0.5f;

        private AudioClip currentClip;
        private AudioClip nextClip;

        /// <summary>
        /// Fade level from 0 to 1, multiplied by globalMusicVolume in UpdateVoiceVolume.
        /// </summary>
        private float currentVolume;

        private Coroutine transitionCoroutine;
        private Coroutine fadeCoroutine;

        private float globalMusicVolume = 1f;
        /// <summary>
        /// Progress of the latest fade, kept after it ends. It starts at 0 and never reaches 1,
        /// because the loop exits before that step. It scales the next fade time.
        /// </summary>
        private float fadeValue;
        private bool fadingDown;

        public float GlobalMusicVolume { 
            get { return globalMusicVolume; } 
            set 
            { 
                globalMusicVolume = Mathf.Clamp01(value); 
                // Applied at once, even in the middle of a fade.
                UpdateVoiceVolume(); 
            } 
        }

        //=========================================================
        protected override void Awake()
        {
            base.Awake();
            SetupPropertyStore();
        }
        //=========================================================
        protected virtual void OnDestroy()
        {
            DestroyPropertyStore();
        }
        //=========================================================
        //Because so many files are zipped in scenes, we need to use static asset ids to look up the sound FX, and in this case songs 
        public void PlayMusicTrack(string trackName)
        {
            //Try to play the actual track name as a lookup crc
            AudioClip potentialTrack = BundleRegistry.LoadAsset<UnityEngine.AudioClip>(CRCUtils.GenerateInt(trackName), true);

            //If that is not found, then found the track name in the residentMusicClips index
            if (potentialTrack == null)
            {
                // Fallback is an exact, case-sensitive match on the clip's name.
                if (residentMusicClips != null)
                {
                    for (int i = 0; i < residentMusicClips.Count; i++)
                    {
                        var nextClip = residentMusicClips[i];

                        if (nextClip != null && nextClip.name.Equals(trackName))
                        {
                            potentialTrack = nextClip;
                            break;
                        }
                    }
                }

                if (potentialTrack == null)
                {
                    // An unknown track leaves the current music as it is.
                    return;
                }
            }

            //if the track is the same that we currently have - do nothing
            if (potentialTrack == currentClip)
            {
                // The same track requested during its fade-out falls through and starts a new
                // transition. That transition reverses the fade instead of stopping the track.
                if (fadingDown)
                {
                    // The current music is already fading out - keep going to fade out
                }
                else
                {
                    return;
                }
            }
            else
            {
                // A different track requested during a fade-out only replaces the target. The
                // running transition plays nextClip after the silence.
                if (fadingDown)
                {
                    //We are currently fading to some track, then need to fade to the new song
                    nextClip = potentialTrack;
                    return;
                }
            }

            //If we are already transitioning - stop and reroute that coroutine
            if (transitionCoroutine != null)
            {
                // Stopping the transition does not stop its fade. TransitionToNextMusicTrack stops
                // that fade itself.
                StopCoroutine(transitionCoroutine);
            }

            nextClip = potentialTrack;
            transitionCoroutine = StartCoroutine(TransitionToNextMusicTrack());
        }
        //=========================================================
        private IEnumerator ChangeVolumeOfCurrentTrack(float targetVolume, float fadeTime)
        {
            float startVolume = currentVolume;
            float time = 0;

            while (time < fadeTime)
            {
                // Measured before time advances. If fadeTime is 0 the loop never runs and the
                // volume stays unchanged.
                fadeValue = time / fadeTime;
                currentVolume = Mathf.Lerp(startVolume, targetVolume, fadeValue);
                UpdateVoiceVolume();
                time += Time.deltaTime;
                yield return null;
            }

            // Cleared so a later transition can tell that no fade is running.
            fadeCoroutine = null;
        }
        //=========================================================
        private IEnumerator TransitionToNextMusicTrack()
        {
            // Stops any running fade so two coroutines never write currentVolume together.
            if (fadeCoroutine != null)
            {
                StopCoroutine(fadeCoroutine);
            }

            var fadeInTime = DefaultFadeInTime;
            //Check to see if we are already fading down, and in the middle, if so, fade back to normal from the fade value
            if (fadingDown)
            {
                // Only reached when the same clip was requested mid fade-out. The clip keeps
                // playing and fades back up, for example 0.5 s × 0.4 = 0.2 s.
                fadingDown = false;
                
                //Fade down and reverse currently in progress
                fadeInTime *= fadeValue;
            }
            else if (musicVoice.isPlaying)
            {
                //Otherwise, just fade down as normal, and swap when necessary
                fadingDown = true;
                // Scaled by the last fadeValue. After a 0.5 s fade-in at 60 fps, fadeValue is
                // about 0.97, so this fade-out takes about 0.97 s. With fadeValue 0 the voice
                // stops at full volume.
                var fadeOutTime = DefaultFadeOutTime * fadeValue;
                fadeCoroutine = StartCoroutine(ChangeVolumeOfCurrentTrack(0, fadeOutTime));
                yield return fadeCoroutine;

                // The voice is stopped and currentClip cleared, so the check below always starts
                // playback again, even for the same clip.
                musicVoice.Stop();
                currentClip = null;
                fadingDown = false;
                //Give a brief silence between tracks
                yield return new WaitForSeconds(DefaultTimeBetweenTracks);
            }
             
            // False only when a fade-out was reversed, so the playing clip is not restarted.
            if (currentClip != nextClip)
            {
                currentClip = nextClip;
                musicVoice.clip = nextClip;
                musicVoice.Play();
            }

            nextClip = null;
            // Target 1.0 is the fade level. The voice itself reaches 1 × globalMusicVolume.
            fadeCoroutine = StartCoroutine(ChangeVolumeOfCurrentTrack(1.0f, fadeInTime));
            yield return fadeCoroutine;
            transitionCoroutine = null;
        }
        //=========================================================
        private void UpdateVoiceVolume()
        {
            // For example, a fade level of 0.5 with a music volume of 0.8 gives 0.4.
            musicVoice.volume = currentVolume * globalMusicVolume;
        }
        //=========================================================
        public void MuteMusic(bool mute)
        {
            var currentMute = musicVoice.mute;
            if (mute == currentMute)
            {
                return;
            }

            // Mute is separate from volume, so fades keep running while the voice is muted.
            musicVoice.mute = mute;
        }
        //=========================================================
        private void SetupPropertyStore()
        {
            PropertyStore.AddSaveHandler(Save);
            PropertyStore.AddLoadHandler(Load, true);
        }
        //=========================================================
        private void DestroyPropertyStore()
        {
            PropertyStore.RemoveSaveHandler(Save);
            PropertyStore.RemoveLoadHandler(Load);
        }
        //=========================================================
        private void Save(PropertyList propertyList)
        {
            propertyList.AddProperty(musicVolumeSaveKey, globalMusicVolume);
        }

        private void Load(PropertyList propertyList, bool isNewFile)
        {
            if (propertyList.PropertyValid(musicVolumeSaveKey))
            {
                // Assigned straight to the field. The voice picks it up at the next volume update.
                globalMusicVolume = propertyList.AsFloat(musicVolumeSaveKey);
            }
        }
    }
}
