/*
 * Tutorial step that waits for the named drop target, subscribes to its drop event and, on the
 * first drop, clears the highlight and schedules the next instruction after the command's delay.
 * OnEnter hooks OnCleanUp to the phase so the subscription is removed if the phase tears down
 * before a drop happens.
 */
using UnityEngine;
using System.Collections;

namespace MileRa.Guided
{
    public class OnItemDrop : GuidedProcess
    {
        protected InputDropHandler dropHandler;

        public OnItemDrop(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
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
            // Element lookup runs as its own coroutine; this loop only waits each frame until that
            // lookup sets element.
            processor.StartCoroutine(WaitForSceneElement(instruction.SceneElementName));

            while (element == null)
            {
                yield return null;
            }

            dropHandler = element.GetComponent<InputDropHandler>();
            if (dropHandler == null)
            {
                error = instruction.SceneElementName + " is not a drop handler, quitting ftue.";
                processor.ShowErrorPopup(this);
                yield break;
            }

            dropHandler.OnDrop += OnDrop;
        }

        public void OnDrop(GameObject cardObject, Vector2 position)
        {
            // Unsubscribes first so a second drop cannot schedule the next instruction twice.
            dropHandler.OnDrop -= OnDrop;

            processor.RemoveButtonHighlight();
            processor.StopAllCoroutines();
            processor.StartCoroutine(processor.ProcessInstructionAfterDelay(instruction.DurationSeconds));
        }

        public override void OnCleanUp()
        {
            // dropHandler stays null until the element is found, so unsubscribing only applies once
            // the handler has been resolved.
            if (dropHandler != null)
            {
                dropHandler.OnDrop -= OnDrop;
            }
            processor.RemoveButtonHighlight();
        }
    }
}
