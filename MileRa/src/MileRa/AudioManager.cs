/*
 * Plays one-shot sound effects by name and keeps the saved effect volume. Banks register
 * themselves at start. PlayFX hashes the name, asks each registered bank in order for a clip, and
 * plays the first clip found on the first voice that is not playing. Null bank entries seen during
 * a lookup set a flag that Update uses to prune the list. The volume is clamped to 0..1 by the
 * property and is saved and restored through PropertyStore handlers added in Awake and removed in
 * OnDestroy.
 */
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
    public class AudioManager : MonoSingleton<AudioManager>
    {
        private const string audioVolumeSaveKey = "audio_volume";

        private bool bankUnloaded;
        public List<AudioBank> clipBanks;
        public List<AudioSource> voices = new List<AudioSource>();
        private float globalAudioVolume = 1f;
        /// <summary>
        /// The setter clamps, e.g. 1.5 becomes 1 and -0.2 becomes 0. The value is passed as the
        /// volume scale to PlayOneShot.
        /// </summary>
        public float GlobalAudioVolume { get { return globalAudioVolume; } set { globalAudioVolume = Mathf.Clamp01(value); } }
        //=========================================================
        protected override void Awake()
        {
            base.Awake();
            SetupPropertyStore();
            // Replaces any list set in the inspector. Banks add themselves in their own Start,
            // which needs Instance to exist already.
            this.clipBanks = new List<AudioBank>();
        }
        //=========================================================
        protected virtual void OnDestroy()
        {
            DestroyPropertyStore();
        }

        protected void Update()
        {
            if (this.bankUnloaded)
            {
                // List.Remove drops only the first null match, so several missing banks are
                // cleared one per Update, each after a later lookup sets the flag again.
                this.clipBanks.Remove(null);
                this.bankUnloaded = false;
            }
        }
        //=========================================================
        public void RegisterBank(AudioBank bank)
        {
            this.clipBanks.Add(bank);
        }

        public void DeregisterBank(AudioBank bank)
        {
            this.clipBanks.Remove(bank);
        }

        public bool PlayFX(string name, bool forcePlay = false)
        {
            var crc = CRCUtils.GenerateInt(name);
            return PlayFX(crc, forcePlay);
        }

        public bool PlayFX(int crc, bool forcePlay = false)
        {
            AudioClip clip = null;

            for (int i = 0; i < this.clipBanks.Count; i++)
            {
                var bank = this.clipBanks[i];
                if (bank != null)
                {
                    // GetClip advances that cue's selection state even when no voice ends up
                    // playing the clip.
                    clip = bank.GetClip(crc);

                    if (clip != null)
                        break;
                }
                else
                {
                    this.bankUnloaded = true;
                }
            }

            // Returns false only when no bank has a clip for the key. A found clip with no free
            // voice still returns true.
            if (clip == null)
                return (false);

            AudioSource source = null;

            // voices is filled from the inspector. With an empty list no effect is ever heard.
            foreach (var voice in this.voices)
            {
                if (!voice.isPlaying)
                {
                    source = voice;
                    break;
                }
            }

            if (source == null)
            {
                //No voice was available, for sound to be played
                return (true);
            }

            source.PlayOneShot(clip, globalAudioVolume);
            return (true);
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
            propertyList.AddProperty(audioVolumeSaveKey, globalAudioVolume);
        }

        private void Load(PropertyList propertyList, bool isNewFile)
        {
            // Keeps the current value, 1 by default, when the key is missing from the save.
            if (propertyList.PropertyValid(audioVolumeSaveKey))
            {
                globalAudioVolume = propertyList.AsFloat(audioVolumeSaveKey);
            }
        }
    }
}
