/*
 * Tutorial step that waits for the named element and requires a Toggle on it. It overlays a
 * touchable area with highlight and hand coroutines. On touch it raises the toggle's value-changed
 * event with true, then advances after the command's delay. Stored coroutine handles are stopped
 * both on touch and on phase cleanup.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Events;

namespace MileRa.Guided
{
    public class PressUIToggle : GuidedProcess
    {
        protected Toggle toggle;

        public PressUIToggle(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
        {
        }

        public override bool OnEnter()
        {
            processor.AddStepContent(instruction.SceneElementName);

            processor.OnCleanUp += OnCleanUp;
            processor.StartCoroutine(WaitForButton());
            return true;
        }

        private IEnumerator WaitForButton()
        {
            // The handle is stored so StopAllCoroutines in OnInteraction or OnCleanUp also ends
            // the lookup.
            spawnedCoroutines.Add(processor.StartCoroutine(WaitForSceneElement(instruction.SceneElementName)));

            while (element == null)
            {
                yield return null;
            }

            toggle = element.GetComponent<Toggle>();
            if (toggle == null)
            {
                error = instruction.SceneElementName + " is not a toggle, quitting ftue.";
                processor.ShowErrorPopup(this);
                yield break;
            }

            GameObject touchable = processor.CreateTouchableArea(element, OnInteraction);
            spawnedCoroutines.Add(processor.StartCoroutine(processor.KeepHighlightOnButton(element)));
            spawnedCoroutines.Add(processor.StartCoroutine(processor.KeepHandOnTouchableArea()));
            processor.ShowHandOnGameObject(touchable);
        }

        public override void OnInteraction()
        {
            StopAllCoroutines();
            // For some reason I have to use the event to actually make the toggle act properly. 
            toggle.onValueChanged.Invoke(true);

            processor.RemoveButtonHighlight();
            processor.StopAllCoroutines();
            processor.StartCoroutine(processor.ProcessInstructionAfterDelay(instruction.DurationSeconds));
        }

        public override void OnCleanUp()
        {
            StopAllCoroutines();
            processor.RemoveButtonHighlight();
        }
    }
}
