/*
 * Keeps a client-side cache of alliances keyed by alliance id and derives the local player's
 * alliance notifications from it. Server results arrive through handlers subscribed in Awake, and
 * each one goes through UpdateAlliance. That method stores a full definition, or a limited entry
 * holding only id and name when the definition has no members. Whenever the stored alliance is the
 * local player's, UpdatePlayerAllianceState recounts unseen help and join or merge request
 * notifications and raises OnPlayerAllianceUpdated. Lookups such as GetAllianceAsync and
 * ShowAllianceProfilePage use cached full data directly; otherwise they send an AllianceRequest
 * and read the cache again when its acknowledgement handler runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.Utils;
using Lorsalio.Websocket;

namespace MileRa
{
    public class AllianceState : ServerStateBase<AllianceState>
    {
        /// <summary>
        /// Cache of alliances by id, holding both limited entries (id and name only) and full ones;
        /// entries are never removed one by one, only cleared together by ResetState.
        /// </summary>
        private Dictionary<string, AllianceData> alliances;
        /// <summary>
        /// Server time of the last help notification recount; it starts at default(DateTime), so
        /// the first check sees a very large elapsed time and recounts.
        /// </summary>
        private DateTime lastHelpNotificationUpdate;

        /// <summary>
        /// Starts with an empty delegate, so it can be raised without a null check even when
        /// nothing is subscribed.
        /// </summary>
        public static event Action OnPlayerAllianceUpdated = delegate { };

        protected override void Awake()
        {
            base.Awake();

            // These handlers route server results for alliance lookups, the player's own alliance
            // and alliance creation into the cache.
            GameServer4X._onAllianceResultReceived += OnAllianceResultReceived;
            GameServer4X._onPlayerAllianceResultReceived += OnPlayerAllianceResultReceived;
            GameServer4X._onCreateAllianceResultReceived += OnCreateAllianceResultReceived;
            alliances = new Dictionary<string, AllianceData>();
        }

        protected override void ResetState()
        {
            // Only the cached alliances are cleared; lastHelpNotificationUpdate and the
            // notification counts keep their values.
            alliances.Clear();
        }

        /// <summary>
        /// Each definition is applied in order through UpdateAlliance, so a later entry with the
        /// same id replaces an earlier one, and the player's notifications may be recounted once
        /// for each matching entry.
        /// </summary>
        public void UpdateAlliances(List<AllianceDefinition> alliancesDefinitions)
        {
            foreach (AllianceDefinition allianceDefinition in alliancesDefinitions)
            {
                UpdateAlliance(allianceDefinition);
            }
        }

        /// <summary>
        /// A definition with zero members counts as summary data and goes to the limited overload,
        /// which never replaces an existing entry. For example, a cached full entry "A" stays
        /// unchanged when a memberless definition for "A" arrives.
        /// </summary>
        public AllianceData UpdateAlliance(AllianceDefinition allianceDefinition)
        {
            if (allianceDefinition.members.Count == 0)
            {
                return UpdateAlliance(allianceDefinition.allianceId, allianceDefinition.allianceName);
            }

            if (alliances.ContainsKey(allianceDefinition.allianceId))
            {
                // The existing object is updated in place, so references already handed out see
                // the new definition.
                alliances[allianceDefinition.allianceId].SetAllianceDefinition(allianceDefinition);
            }
            else
            {
                alliances[allianceDefinition.allianceId] = new AllianceData(allianceDefinition);
            }

            // PlayerState.me can be null before the local player is loaded; in that case only the
            // cache changes.
            if (PlayerState.me != null)
            {
                if (PlayerState.me.AllianceId == allianceDefinition.allianceId)
                {
                    UpdatePlayerAllianceState();
                }
            }

            return alliances[allianceDefinition.allianceId];
        }

        // Creates a limited alliance data
        private AllianceData UpdateAlliance(string allianceId, string allianceName)
        {
            // Returns null when the id or the name is empty; an existing entry, full or limited,
            // is returned as it is and is never overwritten.
            if (string.IsNullOrEmpty(allianceId) || string.IsNullOrEmpty(allianceName))
            {
                return null;
            }

            if (!alliances.ContainsKey(allianceId))
            {
                alliances[allianceId] = new AllianceData(allianceId, allianceName);
            }

            return alliances[allianceId];
        }

        public bool HasAlliance(string allianceId)
        {
            if (string.IsNullOrEmpty(allianceId))
            {
                return false;
            }

            return alliances.ContainsKey(allianceId);
        }

        // Returns false if the alliance is only partially complete
        public bool HasFullAlliance(string allianceId)
        {
            // An empty or uncached id counts as not full.
            if (!HasAlliance(allianceId))
            {
                return false;
            }

            return !GetAlliance(allianceId).IsLimited;
        }

        public AllianceData GetAlliance(string allianceId)
        {
            // Returns null rather than throwing for an empty or uncached id.
            if (string.IsNullOrEmpty(allianceId))
            {
                return null;
            }

            if (!HasAlliance(allianceId))
            {
                return null;
            }

            return alliances[allianceId];
        }

        // Full profile data is only available if you're a member of the Alliance
        // Back to caller ASAP with what data we've got so we don't tie up caller methods with changes
        public void GetAllianceAsync(string allianceId, Action<AllianceData> callback)
        {
            if (string.IsNullOrEmpty(allianceId))
            {
                callback?.Invoke(null);
                return;
            }

            AllianceData allianceData = GetAlliance(allianceId);

            // A null allianceData means no alliance can be found and partial data only means we don't have all the info :(
            if (allianceData == null || allianceData.IsLimited)
            {
                // The callback receives whatever the cache holds when the request's
                // acknowledgement handler runs, which can still be null or the limited entry.
                RequestAllianceDefinition(allianceId, callback);
            }
            else
            {
                callback?.Invoke(allianceData);
            }
        }

        /// <summary>
        /// The server reply is not read here: the acknowledgement handler looks the id up in the
        /// cache, so the callback only sees data that OnAllianceResultReceived stored before it
        /// ran. The status is not checked, so a failed request still calls back, with null on a
        /// cache miss.
        /// </summary>
        public void RequestAllianceDefinition(string allianceId, Action<AllianceData> callback = null)
        {
            AllianceRequest allianceRequest = new AllianceRequest
            {
                allianceId = allianceId
            };

            GameServer4X.Send(allianceRequest, (int messageId, int status) =>
            {
                AllianceData alliance;
                alliances.TryGetValue(allianceId, out alliance);
                callback?.Invoke(alliance);
            }, true);
        }

        public void ShowAllianceProfilePage(string allianceId, Action finishedCallback = null)
        {
            // An empty id returns without calling finishedCallback; every other path calls it
            // after the page or the not-found dialog is shown.
            if (string.IsNullOrEmpty(allianceId))
            {
                return;
            }

            if (HasFullAlliance(allianceId))
            {
                ShowAllianceProfilePage(GetAlliance(allianceId));
                finishedCallback?.Invoke();
            }
            else
            {
                AllianceState.Instance.GetAllianceAsync(allianceId, (alliance) =>
                {
                    if (alliance != null)
                    {
                        ShowAllianceProfilePage(alliance);
                    }
                    else
                    {
                        GeneralInfoDialogParameters errorParameters = new GeneralInfoDialogParameters(Strings.MENU_ALLIANCE_NOT_FOUND, Strings.MENU_ERROR, Strings.BUTTON_OK);
                        DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, errorParameters));
                    }

                    finishedCallback?.Invoke();
                });
            }
        }

        private void ShowAllianceProfilePage(AllianceData alliance)
        {
            // Opens the player's own alliance as a menu page and any other alliance as a summary
            // dialog; PlayerState.me must be set.
            if (alliance == null)
            {
                return;
            }

            AlliancePageParameters parameters = new AlliancePageParameters(alliance);

            // A player whose Alliance is null gets the summary dialog even when the ids match.
            bool playerAlliance = PlayerState.me.Alliance != null && PlayerState.me.AllianceId == alliance.AllianceDefinition.allianceId;
            if (playerAlliance)
            {
                MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_alliance_info, parameters));
            }
            else
            {
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_alliance_summary, parameters));
            }
        }

        public void ShowPowerBreakdown(string allianceId)
        {
            PowerBreakdownDialogParameters parameters = new PowerBreakdownDialogParameters(null, allianceId);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_power_breakdown, parameters));
        }

        public void OnAllianceResultReceived(AllianceResult allianceResult)
        {
            // The data's received hook runs only when UpdateAlliance returned an entry, which the
            // limited path does not do for an empty id or name.
            AllianceData allianceData = UpdateAlliance(allianceResult.alliance);
            allianceData?.OnAllianceDefinitionRecieved();
        }

        public void OnPlayerAllianceResultReceived(PlayerAllianceResult playerAllianceResult)
        {
            // A null or empty list is taken to mean the player has left or been removed, and the
            // alliance id is cleared. A non-empty list always triggers an invitation recount,
            // whether or not the player is a member.
            if (playerAllianceResult != null && playerAllianceResult.alliances.Count >= 1)
            {
                AllianceDefinition alliance = playerAllianceResult.alliances[0];

                // Membership is checked only on the first entry; later entries only affect the
                // count check below.
                if (AllianceData.IsAllianceMember(alliance, PlayerState.me.PlayerId))
                {
                    // When the player belongs to the first of several entries, the error is logged
                    // and nothing is stored.
                    if (playerAllianceResult.alliances.Count > 1)
                    {
                        HLOutput.LogError("Attempting to set a local alliance while other alliance requests are still active");
                    }
                    else
                    {
                        // The id is set before caching, so the following UpdateAlliance sees a
                        // matching id and recounts notifications with the alliance cached. The
                        // earlier recount inside SetPlayerAllianceId may find no entry and skip
                        // the counts.
                        if (PlayerState.me.Alliance == null)
                        {
                            SetPlayerAllianceId(alliance.allianceId);
                        }

                        UpdateAlliance(alliance);
                    }
                }

                RefreshAllianceInvitations();
            }
            // Player has just been kicked
            else
            {
                // With an empty id, UpdatePlayerAllianceState takes its no-alliance branch: help
                // notifications are cleared and invitations are recounted.
                SetPlayerAllianceId(string.Empty);
            }
        }

        // Made an Alliance, therefore were not in one before
        public void OnCreateAllianceResultReceived(CreateAllianceResult createAllianceResult)
        {
            // The alliance is cached before the id is set, so the recount in SetPlayerAllianceId
            // finds it. UpdateAlliance itself does not recount here, because the player's id does
            // not match yet.
            UpdateAlliance(createAllianceResult.alliance);
            SetPlayerAllianceId(createAllianceResult.alliance.allianceId);
        }

        private void SetPlayerAllianceId(string allianceId)
        {
            // Requires PlayerState.me; notification state is recomputed at once for the new id.
            PlayerState.me.AllianceId = allianceId;
            UpdatePlayerAllianceState();
        }

        // We should check for notifications every now and then when the player is in an alliance
        public void UpdatePlayerAllianceState()
        {
            // For a cached alliance, help notifications are recounted at most once per configured
            // interval, and request notifications on every call. With no alliance id, help
            // notifications are cleared and invitations recounted. OnPlayerAllianceUpdated fires
            // in every case, including when the alliance isn't cached yet.
            if (!String.IsNullOrEmpty(PlayerState.me.AllianceId))
            {
                if (alliances.ContainsKey(PlayerState.me.AllianceId))
                {
                    AllianceDefinition alliance = alliances[PlayerState.me.AllianceId].AllianceDefinition;

                    // For example, with the setting at 30 seconds and the last count 20 seconds
                    // ago, the help count stays as it is; at 30 seconds or more it is recomputed.
                    TimeSpan timeSinceLastHelpRequestCheck = ServerTime.CurrentTime - lastHelpNotificationUpdate;
                    TimeSpan helpNotificationRefreshDuration = TimeSpan.FromSeconds(GameDefinitions.GlobalSettingAsInt(GlobalSettings.AllianceHelpNotificationRefreshDurationSeconds));
                    bool refreshNotifications = timeSinceLastHelpRequestCheck >= helpNotificationRefreshDuration;
                    if (refreshNotifications)
                    {
                        int unseenHelpNotifications = 0;
                        foreach( AllianceHelpRequest helpRequest in alliance.helpRequests)
                        {
                            DateTime helpRequestTime = TimeUtils.FromUnixTime(helpRequest.requestTime);
                            // A request made before the player's last help check counts as seen;
                            // one made at that exact time or later counts, if the player can still
                            // contribute to it.
                            bool helpOldRequest = helpRequestTime < PlayerState.me.LastHelpRequestCheckTime;
                            unseenHelpNotifications += (!helpOldRequest && CanPlayerContribute(helpRequest)) ? 1 : 0;
                        }

                        // The timestamp moves only when a recount actually happens.
                        lastHelpNotificationUpdate = ServerTime.CurrentTime;

                        NotificationState.SetUnseenNotifications(NotificationState.NotificationTypes.AllianceHelp, unseenHelpNotifications);
                    }

                    // Join requests and incoming merge requests are pooled. Each one made strictly
                    // after the player's last request check counts once; for example, three
                    // requests with one older than the check give 2.
                    List<long> requestTimes = new List<long>();
                    foreach (AllianceMemberRequestDefinition member in alliance.requests)
                    {
                        requestTimes.Add(member.timeOfRequest);
                    }
                    foreach (AllianceMergeRequestDefinition merge in alliance.mergeInRequests)
                    {
                        requestTimes.Add(merge.timeOfRequest);
                    }

                    int unseenRequestNotifications = 0;
                    foreach (long requestTime in requestTimes)
                    {
                        unseenRequestNotifications += TimeUtils.FromUnixTime(requestTime) > PlayerState.me.LastAllianceRequestCheckTime ? 1 : 0;
                    }
                    NotificationState.SetUnseenNotifications(NotificationState.NotificationTypes.AllianceRequest, unseenRequestNotifications);
                }
            }
            else
            {
                // Resetting the timestamp here means that, after joining, the first help recount
                // waits a full refresh interval.
                lastHelpNotificationUpdate = ServerTime.CurrentTime;

                NotificationState.ClearUnseenNotifications(NotificationState.NotificationTypes.AllianceHelp);

                RefreshAllianceInvitations();
            }

            OnPlayerAllianceUpdated();
        }

        public void RefreshAllianceInvitations()
        {
            // Runs only while the player has no alliance, and counts only cached alliances that
            // list the player at the Request level. The count is set only when it is positive, so
            // zero leaves the cleared state.
            if (PlayerState.me.Alliance == null)
            {
                NotificationState.ClearUnseenNotifications(NotificationState.NotificationTypes.AllianceRequest);

                int outstandingAllianceInvitations = 0;
                foreach (AllianceData allianceData in alliances.Values)
                {
                    AllianceMemberLevels memberLevel = AllianceData.GetAllianceMemberLevel(allianceData, PlayerState.me.PlayerId);
                    if (memberLevel == AllianceMemberLevels.Request)
                    {
                        outstandingAllianceInvitations += 1;
                    }
                }

                if (outstandingAllianceInvitations > 0)
                {
                    NotificationState.SetUnseenNotifications(NotificationState.NotificationTypes.AllianceRequest, outstandingAllianceInvitations);
                }
            }
        }

        public static bool CanPlayerContribute(AllianceHelpRequest helpRequest)
        {
            // For example, with a limit of 5, a request from another player with 4 contributors
            // (not including this player) returns true, and with 5 contributors it returns false.
            bool playerIsRequester = helpRequest.playerId == PlayerState.me.PlayerId;
            bool playerAlreadyContributed = helpRequest.contributors.Contains(PlayerState.me.PlayerId);
            bool contributionLimitReached = helpRequest.contributors.Count == helpRequest.contributionLimit;
            return !contributionLimitReached && !playerIsRequester && !playerAlreadyContributed;
        }

        public void RequestJoinAlliance(string allianceId, string requestMessage, bool instantJoin, Action<bool> finishedCallback)
        {
            RequestJoinAlliance requestAlliance = new RequestJoinAlliance();
            requestAlliance.allianceId = allianceId;
            // The message and instantJoin are set only when given, so otherwise the request keeps
            // its own defaults.
            if (requestMessage != null)
            {
                requestAlliance.message = requestMessage;
            }
            if (instantJoin)
            {
                requestAlliance.instantJoin = true;
            }

            GameServer4X.Send(requestAlliance, (int message, int status) =>
            {
                // The callback gets true only for the success status; the cache is not changed
                // here.
                finishedCallback?.Invoke(status == Ack.STATUS_SUCCESS);
            },
            true);
        }

        public void RequestMergeAlliance(string allianceId, string requestMessage, Action<bool> finishedCallback)
        {
            // A merge is sent as a join request with instantJoin off.
            RequestJoinAlliance(allianceId, requestMessage, false, finishedCallback);
        }

        public void CancelMergeRequest(string allianceId, Action<bool> finishedCallback)
        {
            RemoveMergeAllianceRequest removeMergeRequest = new RemoveMergeAllianceRequest
            {
                allianceId = allianceId
            };

            GameServer4X.Send(removeMergeRequest, (int messageId, int status) =>
            {
                finishedCallback?.Invoke(status == Ack.STATUS_SUCCESS);
            },
            true);
        }

        public void CancelJoinRequest(string allianceId, Action<bool> finishedCallback)
        {
            // Cancelling a pending join request is sent as a LeaveAlliance for that alliance id.
            LeaveAlliance(allianceId, finishedCallback);
        }

        public void LeaveAlliance(string allianceId, Action<bool> finishedCallback)
        {
            LeaveAlliance leaveAlliance = new LeaveAlliance
            {
                allianceId = allianceId
            };

            GameServer4X.Send(leaveAlliance, (int message, int status) =>
            {
                finishedCallback?.Invoke(status == Ack.STATUS_SUCCESS);
            },
            true);
        }

        public bool CanInvitePlayerToAlliance(Player player, Player inviter)
        {
            // Requires two different players, the invitee without an alliance, the inviter in one,
            // the invitee at Viewer level in the inviter's alliance, and the inviter's level
            // granting ApproveRequest.
            if (player == null || inviter == null)
            {
                return false;
            }

            if (player.PlayerId == inviter.PlayerId)
            {
                return false;
            }

            if (player.Alliance != null || inviter.Alliance == null)
            {
                return false;
            }

            AllianceMemberLevels invitedLevel = AllianceData.GetAllianceMemberLevel(inviter.Alliance, player.PlayerId);
            if (invitedLevel != AllianceMemberLevels.Viewer)
            {
                return false;
            }

            AllianceMemberLevels inviterLevel = AllianceData.GetAllianceMemberLevel(inviter.Alliance, inviter.PlayerId);
            AllianceMemberLevelDefinition levelDefinition = GameDefinitions.AllianceMemberLevels[inviterLevel];
            if (!levelDefinition.Flag[FlagTypes.ApproveRequest])
            {
                return false;
            }

            return true;
        }

        public void InvitePlayerToAlliance(Player player, Player inviter, string message, Action<bool> finishedCallback)
        {
            // When the local check fails, the callback gets false and nothing is sent; the request
            // carries only the invitee's id and the optional message.
            if (CanInvitePlayerToAlliance(player, inviter))
            {
                InviteToAlliance inviteRequest = new InviteToAlliance();
                inviteRequest.playerId = player.PlayerId;
                if (message != null)
                {
                    inviteRequest.message = message;
                }

                GameServer4X.Send(inviteRequest, (int messageId, int status) =>
                {
                    finishedCallback?.Invoke(status == Ack.STATUS_SUCCESS);
                },
                true);
            }
            else
            {
                finishedCallback?.Invoke(false);
            }
        }

        public void CreateAlliance(string allianceName, string playerId, Action<bool> finishedCallback)
        {
            // Only the name is sent. The new alliance enters the cache and becomes the player's
            // through OnCreateAllianceResultReceived, not through this callback.
            CreateAllianceRequest createAlliance = new CreateAllianceRequest
            {
                allianceName = allianceName
            };

            GameServer4X.Send(createAlliance, (int messageId, int status) =>
            {
                finishedCallback?.Invoke(status == Ack.STATUS_SUCCESS);
            },
            true);
        }

        public static bool ValidateAllianceName(ref string inputValue, ref string errorText)
        {
            // The name limits come from alliance settings, the invalid characters from global
            // settings, and spaces are allowed; both ref strings are passed on by reference to
            // UIUtils.ValidateInputField.
            return ValidateAllianceProperty(
                ref inputValue,
                ref errorText,
                AllianceSettings.NameMinSize,
                AllianceSettings.NameMaxSize,
                true,
                GlobalSettings.AllianceNameInvalidCharacters,
                Strings.ALLIANCE_NAME
            );
        }

        public static bool ValidateAllianceTagline(ref string inputValue, ref string errorText)
        {
            return ValidateAllianceProperty(
                ref inputValue,
                ref errorText,
                AllianceSettings.TaglineMinSize,
                AllianceSettings.TaglineMaxSize,
                true,
                GlobalSettings.AllianceTaglineInvalidCharacters,
                Strings.ALLIANCE_TAGLINE
            );
        }

        public static bool ValidateAllianceBio(ref string inputValue, ref string errorText)
        {
            // The bio has no minimum setting and no invalid-character list, so the minimum stays 0
            // and only the configured maximum applies.
            return ValidateAllianceProperty(
                ref inputValue,
                ref errorText,
                AllianceSettings.None,
                AllianceSettings.BioMaxSize,
                true,
                GlobalSettings.None,
                Strings.ALLIANCE_BIO
            );
        }

        private static bool ValidateAllianceProperty(ref string inputValue, ref string errorText, AllianceSettings minSizeSetting, AllianceSettings maxSizeSetting, bool allowSpaces, GlobalSettings invalidCharactersSetting, Strings fieldName)
        {
            // The lengths default to 0 and 100, and a None setting keeps the default. int.TryParse
            // writes 0 when parsing fails, so an unparsable value gives 0, not the default; for
            // example, a max setting of "abc" gives maxLength 0.
            int minLength = 0;
            int maxLength = 100;
            if (minSizeSetting != AllianceSettings.None)
            {
                int.TryParse(GameDefinitions.AllianceSettings[minSizeSetting], out minLength);
            }
            if (maxSizeSetting != AllianceSettings.None)
            {
                int.TryParse(GameDefinitions.AllianceSettings[maxSizeSetting], out maxLength);
            }

            string invalidCharacters = string.Empty;
            if (invalidCharactersSetting != GlobalSettings.None)
            {
                invalidCharacters = TextFormatting.GetInvalidCharacters(invalidCharactersSetting);
            }

            // allowSpaces is passed negated, so true here reaches the validator as false.
            return UIUtils.ValidateInputField(ref inputValue, ref errorText, minLength, maxLength, !allowSpaces, invalidCharacters, Lorsalio.Localisation.StringTable.GetString(fieldName));
        }

        public static bool ValidatelocalPlayerMeetsJoinRequirements(AllianceData alliance)
        {
            // An empty prerequisite list returns true. Types missing from the definitions, or with
            // no entity type, are skipped. For example, a prerequisite at level 5 fails when the
            // highest entity level is 4.
            for (int i = 0; i < alliance.AllianceDefinition.joinPrerequisites.Count; i++)
            {
                Lorsalio.Server.Prerequisite prerequisite = alliance.AllianceDefinition.joinPrerequisites[i];

                if (GameDefinitions.AllianceJoinPrerequisites.ContainsKey((AllianceJoinPrerequisites)prerequisite.prerequisiteType))
                {
                    AllianceJoinPrerequisiteDefinition joinPrerequisiteDefinition = GameDefinitions.AllianceJoinPrerequisites[(AllianceJoinPrerequisites)prerequisite.prerequisiteType];
                    if (joinPrerequisiteDefinition.EntityType != Entities.None)
                    {
                        int highestEntityLevel = EntityState.Instance.HighestEntityLevel(joinPrerequisiteDefinition.EntityType);
                        if (highestEntityLevel < prerequisite.level)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }
    }
}
