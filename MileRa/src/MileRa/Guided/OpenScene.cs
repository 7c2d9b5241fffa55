/*
 * Tutorial step that opens the scene named in the command through the FTUE manager, unless that
 * page is both loaded and currently open, then advances after the command's delay. It fails at
 * once, with error set, when no FTUE manager exists.
 */
using UnityEngine;
using Lorsalio.UI;

namespace MileRa.Guided
{
    public class OpenScene : GuidedProcess
    {
        public OpenScene(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
        {
        }

        public override bool OnEnter()
        {
            processor.AddStepContent(instruction.SceneName);

            if (MonoSingleton<FTUEManager>.Instance == null)
            {
                error = "No FTUE Manager initialised.";
                return false;
            }

            // Maps the scene name to the page identifier that both the loader and the menu system
            // compare against.
            GuiPageIdentifier page = GuiList.SceneNameToIdentifier(instruction.SceneName);

            // Don't load the same scene twice
            if (MonoSingleton<GuiPageLoader>.Instance.IsLoaded(page) == false ||
                MenuSystem.Instance.CurrentlyOpenPage != page)
            {
                MonoSingleton<FTUEManager>.Instance.LoadSceneID(page, string.Empty);
            }

            processor.StopAllCoroutines();
            processor.StartCoroutine(processor.ProcessInstructionAfterDelay(instruction.DurationSeconds));
            return true;
        }

        public override void OnExit() { }

        public override void OnCleanUp()
        {
        }
    }
}
