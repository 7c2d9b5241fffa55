/*
 * Runs the tutorial as a sequence of phases and keeps the scene objects, server, GUI systems and
 * input blocker in step with the current phase. A start request waits for the flow data, then
 * SetPhase records the phase, activates the registered phase controllers that belong to it, and
 * spawns a command processor when the tutorial definitions list commands for that phase.
 * PhaseComplete asks the server to move on and re-enters whatever phase PlayerState.me reports.
 * While a processor runs, menu and dialog changes are checked for pages that interrupt the
 * tutorial, which hides the blocker until they close.
 */
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
	public class FTUEManager : MonoSingleton<FTUEManager>
	{
		/// <summary>
		/// Compared against server status codes: success in PhaseComplete, the other two in
		/// OnReconnect.
		/// </summary>
		private const int StatusSuccess = 0;
		private const int StatusGameInterruptedByError = 504;
		private const int StatusGameInterruptedByPauseTimeout = 505;

		/// <summary>
		/// No tutorial runs until one is started: the phase starts as None, which every check of
		/// an active tutorial reads as none.
		/// </summary>
		public readonly Bindable<FTUEPhaseTypes> Phase = new Bindable<FTUEPhaseTypes>(FTUEPhaseTypes.None);
		/// <summary>
		/// Reset to 0 whenever a phase is entered and pushed to every active controller's
		/// CurrentStep when it changes.
		/// </summary>
		public int ActivePhaseStep { get; private set; }
		[SerializeField] public FTUEFlow ftueFlow;
		/// <summary>
		/// Phase used to decide which controllers are active; it starts as CreatePlayer, but
		/// ActivatePhase keeps controllers deactivated until isInActiveFTUE is set.
		/// </summary>
		[SerializeField] private FTUEPhaseTypes activePhase = FTUEPhaseTypes.CreatePlayer;
		[SerializeField] private FTUEGuidedPhase commandProcessorPrefab;
		[SerializeField] private GameObject uiBlockerPrefab;

		private List<FTUEPhaseController> activePhaseControllers = new List<FTUEPhaseController>();
		private List<FTUEPhaseController> registeredPhaseControllers = new List<FTUEPhaseController>();
		/// <summary>
		/// Set by SetPhase when it enters a phase and cleared when it ends one; OnReconnect and
		/// ActivatePhase act only while it is true.
		/// </summary>
		private bool isInActiveFTUE = false;
		/// <summary>
		/// True while an interrupting page is open and the blocker is hidden.
		/// </summary>
		private bool isPaused = false;
		/// <summary>
		/// Read later by WaitForLoading, which runs as the loading page's callback.
		/// </summary>
		private GuiPageIdentifier pageToLoad;
		private FTUEGuidedPhase commandProcessorInstance;
		private GameObject uiBlockerInstance;

		protected override void Awake()
		{
			base.Awake();
			// On shutdown, the phase returns to None and all suppressed pages are shown again.
			GameSequence._onShutdown += OnShutdown;
		}

		protected void Start()
		{
			GameServer4X._onSimpleStatus += OnReconnect;
		}

		protected void OnDestroy()
		{
			GameServer4X._onSimpleStatus -= OnReconnect;
		}

		private void OnShutdown()
		{
			Phase.Value = FTUEPhaseTypes.None;
			DialogSystem.Instance.UnsuppressPages();
			OverlaySystem.Instance.UnsuppressPages();
		}

		public void SetStartingPhase(FTUETypes type, FTUEPhaseTypes? phase)
		{
			// A start is accepted only when no tutorial phase is set; a call during a running
			// tutorial does nothing.
			if(Phase.Value == FTUEPhaseTypes.None || Phase.Value == default(FTUEPhaseTypes))
			{
				ftueFlow.SetFTUEType(type);
				// The phase is applied in a coroutine because the flow may not have loaded its
				// data yet.
				StartCoroutine(WaitForFTUEFlow(phase));
			}
		}

		public bool IsPhaseActive(FTUEPhaseTypes phase)
		{
			return phase == Phase.Value;
		}

		public bool IsFTUEActive()
		{
			return Phase.Value != FTUEPhaseTypes.None;
		}

		public void Reboot()
		{
			if(commandProcessorInstance != null)
			{
				Destroy(commandProcessorInstance.gameObject);
			}
			// Keeps the loading page while unloading the rest, clears the phase, then re-enters
			// the player's phase two seconds later.
			MonoSingleton<GuiPageLoader>.Instance.UnloadAllPages(GuiPageIdentifier.s_menu_loading_page);
			Phase.SetValue(FTUEPhaseTypes.None);
			StartCoroutine(WaitForUnloadPages());
		}

		private IEnumerator WaitForUnloadPages()
		{
			yield return new WaitForSeconds(2f);
			SetPhase(PlayerState.me.FTUEPhase);
		}
		#region Game Objects

		public void RegisterPhaseController(FTUEPhaseController phaseController)
		{
			// A controller that registers twice is listed once.
			if(!registeredPhaseControllers.Contains(phaseController))
			{
				registeredPhaseControllers.Add(phaseController);
			}

			// A controller registering mid-phase is set to the current phase's state right away.
			if(phaseController.ActiveDuringPhase(activePhase))
			{
				ActivatePhase(phaseController);
			}
			else
			{
				DeactivatePhase(phaseController);
			}
		}

		public void DeregisterPhaseController(FTUEPhaseController phaseController)
		{
			if(registeredPhaseControllers.Contains(phaseController))
			{
				registeredPhaseControllers.Remove(phaseController);
			}
			if(activePhaseControllers.Contains(phaseController))
			{
				activePhaseControllers.Remove(phaseController);
			}
		}
		#endregion
		#region Phase Functions

		public void PhaseComplete(Action<int> callback = null, FTUEPhaseTypes? transitionTo = null)
		{
			// An explicit target overrides the flow's next phase.
			FTUEPhaseTypes? nextPhase = (transitionTo != null) ? transitionTo : ftueFlow.GetNextPhase();
			RequestFTUETransitionTo transitionMessage = new RequestFTUETransitionTo();
			// With no next phase the tutorial ends locally through SetPhase(null), without a
			// server message.
			if(nextPhase != null)
			{
				transitionMessage.ftuePhaseType = (int)nextPhase;
				GameServer4X.Send(transitionMessage, (int messageID, int status) =>
				{
					bool isSuccess = status == StatusSuccess;
					if(isSuccess)
					{
						// The phase entered is read from PlayerState.me, not nextPhase; the
						// callback runs only on success, and a failure restarts the current phase
						// at step 0.
						SetPhase(PlayerState.me.FTUEPhase);
						if(callback != null)
							callback(status);
					}
					else
					{
						ResetCurrentPhaseStep();
					}
				}, true);
			}
			else
			{
				SetPhase(nextPhase);
			}
		}

		public void CompletePhase(bool on)
		{
			// A false argument is ignored.
			if(on)
			{
				PhaseComplete();
			}
		}

		public int IncrementStep(int index, string stepContent)
		{
			// Outside a tutorial the step advances without telling the server.
			if(Phase.Value == FTUEPhaseTypes.None)
			{
				return ++index;
			}

			FTUEStepIncremented stepIncremented = new FTUEStepIncremented();
			stepIncremented.stepIndex = index;
			stepIncremented.ftuePhaseType = (int)Phase.Value;
			stepIncremented.stepContent = stepContent;
			// The message carries the index before incrementing: index 2 reports 2 and returns 3.
			GameServer4X.Send(stepIncremented, null, true);

			return ++index;
		}

		public void IncrementCurrentPhaseStep(string stepContent)
		{
			ActivePhaseStep = IncrementStep(ActivePhaseStep, stepContent);
			for(int i = 0; i < activePhaseControllers.Count; i++)
			{
				// Controllers whose objects are inactive in the hierarchy get -1, the value
				// Deactivate treats as not running.
				if(activePhaseControllers[i].gameObject.activeInHierarchy)
				{
					activePhaseControllers[i].CurrentStep.Value = ActivePhaseStep;
				}
				else
				{
					activePhaseControllers[i].CurrentStep.Value = -1;
				}
			}
		}

		public void ResetCurrentPhaseStep()
		{
			SetCurrentPhaseStep(0);
			LaunchCommandProcessor();
		}

		public void SetCurrentPhaseStep(int stepValue)
		{
			ActivePhaseStep = stepValue;
			for(int i = 0; i < activePhaseControllers.Count; i++)
			{
				activePhaseControllers[i].CurrentStep.Value = ActivePhaseStep;
			}
		}
		#endregion
		#region GUI Functions

		public void LoadSceneID(GuiPageIdentifier pageIdentifier, string callerName = "")
		{
			// The dialog system is marked ready before showing pages.
			if(!DialogSystem.Instance.ReadyToShow)
			{
				DialogSystem.Instance.SetReady(true);
			}

			// The page type comes from the page's scene name; a dialog already open is not shown
			// again, and unknown types are ignored.
			var pageType = GuiList.SceneNameToPageType(GuiList.IdentifierToSceneName(pageIdentifier));
			switch(pageType)
			{
				case PageType.Menu:
					MenuSystem.Instance.MoveToPage(new GuiPageData(pageIdentifier), true, null, false);
					break;
				case PageType.Dialog:
					if(DialogSystem.Instance.CurrentlyOpenPage != pageIdentifier)
					{
						DialogSystem.Instance.ShowPage(new GuiPageData(pageIdentifier), null, null);
					}
					break;
				case PageType.Overlay:
					OverlaySystem.Instance.ShowPage(pageIdentifier, null);
					break;
				default:
					break;
			}
		}

		public void LoadScenePageParams(GuiPageData pageData, string callerName = "")
		{
			if(!DialogSystem.Instance.ReadyToShow)
			{
				DialogSystem.Instance.SetReady(true);
			}

			var pageType = GuiList.SceneNameToPageType(GuiList.IdentifierToSceneName(pageData.identifier));
			switch(pageType)
			{
				case PageType.Menu:
					MenuSystem.Instance.MoveToPage(pageData, true, null, false);
					break;
				case PageType.Dialog:
					if(DialogSystem.Instance.CurrentlyOpenPage != pageData.identifier)
					{
						DialogSystem.Instance.ShowPage(pageData, null, null);
					}
					break;
				case PageType.Overlay:
					OverlaySystem.Instance.ShowPage(pageData, null);
					break;
				default:
					break;
			}
		}

		public void LoadSceneBlocking(GuiPageIdentifier pageIdentifier)
		{
			// The loading page calls WaitForLoading, which moves to this page and finishes once
			// MenuSystem reports it open.
			pageToLoad = pageIdentifier;
			LoadingPageParameters parameters = new LoadingPageParameters(WaitForLoading);
			GuiPageData loadingPage = new GuiPageData(GuiPageIdentifier.s_menu_loading_page, parameters);
			MenuSystem.Instance.MoveToPage(loadingPage, false);
		}

		public IEnumerator WaitForLoading()
		{
			GuiPageData pageData = new GuiPageData(pageToLoad);
			MenuSystem.Instance.MoveToPage(pageData, false);
			while(MenuSystem.Instance.CurrentlyOpenPage != pageToLoad)
			{
				yield return null;
			}
		}

		public void ShowStandardMenus()
		{
			DialogSystem.Instance.UnsuppressPages();
			OverlaySystem.Instance.UnsuppressPages();
		}

		public void SuppressGuiPages(List<GuiPageIdentifier> pages, bool suppress)
		{
			List<GuiPageIdentifier> dialogPages = new List<GuiPageIdentifier>();
			List<GuiPageIdentifier> overlayPages = new List<GuiPageIdentifier>();

			for(int i = 0; i < pages.Count; i++)
			{
				// Pages are split by type without duplicates; menus cannot be suppressed and are
				// logged and skipped.
				var pageType = GuiList.SceneNameToPageType(GuiList.IdentifierToSceneName(pages[i]));
				switch(pageType)
				{
					case PageType.Menu:
						HLOutput.LogError($"System is trying to suppress a menu ({pages[i].ToString()}), this is not currently supported.");
						break;
					case PageType.Dialog:
						if(!dialogPages.Contains(pages[i]))
						{
							dialogPages.Add(pages[i]);
						}
						break;
					case PageType.Overlay:
						if(!overlayPages.Contains(pages[i]))
						{
							overlayPages.Add(pages[i]);
						}
						break;
					default:
						break;
				}
			}

			if(suppress)
			{
				OverlaySystem.Instance.SuppressPages(overlayPages);
				DialogSystem.Instance.SuppressPages(dialogPages);
			}
			else
			{
				OverlaySystem.Instance.UnsuppressPages(overlayPages);
				DialogSystem.Instance.UnsuppressPages(dialogPages);
			}
		}
		#endregion
		#region UiBlocker

		public GameObject GetUIBlocker()
		{
			// Spawned on first use and kept across scene loads.
			if(uiBlockerInstance == null)
			{
				uiBlockerInstance = ObjectUtils.SpawnPrefab(uiBlockerPrefab, null);
				GameObject.DontDestroyOnLoad(uiBlockerInstance);
			}
			return uiBlockerInstance;
		}

		public void SetUIBlockerActive(bool enabled)
		{
			GameObject uiBlocker = GetUIBlocker();
			uiBlocker.SetActive(enabled);
		}
		#endregion

		public void CleanUp(GameObject cleanUpActions)
		{
			// The parent is captured now because WaitForCleanUp reparents the object and must put
			// it back.
			StartCoroutine(WaitForCleanUp(cleanUpActions, cleanUpActions.transform.parent));
		}

		public void SetPhase(FTUEPhaseTypes? phase = null)
		{
			if(phase == null)
			{
				// Unsubscribes only when the current phase has commands, matching
				// LaunchCommandProcessor; this lookup runs before Phase is reset to None because
				// it is keyed on the current phase.
				if(GameDefinitions.FTUETutorialDefinitions[ftueFlow.Type].Commands[Phase.Value].Count != 0)
				{
					DialogSystem.Instance.OnPagesUpdated -= OnDialogSystemUpdated;
					MenuSystem.Instance.OnPageChanged -= OnMenuUpdated;
				}
				// Every active controller is deactivated before the list is cleared, and the
				// blocker is turned off.
				for(int i = 0; i < activePhaseControllers.Count; i++)
				{
					DeactivatePhase(activePhaseControllers[i]);
				}
				activePhaseControllers.Clear();
				isInActiveFTUE = false;
				activePhase = Phase.Value = FTUEPhaseTypes.None;
				ActivePhaseStep = 0;
				SetUIBlockerActive(false);
			}
			else
			{
				isInActiveFTUE = true;
				ActivePhaseStep = 0;
				// activePhase and the flow are updated before controllers are checked, so
				// ActiveDuringPhase and Activate see the new phase.
				activePhase = (FTUEPhaseTypes)phase;
				ftueFlow.UpdateCurrentPhase(activePhase);
				Phase.SetValue(activePhase);

				// The active list is rebuilt from all registered controllers.
				activePhaseControllers.Clear();
				for(int i = 0; i < registeredPhaseControllers.Count; i++)
				{
					if(registeredPhaseControllers[i].ActiveDuringPhase(activePhase))
					{
						ActivatePhase(registeredPhaseControllers[i]);
					}
					else
					{
						DeactivatePhase(registeredPhaseControllers[i]);
					}
				}
				LaunchCommandProcessor();
			}
		}

		private void LaunchCommandProcessor()
		{
			// A phase without commands spawns no processor and adds no page listeners.
			if(GameDefinitions.FTUETutorialDefinitions[ftueFlow.Type].Commands[Phase.Value].Count == 0)
			{
				return;
			}

			HLAssert.True(commandProcessorPrefab != null, "FTUE Command Processor prefab is missing");
			// A previous processor is destroyed so only one runs.
			if(commandProcessorInstance != null)
				Destroy(commandProcessorInstance.gameObject);
			commandProcessorInstance = ObjectUtils.SpawnPrefab(commandProcessorPrefab, this.transform);

			DialogSystem.Instance.OnPagesUpdated += OnDialogSystemUpdated;
			MenuSystem.Instance.OnPageChanged += OnMenuUpdated;

			// Pages already open when the processor starts are checked now, since the listeners
			// only see later changes.
			CheckForInterruptingPages();
		}

		private void ActivatePhase(FTUEPhaseController phaseController)
		{
			// Outside a tutorial a controller is kept deactivated even if it belongs to the phase.
			if(!isInActiveFTUE)
			{
				DeactivatePhase(phaseController);
				return;
			}

			if(!activePhaseControllers.Contains(phaseController))
			{
				activePhaseControllers.Add(phaseController);
			}

			phaseController.Activate(activePhase, ActivePhaseStep);
		}

		private void DeactivatePhase(FTUEPhaseController phaseController)
		{
			phaseController.Deactivate();
		}

		private IEnumerator WaitForFTUEFlow(FTUEPhaseTypes? phase)
		{
			// Polls once per frame until the flow has data.
			while(!ftueFlow.HasData)
			{
				yield return null;
			}
			SetPhase(ftueFlow.SetStartingPhase(phase));
			DialogSystem.Instance.SetReady(true);
		}

		private IEnumerator WaitForCleanUp(GameObject cleanUpActions, Transform originalParent)
		{
			yield return null;
			// The object is moved under the manager and toggled off, then on, one frame apart, so
			// its disable and enable run while its active state depends on the manager's
			// hierarchy; after another frame it goes back to its parent.
			cleanUpActions.transform.SetParent(this.transform);
			cleanUpActions.SetActive(false);
			yield return null;
			cleanUpActions.SetActive(true);
			yield return null;
			cleanUpActions.transform.SetParent(originalParent);
		}

		public void OnReconnect(SimpleStatus status)
		{
			// Status codes are ignored outside a tutorial; an error reboots, and a pause timeout
			// replaces the processor by re-entering the player's phase directly.
			if(isInActiveFTUE)
			{
				if((int)status.statusCode == StatusGameInterruptedByError)
				{
					Reboot();
				}
				else if((int)status.statusCode == StatusGameInterruptedByPauseTimeout)
				{
					if(commandProcessorInstance != null)
					{
						Destroy(commandProcessorInstance.gameObject);
					}
					SetPhase(PlayerState.me.FTUEPhase);
				}
			}
		}

		#region Delegate Functions

		/// <summary>
		/// Delegate that is triggered when DialogSystem has changed the actively loaded dialog scene
		/// </summary>
		public void OnDialogSystemUpdated(GuiPageIdentifier currentPage, GuiPageIdentifier previousPage)
		{
			ShouldPageInterruptFTUE(currentPage);
		}

		public void ShouldPageInterruptFTUE(GuiPageIdentifier currentPage)
		{
			// The Intro tutorial is never paused by pages.
			if(ftueFlow.Type == FTUETypes.Intro)
			{
				return;
			}
			var loadedPage = MonoSingleton<GuiPageLoader>.Instance.GetLoadedPage(currentPage);

			// An interrupting page hides the blocker; the first non-interrupting page after a
			// pause brings it back.
			if(loadedPage != null && loadedPage.ShouldInterruptFTUE)
			{
				SetUIBlockerActive(false);
				isPaused = true;
			}
			else
			{
				if(isPaused)
				{
					SetUIBlockerActive(true);
					isPaused = false;
				}
			}
		}

		private void CheckForInterruptingPages()
		{
			ShouldPageInterruptFTUE(MenuSystem.Instance.CurrentlyOpenPage);
			// Each dialog page check can overwrite isPaused, so pausedState keeps it true once any
			// page interrupts. Example: an interrupting dialog followed by a normal one leaves
			// isPaused false after the loop, but pausedState restores it to true and the blocker
			// is hidden again.
			var pausedState = isPaused;
			var pageData = DialogSystem.Instance.GetAllPageDatas();

			for(int i = 0; i < pageData.Length; i++)
			{
				ShouldPageInterruptFTUE(pageData[i].identifier);
				if(!pausedState && isPaused)
				{
					pausedState = true;
				}
			}
			isPaused = pausedState;
			if(isPaused)
			{
				SetUIBlockerActive(false);
			}
		}

		public void OnMenuUpdated(GuiPageIdentifier menuPage)
		{
			CheckForInterruptingPages();
		}
		#endregion
	}
}
