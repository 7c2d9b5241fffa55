/*
 * Holds named groups of audio clips and picks one clip from a group on each request. Each AudioCue
 * keeps its own last-played index and uses it to choose the next clip according to its mode. Once
 * Start runs, the bank hashes every cue name plus cueSuffix into an int key and registers itself
 * with AudioManager, which looks clips up by that key through GetClip. GetCue and GetClip read the
 * dictionary built in Start, so they can only be used after it.
 */
using Lorsalio.Utils;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
    public class AudioBank : MonoBehaviour
    {
        /// <summary>
        /// Keyed by the CRC of cueName + cueSuffix. It stays null until Start, which is what
        /// OnValidate checks.
        /// </summary>
        private Dictionary<int, AudioCue> audioDict;
        //================
        [Serializable]
        public class AudioCue
        {
            public enum CueMode
            {
                RandomNoRepeats,
                Random,
                Iterate,
            };

            [SerializeField]
            public List<AudioClip> clips;
            public CueMode mode;
            public string cueName = string.Empty;
            /// <summary>
            /// -1 means nothing has played yet, so Iterate starts at index 0 and the two-clip case
            /// starts at index 1.
            /// </summary>
            private int lastClipIndex = -1;
            //================
            public AudioCue()
            {
                clips = new List<AudioClip>();
            }
            //-----------
            public AudioClip SelectClipToPlay()
            {
                if (clips.Count > 1)
                {
                    switch (mode)
                    {
                        case CueMode.RandomNoRepeats:
                            {
                                // Optimize for two clip case (most common)
                                if (clips.Count == 2)
                                {
                                    // With exactly two clips the choice just alternates without
                                    // drawing a random number, e.g. -1 → 1 → 0 → 1.
                                    lastClipIndex = (lastClipIndex == 1) ? 0 : 1;
                                }
                                else
                                {
                                    // Draws again until the index differs from the last one. With
                                    // three clips each draw succeeds with chance 2/3, and the
                                    // first call always succeeds because -1 never matches.
                                    while (true)
                                    {
                                        int newClipIndex = random.Next(0, clips.Count);
                                        if (newClipIndex != lastClipIndex)
                                        {
                                            lastClipIndex = newClipIndex;
                                            break;
                                        }
                                    }
                                }
                                return clips[lastClipIndex];
                            }

                        case CueMode.Random:
                            int newIndex = random.Next(0, clips.Count);
                            lastClipIndex = newIndex;
                            return (clips[lastClipIndex]);

                        case CueMode.Iterate:
                            // Wraps round, so with three clips the sequence is 0, 1, 2, 0, and so
                            // on. The position is kept per cue between calls.
                            lastClipIndex++;
                            lastClipIndex = lastClipIndex % clips.Count;
                            return (clips[lastClipIndex]);
                    }
                    // Reached only for a mode value outside the three cases.
                    return (null);
                }
                else if (clips.Count == 0)
                {
                    return (null);
                }

                // A single clip is returned on every call whatever the mode, and lastClipIndex is
                // left untouched.
                return (clips[0]);
            }
        }
        //================
        public string cueSuffix = string.Empty;
        public List<AudioCue> audioCues = new List<AudioCue>();

        /// <summary>
        /// Static, so one generator is shared by every bank and every cue.
        /// </summary>
        private static System.Random random = new System.Random();
        //================
        // Use this for initialization
        void Start()
        {
            // Create the dictionary of cues
            audioDict = new Dictionary<int, AudioCue>(this.audioCues.Count);
            RebuildDictionary();
            AudioManager.Instance.RegisterBank(this);
        }

        public void RebuildDictionary()
        {
            // Clearing first lets a rebuild add the same keys again without a duplicate-key error.
            audioDict.Clear();

            foreach (var c in audioCues)
            {
                // The same cue name with different suffixes gives different keys. Two cues whose
                // name plus suffix hash to the same value make Dictionary.Add throw.
                var cueName = c.cueName + cueSuffix;
                var id = CRCUtils.GenerateInt(cueName);
                audioDict.Add(id, c);
            }
        }

        //=========================================
        public void OnValidate()
        {
            // audioDict is only created in Start, so inspector edits before that are ignored.
            // After Start, changed names or suffix are rehashed.
            if (audioDict != null)
            {
                RebuildDictionary();
            }
        }
        //=========================================
        public AudioClip GetClip(int crc)
        {
            var audioCue = GetCue(crc);
            if(audioCue != null)
            {
                return audioCue.SelectClipToPlay();
            }
            return null;
        }

        public AudioCue GetCue(int crc)
        {
            AudioCue cue = null;
            if (audioDict.TryGetValue(crc, out cue))
                return (cue);

            return (null);
        }
    }
}
