/*
 * Tutorial step that makes the player press a named UI button. It waits for the element, checks
 * that it carries a Button, and puts a touchable area over it with highlight and hand coroutines.
 * A touch forwards the click and advances after the command's delay. Handles of the coroutines it
 * starts are kept so OnInteraction and OnCleanUp can stop them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Events;

namespace MileRa.Guided
{
    public class PressUIButton : GuidedProcess
    {
        protected Button focusedButton;
        public PressUIButton(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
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
            spawnedCoroutines.Add(processor.StartCoroutine(WaitForSceneElement(instruction.SceneElementName)));

            while (element == null)
            {
                yield return null;
            }

            focusedButton = element.GetComponent<Button>();
            if (focusedButton == null)
            {
                error = instruction.SceneElementName + " is not a button, quitting ftue.";
                processor.ShowErrorPopup(this);
                yield break;
            }

            // Touches on this area call OnInteraction; the hand is shown only once the area is
            // active in the hierarchy.
            GameObject touchable = processor.CreateTouchableArea(element, OnInteraction);
            while (touchable == null || touchable.activeInHierarchy == false)
            {
                yield return null;
            }

            spawnedCoroutines.Add(processor.StartCoroutine(processor.KeepHighlightOnButton(element)));
            spawnedCoroutines.Add(processor.StartCoroutine(processor.KeepHandOnTouchableArea()));
            processor.ShowHandOnGameObject(touchable);
        }

        public override void OnInteraction()
        {
            StopAllCoroutines();
            // The touch arrives through the touchable area's callback, so the button's own onClick
            // listeners are invoked here.
            focusedButton.onClick.Invoke();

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
