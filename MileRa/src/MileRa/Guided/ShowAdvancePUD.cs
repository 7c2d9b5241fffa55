/*
 * Tutorial step that activates the advance PUD, sets its typed text, and waits for the player to
 * trigger it; the trigger unregisters the callback and moves straight to the next instruction.
 * OnEnter returns false with error set when the instance lacks an AutoType child or a
 * TriggeredEvent. Cleanup unregisters the callback if the TriggeredEvent was found.
 */
using UnityEngine;
using Lorsalio.UI;
using UnityEngine.Events;

namespace MileRa.Guided
{
    public class ShowAdvancePUD : GuidedProcess
    {
        private TriggeredEvent triggeredEvent;

        public ShowAdvancePUD(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
        {
        }

        public override bool OnEnter()
        {
            GameObject instance = processor.GetAdvancePUDInstance();
            // The instance is activated before the component checks, so it stays active when one
            // of those checks fails.
            instance.SetActive(true);

            // Passing true also finds an AutoType on an inactive child.
            AutoType tipAndInfo = instance.GetComponentInChildren<AutoType>(true);
            if (tipAndInfo == null)
            {
                error = "No AutoType component on AdvancePUD instance";
                return false;
            }

            // Here we take either the json string, or fall back on the string that's in the top object: SceneElementName
            if (!string.IsNullOrEmpty(instruction.LocalisedString))
            {
                tipAndInfo.SetCurrentUIText(instruction.LocalisedString);
            }
            else
            {
                tipAndInfo.SetCurrentUIText(instruction.SceneElementName);
            }

            triggeredEvent = instance.GetComponent<TriggeredEvent>();
            if (triggeredEvent == null)
            {
                error = "No TriggeredEvent component on AdvancePUD instance";
                return false;
            }

            // We've succeeded, now we need to present the dialog
            triggeredEvent.AddEvent(OnInteraction);

            processor.OnCleanUp += OnCleanUp;

            return true;
        }

        public override void OnInteraction()
        {
            triggeredEvent.RemoveEvent(OnInteraction);
            processor.ProcessNextInstruction();
        }

        public override void OnCleanUp()
        {
            if (triggeredEvent != null)
            {
                triggeredEvent.RemoveEvent(OnInteraction);
            }

            processor.RemoveButtonHighlight();
        }
    }
}
