/*
 * Guided step that presses a named UI element from code. It waits for the inherited
 * WaitForSceneElement to fill element, then invokes a Button's onClick, or else a Toggle's
 * onValueChanged with true. It then schedules the next instruction after DurationSeconds. An
 * element with neither component shows an error popup, and the step needs no cleanup.
 */
using Lorsalio.UI;
using Lorsalio.Utils;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa.Guided
{
    public class ActivateUIButton : GuidedProcess
    {
        public ActivateUIButton(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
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
            processor.StartCoroutine(WaitForSceneElement(instruction.SceneElementName));

            // This loop has no timeout of its own; it relies on WaitForSceneElement assigning the
            // inherited element field.
            while (element == null)
            {
                yield return null;
            }

            Button focusedButton = element.GetComponent<Button>();
            if (focusedButton != null)
            {
                focusedButton.onClick.Invoke();
            }

            else
            {
                Toggle toggle = element.GetComponent<Toggle>();
                if (toggle == null)
                {
                    error = instruction.SceneElementName + " is not interactable, quitting ftue.";
                    processor.ShowErrorPopup(this);
                    yield break;
                }

                // Invoke calls the listeners with true without changing the toggle's isOn.
                toggle.onValueChanged.Invoke(true);
            }
            
            processor.StartCoroutine(processor.ProcessInstructionAfterDelay(instruction.DurationSeconds));
        }

        public override void OnCleanUp()
        {
        }
    }
}
