/*
 * Runs one tutorial phase as an ordered list of commands, read in Awake for the current flow type
 * and phase. Awake blocks the UI, subscribes to player data updates and registers teardown
 * handlers on OnCleanUp, then processes instruction 0. ProcessInstruction either acts at once and
 * schedules the next instruction through a coroutine, or builds a GuidedProcess with a reference
 * to this component and calls its OnEnter. The public helpers spawn, reuse, position and hide
 * hand, touchable, slider, tile indicator and PUD overlays, mostly under the UI blocker. Advancing
 * goes through ProcessNextInstruction, where FTUEManager chooses the next index. Teardown happens
 * on destroy, after a failed step, or when the server reports a different phase.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MileRa.Guided;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.Utils;
using Lorsalio.Server;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Lorsalio;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

namespace MileRa
{
    public class FTUEGuidedPhase : MonoBehaviour
    {
        #region Member Variables

        [SerializeField]
        private GameObject handPrefab;

        [SerializeField]
        private GameObject draggingHandPrefab;

        [SerializeField]
        private GameObject advancePUDPrefab;

        [SerializeField]
        private GameObject staticPUDPrefab;

        [SerializeField]
        private GameObject tileIndicatorPrefab;

        [SerializeField]
        private Button touchablePrefab;

        [SerializeField]
        private Button hiddenTouchablePrefab;

        [SerializeField]
        private Slider sliderPrefab;

        //Instances
        private GameObject handInstance;
        private GameObject draggingHandInstance;
        /// <summary>
        /// Taken from FTUEManager in BlockUI, which Awake runs before any overlay is spawned. Most
        /// overlays are parented to it.
        /// </summary>
        private GameObject uiBlocker;
        private GameObject advancePUDInstance;
        private GameObject staticPUDInstance;
        private GameObject tileIndicatorInstance;
        private Button touchableInstance;
        private Button hiddenTouchableInstance;
        private Slider sliderInstance;

        //Process instructions from the data
        private int currentInstruction;
        /// <summary>
        /// Captured once in Awake. OnPlayerData compares it with the phase the server reports.
        /// </summary>
        private FTUEPhaseTypes activePhaseType;
        /// <summary>
        /// Set only while one instruction is being dispatched, and cleared after OnEnter, so it
        /// never carries over to the next instruction.
        /// </summary>
        private GuidedProcess process;

        /// <summary>
        /// A label for the current step, passed to IncrementStep. It starts as the command type
        /// name and AddStepContent can extend it.
        /// </summary>
        private string stepContent = String.Empty;

        private FTUECommandDefinition[] instructions;

        //Cache to make sure we don't look it up every time.  Likely this whole requirement is due to poor initial architecture, but hey.
        private Camera uiCam;

        /// <summary>
        /// Starts with an empty handler, so invoking it never hits a null delegate. ShowErrorPopup
        /// and OnPlayerData invoke it directly before Destroy, and OnDestroy invokes it again, so
        /// on those paths every handler runs twice.
        /// </summary>
        public event Action OnCleanUp = () => { };

        #endregion

        #region Monobehaviour functionality

        private void Awake()
        {
            // The cleanup handlers remove both debug buttons again, so a new phase object can add
            // them without keeping stale ones.
            DebugMenu.AddButton("FTUE", "Skip Phase", () => CompletePhase());
            DebugMenu.AddButton("FTUE", "Exit FTUE", () =>
            {
                MonoSingleton<FTUEManager>.Instance.SetPhase();
                Destroy(this.gameObject);
            });
            BlockUI();

            // Paired with the unsubscribe on the next line, so a destroyed phase no longer reacts
            // to server updates.
            GameServer4X._onPlayerDataUpdated += OnPlayerData;
            OnCleanUp += () => GameServer4X._onPlayerDataUpdated -= OnPlayerData;
            OnCleanUp += RemoveUIBlock;
            OnCleanUp += DestroyUIInstances;
            // Stops pending ProcessInstructionAfterDelay and highlight-tracking coroutines, so
            // none of them outlives this object.
            OnCleanUp += StopAllCoroutines;
            OnCleanUp += () => DialogSystem.Instance.CloseAllPages(false);
            OnCleanUp += () => DebugMenu.RemoveButton("FTUE", "Skip Phase");
            OnCleanUp += () => DebugMenu.RemoveButton("FTUE", "Exit FTUE");
            activePhaseType = MonoSingleton<FTUEManager>.Instance.Phase.Value;
            // Converted to an array indexed by currentInstruction, which starts at 0.
            instructions = GameDefinitions.FTUETutorialDefinitions[MonoSingleton<FTUEManager>.Instance.ftueFlow.Type].Commands[activePhaseType].ToArray();
            ProcessInstruction();
        }

        private void ProcessInstruction()
        {
            // Running past the last command, or starting with an empty list, completes the phase
            // straight away.
            if (currentInstruction >= instructions.Length)
            {
                CompletePhase();
                return;
            }

            FTUECommandDefinition command = instructions[currentInstruction];
            stepContent = command.Type.ToString();

            // Each case does one of three things. It builds a process, or it acts at once and lets
            // NullCommand or EnableGestureMonitor schedule the next instruction, or it clears
            // process without scheduling anything, which leaves the phase waiting.
            switch (command.Type)
            {
                case FTUECommandTypes.ActivateCityBuilding:
                    process = new ActivateCityBuilding(command, this);
                    break;
                case FTUECommandTypes.ActivateCityTile:
                    process = new ActivateCityTile(command, this);
                    break;
                case FTUECommandTypes.ActivateMapTile:
                    process = new ActivateMapTile(command, this);
                    break;
                case FTUECommandTypes.ActivateUIElement:
                    process = new ActivateUIButton(command, this);
                    break;
                case FTUECommandTypes.ActivateUIElementIfAvailable:
                    process = new ActivateUIButtonIfAvailable(command, this);
                    break;
                case FTUECommandTypes.AnimateBetweenPoints:
                    process = new AnimatedGuide(command, this);
                    break;
                case FTUECommandTypes.CloseDialogPages:
                    DialogSystem.Instance.CloseAllPages(false);
                    NullCommand();
                    break;
                case FTUECommandTypes.CompleteFTUEPhase:
                    // CompletePhase destroys this object, so nothing is scheduled and process is
                    // cleared to skip OnEnter.
                    CompletePhase();
                    process = null;
                    break;
                case FTUECommandTypes.DeactivateCityBuilding:
                    process = new DeactivateCityBuilding(command, this);
                    break;
                case FTUECommandTypes.DeactivateCityTile:
                    process = new DeactivateCityTile(command, this);
                    break;
                case FTUECommandTypes.DeactivateMapTile:
                    process = new DeactivateMapTile(command, this);
                    break;
                case FTUECommandTypes.DisableGestureMonitor:
                    // EnableGestureMonitor already schedules the next instruction, so only process
                    // needs clearing here.
                    EnableGestureMonitor(false);
                    process = null;
                    break;
                case FTUECommandTypes.DisableUIBlocking:
                    MonoSingleton<FTUEManager>.Instance.SetUIBlockerActive(false);
                    NullCommand();
                    break;
                case FTUECommandTypes.EnableGestureMonitor:
                    EnableGestureMonitor(true);
                    // Re-enabling gestures also lifts the map's tile selection restriction, so the
                    // player can pick any tile again.
                    MonoSingleton<MapView>.Instance.RestrictTileSelection(false, Vector2.zero);
                    process = null;
                    break;
                case FTUECommandTypes.OpenScene:
                    process = new OpenScene(command, this);
                    break;
                case FTUECommandTypes.OnItemDrop:
                    process = new OnItemDrop(command, this);
                    break;
                case FTUECommandTypes.PressUIButton:
                    process = new PressUIButton(command, this);
                    break;
                case FTUECommandTypes.PressUIButtonIfAvailable:
                    process = new PressUIButtonIfAvailable(command, this);
                    break;
                case FTUECommandTypes.PressUIButtonFake:
                    process = new PressUIButtonFake(command, this);
                    break;
                case FTUECommandTypes.PressUIToggle:
                    process = new PressUIToggle(command, this);
                    break;
                case FTUECommandTypes.RemoveButtonHighlight:
                    RemoveButtonHighlight();
                    NullCommand();
                    break;
                case FTUECommandTypes.RemoveStaticPUD:
                    process = new RemoveStaticPUD(command, this);
                    break;
                case FTUECommandTypes.ResetMapState:
                    // The map view may not exist in the current scene, and the instruction still
                    // advances when it is absent.
                    if (MonoSingleton<MapView>.Instance != null)
                    {
                        MonoSingleton<MapView>.Instance.ResetState();
                    }
                    NullCommand();
                    break;
                case FTUECommandTypes.ScrollToUIElement:
                    process = new ScrollToUIElement(command, this);
                    break;
                case FTUECommandTypes.ShowAdvancePUD:
                    process = new ShowAdvancePUD(command, this);
                    break;
                case FTUECommandTypes.ShowFusionAnimation:
                    process = new ShowFusionAnimation(command, this);
                    break;
                case FTUECommandTypes.ShowQuestReward:
                    process = new ShowQuestReward(command, this);
                    break;
                case FTUECommandTypes.ShowStaticPUD:
                    process = new ShowStaticPUD(command, this);
                    break;
                case FTUECommandTypes.ShowUIElement:
                    process = new ShowUIElement(command, this);
                    break;
                case FTUECommandTypes.SlideUIArea:
                    process = new SlideUIArea(command, this);
                    break;
                case FTUECommandTypes.WaitForSeconds:
                    // Waits for DurationSeconds of scaled time before the next instruction. A
                    // value of 0 or less waits a single frame.
                    NullCommand(command.DurationSeconds);
                    break;
                case FTUECommandTypes.WaitForPhaseComplete:
                    // Cancels pending coroutines and schedules nothing, so the phase stays on this
                    // instruction until something else completes or replaces it.
                    StopAllCoroutines();
                    process = null;
                    break;

                default: //handled by NullCommand
                    NullCommand();
                    break;
            }

            if (process != null)
            {
                // A false result means the process could not set itself up. The error popup then
                // tears the tutorial down.
                if (!process.OnEnter())
                {
                    ShowErrorPopup(process);
                }
                process = null;
            }
        }

        /// <summary>
        /// Replaces any pending coroutines with a single delayed advance. With the default 0 the
        /// next instruction runs on the following frame, and with 2.5 it runs after 2.5 seconds.
        /// </summary>
        private void NullCommand(float delay = 0f)
        {
            //Cancel any processes that have started. These generally setup listeners to progress the instruction index, 
            //and if we aren't waiting for a progression then this can cause unexpected errors
            StopAllCoroutines();
            StartCoroutine(ProcessInstructionAfterDelay(delay));
            process = null;
        }

        public void CompletePhase()
        {
            // Unity defers Destroy to the end of the frame, so PhaseComplete runs while this
            // object still exists. OnDestroy then fires the cleanup handlers.
            Destroy(this.gameObject);
            MonoSingleton<FTUEManager>.Instance.PhaseComplete();
        }

        public void AddStepContent(string additionalContent)
        {
            // For example, "ActivateUIElement" followed by "Button" becomes "ActivateUIElement:
            // Button". Repeated calls keep appending.
            stepContent = string.Format("{0}: {1}", stepContent, additionalContent);
        }

        public void RemoveButtonHighlight()
        {
            // Most overlays are only deactivated, so the next Create call reuses them.
            DestroyUIInstance(handInstance);
            if (touchableInstance != null)
            {
                DestroyUIInstance(touchableInstance.gameObject);
            }
            if (hiddenTouchableInstance != null)
            {
                DestroyUIInstance(hiddenTouchableInstance.gameObject);
            }
            if (sliderInstance != null)
            {
                // The slider is destroyed and its field set to null, so CreateSlidableArea spawns
                // a fresh one next time.
                Destroy(sliderInstance.gameObject);
                sliderInstance = null;
            }
            if (draggingHandInstance != null)
            {
                DestroyUIInstance(draggingHandInstance);
            }
        }

        public void DestroyUIInstances()
        {
            // Destroys rather than hides each overlay. The fields are left as they are, but
            // Unity's null check treats destroyed objects as null, so later Create calls spawn new
            // ones.
            if (handInstance != null)
            {
                Destroy(handInstance);
            }
            if (touchableInstance != null)
            {
                Destroy(touchableInstance.gameObject);
            }
            if (hiddenTouchableInstance != null)
            {
                Destroy(hiddenTouchableInstance.gameObject);
            }
            if (sliderInstance != null)
            {
                // Removes the slider's callbacks before the slider is destroyed.
                sliderInstance.onValueChanged.RemoveAllListeners();   // not pooled yet, remove the slider and its listeners
                Destroy(sliderInstance.gameObject);
            }
            if (draggingHandInstance != null)
            {
                Destroy(draggingHandInstance);
            }
            //clean up the instances of the static and advance PUDs.
            if (staticPUDInstance != null)
            {
                Destroy(staticPUDInstance);
            }

            if (advancePUDInstance != null)
            {
                Destroy(advancePUDInstance);
            }
        }

        protected void OnDestroy()
        {
            OnCleanUp();
        }

        private void EnableGestureMonitor(bool enabled)
        {
            // Toggles gesture input and then schedules the next instruction for the following
            // frame, replacing any pending coroutines.
            MonoSingleton<GestureMonitor>.Instance.SetGestureMonitorActive(enabled);
            //need this otherwise this process is needlessly canceled
            StopAllCoroutines();
            StartCoroutine(ProcessInstructionAfterDelay());
        }

        private void BlockUI()
        {
            // Activates the shared blocker and turns gestures off, so only the overlays added on
            // top of it take input.
            uiBlocker = MonoSingleton<FTUEManager>.Instance.GetUIBlocker();
            MonoSingleton<FTUEManager>.Instance.SetUIBlockerActive(true);
            MonoSingleton<GestureMonitor>.Instance.SetGestureMonitorActive(false);
        }

        public void ShowErrorPopup(GuidedProcess process)
        {
            //Note: This will likely cause the skip-th/cancel-th phase button to do weird shit, so avoid doing it for release if possible
            //If FTUE is 100% stable then we can remove this.
            RemoveUIBlock();
            // The process's error text is logged and also shown as the body of the dialog, with a
            // fixed title.
            HLOutput.LogError(process.error, "LogError");
            OptionallyLocalisedString infoText = new OptionallyLocalisedString(process.error, false);
            OptionallyLocalisedString titleText = new OptionallyLocalisedString("Error in FTUE", false);
            GeneralInfoDialogParameters dialogParams = new GeneralInfoDialogParameters(infoText, titleText);
            DialogSystem.Instance.CloseAllPages(false);
            DialogSystem.Instance.SetReady(true);
            dialogParams.onDialogClosed += () =>
            {
                // The order matters: handlers are released first, then the phase is reset, the
                // object destroyed, tokens cleared, the connection dropped, and finally the game
                // shuts down to the landing page.
                OnCleanUp();
                //Push the player back to the start of the current phase.  This should provide a decent fallback.
                MonoSingleton<FTUEManager>.Instance.SetPhase();
                Destroy(this.gameObject);

                MonoSingleton<AuthenticationManager>.Instance.ClearTokens();
                MonoSingleton<GameSequence>.Instance.ManualDisconnect();

                //Shutdown everything and get back to the menu.  This is safe I believe, because everything needs to have the player loaded
                //before this code will be called, and the game backends should all have a means to handle a shut down at all stages of the
                //startup (if not, the game would be broken with this).  Therefore, doing a shut-down here is safe.
                MonoSingleton<GameSequence>.Instance.Shutdown(GuiPageIdentifier.s_menu_landing_page);
            };
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, dialogParams));
        }

        private void RemoveUIBlock()
        {
            //aim: don't stomp over active ftue settings
            if (MonoSingleton<FTUEManager>.Instance.Phase.Value == FTUEPhaseTypes.None)
            {
                MonoSingleton<GestureMonitor>.Instance.SetGestureMonitorActive(true);
            }
        }

        #endregion

        #region Visualizations
        public void ShowHandOnGameObject(GameObject element)
        {
            // The hand is spawned or reused under the blocker but left hidden.
            // KeepHandOnTouchableArea shows it a frame later, once layout has settled.
            handInstance = CreateGameObjectAtPosition(handInstance, handPrefab, uiBlocker);
            handInstance.SetActive(false);
            FTUEHandController handController = handInstance.GetComponentInChildren<FTUEHandController>(true);
            handController.SetHandPosition();
        }

        public void ShowAnimatedHand(GameObject start, GameObject end)
        {
            // Both points are converted to pixel coordinates before they are handed to the drag
            // animation.
            draggingHandInstance = CreateGameObjectAtPosition(draggingHandInstance, draggingHandPrefab, uiBlocker);
            AnimateBetweenPoints animateBetweenPoints = draggingHandInstance.GetComponentInChildren<AnimateBetweenPoints>(true);
            animateBetweenPoints.SetDragPositions(OverlayWorldPosFromScreenSpace(start), OverlayWorldPosFromScreenSpace(end));
            animateBetweenPoints.UseReferencedTransforms();
        }

        Vector3 OverlayWorldPosFromScreenSpace(GameObject screenSpaceObject)
        {
            // Converts through viewport space to pixels. For example, viewport (0.25, 0.5) on a
            // 1920 by 1080 screen gives (480, 540), and z is kept as WorldToViewportPoint returned
            // it.
            Vector3 newPos = new Vector3();
            if (uiCam == null)
            {
                // Looked up once by tag and then cached in uiCam, which MatchUIPosition shares.
                uiCam = GameObject.FindWithTag("UI Camera").GetComponent<Camera>();
            }

            //PERFORMANCE WARNING: Optimally this should be stored in a cached variable.  Had to "compromise" because design made this
            //simple implementation required.  Luckily the FTUE is hilariously short, so the impact will probably not be terrible.
            newPos = uiCam.WorldToViewportPoint(screenSpaceObject.transform.position);
            newPos = new Vector3(Screen.width * newPos.x, Screen.height * newPos.y, newPos.z);
            return newPos;
        }

        public GameObject ShowMapTileIndicator(GameObject mapTile, UnityAction action)
        {
            // The indicator is spawned under the tile and then moved to the tile's parent, which
            // keeps its spawn position and makes it a sibling of the tile.
            tileIndicatorInstance = CreateGameObjectAtPosition(tileIndicatorInstance, tileIndicatorPrefab, mapTile);
            tileIndicatorInstance.transform.SetParent(mapTile.transform.parent);
            // A separate hidden button under the blocker receives the tap. Its listeners are
            // replaced, so a reused button fires only this action, and it is scaled to a fifth of
            // its size.
            hiddenTouchableInstance = CreateInstanceAtPosition(hiddenTouchableInstance, hiddenTouchablePrefab, uiBlocker);
            hiddenTouchableInstance.onClick.RemoveAllListeners();
            hiddenTouchableInstance.onClick.AddListener(action);
            hiddenTouchableInstance.transform.localScale = Vector3.one * 0.2f;

            return tileIndicatorInstance;
        }

        public GameObject CreateTouchableArea(GameObject element, UnityAction action)
        {
            touchableInstance = CreateInstanceAtPosition(touchableInstance, touchablePrefab, element);
            // Clearing the listeners first means a reused button calls only the newest action.
            touchableInstance.onClick.RemoveAllListeners();
            touchableInstance.onClick.AddListener(action);
            return touchableInstance.gameObject;
        }

        public GameObject CreateSlidableArea(GameObject element, UnityAction<float> action)
        {
            sliderInstance = CreateInstanceAtPosition(sliderInstance, sliderPrefab, element);
            // The listeners are cleared before the value is reset to 0, because changing the value
            // raises onValueChanged. The new action is added afterwards, so the reset does not
            // trigger it.
            sliderInstance.onValueChanged.RemoveAllListeners();
            sliderInstance.value = 0.0f;
            sliderInstance.onValueChanged.AddListener(action);
            return sliderInstance.gameObject;
        }

        public GameObject GetAdvancePUDInstance()
        {
            advancePUDInstance = CreateGameObjectAtPosition(advancePUDInstance,advancePUDPrefab, uiBlocker);
            return advancePUDInstance;
        }

        public GameObject GetStaticPUDInstance()
        {
            staticPUDInstance = CreateGameObjectAtPosition(staticPUDInstance, staticPUDPrefab, uiBlocker);
            return staticPUDInstance;
        }

		public void RemoveStaticPUD()
		{
			// The PUD is faded to zero alpha and then deactivated, which keeps it for reuse by
			// GetStaticPUDInstance.
			if (staticPUDInstance != null)
			{
				CanvasGroup canvasGroup = staticPUDInstance.GetComponent<CanvasGroup>();
				canvasGroup.alpha = 0f;
				DestroyUIInstance(staticPUDInstance);
			}
		}

        public void RemoveTileIndicator()
        {
            // Unlike the other overlays, the indicator is destroyed, so ShowMapTileIndicator
            // spawns a new one next time.
            Destroy(tileIndicatorInstance);
        }

        /// <summary>
        /// Reuses an existing instance if there is one, or spawns a new one under the blocker, and
        /// in both cases makes sure it is active.
        /// </summary>
        public T CreateInstanceAtPosition<T>(T instance, T prefab, GameObject element) where T : MonoBehaviour
        {
            if (instance == null)
            {
                instance = prefab.SpawnPrefab(uiBlocker.transform);
            }
            instance.gameObject.SetActive(true);
            return instance;
        }

        /// <summary>
        /// Same reuse rule as CreateInstanceAtPosition, but a new object is parented to element's
        /// transform.
        /// </summary>
        public GameObject CreateGameObjectAtPosition(GameObject instance, GameObject prefab, GameObject element)
        {
            if (instance == null)
            {
                instance = prefab.SpawnPrefab(element.transform);
            }
            instance.SetActive(true);
            return instance;
        }
        #endregion

        #region Button Visualization

        /// <summary>
        /// Runs every frame until StopAllCoroutines is called, for example by NullCommand,
        /// EnableGestureMonitor, WaitForPhaseComplete or cleanup. Frames where the source is gone
        /// are skipped.
        /// </summary>
        public IEnumerator KeepHighlightOnButton(GameObject source)
        {
            while(true)
            {
                if (source != null)
                {
                    MatchUIPosition(touchableInstance.transform, source.transform);
                }
                yield return null;
            }
        }

        public void MatchUIPosition(Transform target, Transform source)
        {
            RectTransform sourceRectTransform = source as RectTransform;
            RectTransform targetRectTransform = target as RectTransform;
            Vector3[] worldCorners = new Vector3[4];
            // Unity fills the corners in the order bottom-left, top-left, top-right, bottom-right,
            // so index 0 and index 2 span the rect.
            sourceRectTransform.GetWorldCorners(worldCorners);

            if (uiCam == null)
            {
                uiCam = GameObject.FindWithTag("UI Camera").GetComponent<Camera>();
            }

            for(int i = 0; i < worldCorners.Length; i++)
            {
                worldCorners[i] = uiCam.WorldToViewportPoint(worldCorners[i]);
            }

            // The anchors become the source's viewport fractions. For example, a source covering x
            // from 0.1 to 0.3 and y from 0.4 to 0.5 gives anchorMin (0.1, 0.4) and anchorMax (0.3,
            // 0.5). Anchors are fractions of the parent, so the match lines up when the target's
            // parent covers the whole viewport.
            targetRectTransform.anchorMin = new Vector2(worldCorners[0].x, worldCorners[0].y);
            targetRectTransform.anchorMax = new Vector2(worldCorners[2].x, worldCorners[2].y);

            // Zeroing the offsets makes the target stretch exactly over its anchor box.
            targetRectTransform.anchoredPosition = Vector2.zero;
            targetRectTransform.offsetMin = Vector2.zero;
            targetRectTransform.offsetMax = Vector2.zero;
        }


        public IEnumerator KeepHandOnTouchableArea()
        {
            //necessary due to the way anchors are calculated. Can't match UI with the Layout Groups.
            //The actual size and position of the UI elements is determined in LateUpdate.
            yield return null; 
            if (handInstance != null)
            {
                handInstance.SetActive(true);
            }
            // Each frame the hand copies the touchable's anchors, and SetHandPosition recomputes
            // the quadrant from them, changing the flip only when the quadrant changes.
            while (true)
            {
                if (handInstance != null && touchableInstance != null)
                {
                    RectTransform handTransform = handInstance.transform as RectTransform;
                    RectTransform touchableTransform = touchableInstance.transform as RectTransform;

                    handTransform.anchorMin = touchableTransform.anchorMin;
                    handTransform.anchorMax = touchableTransform.anchorMax;

                    handTransform.anchoredPosition = Vector2.zero;
                    handTransform.offsetMin = Vector2.zero;
                    handTransform.offsetMax = Vector2.zero;

                    FTUEHandController handController = handInstance.GetComponentInChildren<FTUEHandController>();
                    handController.SetHandPosition();
                }
                yield return null;
            }
        }

        /// <summary>
        /// Only deactivates the object, so its field still refers to it for later reuse.
        /// </summary>
        private void DestroyUIInstance(GameObject instance)
        {
            if (instance != null)
            {
                instance.SetActive(false);
            }
        }
        #endregion

        #region Process Instructions
        public IEnumerator ProcessInstructionAfterDelay(float time = 0f)
        {
            // A delay of 0 or less still waits one frame, so the next instruction never runs
            // inside the current call.
            if (time <= 0f)
            {
                yield return null;
            }
            else
            {
                yield return new WaitForSeconds(time);
            }
            ProcessNextInstruction();
        }

        public void ProcessNextInstruction()
        {
            // FTUEManager decides the next index from the current one and the step label. An index
            // at or past the end of the list completes the phase in ProcessInstruction.
            currentInstruction = MonoSingleton<FTUEManager>.Instance.IncrementStep(currentInstruction, stepContent);
            ProcessInstruction();
        }

        public void OnPlayerData(UpdatePlayerData playerData)
        {
            Lorsalio.Server.Player player = playerData.players.Find(x => x.playerId == PlayerState.me.PlayerId);
            // For example, if the active phase casts to 3 and the server reports 4, this object
            // tears down and FTUEManager switches to phase 4.
            if (player != null && player.ftuePhaseType != (int)activePhaseType)
            {
                //Clean up everything and jump to the correct phase instead.
                OnCleanUp();
                MonoSingleton<FTUEManager>.Instance.SetPhase((FTUEPhaseTypes)player.ftuePhaseType);
                Destroy(this.gameObject);
            }
        }
        #endregion
    }
}
