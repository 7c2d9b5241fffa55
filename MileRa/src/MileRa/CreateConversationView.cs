using System.Collections.Generic;
using Lorsalio.ChatServer;
using Lorsalio.Localisation;
using Lorsalio.UI.Binding;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
    /// <summary>
    /// View for starting a conversation with a player, starts off with text input to provide a seach pattern
    /// for a player, results are presented to allow user to chooce who to chat to.
    /// </summary>
    public class CreateConversationView : MonoBehaviour
    {
        /// <summary>
        /// Text ibput field for user to type in the search query.
        /// </summary>
        [SerializeField]
        private InputField inputField;

        /// <summary>
        /// Holds the error text that can be bound and shown by the view.
        /// </summary>
        public readonly Bindable<string> ErrorString = new Bindable<string>();

        /// <summary>
        /// Determines whether a search request can currently be made.
        /// </summary>
        public readonly Bindable<bool> SearchEnabled = new Bindable<bool>();

        /// <summary>
        /// Minimum length that a search query can be.
        /// </summary>
        public readonly Bindable<int> PlayerNameMinLength = new Bindable<int>();

        /// <summary>
        /// Maximum length that a search query can be.
        /// </summary>
        public readonly Bindable<int> PlayerNameMaxLength = new Bindable<int>();

        /// <summary>
        /// Determines whether a search query is legal to be used in a search.
        /// </summary>
        public readonly Bindable<bool> IsSearchLegal = new Bindable<bool>();
        
        /// <summary>
        /// Bindable holding whether the error text should be shown for not being able to find
        /// any players. Editable to show/hide.
        /// </summary>
        public readonly Bindable<bool> ShowErrorText = new Bindable<bool>();

        /// <summary>
        /// The players found by the last search.
        /// </summary>
        public readonly Bindable<List<ChatContact>> PlayerResults = new Bindable<List<ChatContact>>();

        /// <summary>
        /// Controls whether a conversation request has been sent
        /// </summary>
        public readonly Bindable<bool> ConversationRequestSent = new Bindable<bool>();

        /// <summary>
        /// OnEnable Handler.
        /// </summary>
        protected void OnEnable()
        {
            // Subscribed for as long as the view is enabled, so every search response seen while
            // open fills the results, not only those from this view.
            ChatState._onSearchPlayersResponse += OnSearchResponse;
            ChatState._onUpdateSettings += OnUpdateSettings;
            PlayerResults.Value = new List<ChatContact>(0);
            ErrorString.Value = string.Empty;
            ShowErrorText.Value = false;
            SearchEnabled.Value = true;
            OnUpdateSettings();
        }

        /// <summary>
        /// OnDisable handler.
        /// </summary>
        protected void OnDisable()
        {
            ChatState._onSearchPlayersResponse -= OnSearchResponse;
            ChatState._onUpdateSettings -= OnUpdateSettings;
        }

        /// <summary>
        /// Start a search for a player with the name as currently typed into the text field.
        /// </summary>
        public void SearchContact()
        {
            // Old results and errors are cleared before each attempt, so nothing stale shows while
            // a new search is pending.
            ClearSearchResults();
            if (inputField != null)
            {
                CheckSearchLegality();
                if (IsSearchLegal.Value)
                {
                    SearchPlayersRequest request = new SearchPlayersRequest()
                    {
                        searchPattern = inputField.text,
                    };
                    ChatState.Send(request);
                    // Turned back on when the response arrives; there is no timeout, so a lost
                    // response leaves search disabled until the view is enabled again.
                    SearchEnabled.Value = false;
                }
                else
                {
                    // CheckSearchLegality has already set ErrorString to the too-short or too-long
                    // message.
                    ShowErrorText.Value = true;
                }
            }
        }

        /// <summary>
        /// Handle a response to our search request.
        /// </summary>
        /// <param name="response"></param>
        private void OnSearchResponse(SearchPlayersResponse response)
        {
            List<Lorsalio.ChatServer.Player> players = response.results;
            SearchEnabled.Value = true;
            ClearSearchResults();
            if (players.Count == 0)
            {
                ErrorString.Value = StringTable.GetString(Strings.CHAT_PLAYER_NOT_FOUND);
                ShowErrorText.Value = true;
                return;
            }

            ErrorString.Value = string.Empty;
            ShowErrorText.Value = false;
            // Each found player is wrapped in a new ChatContact for the bound result list.
            List<ChatContact> chatContacts = new List<ChatContact>(players.Count);
            foreach (Lorsalio.ChatServer.Player player in players)
            {
                chatContacts.Add(new ChatContact(player));
            }

            PlayerResults.Value = chatContacts;
        }

        /// <summary>
        /// Remove any search results from this view.
        /// </summary>
        public void ClearSearchResults()
        {
            PlayerResults.Value = new List<ChatContact>(0);
            ErrorString.Value = string.Empty;
            ShowErrorText.Value = false;
        }

        /// <summary>
        /// Chat settings have been updated, handle our copy so they agree.
        /// </summary>
        private void OnUpdateSettings()
        {
            ChatSettings settings = ChatState.Settings;
            PlayerNameMinLength.Value = settings.playerSearch.min;
            PlayerNameMaxLength.Value = settings.playerSearch.max;
            CheckSearchLegality();
        }

        /// <summary>
        /// Check the search query - if feasible the search can be legally made to the server.
        /// </summary>
        public void CheckSearchLegality()
        {
            if (inputField == null)
            {
                IsSearchLegal.Value = false;
                return;
            }

            string searchString = inputField.text;
            // Both bounds are inclusive: with a maximum of 16, a 16 character query is legal and
            // 17 is not.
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
    }
}
