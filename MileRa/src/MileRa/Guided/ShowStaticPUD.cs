/*
 * Tutorial step that activates the static PUD, sets its typed text, and places it with
 * UIObjectPositioner at the command's PositionIndex. It then advances after the command's delay
 * while the PUD stays visible. Phase cleanup removes the PUD, and a missing AutoType or
 * UIObjectPositioner makes OnEnter return false with error set.
 */
using UnityEngine;
using Lorsalio.UI;
using UnityEngine.Events;

namespace MileRa.Guided
{
    public class ShowStaticPUD : GuidedProcess
    {
        public ShowStaticPUD(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
        {
        }

        public override bool OnEnter()
        {
            GameObject instance = processor.GetStaticPUDInstance();
            instance.SetActive(true);

            AutoType autoType = instance.GetComponentInChildren<AutoType>(true);
            if (autoType == null)
            {
                error = "No AutoType component on StaticPUD instance";
                return false;
            }

            // Here we take either the json string, or fall back on the string that's in the top object: SceneElementName
            if (!string.IsNullOrEmpty(instruction.LocalisedString))
            {
                autoType.SetCurrentUIText(instruction.LocalisedString);
            }
            else
            {
                autoType.SetCurrentUIText(instruction.SceneElementName);
            }


            UIObjectPositioner positioner = instance.GetComponent<UIObjectPositioner>();
            if (positioner == null)
            {
                error = "No UIObjectPositioner component on StaticPUD instance";
                return false;
            }

            // PositionIndex is cast straight to the UIPosition enum, so the number in the command
            // must match that enum's values.
            positioner.SetUIPosition((UIPosition)instruction.PositionIndex);

            // Registered only after both component checks pass; an early return leaves the
            // activated instance without this cleanup.
            processor.OnCleanUp += OnCleanUp;

            processor.StopAllCoroutines();
            processor.StartCoroutine(processor.ProcessInstructionAfterDelay(instruction.DurationSeconds));

            return true;
        }

        public override void OnCleanUp()
        {
            processor.RemoveStaticPUD();
        }
    }
}
