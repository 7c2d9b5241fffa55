/*
 * Base for components that run one action, OnClick, when the sibling Button is clicked, the
 * sibling Toggle is switched on, or Invoke is called from code. Awake subscribes and OnDestroy
 * unsubscribes, so subclasses overriding either must call the base.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace Lorsalio.UI {
    [RequireComponent(typeof(Selectable))]
    public abstract class ButtonHandler : MonoBehaviour {
        
        protected Selectable button;

        /// <summary>
        /// Reads and writes the Selectable cached in Awake, so it is usable only after Awake has
        /// run.
        /// </summary>
        public bool Interactible {
            get {
                return button.interactable;
            }
            set {
                button.interactable = value;
            }
        }

        public void Invoke() {
            OnClick();
        }

        protected abstract void OnClick();

        protected virtual void Awake() {
            button = GetComponent<Selectable>();
            var b = GetComponent<Button>();
            if(b != null) {
                b.onClick.AddListener(OnClick);
            }
            var t = GetComponent<Toggle>();
            if(t != null) {
                t.onValueChanged.AddListener(OnToggle);
            }
        }

        protected virtual void OnDestroy() {
            var b = button as Button;
            if(b != null) {
                b.onClick.RemoveListener(OnClick);
            }
            var t = button as Toggle;
            if(t != null) {
                t.onValueChanged.RemoveListener(OnToggle);
            }
        }

        /// <summary>
        /// Switching the toggle off does nothing; only a change to on counts as a click.
        /// </summary>
        private void OnToggle(bool value) { if(value) { OnClick(); } }
    }
}
