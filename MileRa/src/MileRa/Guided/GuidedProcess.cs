/*
 * Base for one guided tutorial step, built from a command definition and the phase object that
 * runs it. Subclasses start work in OnEnter, returning false with error set when they cannot
 * start, and they run their coroutines on the phase object. WaitForSceneElement fills the shared
 * element field that those coroutines poll.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

namespace MileRa.Guided
{
    public abstract class GuidedProcess
    {
        protected List<Coroutine> spawnedCoroutines = new List<Coroutine>();
        protected const float timeoutDelay = 15f;

        public string error = "unknown error";
        protected FTUECommandDefinition instruction;
        protected FTUEGuidedPhase processor;
        public GameObject element;

        public GuidedProcess(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor)
        {
            this.instruction = instruction;
            processor = phaseProcessor;
        }

        protected IEnumerator WaitForSceneElement(string elementName)
        {
            // Polls once per frame for up to 15 seconds; on timeout element stays null and the
            // phase shows error in a popup.
            float timeout = Time.time + timeoutDelay;
            while (timeout > Time.time)
            {
                element = MonoSingleton<UIElementRepository>.Instance.GetNamedElement(elementName);
                if (element != null)
                    break;
                yield return null;
            }

            if (timeout < Time.time && element == null)
            {
                error = instruction.SceneElementName + " not found, quitting ftue.";
                processor.ShowErrorPopup(this);
                yield break;
            }
        }

        protected void StopAllCoroutines()
        {
            // Stops only the handles a subclass stored in spawnedCoroutines, through the phase
            // because the phase started them.
            for (int i = 0; i < spawnedCoroutines.Count; i++)
            {
                if (spawnedCoroutines[i] != null)
                {
                    processor.StopCoroutine(spawnedCoroutines[i]);
                }
            }
        }

        public abstract bool OnEnter();
        public abstract void OnCleanUp();

        public virtual void OnExit() { }
        public virtual void OnInteraction() { }
    }
}
