/*
 * An InputField that splits its end-of-edit event in two. A cancelled edit raises onCancel and
 * then deactivates the field. Any other end of editing raises this class's own onSubmit with the
 * text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace MileRa
{
    public class InputFieldExtended : InputField
    {
        [SerializeField]
        private UnityEvent onCancel = new UnityEvent();

        /// <summary>
        /// new hides InputField's onSubmit, so this serialized event is raised only by
        /// EndEditHandler.
        /// </summary>
        [SerializeField]
        private new SubmitEvent onSubmit = new SubmitEvent();

        protected override void Awake()
        {
            base.Awake();

            onEndEdit.AddListener(EndEditHandler);
        }

        protected override void OnDestroy()
        {
            // The listener is removed before the base teardown runs.
            onEndEdit.RemoveListener(EndEditHandler);
            base.OnDestroy();
        }

        private void EndEditHandler(string inputText)
        {
            if (wasCanceled)
            {
                onCancel.Invoke();
                DeactivateInputField();
            }
            else
            {
                onSubmit.Invoke(inputText);
            }
        }
    }
}
