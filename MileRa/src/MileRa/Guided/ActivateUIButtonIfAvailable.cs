/*
 * Optional form of the UI button step: it polls UIElementRepository for the named element for up
 * to DurationSeconds. If the element is missing or inactive, it moves straight on to the next
 * instruction instead of failing. A found element is pressed as a Button, or as a Toggle with
 * true, and the next instruction follows after another DurationSeconds.
 */
using Lorsalio.Utils;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa.Guided
{
    public class ActivateUIButtonIfAvailable : GuidedProcess
    {
        public ActivateUIButtonIfAvailable(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
        {
        }

        public override bool OnEnter()
        {
            processor.AddStepContent(instruction.SceneElementName);
            processor.StartCoroutine(WaitForButton());
            return true;
        }

        private IEnumerator WaitForButton()
        {
            // DurationSeconds serves as both search timeout and post-press delay; with 2, the
            // search takes up to 2 seconds and then the delay adds 2 more.
            var timeout = Time.time + instruction.DurationSeconds;
            // With a zero or negative duration the loop body never runs, so no lookup happens.
            while (timeout > Time.time)
            {
                element = MonoSingleton<UIElementRepository>.Instance.GetNamedElement(instruction.SceneElementName);
                if(element != null)
                {
                    break;
                }

                yield return null;
            }

            // An element that exists but is inactive is skipped just like a missing one.
            if (element == null || (element != null && !element.activeInHierarchy))
            {
                processor.ProcessNextInstruction();
                yield break;
            }

            Button focusedButton = element.GetComponent<Button>();
            if (focusedButton != null)
            {
                focusedButton.onClick.Invoke();
            }

            else
            {
                Toggle toggle = element.GetComponent<Toggle>();
                // Unlike a missing element, a present element with neither component is a hard
                // error.
                if (toggle == null)
                {
                    error = instruction.SceneElementName + " is not interactable, quitting ftue.";
                    processor.ShowErrorPopup(this);
                    yield break;
                }

                toggle.onValueChanged.Invoke(true);
            }

            processor.StartCoroutine(processor.ProcessInstructionAfterDelay(instruction.DurationSeconds));
        }

        public override void OnCleanUp()
        {
        }
    }
}
