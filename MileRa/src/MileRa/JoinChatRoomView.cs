/*
 * Drives a chat room search. The input length is checked against the room name limits from the
 * chat settings, a legal pattern is sent as a search request, and the reply fills RoomResults with
 * ChatRoom wrappers. SearchEnabled is off while a request is outstanding. ErrorString and
 * ShowErrorText report a name that is too short or too long, or a search with no results.
 */
using Lorsalio.ChatServer;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
    public class JoinChatRoomView : MonoBehaviour
    {
        [SerializeField]
        private InputField inputField;

        public readonly Bindable<string> ErrorString = new Bindable<string>();
        public readonly Bindable<bool> SearchEnabled = new Bindable<bool>();
        public readonly Bindable<int> RoomNameMinLength = new Bindable<int>(0);
        public readonly Bindable<int> RoomNameMaxLength = new Bindable<int>(0);
        public readonly Bindable<bool> IsSearchLegal = new Bindable<bool>(false);
        public readonly Bindable<bool> ShowErrorText = new Bindable<bool>(false);
        public readonly Bindable<List<ChatRoom>> RoomResults = new Bindable<List<ChatRoom>>();
        protected void OnEnable()
        {
            ChatState._onSearchRoomsResponse += OnSearchResponse;
            ChatState._onUpdateSettings += OnUpdateSettings;

            RoomResults.Value = new List<ChatRoom>(0);
            ErrorString.Value = string.Empty;
            ShowErrorText.Value = false;
            SearchEnabled.Value = true;

            // Loads the current name limits and validates whatever text the field already holds.
            OnUpdateSettings();
        }

        protected void OnDisable()
        {
            ChatState._onSearchRoomsResponse -= OnSearchResponse;
            ChatState._onUpdateSettings -= OnUpdateSettings;
        }

        public void SearchRoom()
        {
            // Clearing first also empties ErrorString, so the legality check below leaves only its
            // own message.
            ClearSearchResults();

            if (inputField != null)
            {
                CheckSearchLegality();

                if (IsSearchLegal.Value)
                {
                    ChatState.Send(new SearchRoomsRequest() { searchPattern = inputField.text }, null, true);

                    // Search stays disabled until OnSearchResponse turns it back on.
                    SearchEnabled.Value = false;
                }
                else
                {
                    ShowErrorText.Value = true;
                }
            }
        }

        private void OnSearchResponse(SearchRoomsResponse response)
        {
            List<Room> results = response.results;

            SearchEnabled.Value = true;
            ClearSearchResults();

            // A reply re-enables search even with no results; an empty reply is reported as not
            // found and RoomResults stays an empty list.
            if (results.Count == 0)
            {
                ErrorString.Value = StringTable.GetString(Strings.CHAT_ROOM_NOT_FOUND);
                ShowErrorText.Value = true;
                return;
            }

            ErrorString.Value = string.Empty;
            ShowErrorText.Value = false;

            List<ChatRoom> chatRooms = new List<ChatRoom>(results.Count);
            foreach (Room item in results)
            {
                chatRooms.Add(new ChatRoom(item));
            }

            RoomResults.Value = chatRooms;
        }

        public void ClearSearchResults()
        {
            // An empty list rather than null is bound, so listeners receive a list after clearing.
            RoomResults.Value = new List<ChatRoom>(0);
            ErrorString.Value = string.Empty;
            ShowErrorText.Value = false;
        }

        private void OnUpdateSettings()
        {
            ChatSettings settings = ChatState.Settings;

            RoomNameMinLength.Value = settings.roomName.min;
            RoomNameMaxLength.Value = settings.roomName.max;

            CheckSearchLegality();
        }

        public void CheckSearchLegality()
        {
            if (inputField == null)
            {
                IsSearchLegal.Value = false;
                return;
            }

            string input = inputField.text;

            // Bounds are inclusive. With min 3 and max 20, 'ab' is too short, 'abc' and a 20
            // character name are legal, and 21 characters are too long. This method sets the
            // message but not ShowErrorText.
            if (input.Length < RoomNameMinLength.Value)
            {
                ErrorString.Value = StringTable.GetString(Strings.CHAT_ROOM_NAME_TOO_SHORT);
                IsSearchLegal.Value = false;
                return;
            }
            else if (input.Length > RoomNameMaxLength.Value)
            {
                ErrorString.Value = StringTable.GetString(Strings.CHAT_ROOM_NAME_TOO_LONG);
                IsSearchLegal.Value = false;
                return;
            }
            else
            {
                ErrorString.Value = string.Empty;
                IsSearchLegal.Value = true;
                return;
            }
        }
    }
}
