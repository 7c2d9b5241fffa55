/*
 * Base component for binding nodes. Awake gathers the object's public BindReference fields into
 * bindReferences, and in play mode OnEnable subscribes each one so that a value change calls
 * Refresh. OnDisable removes those subscriptions, and the listening flag keeps subscribe and
 * unsubscribe paired. Subclasses supply Refresh and may replace how the reference list is built. A
 * node shown in the node editor is hidden from the Inspector.
 */
namespace Lorsalio.UI.Binding {
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using System.Reflection;

    [ExecuteInEditMode]
    public abstract class BinderNode : MonoBehaviour {
        [SerializeField]
        private Vector2 nodePosition;

        [SerializeField]
        private Vector2 pan;
  
        protected List<BindReference> bindReferences;
        /// <summary>
        /// Stops a second OnEnable from subscribing twice, and stops OnDisable from unsubscribing
        /// references that were never subscribed.
        /// </summary>
        private bool listening;
        private Type bindRefType = typeof(BindReference);


        public virtual bool ShowInNodeEditor => true;
        public virtual void Refresh() { }

        protected virtual void Awake() {
            SetUpBindReferenceFields();

            // Nodes edited in the node editor are hidden from the Inspector; a subclass returning
            // false, such as SimpleBinder, stays visible.
            SetInspectorVisibility(!ShowInNodeEditor);
        }
        protected virtual void SetUpBindReferenceFields() {
             

            // GetType gives the runtime type, so public fields declared on subclasses are found as
            // well.
            var bindRefFields = GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy);
            
            bindReferences = new List<BindReference>(10);

            foreach (FieldInfo field in bindRefFields) {
                // Only an exact type match counts, so a field typed as a subclass of BindReference
                // is not collected.
                if (field.FieldType == bindRefType) {
                    // This is a binder reference
                    var binderReference = field.GetValue(this) as BindReference;

                    bindReferences.Add(binderReference);
                }
            }
        }

        protected virtual void OnEnable() {
            try {
                // With ExecuteInEditMode this also runs in the editor, where the node refreshes
                // once but never subscribes.
                if (Application.isPlaying) {
                    if (!listening && bindReferences != null) {
                        for (int i = 0; i < bindReferences.Count; i++) {
                            var bindRef = bindReferences[i];

                            bindRef.StartListening();
                            // Assignment replaces any earlier handler, so each reference notifies
                            // only this node.
                            bindRef.OnValueChanged = Refresh;
                        }
                        listening = true;
                    }

                }

                SetInspectorVisibility(!ShowInNodeEditor);
                // Pushes the current values straight away rather than waiting for the first
                // change.
                Refresh();

            } catch (Exception e) {
                // Passing gameObject as context lets the log entry select the failing object, and
                // OnEnable does not rethrow.
                Debug.LogError(string.Format("Error in advanced binder {0} [{1}]", name, GetType()), gameObject);
                Debug.LogError(e);
            }
        }

        protected virtual void OnDisable() {
            if (Application.isPlaying) {
                if (listening && bindReferences != null) {
                    for (int i = 0; i < bindReferences.Count; i++) {
                        var bindRef = bindReferences[i];

                        bindRef.StopListening();
                        // Clearing the handler means a later change cannot call Refresh on a
                        // disabled node.
                        bindRef.OnValueChanged = null;
                    }
                    listening = false;
                }
            }
        }

        protected void SetInspectorVisibility(bool visible) {
            //https://docs.unity3d.com/ScriptReference/HideFlags.html
            if (visible) {
                hideFlags = HideFlags.None;

            }
            else {

                hideFlags = HideFlags.HideInInspector;
            }
        }

    }

}
