/*
 * Turns a tutorial GameObject on or off for the phases listed on it. On enable it waits for
 * FTUEManager and registers, and the manager then calls Activate or Deactivate as phases change.
 * CurrentStep is the running flag: -1 means inactive, and Deactivate acts only when it is higher,
 * so cleanup runs once for each activation.
 */
using Lorsalio.UI;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Lorsalio.UI.Binding;

namespace MileRa
{
	public class FTUEPhaseController : MonoBehaviour
	{
		public readonly Bindable<FTUEPhaseTypes> CurrentPhase = new Bindable<FTUEPhaseTypes>();
		/// <summary>
		/// -1 means the controller is not running a step.
		/// </summary>
		public readonly Bindable<int> CurrentStep = new Bindable<int>(-1);

		[SerializeField]
		private bool resetPhaseStep;
		[SerializeField]
		private List<FTUEPhaseTypes> phases = new List<FTUEPhaseTypes>();
		[SerializeField]
		private GameObject cleanUpActions;

		public bool ActiveDuringPhase(FTUEPhaseTypes ftuePhase)
		{
			return phases.Contains(ftuePhase);
		}

		public void Activate(FTUEPhaseTypes phase, int step)
		{
			if(resetPhaseStep)
			{
				// Resets the manager's step, which also sets every active controller to 0 and
				// relaunches the command processor.
				FTUEManager.Instance.ResetCurrentPhaseStep();
				CurrentStep.Value = 0;
			}
			else
			{
				CurrentStep.Value = step;
			}
			CurrentPhase.Value = phase;
			// The controller is enabled here, but Deactivate does not disable it.
			this.gameObject.SetActive(true);
		}

		public void Deactivate()
		{
			if(CurrentStep.Value > -1)
			{
				CurrentStep.Value = -1;
				if(cleanUpActions != null)
				{
					FTUEManager.Instance.CleanUp(cleanUpActions);
				}
			}
		}

		#region MonoBehaviour Functions

		private void OnEnable()
		{
			// Until activated, the phase shown is the first listed, or CreatePlayer if the list is
			// empty.
			CurrentPhase.Value = (phases.Count > 0) ? phases[0] : FTUEPhaseTypes.CreatePlayer;
			CurrentStep.Value = -1;
			StartCoroutine(WaitForFTUEManager());
		}

		private void OnDisable()
		{
			Deactivate();
			CurrentStep.Value = -1;
		}

		private void OnDestroy()
		{
			if(FTUEManager.Instance != null)
			{
				// The manager may already be gone during shutdown.
				FTUEManager.Instance.DeregisterPhaseController(this);
			}
		}

		private IEnumerator WaitForFTUEManager()
		{
			yield return FTUEManager.WaitOnInstance();
			FTUEManager.Instance.RegisterPhaseController(this);
		}
		#endregion
		#region Editor Functions

		public void OnEditorSave()
		{
			// Hides every child object.
			foreach(Transform child in transform)
			{
				child.gameObject.SetActive(false);
			}
		}
		#endregion
	}
}
