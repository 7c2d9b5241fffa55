/*
 * Keeps a group of UI Toggles together with per-toggle records holding the last seen state, a
 * state to restore on enable, and an Animator with on and off state names. The serialized list is
 * the source: Refresh copies every entry that has a toggle into a dictionary keyed by that Toggle,
 * and all setters and OnToggle act only on toggles found there. Whenever a toggle's state changes
 * through these methods, the matching animation state is played. OnToggle compares against
 * lastKnownState to ignore events that carry no change.
 */
#region

using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

#endregion

namespace Lorsalio
{
    public class ToggleHandler : MonoBehaviour
    {
        /// <summary>
        /// Filled from toggleList by Refresh. A record added to the list later is ignored by every
        /// public method until Refresh runs again.
        /// </summary>
        protected Dictionary<Toggle, UiToggle> toggleCollection = new Dictionary<Toggle, UiToggle>();

        /// <summary>
        /// When true, each enable puts every registered toggle back to its toggleStateOnEnable
        /// value.
        /// </summary>
        [SerializeField]
        protected bool resetToggleStateOnEnable = true;

        [SerializeField]
        protected List<UiToggle> toggleList = new List<UiToggle>();

        protected virtual void Awake()
        {
            Refresh();
        }

        public void RefreshFromChildren()
        {
            // The true argument also collects inactive children. The new records hold only the
            // toggle, so animator names and enable states set in the inspector are lost when both
            // collections are cleared.
            var toggles = GetComponentsInChildren<Toggle>(true);
            toggleList.Clear();
            toggleCollection.Clear();
            foreach (var toggle in toggles)
            {
                toggleList.Add(new UiToggle(toggle));
            }

            Refresh();
        }

        public void Refresh()
        {
            for (var i = 0; i < toggleList.Count; i++)
            {
                if (toggleList[i].toggleObject != null)
                {
                    toggleList[i].lastKnownState = toggleList[i].toggleObject.isOn;
                    // For duplicate entries of one Toggle, only the first record goes into the
                    // dictionary, though every record still has its lastKnownState updated.
                    if (!toggleCollection.ContainsKey(toggleList[i].toggleObject))
                    {
                        toggleCollection.Add(toggleList[i].toggleObject, toggleList[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Awake runs before the first OnEnable, so the dictionary is already filled here.
        /// </summary>
        protected virtual void OnEnable()
        {
            // Optionally reset the toggle states to the default on enable
            if (resetToggleStateOnEnable)
            {
                foreach (var toggleKVP in toggleCollection)
                {
                    // SetToggleValue acts only when the state differs, so toggles already at their
                    // enable state play no animation.
                    SetToggleValue(toggleKVP.Key, toggleKVP.Value.toggleStateOnEnable);
                }
            }
        }

        // Call this from the toggle because it passes implicitly
        public void OnToggle(Toggle selectedObject)
        {
            // Toggles never registered are ignored. A repeated event with the same state leaves
            // lastKnownState unchanged and plays nothing.
            if (toggleCollection.ContainsKey(selectedObject))
            {
                var toggle = toggleCollection[selectedObject];

                if (toggle.lastKnownState != selectedObject.isOn)
                {
                    toggle.lastKnownState = selectedObject.isOn;
                    AttemptAnimation(toggle);
                }
            }
        }

        public void SetAll(bool on)
        {
            foreach (var toggleKVP in toggleCollection)
            {
                SetToggleValue(toggleKVP.Key, on);
            }
        }

        public void ToggleAll()
        {
            foreach (var toggleKVP in toggleCollection)
            {
                // Each toggle flips from its own current state, so a mixed group stays mixed,
                // inverted.
                SetToggleValue(toggleKVP.Key, !toggleKVP.Value.toggleObject.isOn);
            }
        }

        public void SetOneOn(Toggle toggle)
        {
            SetToggleValue(toggle, true);
        }

        public void SetOneOff(Toggle toggle)
        {
            SetToggleValue(toggle, false);
        }

        public void ToggleOne(Toggle toggle)
        {
            if (toggleCollection.ContainsKey(toggle))
            {
                // Unknown toggles are skipped here. SetOneOn and SetOneOff rely on the same check
                // inside SetToggleValue.
                SetToggleValue(toggle, !toggleCollection[toggle].toggleObject.isOn);
            }
        }

        public void SetToggleValue(Toggle toggle, bool value)
        {
            if (toggleCollection.ContainsKey(toggle))
            {
                // Nothing happens when the toggle already holds the requested value, so no
                // animation plays for a no-op call.
                if (toggleCollection[toggle].toggleObject.isOn != value)
                {
                    toggleCollection[toggle].toggleObject.isOn = value;
                    toggleCollection[toggle].lastKnownState = value;
                    AttemptAnimation(toggleCollection[toggle]);
                }
            }
        }

        /// <summary>
        /// Chooses the on or off state name from the toggle's current isOn. If the animator is
        /// missing or the name is empty, nothing plays.
        /// </summary>
        private void AttemptAnimation(UiToggle toggle)
        {
            if (toggle.animator != null)
            {
                if (toggle.toggleObject.isOn && !String.IsNullOrEmpty(toggle.toggleOnAnimName))
                {
                    toggle.animator.Play(toggle.toggleOnAnimName);
                }
                else if (!toggle.toggleObject.isOn && !String.IsNullOrEmpty(toggle.toggleOffAnimName))
                {
                    toggle.animator.Play(toggle.toggleOffAnimName);
                }
            }
        }

        /// <summary>
        /// Serializable so records can be edited in the inspector list. Records built by the
        /// constructor have no animator, so they never animate until one is assigned.
        /// </summary>
        [Serializable]
        public class UiToggle
        {
            public Toggle toggleObject;
            public bool lastKnownState;
            public bool toggleStateOnEnable;
            public Animator animator;
            public string toggleOnAnimName;

            public string toggleOffAnimName;

            public UiToggle(Toggle toggle)
            {
                toggleObject = toggle;
            }
        }
    }
}
