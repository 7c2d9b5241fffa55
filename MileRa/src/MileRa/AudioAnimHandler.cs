/*
 * Plays sound effects from Spine animation events on this object's SkeletonAnimation. Start caches
 * the component and subscribes OnAnimEvent to its animation state. Each event named "SFX:name"
 * (prefix compared case-insensitively) first tries a sound named name plus monsterType, then plain
 * name, through the AudioManager singleton. Other events are ignored, and debugLogEvents logs each
 * event and its outcome.
 */
using System;
using Spine;
using UnityEngine;
using UnityEngine.Serialization;
using Random = UnityEngine.Random;

namespace MileRa
{
    [Serializable]
    public class AudioAnimHandler : MonoBehaviour
    {
        public bool debugLogEvents;

        // sometimes we want to set this manually, like from the monster itself
        [HideInInspector]
        public string monsterRace = String.Empty;

        // sometimes we want to set this manually, like from the monster itself
        [HideInInspector]
        public string monsterType = String.Empty;

        private SkeletonAnimation anim;

        #region Event Handling
        void Start()
        {
            anim = GetComponent<SkeletonAnimation>();
            AddEventHandler();
        }

        /// <summary>
        /// Public so callers can subscribe again; each call adds another handler, so repeated calls
        /// make each event play its sound more than once.
        /// </summary>
        public void AddEventHandler()
        {
            // Lazy lookup lets this run before Start has cached the component.
            if (anim == null)
            {
                anim = GetComponent<SkeletonAnimation>();
            }

            anim.state.Event += OnAnimEvent;
        }
        #endregion

        #region SFX animation events
        private void OnAnimEvent(Spine.AnimationState state, int trackIndex, Spine.Event e)
        {
            string fullEvent = e.Data.Name;

            if (debugLogEvents)
            {
                Debug.Log("Event: " + fullEvent);
            }

            // Only the first colon splits: "SFX:hit:big" gives type "SFX" and data "hit:big", and
            // an event with no colon plays nothing.
            int colonIndex = fullEvent.IndexOf(':');

            // found a colon
            if (colonIndex != -1)
            {
                string eventType = fullEvent.Substring(0, colonIndex);
                string eventData = fullEvent.Substring(colonIndex + 1);

                // With monsterType "Orc", "SFX:roar" tries "roarOrc" first, then "roar".
                if (String.Compare(eventType, "SFX", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // check for a type-specific sound
                    string typedEvent = eventData + monsterType;

                    // first play and return if we find audio based on monster type
                    if (MonoSingleton<AudioManager>.Instance.PlayFX(typedEvent))
                    {
                        if (debugLogEvents)
                        {
                            Debug.Log("Played: " + typedEvent);
                        }
                    }
                    else if (MonoSingleton<AudioManager>.Instance
                        .PlayFX(eventData))
                    {
                        if (debugLogEvents)
                        {
                            Debug.Log("Played: " + eventData);
                        }
                    }
                    else
                    {
                        // A missing sound is reported only when logging is on.
                        if (debugLogEvents)
                        {
                            Debug.LogError(
                                "Couldn't find a sound for: " + eventData);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
