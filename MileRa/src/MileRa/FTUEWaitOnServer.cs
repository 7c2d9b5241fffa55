/*
 * Waits for a single server reply in a tutorial step, with a timeout. OnEnable picks one
 * GameServer4X event from messageType, subscribes its handler, spawns an optional spinner and
 * starts a timeout coroutine. Each handler either ignores the payload or checks it, then funnels
 * into OnServerMessage, which advances or completes the phase and deactivates the object. That
 * deactivation runs OnDisable, which removes the same handler, destroys the spinner and stops the
 * timer. If the timer fires first, TimeoutActions either resets the step after a dialog or
 * advances it.
 */
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System;
using System.Collections;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
    /// <summary>
    /// Waits for one kind of server message, then advances or completes the phase; after the
    /// timeout it either resets with a dialog or advances anyway.
    /// </summary>
    public class FTUEWaitOnServer : MonoBehaviour
    {
        /// <summary>
        /// Each value selects which server event OnEnable subscribes to. A new value needs matching
        /// cases in both OnEnable and OnDisable, because neither switch has a default and an
        /// unlisted value would subscribe nothing.
        /// </summary>
        public enum MessageType
        {
            PlayerUpdated,
            CardsDrawn,
            UnitCreated,
            PlayerReports,
            BattleResult,
            InventoryUpdated,
            EntityUpdated,
            InitialData,
            MapDataUpdated
        }
        /// <summary>
        /// Chooses what TimeoutActions does when no matching reply arrives within timeout seconds.
        /// </summary>
        public enum TimeoutResponse
        {
            ResetPhase,
            MoveToNextStep
        }
        /// <summary>
        /// Read only by OnUpdateEntityState, so it has no effect for any other messageType.
        /// </summary>
        [HashEnum(typeof(Entities))]
        [SerializeField]
        private Entities observedEntity = Entities.None;
        [SerializeField]
        private MessageType messageType;
        /// <summary>
        /// When true, a reply completes the whole phase instead of moving forward by one step.
        /// </summary>
        [SerializeField]
        private bool markPhaseAsCompleted;
        /// <summary>
        /// Counted in scaled seconds, so 30 with a time scale of 0.5 lasts 60 real seconds.
        /// </summary>
        [SerializeField]
        private float timeout = 30f;
        [SerializeField]
        private TimeoutResponse timeoutResponse = TimeoutResponse.ResetPhase;
        [SerializeField]
        private GameObject spinnerPrefab;
        /// <summary>
        /// Created in OnEnable only when spinnerPrefab is set, and parented to this object. It is
        /// destroyed in OnDisable, so it never outlives the wait.
        /// </summary>
        private GameObject spinnerInstance;
        /// <summary>
        /// Stays null only if OnEnable never ran. The null check in OnDisable guards that case.
        /// </summary>
        private Coroutine timeoutRoutine;

        private void OnEnable()
        {
            // Subscribes to exactly one server event chosen by messageType; OnDisable must mirror
            // this switch so the handler is removed.
            switch (messageType)
            {
                case MessageType.PlayerUpdated:
                    GameServer4X._onPlayerDataUpdated += OnPlayerData;
                    break;

                case MessageType.CardsDrawn:
                    GameServer4X._onStoreBundlePurchaseResultReceived += OnStoreBundlePurchased;
                    break;

                case MessageType.UnitCreated:
                    GameServer4X._onUpdateSquadStates += OnUnitsUpdated;
                    break;

                case MessageType.PlayerReports:
                    GameServer4X._onUpdatePlayerReports += OnPlayerReports;
                    break;

                case MessageType.BattleResult:
                    GameServer4X._onBattleLog += OnBattleLog;
                    break;

                case MessageType.InventoryUpdated:
                    GameServer4X._onUpdateInventoryState += OnUpdateInventoryState;
                    break;

                case MessageType.EntityUpdated:
                    GameServer4X._onUpdateEntityState += OnUpdateEntityState;
                    break;

                // InitialData subscribes to nothing, so only the timeout can end this wait.
                case MessageType.InitialData:
                    break;

                case MessageType.MapDataUpdated:
                    GameServer4X._regionResponse += OnRegionResponse;
                    break;
            }

            // Without a prefab, no spinner is shown and the wait runs the same way.
            if (spinnerPrefab != null)
            {
                spinnerInstance = ObjectUtils.SpawnPrefab(spinnerPrefab, transform);
            }
            // The handle is kept so OnDisable can stop this specific timer.
            timeoutRoutine = StartCoroutine(CheckForTimeout());
        }

        /// <summary>
        /// Runs on the SetActive(false) in OnServerMessage too, so a reply also cancels the
        /// timeout.
        /// </summary>
        private void OnDisable()
        {
            switch (messageType)
            {
                case MessageType.PlayerUpdated:
                    GameServer4X._onPlayerDataUpdated -= OnPlayerData;
                    break;

                case MessageType.CardsDrawn:
                    GameServer4X._onStoreBundlePurchaseResultReceived -= OnStoreBundlePurchased;
                    break;

                case MessageType.UnitCreated:
                    GameServer4X._onUpdateSquadStates -= OnUnitsUpdated;
                    break;

                case MessageType.PlayerReports:
                    GameServer4X._onUpdatePlayerReports -= OnPlayerReports;
                    break;

                case MessageType.BattleResult:
                    GameServer4X._onBattleLog -= OnBattleLog;
                    break;
                
                case MessageType.InventoryUpdated:
                    GameServer4X._onUpdateInventoryState -= OnUpdateInventoryState;
                    break;

                case MessageType.EntityUpdated:
                    GameServer4X._onUpdateEntityState -= OnUpdateEntityState;
                    break;

                case MessageType.InitialData:
                    break;

                case MessageType.MapDataUpdated:
                    GameServer4X._regionResponse -= OnRegionResponse;
                    break;
            }

            if (spinnerInstance != null)
            {
                Destroy(spinnerInstance);
            }
            // Stopping the timer here keeps a reply from being followed by a second step change
            // when the timeout would have fired.
            if (timeoutRoutine != null)
            {
                StopCoroutine(timeoutRoutine);
            }
        }

        private void SendPlayerDataRequest()
        {
            if (PlayerState.me != null)
            {
                GameServer4X.Send(new RequestOtherPlayerData { playerId = PlayerState.me.PlayerId });
            }
            else
            {
                HLOutput.LogError("No playerID!");
            }
        }

        /// <summary>
        /// The payload is not inspected, so any player data update counts as the reply. The squad,
        /// inventory, report, battle log and region handlers below work the same way.
        /// </summary>
        private void OnPlayerData(UpdatePlayerData data)
        {
            OnServerMessage();
        }

        /// <summary>
        /// Only a successful purchase result ends the wait.
        /// </summary>
        private void OnStoreBundlePurchased(StoreBundlePurchaseResult result)
        {
            // A failed draw only logs; the step stays until the timeout fires.
            if (result.success)
            {
                OnServerMessage();
            }
            else
            {
                HLOutput.LogError("Card draw failed " + result.failureReason);
            }
        }

        private void OnUnitsUpdated(UpdateSquadStates result)
        {
            OnServerMessage();
        }

        private void OnUpdateInventoryState(UpdateInventoryState result)
        {
            OnServerMessage();
        }

        /// <summary>
        /// Advances once, on the first matching entity in the update.
        /// </summary>
        private void OnUpdateEntityState(UpdateEntityState result)
        {
            // An update with no entities, or with none of the observed type, leaves the wait
            // running.
            for (int i = 0; i < result.entities.Count; i++)
            {
                // The definition type is compared with the configured entity; with the default
                // None only entities of that type match.
                Entity e = new Entity(result.entities[i]);
                if (e.Definition.Type == observedEntity)
                {
                    OnServerMessage();
                    return;
                }
            }
        }

        private void OnPlayerReports(UpdatePlayerReports result)
        {
            OnServerMessage();
        }

        private void OnBattleLog(Lorsalio.Server.BattleLog battleLog)
        {
            OnServerMessage();
        }

        private void OnInitialData(InitialDataRequestResponse result)
        {
            if (result.ftuePhaseType == 1275287671)
            {
                HLOutput.LogError("Initial data shows player info not set!");
            }
            else
            {
                OnServerMessage();
            }
        }

        private void OnRegionResponse(RegionResponse result)
        {
            OnServerMessage();
        }

        private IEnumerator CheckForTimeout()
        {
            // Scaled time, so the timeout stretches if the time scale is reduced.
            yield return new WaitForSeconds(timeout);
            TimeoutActions();
        }

        /// <summary>
        /// This does not deactivate the object, so the subscribed handler and the spinner stay in
        /// place after a timeout until something else disables it.
        /// </summary>
        private void TimeoutActions()
        {
            switch (timeoutResponse)
            {
                case TimeoutResponse.ResetPhase:
                    // The dialog uses the shared network-error strings and an OK button, because a
                    // timeout is treated as lost connectivity.
                    var dialogParams = new GeneralInfoDialogParameters(Strings.NETWORK_REACHABILITY_LOST, Strings.NETWORK_ERROR, Strings.BUTTON_OK);
                    // The reset waits until the player closes the network-error dialog.
                    dialogParams.onDialogClosed += () =>
                    {
                        FTUEManager.Instance.ResetCurrentPhaseStep();
                    };
                    DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, dialogParams));
                    break;

                case TimeoutResponse.MoveToNextStep:
                    // The object name is passed, as in OnServerMessage, so the manager sees the
                    // same caller whether the step advanced by reply or by timeout.
                    FTUEManager.Instance.IncrementCurrentPhaseStep(gameObject.name);
                    break;
            }
        }

        /// <summary>
        /// Deactivates even without a manager so the handlers unsubscribe and the timer stops.
        /// </summary>
        private void OnServerMessage()
        {
            if (FTUEManager.Instance != null)
            {
                // Completing and incrementing are exclusive here: a completed phase is not also
                // stepped forward.
                if (markPhaseAsCompleted)
                {
                    FTUEManager.Instance.PhaseComplete();
                }
                else
                {
                    FTUEManager.Instance.IncrementCurrentPhaseStep(gameObject.name);
                }
            }
            
            // Deactivating runs OnDisable right away, which unsubscribes the handler. This stops
            // later server messages from advancing the step a second time.
            gameObject.SetActive(false);
        }
    }
}
