using System.Collections.Generic;
using Lorsalio.ChatServer;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Websocket;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
    /// <summary>
    /// View for a form for creating a Chat Room (channel).
    /// </summary>
    public class CreateChatRoomView : ItemView<CreateRoomRequest>
    {
        /// <summary>
        /// Input field in which user types the player name to search for to add to the room.
        /// </summary>
        [SerializeField]
        private InputField playerInputField;

        /// <summary>
        /// Input field in which user typesthe room name.
        /// </summary>
        [SerializeField]
        private InputField roomNameInputField;

        /// <summary>
        /// Input field in which user types in the room description.
        /// </summary>
        [SerializeField]
        private InputField descriptionInputField;

        /// <summary>
        /// Rule for a room as set by the user when creating it.
        /// </summary>
        public enum RuleType
        {
            /// <summary>
            /// The first three values set roomAccess and the last three set roomScope in
            /// SetRoomRule, so one toggle of each group can be on at once without overwriting the
            /// other.
            /// </summary>
            Open,
            InvitesOnly,
            AllowRequests,
            KingdomOnly,
            AllianceOnly,
            Global
        }

        /// <summary>
        /// Error text. Used when a chat contact cannot be added to room.
        /// </summary>
        public readonly Bindable<string> ErrorString = new Bindable<string>();

        /// <summary>
        /// Controls where a new player can be added to the room.
        /// </summary>
        public readonly Bindable<bool> AddPlayerEnabled = new Bindable<bool>();

        /// <summary>
        /// The Contacts that are bound to be shown on a prefab.
        /// </summary>
        public readonly Bindable<List<ChatContact>> ChatContacts = new Bindable<List<ChatContact>>();

        /// <summary>
        /// Min length the room name must be.
        /// </summary>
        public readonly Bindable<int> RoomNameMinLength = new Bindable<int>();

        /// <summary>
        /// Max length the room name can be.
        /// </summary>
        public readonly Bindable<int> RoomNameMaxLength = new Bindable<int>();

        /// <summary>
        /// Min length the search query for players must be.
        /// </summary>
        public readonly Bindable<int> PlayerNameMinLength = new Bindable<int>();

        /// <summary>
        /// Max length the search query for a player name can be.
        /// </summary>
        public readonly Bindable<int> PlayerNameMaxLength = new Bindable<int>();

        /// <summary>
        /// Max length the rooms description (welcome message) can be.
        /// </summary>
        public readonly Bindable<int> DescriptionMaxLength = new Bindable<int>();

        /// <summary>
        /// Keeps track as to whether the user-supplied room and description are allowed
        /// to be inserted in the request.
        /// </summary>
        public readonly Bindable<bool> IsRequestLegal = new Bindable<bool>();

        /// <summary>
        /// Keeps track if the search query is legal to be sent as a request.
        /// </summary>
        public readonly Bindable<bool> IsSearchLegal = new Bindable<bool>();

        /// <summary>
        /// Controls whether error text should be shown.
        /// </summary>
        public readonly Bindable<bool> ShowErrorText = new Bindable<bool>();

        /// <summary>
        /// The contacts (players) the user can choose from to include in the room.
        /// </summary>
        private Dictionary<string, ChatContact> Contacts = new Dictionary<string, ChatContact>();

        /// <summary>
        /// OnEnable handler.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            // Subscribed before the immediate call so limits stay current for as long as the view
            // is enabled; OnDisable removes the handler.
            ChatState._onUpdateSettings += OnUpdateSettings;
            // Runs CheckLegality against the old Item, which is replaced just below; the room name
            // and description are copied again when the user creates the room.
            OnUpdateSettings();
            // A fresh request each time the view is enabled, so players and names from a previous
            // visit never carry over. Scope and access defaults match the Open and Kingdom rules.
            Item = new CreateRoomRequest
            {
                roomScope = RoomScope.KINGDOM,
                roomAccess = RoomAccess.OPEN,
                roomName = string.Empty,
                welcomeMessage = string.Empty
            };
            AddPlayerEnabled.Value = true;
            Contacts.Clear();
            ChatContacts.Value = new List<ChatContact>(0);
            ErrorString.Value = string.Empty;
        }

        /// <summary>
        /// OnDisable handler.
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();
            ChatState._onUpdateSettings -= OnUpdateSettings;
        }

        /// <summary>
        /// We're doing a transition back to this view from another dialog, can make child pages
        /// refresh.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            ErrorString.Value = string.Empty;
        }

        /// <summary>
        /// Perform a search for a player with the given seach pattern, as approved by
        /// the handling callback.
        /// </summary>
        public void AddPlayer()
        {
            CheckSearchLegality();
            if (IsSearchLegal.Value)
            {
                // Disabled until the response arrives, so a second search cannot be sent while one
                // is pending.
                AddPlayerEnabled.Value = false;
                SearchPlayersRequest requestData = new SearchPlayersRequest
                {
                    searchPattern = playerInputField.text,
                    limit = 1
                };
                // Removing before adding keeps exactly one subscription even if AddPlayer runs
                // twice, so the response is handled once.
                ChatState._onSearchPlayersResponse -= SearchPlayersResponse;
                ChatState._onSearchPlayersResponse += SearchPlayersResponse;
                ChatState.Send(requestData);
                ShowErrorText.Value = false;
            }
            else
            {
                ShowErrorText.Value = true;
            }
        }

        /// <summary>
        /// Check the player name to search for to make sure the length is at least the min and
        /// no more than the max.
        /// </summary>
        public void CheckSearchLegality()
        {
            if (playerInputField == null)
            {
                IsSearchLegal.Value = false;
                return;
            }
            string searchString = playerInputField.text;
            // With a minimum of 3, "ab" fails here and "abc" passes; a length equal to either
            // bound is accepted.
            if (searchString.Length < PlayerNameMinLength.Value)
            {
                ErrorString.Value = StringTable.GetString(Strings.CHAT_PLAYER_NAME_TOO_SHORT);
                IsSearchLegal.Value = false;
                return;
            }
            if (searchString.Length > PlayerNameMaxLength.Value)
            {
                ErrorString.Value = StringTable.GetString(Strings.CHAT_PLAYER_NAME_TOO_LONG);
                IsSearchLegal.Value = false;
                return;
            }
            ErrorString.Value = string.Empty;
            IsSearchLegal.Value = true;
        }

        /// <summary>
        /// The callback for handling the response to a player search.
        /// </summary>
        /// <param name="response"></param>
        private void SearchPlayersResponse(SearchPlayersResponse response)
        {
            // One-shot handler: unsubscribed first so later searches from other views do not add
            // players to this room.
            ChatState._onSearchPlayersResponse -= SearchPlayersResponse;
            AddPlayerEnabled.Value = true;
            if (response.results.Count > 0)
            {
                // Cleared only when a match came back, so a search with no results leaves the
                // typed text for editing.
                playerInputField.text = string.Empty;
                string playerName = response.results[0].playerName;
                string playerId = response.results[0].playerId; 
                // The local player cannot be added, since they create the room themselves.
                if (playerId == ChatState.Instance.LocalPlayer.Player.playerId)
                {
                    ErrorString.Value = StringTable.GetString(Strings.CHAT_PLAYER_CANNOT_ADDSELF);
                    ShowErrorText.Value = true;
                    return;
                }
                
                // Contacts are keyed by player name, so the same name cannot appear twice and
                // RemovePlayer must look up by name as well.
                if (Contacts.ContainsKey(playerName))
                {
                    ErrorString.Value = StringTable.GetString(Strings.CHAT_PLAYER_CANNOT_ADDAGAIN);
                    ShowErrorText.Value = true;
                    return;
                }
                // Assumes the found player is already present in ChatState.Instance.Players; the
                // indexer throws if it is not.
                ChatContact newContact = ChatState.Instance.Players[playerId];
                Contacts[playerName] = newContact;
                // A new list is assigned so the bindable sees a changed value and the bound prefab
                // list redraws.
                ChatContacts.Value = new List<ChatContact>(Contacts.Values);
                Item.playerIds.Add(newContact.Player.playerId);
                ErrorString.Value = string.Empty;
                ShowErrorText.Value = false;
            }
            else
            {
                ErrorString.Value = StringTable.GetString(Strings.CHAT_SEARCH_NO_RESULTS);
                ShowErrorText.Value = true;
            }
        }

        /// <summary>
        /// Remove a player from the list of contacts to add to the channel.
        /// </summary>
        /// <param name="player">Contact to remove.</param>
        public void RemovePlayer(ChatContact player)
        {
            // A contact not in the form is ignored, so removing twice does nothing.
            if (!Contacts.TryGetValue(player.Player.playerName, out _))
                return;

            Contacts.Remove(player.Player.playerName);
            ChatContacts.Value = new List<ChatContact>(Contacts.Values);
            Item.playerIds.Remove(player.Player.playerId);
            ErrorString.Value = string.Empty;
        }

        /// <summary>
        /// Applies a rule toggle to the request. Only a toggle being switched on has effect, so
        /// turning one off keeps the previous choice until another in its group turns on.
        /// </summary>
        public void SetRoomRule(ChatRuleFormData chatRuleFormData)
        {
            if (!chatRuleFormData.Toggle.isOn)
                return;
            switch (chatRuleFormData.RuleType)
            {
                case RuleType.KingdomOnly:
                    Item.roomScope = RoomScope.KINGDOM;
                    break;
                case RuleType.AllianceOnly:
                    Item.roomScope = RoomScope.ALLIANCE;
                    break;
                case RuleType.Global:
                    Item.roomScope = RoomScope.GLOBAL;
                    break;
                case RuleType.Open:
                    Item.roomAccess = RoomAccess.OPEN;
                    break;
                case RuleType.InvitesOnly:
                    Item.roomAccess = RoomAccess.INVITE;
                    break;
                case RuleType.AllowRequests:
                    Item.roomAccess = RoomAccess.REQUEST;
                    break;
            }
        }

        /// <summary>
        /// Create a Chat Room using parameters on this form.
        /// </summary>
        public void CreateChatRoom()
        {
            // CheckLegality also copies the room name and description into Item, so it must run
            // before sending.
            CheckLegality();
            if (IsRequestLegal.Value)
            {
                ShowErrorText.Value = false;
                ChatState.Send(Item, (messageId, status) =>
                {
                    // Zero means success; any other status is shown as the room name already
                    // existing.
                    if (status == Ack.STATUS_SUCCESS)
                    {
                        // The room is looked up by name because the send callback does not carry
                        // its id.
                        ChatRoom newRoom = ChatState.Instance.GetRoomByName(Item.roomName);
                        if (newRoom != null)
                        {
                            ChatState.Instance.ShowRoom(newRoom.Id);
                            DialogSystem.Instance.CloseCurrentPage();
                        }
                        else
                        {
                            // Wait until the room appears in state before going to it. Sometimes it takes a while
                            // for _onChatRoomJoined to fire on the room add.
                            ChatState._onChatRoomJoined += RoomOpened;
                        }
                    }
                    else
                    {
                        ErrorString.Value = StringTable.GetString(Strings.CHAT_ROOM_NAME_ALREADY_EXISTS);
                        ShowErrorText.Value = true;
                    }
                });
            }
            else
            {
                ShowErrorText.Value = true;
            }
        }

        /// <summary>
        /// HAndle a new room being opened, show it.
        /// </summary>
        /// <param name="newChatRoom"></param>
        private void RoomOpened(ChatRoom newChatRoom)
        {
            ChatState._onChatRoomJoined -= RoomOpened;
            ChatState.Instance.ShowRoom(newChatRoom.Id);
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.None);
        }

        /// <summary>
        /// The chat settings have been updated so the length limits used by this form
        /// need to be updated too.
        /// </summary>
        private void OnUpdateSettings()
        {
            ChatSettings settings = ChatState.Settings;
            RoomNameMinLength.Value = settings.roomName.min;
            RoomNameMaxLength.Value = settings.roomName.max;
            PlayerNameMinLength.Value = settings.playerSearch.min;
            PlayerNameMaxLength.Value = settings.playerSearch.max;
            DescriptionMaxLength.Value = settings.message.max;
            // New limits may make the current input legal or illegal, so it is checked again
            // straight away.
            CheckLegality();
        }

        /// <summary>
        /// Check that the info entered in this form obeys the room and desctiption length rules.
        /// </summary>
        public void CheckLegality()
        {
            // Without both fields the request is never legal.
            if (roomNameInputField == null || descriptionInputField == null)
            {
                IsRequestLegal.Value = false;
                return;
            }

            string roomInput = roomNameInputField.text;
            if (roomInput.Length < RoomNameMinLength.Value)
            {
                ErrorString.Value = StringTable.GetString(Strings.CHAT_ROOM_NAME_TOO_SHORT);
                IsRequestLegal.Value = false;
                return;
            }

            if (roomInput.Length > RoomNameMaxLength.Value)
            {
                ErrorString.Value = StringTable.GetString(Strings.CHAT_ROOM_NAME_TOO_LONG);
                IsRequestLegal.Value = false;
                return;
            }

            string descriptionInput = descriptionInputField.text;
            // No minimum for the description, so an empty welcome message is allowed.
            if (descriptionInput.Length > DescriptionMaxLength.Value)
            {
                ErrorString.Value = StringTable.GetString(Strings.CHAT_DESCRIPTION_TOO_LONG);
                IsRequestLegal.Value = false;
                return;
            }

            ErrorString.Value = string.Empty;
            // The request only takes the inputs once all checks pass; a failed check leaves Item
            // holding the last legal values.
            Item.roomName = roomInput;
            Item.welcomeMessage = descriptionInput;
            IsRequestLegal.Value = true;
        }
    }
}
