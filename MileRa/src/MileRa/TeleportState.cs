/*
 * Handles teleport validation replies from the server. InitiateTeleportModeRequest asks the server
 * to pre-validate a teleport type. OnValidateResponse cleans each reply with
 * CleanValidityResponse; for a pre-validation it either continues an alliance teleport or shows
 * the invalid-teleport dialog, and any other reply is passed to
 * _onValidateTeleportResponseReceived. An alliance teleport moves the map to the alliance leader's
 * city. If the leader's player data is not loaded yet, it is requested, and
 * requestedAllianceLordID holds the leader's id until OnPlayerDataUpdated sees that player arrive.
 */
using Lorsalio.Server;
using Lorsalio.UI;
using System;
using UnityEngine;

namespace MileRa
{
    public class TeleportState : MonoSingleton<TeleportState>
    {
        public static FastAction<ValidateTeleportResponse> _onValidateTeleportResponseReceived;
        /// <summary>
        /// Non-null only while waiting for the alliance leader's player data to arrive.
        /// </summary>
        public string requestedAllianceLordID;

        public void OnEnable()
        {
            GameServer4X._onValidateTeleportResponseReceived += OnValidateResponse;
            PlayerState._onUpdatePlayerData += OnPlayerDataUpdated;
        }

        public void OnDisable()
        {
            GameServer4X._onValidateTeleportResponseReceived -= OnValidateResponse;
            PlayerState._onUpdatePlayerData -= OnPlayerDataUpdated;
        }

        /// <summary>
        /// Tighten up the data returned from the server
        /// -> Sort reasons by validity.
        /// </summary>
        public ValidateTeleportResponse CleanValidityResponse(ValidateTeleportResponse response)
        {
            // isValid becomes the logical AND of isSatisfied over the remaining rules, so an empty
            // list gives true.
            bool valid = true;
            for (int ndx = 0; ndx < response.validationList.Count; ndx++)
            {
                var reason = response.validationList[ndx];
                if (reason.ruleType == (int)TeleportRuleTypes.BannedQuarantiyeBattle)
                {
                    response.validationList.RemoveAt(ndx);  //Remove this type its not a real reason, we format this when we create and serve the dialog
                    // Steps back one place so the element that moved into this slot is still
                    // checked.
                    ndx--;
                }
                else
                {
                    valid = valid && reason.isSatisfied;
                }
            }
            // Comparing booleans puts false before true, so unsatisfied rules come first.
            // List.Sort is not stable, so the order among equal entries is not guaranteed.
            response.validationList.Sort((a, b) => { return a.isSatisfied.CompareTo(b.isSatisfied); });
            response.isValid = valid;
            return response;
        }

        public void InitiateTeleportModeRequest(Teleports teleportType)
        {
            var Request = new PreValidateTeleportRequest() { teleportType = (int)teleportType };
            GameServer4X.Send(Request);
        }

        public void CompleteAllianceTeleportModeRequest()
        {
            requestedAllianceLordID = PlayerState.me.Alliance.Leader.playerId;
            // A null result means the leader's data is not loaded yet; it is then requested, and
            // OnPlayerDataUpdated finishes the move when it arrives.
            Player lord = PlayerState.Players[requestedAllianceLordID];
            if (lord != null)
            {
                MoveToMapAtAllianceTeleportLocation(lord.CityLocation);
                requestedAllianceLordID = null;
            }
            else
            {
                PlayerState.Instance.RequestPlayerDefinition(requestedAllianceLordID);
            }
        }

        void MoveToMapAtAllianceTeleportLocation(Vector2 location)
        {
            // If the main map is already open it is re-centred on the location; otherwise it is
            // opened at that location. Open dialogs are closed in both cases.
            if (MenuSystem.Instance.CurrentlyOpenPage != GuiPageIdentifier.s_menu_main_map)
            {
                MapViewPageParameters parameters = new MapViewPageParameters(location, false, true, true);
                MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_main_map, parameters));
            }
            else
            {
                MapView.ViewCoordinates(location, false, true, true);
            }
            DialogSystem.Instance.CloseAllPages(false);
        }

        void OnValidateResponse(ValidateTeleportResponse response)
        {
            response = CleanValidityResponse(response);
            if (response.isPreValidation)
            {
                if (response.isValid)
                {
                    switch ((Teleports)response.teleportType)
                    {
                        case Teleports.AllianceTeleport: CompleteAllianceTeleportModeRequest(); break;
                        // Advanced and monument teleports do nothing here when their
                        // pre-validation succeeds.
                        case Teleports.AdvancedTeleport: break;
                        case Teleports.MonumentTeleport: break;

                        default:
                            break;
                    }
                }
                else
                {
                    InvalidTeleportDialogParameters parameters = new InvalidTeleportDialogParameters(response);
                    DialogSystem.Instance.ShowPage(
                        new GuiPageData(GuiPageIdentifier.s_dialog_teleport_invalid, parameters));
                }
            }
            else if (_onValidateTeleportResponseReceived != null) { _onValidateTeleportResponseReceived.Invoke(response); }
        }

        void OnPlayerDataUpdated(UpdatePlayerData playerData)
        {
            for (int ndx = 0; ndx < playerData.players.Count; ndx++)
            {
                // Only the awaited leader triggers the move. The id is then cleared so later
                // player updates do nothing.
                if (playerData.players[ndx].playerId == requestedAllianceLordID)
                {
                    MoveToMapAtAllianceTeleportLocation(PlayerState.Players[requestedAllianceLordID].CityLocation);
                    requestedAllianceLordID = null;
                    break;
                }
            }
        }
    }
}
