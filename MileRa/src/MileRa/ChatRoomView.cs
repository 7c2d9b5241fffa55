/*
 * Keeps a Unity view's bindable fields in step with one chat room. Assigning Item moves the room
 * event subscriptions to the new room, and Refresh copies the room's name, type, access, local
 * role, messages, role lists, unread count and pin flags into the bindables the UI reads. Most
 * room event handlers end in Refresh, so Refresh is the one place that recomputes derived flags
 * such as which buttons show. While enabled, the view also follows ChatState's show-room event to
 * track whether its room is the active one. User actions such as join, leave, delete, bookmark,
 * send and loading older history go out through ChatState, and leave and delete pass through a
 * confirmation dialog first.
 */
#define ENABLE_OUTPUT_ERRORS

using System;
using System.Collections.Generic;
using Lorsalio.ChatServer;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Websocket;
using UnityEngine;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

namespace MileRa
{
    /// <summary>
    /// Describes UI state and interaction for generic chat rooms.
    /// </summary>
    public class ChatRoomView : ItemView<ChatRoom>, IComparable<ChatRoomView>
    {
        public readonly Bindable<string> RoomId = new Bindable<string>();
        public readonly Bindable<string> Name = new Bindable<string>();
        public readonly Bindable<string> WelcomeMessage = new Bindable<string>();
        public readonly Bindable<bool> HasWelcomeMessage = new Bindable<bool>();
        public readonly Bindable<ChatRoom.ChatRoomType> RoomType = new Bindable<ChatRoom.ChatRoomType>();
        public readonly Bindable<RoomScope> RoomScope = new Bindable<RoomScope>();
		public readonly Bindable<RoomAccess> RoomAccess = new Bindable<RoomAccess>();
		public readonly Bindable<bool> Joined = new Bindable<bool>();
		/// <summary>
		/// True only while ChatState.ActiveChatRoom is this view's room; SetActive is the only
		/// writer.
		/// </summary>
		public readonly Bindable<bool> IsActive = new Bindable<bool>();
		public readonly Bindable<int> UnreadMessageCount = new Bindable<int>();
		public readonly Bindable<string> UnreadMessageString = new Bindable<string>();
		public readonly Bindable<bool> HasUnreadMessages = new Bindable<bool>(false);
		public readonly Bindable<bool> RequestedToJoin = new Bindable<bool>();
		public readonly Bindable<bool> Bookmarkable = new Bindable<bool>();

        /// <summary>
        /// Refresh assigns the room's Messages here and calls MarkChanged, so bound lists redraw
        /// even when the same list instance is assigned again.
        /// </summary>
        public readonly Bindable<List<ChatMessage>> ChatMessages = new Bindable<List<ChatMessage>>(new List<ChatMessage>());        
        public readonly Bindable<List<ChatMessage>> MiniChatMessages = new Bindable<List<ChatMessage>>(new List<ChatMessage>());        
        public readonly Bindable<bool> EndOfChatHistory = new Bindable<bool>(false);
        public readonly Bindable<bool> LoadingChatHistory = new Bindable<bool>(false);


        /// <summary>
        /// UpdateRolesList fills this with every role holder that ChatState.Players knows, sorted,
        /// and splits the same contacts into the requested, participating and banned lists below.
        /// </summary>
        public readonly Bindable<List<ChatRoomContact>> AllPlayers = new Bindable<List<ChatRoomContact>>(new Bindable<List<ChatRoomContact>>());
        public readonly Bindable<PlayerRole> LocalPlayerRole = new Bindable<PlayerRole>(PlayerRole.VIEWER);
        public readonly Bindable<int> PendingRequestCount = new Bindable<int>(0);
		public readonly Bindable<List<ChatRoomContact>> RequestedPlayers = new Bindable<List<ChatRoomContact>>(new Bindable<List<ChatRoomContact>>());
		public readonly Bindable<List<ChatRoomContact>> ParticipatingPlayers = new Bindable<List<ChatRoomContact>>(new Bindable<List<ChatRoomContact>>());
        public readonly Bindable<List<ChatRoomContact>> BannedPlayers = new Bindable<List<ChatRoomContact>>(new Bindable<List<ChatRoomContact>>());

        /// <summary>
        /// Set from the count of the room's Requests collection, not from RequestedPlayers, so it
        /// can be true even when no requester is in ChatState.Players.
        /// </summary>
        public readonly Bindable<bool> HasPendingRequests = new Bindable<bool>();
        public readonly Bindable<bool> HasBannedPlayers = new Bindable<bool>();
       
        public readonly Bindable<bool> IsAllianceRoom = new Bindable<bool>(false);
        public readonly Bindable<bool> IsKingdomRoom = new Bindable<bool>(false);
        public readonly Bindable<bool> IsPinnedRoom = new Bindable<bool>(false);

        public readonly Bindable<bool> ShowDeleteRoomButton = new Bindable<bool>();
        public readonly Bindable<bool> ShowPinButton = new Bindable<bool>();
        public readonly Bindable<bool> ShowDetailsButton = new Bindable<bool>();
        public readonly Bindable<bool> ShowLeaveButton = new Bindable<bool>();

		/// <summary>
		/// Rebuilt from the room id on every Refresh, so BookmarkChatRoom depends on at least one
		/// Refresh having run for the current room.
		/// </summary>
		private BookmarkDataTypeChatRoom chatBookmark;

		/// <summary>
		/// Inspector switches: messages, role lists and the mini chat are only filled when enabled,
		/// and a mini chat line count of zero or less turns the mini chat off.
		/// </summary>
		[SerializeField] private bool populateChatMessages;
		[SerializeField] private bool populatePlayerRoles;
        [SerializeField] private int populateMiniChatLines;
		/// <summary>
		/// Optional; when set, dragging past its top edge requests older messages.
		/// </summary>
		[SerializeField] private ScrollRectDragEvents messagesScrollRect;


		public override ChatRoom Item
        {
            set
            {
                // Unsubscribes from the outgoing room before the base setter replaces it, so an
                // old room's events can no longer call Refresh on this view.
                if (ItemBinding.Value != null)
                {
                    ClearItemDelegates(ItemBinding.Value);
                }

                base.Item = value;

                if (value != null)
                {
                    SetItemDelegates(value);
                }
            }
        }

        #region unity
        /// <summary>
        /// Subscribes to the static show-room event and re-evaluates the active state, because a
        /// room may have been shown while this view was disabled.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();

			ChatState._onShowRoom += OnShowRoom;
            UpdateActiveRoom();

        }

        protected override void OnDisable()
        {
            base.OnDisable();
			ChatState._onShowRoom -= OnShowRoom;
        }
        #endregion



        #region functionaliy
        /// <summary>
        /// With no Item, every bindable keeps its previous value.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            if (Item == null)
            {
                return;
            }

            Name.Value = Item.Name;
            WelcomeMessage.Value = Item.WelcomeMessageString;
            HasWelcomeMessage.Value = !string.IsNullOrEmpty(Item.WelcomeMessageString);

            RoomType.Value = Item.ChatType;
            RoomScope.Value = Item.Scope;
            RoomAccess.Value = Item.Access;
			RoomId.Value = Item.Id;

			Joined.Value = Item.LocalPlayerJoined;
            RequestedToJoin.Value = Item.LocalPlayerRole == PlayerRole.REQUESTED;
			LocalPlayerRole.Value = Item.LocalPlayerRole;

			// Delete is offered only to the owner of a Room-type chat, and Leave is hidden from
			// owners, so an owner can delete but not leave.
			ShowDeleteRoomButton.Value = RoomType.Value == ChatRoom.ChatRoomType.Room && LocalPlayerRole.Value == PlayerRole.OWNER;
			ShowPinButton.Value = RoomType.Value == ChatRoom.ChatRoomType.Room;
			ShowDetailsButton.Value = RoomType.Value == ChatRoom.ChatRoomType.Room;
			ShowLeaveButton.Value = (RoomType.Value == ChatRoom.ChatRoomType.Room || RoomType.Value == ChatRoom.ChatRoomType.PrivateMessage) && LocalPlayerRole.Value != PlayerRole.OWNER;

			// Bookmark Button
			chatBookmark = new BookmarkDataTypeChatRoom(Item.Id);
			// True when no bookmark exists yet, so the bookmark button only shows for rooms that
			// are not bookmarked.
			Bookmarkable.Value = !MonoSingleton<BookmarkState>.Instance.HasBookmark(chatBookmark);


            if (populateChatMessages)
            {
                ChatMessages.Value = Item.Messages;
                ChatMessages.MarkChanged();
            }

            EndOfChatHistory.Value = Item.EndOfChatHistory;
            // Any Refresh ends a pending history load, which re-enables LoadMessages.
            LoadingChatHistory.Value = false;

            PopulateMiniChat();
			UpdateRolesList();
			UpdateUnreadMessageCount();
            UpdatePinBinders();

            // Removing the handler before adding it keeps exactly one subscription however many
            // times Refresh runs.
            if (messagesScrollRect != null)
            {
			    messagesScrollRect._onEndDrag -= OnMessagesEndScrollDrag;
			    messagesScrollRect._onEndDrag += OnMessagesEndScrollDrag;
            }

            UpdateActiveRoom();
        }

        // Set the chat room for the chat view
        public void Initialize(ChatRoom chatRoom)
        {
            // A null room is logged and ignored, so the previous Item and its subscriptions stay
            // in place.
            if (chatRoom == null)
            {
                HLOutput.LogError("Trying to initialize a chat room view with a null chat room");
                return;
            }

            Item = chatRoom;
        }

        private void UpdateActiveRoom()
        {
            // Refresh and OnShowRoom both route through here.
            SetActive(ChatState.ActiveChatRoom == Item);
        }
        
        public void SetActive(bool value)
        {
            // With no room the flag is forced to false whatever value was passed in.
            if (Item == null) // this allows it to force update to false if its a bad value
            {
                IsActive.Value = false;
            }
            else
            {
                // The unread count is reset only on the change from inactive to active, so
                // repeated activations do not reset it again.
                if (value && !IsActive.Value) // reset unread messages when we try to activate something that isnt active
                {
                    Item.ResetUnreadMessageCount();
                }
                IsActive.Value = value;
            }
        }

        private void UpdateRolesList()
        {
            if (populatePlayerRoles)
            {
                // Contacts whose ids are missing from ChatState.Players are skipped, so AllPlayers
                // can hold fewer entries than PlayerRoles.
                List<ChatRoomContact> tempList = new List<ChatRoomContact>(Item.PlayerRoles.Count);
                int requestCount = Item.Requests == null ? 0 : Item.Requests.Count;
                List<ChatRoomContact> tempParticipants = new List<ChatRoomContact>(Item.PlayerRoles.Count - requestCount);
                List<ChatRoomContact> tempRequests = new List<ChatRoomContact>(requestCount);
				List<ChatRoomContact> tempBanned = new List<ChatRoomContact>();
                foreach (KeyValuePair<string, PlayerRole> playerRole in Item.PlayerRoles)
                {
                    ChatContact contact;
                    if (MonoSingleton<ChatState>.Instance.Players.TryGetValue(playerRole.Key, out contact))
                    {
                        ChatRoomContact crc = new ChatRoomContact(contact, Item.Id, playerRole.Value);

                        tempList.Add(crc);
                    }
                }

                // Sorting before the split keeps the same order inside each of the three sublists.
                tempList.Sort();


                for (int i = 0; i < tempList.Count; i++)
                {
                    ChatRoomContact crc = tempList[i];
                    // Any role other than REQUESTED or BANNED counts as participating, owners
                    // included.
                    if (crc.Role == PlayerRole.REQUESTED)
                    {
                        tempRequests.Add(crc);
                    }
                    else if (crc.Role == PlayerRole.BANNED)
                    {
                        tempBanned.Add(crc);
                    }
                    else
                    {
                        tempParticipants.Add(crc);
                    }
                }
                HasPendingRequests.Value = requestCount > 0;
                HasBannedPlayers.Value = tempBanned.Count > 0;
				AllPlayers.Value = tempList;
				ParticipatingPlayers.Value = tempParticipants;
				RequestedPlayers.Value = tempRequests;
                BannedPlayers.Value = tempBanned;
            }
        }

		public void ShowRoom()
		{
			// Clears the unread count locally before ChatState is asked to show the room.
			Item.ResetUnreadMessageCount();

			MonoSingleton<ChatState>.Instance.ShowRoom( Item.Id );
		}

		public void JoinRoom()
		{
			// The callback sets state from the room's Access value: OPEN sets Joined, REQUEST sets
			// RequestedToJoin, and any other access changes neither flag.
			MonoSingleton<ChatState>.Instance.DoJoinRoomRequest( Item.Id, delegate
			{
                if(Item.Access == Lorsalio.ChatServer.RoomAccess.OPEN)
                {
				    Joined.Value = true;
                    return;
                }
                if(Item.Access == Lorsalio.ChatServer.RoomAccess.REQUEST)
                {
                    RequestedToJoin.Value = true;
                        return;
                    }
                } 
			);
		}

        public void LeaveRoom()
        {
            // The room name fills the message's parameter, and the leave request is sent only if
            // the dialog is confirmed.
            OptionallyLocalisedString message = new OptionallyLocalisedString(Strings.CHAT_CONFIRM_LEAVE_ROOM_MESSAGE);
			message.AddParameter(Name.Value);
            OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.CHAT_CONFIRM_LEAVE_ROOM_TITLE);
            ConfirmationDialogParameters parameters = new ConfirmationDialogParameters(message, title,
                delegate
                {
                    MonoSingleton<ChatState>.Instance.DoLeaveRoomRequest( Item.Id, null );
                }
            );
            DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, parameters));
        }

        /// <summary>
        /// Views are equal when their rooms share an Id; a view with no Item equals nothing, not
        /// even itself.
        /// </summary>
        public override bool Equals(object obj)
        {
            ChatRoomView other = obj as ChatRoomView;
            ChatRoom otherChatRoom = other == null ? null : other.Item;
            if (otherChatRoom == null || Item == null)
            {
                return false;
            }
            return Item.Id.Equals(otherChatRoom.Id);
        }

        /// <summary>
        /// Hashes the room Id, which matches Equals; a view without a room falls back to the base
        /// hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (Item == null)
            {
                return base.GetHashCode();
            }
            return Item.Id.GetHashCode();
        }

        /// <summary>
        /// Ordering is the rooms' own ordering; the argument must not be null, since its Item is
        /// read directly.
        /// </summary>
        public int CompareTo(ChatRoomView chatRoomView)
        {
            return Item.CompareTo(chatRoomView.Item);
        }
        #endregion functionality


        
        #region item delegates
		/// <summary>
		/// Drops the room subscriptions so a destroyed view is no longer called by room events.
		/// </summary>
		protected override void OnDestroy()
		{
			base.OnDestroy();

			if (Item != null)
			{
				ClearItemDelegates(Item);
			}
		}

		/// <summary>
		/// Adds the bookmark only if it is missing, then hides the button either way.
		/// </summary>
		public void BookmarkChatRoom()
		{
			if(!MonoSingleton<BookmarkState>.Instance.HasBookmark(chatBookmark))
            {
                MonoSingleton<BookmarkState>.Instance.AddBookmark(chatBookmark, Name);
            }

			Bookmarkable.Value = false;
		}

        private void SetItemDelegates(ChatRoom room)
        {
            // Clearing first means calling this twice for one room still leaves a single handler
            // per event.
            ClearItemDelegates(room);
            room._onPlayerJoin += OnPlayerJoin;
            room._onPlayerLeave += OnPlayerLeave;
            room._onPlayerRoleChange += OnPlayerRoleChange;
            room._onLeaveRoom += OnLeaveRoom;
			room._onPinChange += OnPinChange;
            room._onRequestsChange += OnRequestsChange;
            room._onRoomNameChange += OnRoomNameChange;
            room._onNewMessage += OnNewMessage;
            room._onUnreadMessageCountChange += OnUnreadMessageCountChanged;
            room._onLoadMessages += OnLoadMessages;
        }

        private void ClearItemDelegates(ChatRoom room)
        {
            room._onPlayerJoin -= OnPlayerJoin;
            room._onPlayerLeave -= OnPlayerLeave;
            room._onPlayerRoleChange -= OnPlayerRoleChange;
            room._onLeaveRoom -= OnLeaveRoom;
			room._onPinChange -= OnPinChange;
			room._onRequestsChange -= OnRequestsChange;
            room._onRoomNameChange -= OnRoomNameChange;
            room._onNewMessage -= OnNewMessage;
            room._onUnreadMessageCountChange -= OnUnreadMessageCountChanged;
            room._onLoadMessages -= OnLoadMessages;
        }

        /// <summary>
        /// Role-list changes only matter when populatePlayerRoles is on; otherwise the event is
        /// ignored.
        /// </summary>
        private void OnPlayerJoin(ChatContact player)
        {
            // Player joined the room, update the roles list
            if (populatePlayerRoles)
            {
                Refresh();
            }
        }

        private void OnPlayerLeave(ChatContact player)
        {
            // Player left the room, update the roles list
            if (populatePlayerRoles)
            {
                Refresh();
            }
        }

        private void OnPlayerRoleChange(ChatContact player, PlayerRole role)
        {
            // A role was changed, update the roles list
            if (populatePlayerRoles)
            {
                Refresh();
            }
        }

        /// <summary>
        /// Refresh re-reads LocalPlayerJoined and the role, which updates the Joined flag and the
        /// buttons.
        /// </summary>
        private void OnLeaveRoom()
        {
            // Local player left the room, disable the view
            Refresh();
        }

		/// <summary>
		/// A pin change only touches the pin flags, not the other bindables.
		/// </summary>
		private void OnPinChange(bool pinned)
		{
			UpdatePinBinders();
		}

		private void OnRequestsChange(List<ChatContact> requests)
		{
			if (populatePlayerRoles)
			{
				Refresh();
			}
        }

        /// <summary>
        /// Updates only the name, without a full Refresh.
        /// </summary>
        private void OnRoomNameChange(string roomName)
        {
            Name.Value = roomName;
        }

        /// <summary>
        /// Every new message triggers a full Refresh, which redoes the messages, mini chat, roles
        /// and unread count.
        /// </summary>
        private void OnNewMessage(ChatMessage message)
        {
            Refresh();
        }

        // Get the latest messages to populate the mini chat
        private void PopulateMiniChat()
        {
            // Takes the newest lines from the end of the list. With 10 messages and 3 lines,
            // linesToGet is 3 and GetRange(7, 3) yields messages 7 to 9; with 2 messages,
            // linesToGet is 2 and GetRange(0, 2) yields both.
            if (populateMiniChatLines > 0)
            {
                int chatMessageCount = Item.Messages.Count;
                if (chatMessageCount > 0)
                {
                    int linesToGet = Math.Min(chatMessageCount, populateMiniChatLines);
                    MiniChatMessages.Value = Item.Messages.GetRange(chatMessageCount - linesToGet, linesToGet);
                    MiniChatMessages.MarkChanged();
                }else
                {
                    MiniChatMessages.Value = new List<ChatMessage>(0);
                }
            }
        }
        #endregion item delegates

        #region unread count stuff

        /// <summary>
        /// A positive count shows its digits, capped as text: 42 shows "42", while 99 or 150 show
        /// "99+". Zero clears both the flag and the string. MarkChanged forces notification even
        /// when a value did not change.
        /// </summary>
        private void UpdateUnreadMessageCount()
        {
            UnreadMessageCount.Value = Item.UnreadMessageCount;
            if (Item.UnreadMessageCount > 0)
            {
                HasUnreadMessages.Value = true;
                if (Item.UnreadMessageCount >= 99)
                {
                    UnreadMessageString.Value = string.Format("{0}+", 99.ToString());
                }else
                {
                    UnreadMessageString.Value = Item.UnreadMessageCount.ToString();
                }
            }else
            {
               HasUnreadMessages.Value = false;
               UnreadMessageString.Value = string.Empty;
            }         
            UnreadMessageCount.MarkChanged();
            HasUnreadMessages.MarkChanged();
            UnreadMessageString.MarkChanged();
        }

        private void OnUnreadMessageCountChanged(int count)
        {
            UpdateUnreadMessageCount();
        }
        #endregion unread count stuff

		#region kingdoms and alliances


		/// <summary>
		/// With more than one participant, an information dialog is shown instead, and deletion is
		/// only offered once the room holds at most one participant.
		/// </summary>
		public void RequestDeleteRoom()
		{
            if (ParticipatingPlayers.Value.Count > 1)
            {
                GeneralInfoDialogParameters param = new GeneralInfoDialogParameters(Strings.CHAT_WARNING_DELETE_ROOM_EMPTY, Strings.CHAT_DELETE_ROOM, Strings.BUTTON_OK);
                DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, param));
                return;
            }
            OptionallyLocalisedString message = new OptionallyLocalisedString(Strings.CHAT_DELETE_ROOM);
            OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.CHAT_DELETE_ROOM_CONFIRM);
            ConfirmationDialogParameters parameters = new ConfirmationDialogParameters(title, message,
                delegate
                {
                    DeleteRoomRequest req = new DeleteRoomRequest()
                    {
                        roomId = Item.Id
                    };
                    // Sent only when the confirmation dialog is accepted; the view waits for room
                    // events to update itself.
                    ChatState.Send(req);
                }
            );
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, parameters));
        }

		public void UpdatePinBinders()
		{
			IsKingdomRoom.Value = Item.ChatType == ChatRoom.ChatRoomType.Kingdom;
			IsAllianceRoom.Value = Item.ChatType == ChatRoom.ChatRoomType.Alliance;
			// Pinned status is shown only for Room and PrivateMessage chats; kingdom and alliance
			// rooms expose their own flags instead.
			IsPinnedRoom.Value = Item.Pinned && (Item.ChatType == ChatRoom.ChatRoomType.Room || Item.ChatType == ChatRoom.ChatRoomType.PrivateMessage);
		}

		#endregion KADS

        #region messages views
        /// <summary>
        /// Called when a history page arrives. It clears the loading flag, so LoadMessages can
        /// issue the next request.
        /// </summary>
        public void OnLoadMessages()
        {
            LoadingChatHistory.Value = false;
            if (populateChatMessages)
            {
                Refresh(); //Because it doesn't trigger normally due to a list modification.
            }
            if (messagesScrollRect != null)
            {
				messagesScrollRect.StopMovement();
				messagesScrollRect.verticalNormalizedPosition = 1f; //start loaded messages at top
			}
        }

        public void LoadMessages()
        {
            // At most one history request is in flight at a time, and none is sent once the server
            // has reported the end of history.
            if (EndOfChatHistory.Value == false && LoadingChatHistory.Value == false)
            {
                LoadingChatHistory.Value = true;
                // Asks for messages older than the first one held, which is taken as the oldest;
                // with no messages, long.MaxValue asks for the newest page.
                long time = long.MaxValue;
                if(ChatMessages.Value != null && ChatMessages.Value.Count > 0)
                {
                    time = ChatMessages.Value[0].Message.time;
                }
                RequestMessages req = new RequestMessages()
                {
                    beforeTime = time,
                    roomId = RoomId.Value
                };
                ChatState.Send(req);
            }
        }

        /// <summary>
        /// The chat input's send: the text of the form's message field goes to this room and the
        /// field empties. A text shorter or longer than the chat settings' message allows stays
        /// in the field, unsent.
        /// </summary>
        public void SendChatMessage(ChatMessageFormData form)
        {
            string message = form.MessageField.text;
            InputFilter length = ChatState.Settings.message;
            // Both bounds come from ChatState.Settings and are inclusive: with a min of 1 and a
            // max of 200, lengths 1 through 200 are sent, while an empty text or 201 characters
            // are not.
            if (message.Length < length.min || message.Length > length.max)
            {
                return;
            }
            ChatState.Send(new SendMessage { roomId = RoomId.Value, message = message });
            form.MessageField.text = string.Empty;
        }

        public void OnMessagesEndScrollDrag(ScrollRectDragEvents rect)
        {
            // A normalized position above 1 means the list was dragged past its top edge, which is
            // what starts a history load.
            if(messagesScrollRect.verticalNormalizedPosition > 1)
            {
                LoadMessages();
            }
        }

		/// <summary>
		/// Any show-room broadcast makes each enabled view recheck whether it is the active room.
		/// </summary>
		private void OnShowRoom()
		{
			UpdateActiveRoom();
		}
        #endregion messages views
    }
}
