/*
 * Keeps the client's chat session: it owns the chat server connection, runs the login handshake,
 * and mirrors the server's rooms, player contacts, muted players and saved messages in local
 * collections. When the socket opens, ClearChatState wipes everything and OnSocketOpen sends an
 * InitRequest; the server's InitResponse then fills the settings, the local player, the contacts
 * and the rooms, and sets LoginCompleted. From then on, the dispatch handlers in the Chat Server
 * Handlers region apply server pushes to that state, and request methods send messages whose acks
 * update it. Static events tell UI code about each change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lorsalio.Server;
using Lorsalio.Websocket;
using Lorsalio.ChatServer;
using Lorsalio.Localisation;
using Lorsalio.UI;


using CloseReason = Lorsalio.Server.CloseReason;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;
using IDispatchReceiver = Lorsalio.ChatServer.IDispatchReceiver;
using Dispatch = Lorsalio.ChatServer.Dispatch;

namespace MileRa
{
    /// <summary>
    /// Singleton component that is also the dispatch receiver: Awake passes this instance to
    /// Dispatch.CreateDispatchTable, so incoming chat messages are routed to the On* methods below
    /// by message type.
    /// </summary>
    public class ChatState : MonoSingleton<ChatState>, IDispatchReceiver
    {
        /// <summary>
        /// Paired with maxUnreadMessages to cap unread badges; for example, string.Format with this
        /// format and 99 gives "99+".
        /// </summary>
        public const string unreadMessageStringFormat = "{0}+";
        public const int maxUnreadMessages = 99;

        /// <summary>
        /// Backing field for VersionIsOutdated. It is only ever set to true, by the BAD_VERSION
        /// branch of OnInitResponse, and nothing in this class clears it, including ClearChatState.
        /// </summary>
        private bool _versionIsOutdated;

        public bool VersionIsOutdated { get => _versionIsOutdated; private set => _versionIsOutdated = value; }
        /// <summary>
        /// Copied from Dispatch.ProtoHash when the type initialises and sent in every InitRequest
        /// so the server can compare protocol versions; a BAD_VERSION reply is handled in
        /// OnInitResponse.
        /// </summary>
        public static string ProtoHash = Dispatch.ProtoHash;

        /// <summary>
        /// Yields null instead of throwing when no singleton instance exists yet.
        /// </summary>
        public static ServerConnection Connection { get => Instance != null ? Instance.serverConnection : null; }
        /// <summary>
        /// Records the URL of the most recent Connect call; IsAlreadyConnected compares it with the
        /// current setting.
        /// </summary>
        public static string LastUsedServerURL { get; private set; }

        /// <summary>
        /// Null until a successful InitResponse, then the very ChatContact object stored in Players
        /// for the local player id. CachePlayer updates that object in place, so this reference
        /// stays current. OnNotifyLeftRoom and OnNotifyDeleteRoom dereference it without a null
        /// check.
        /// </summary>
        public ChatContact LocalPlayer = null;
        /// <summary>
        /// Set true at the end of a successful OnInitResponse and reset by ClearChatState. While it
        /// is false, OnJoinChatRoom does not raise _onChatRoomJoined.
        /// </summary>
        public bool LoginCompleted = false;
        private ServerConnection serverConnection;
        public static ChatRoom ActiveChatRoom = null;
        public static ChatRoom PinnedRoom = null;
        public static ChatSettings Settings = null;
        /// <summary>
        /// Ids of muted players. The InitResponse list replaces it, a MutePlayer ack adds or
        /// removes an id, and OnMutedPlayers rebuilds it from the server's list.
        /// </summary>
        public List<string> MutePlayerIds = new List<string>();
        public List<string> SavedMessageIds = new List<string>();
        public Dictionary<string, ChatContact> Players = new Dictionary<string, ChatContact>();

        /// <summary>
        /// Rooms the client is currently in, keyed by room id. Entries are added by OnJoinChatRoom
        /// and removed only through RemoveRoom, apart from the full reset in ClearChatState.
        /// </summary>
        public Dictionary<string, ChatRoom> JoinedChatRooms = new Dictionary<string, ChatRoom>();
        /// <summary>
        /// Messages that arrived for a room id not yet in JoinedChatRooms, held in arrival order
        /// until OnJoinChatRoom creates that room and replays them.
        /// </summary>
        Dictionary<string, Queue<NotifyMessage>> queuedRoomMessages = new Dictionary<string, Queue<NotifyMessage>>();

        /// <summary>
        /// Static shortcut to the singleton's connection. With requiresLogin left at true, a
        /// message is tied to a finished login; OnSocketOpen passes false because its InitRequest
        /// is what performs the login.
        /// </summary>
        public static void Send(IProtocolBufferData data, AckHandler callback = null, bool requiresLogin = true)
        {
            Instance.serverConnection.Send(data, callback, requiresLogin);
        }

        /// <summary>
        /// True only when the chat URL setting still equals the URL of the last Connect and the
        /// connection is up. For example, if the setting has changed since then, this returns
        /// false, and the login hook in Awake calls Connect again with the new URL.
        /// </summary>
        public bool IsAlreadyConnected() {
            string currentUrl = GameDefinitions.GlobalSettingAsString(GlobalSettings.ChatServerUrl);

            return currentUrl == LastUsedServerURL && serverConnection != null && serverConnection.IsConnected;
        }

        /// <summary>
        /// Stores the URL before connecting, so IsAlreadyConnected compares against the same value
        /// the socket was opened with.
        /// </summary>
        public void Connect() 
        {
            string theServerUrl = LastUsedServerURL = GameDefinitions.GlobalSettingAsString(GlobalSettings.ChatServerUrl);
            serverConnection.ConnectToServer(theServerUrl);
        }

        /// <summary>
        /// Runs on every socket open, reconnects included, so state from an earlier session is
        /// wiped before the new login starts. The InitRequest carries the access token, the
        /// protocol hash and the current language code, and it is sent with requiresLogin false.
        /// _onConnected fires right after the send, before the ack arrives.
        /// </summary>
        public void OnSocketOpen()
        {
            ClearChatState();

            Send(new InitRequest
            {
                accessToken = AuthenticationManager.Instance.AccessToken,
                protoHash = ProtoHash,
                languageCode = GameDefinitions.LanguageDefinitions[Language.GetLanguage()].Code
            }, new AckHandler((msgId, status) =>
            {
                // If the connection dropped before the ack arrived, the status is ignored and
                // LoginComplete is left unchanged.
                if(!serverConnection.IsConnected) { }
                else if (status != Ack.STATUS_SUCCESS)
                {
                    // A non-zero status means the server refused the init, so the connection is
                    // dropped. Only this path and ACCOUNT_NOT_FOUND pass true to ForceDisconnect.
                    serverConnection.ForceDisconnect(true);
                }
                else
                {
                    // Already connected
                    serverConnection.LoginComplete = true;
                }
            }), false);

            // Raised once the InitRequest has been queued, so listeners learn of the socket
            // opening, not of a finished login; _onLoginComplete marks the latter.
            _onConnected?.Invoke();
        }

        /// <summary>
        /// The serializer is assigned before the ServerConnection is built, so the connection
        /// created here works with the chat serializer. Open and unrecoverable-disconnect callbacks
        /// are wired to this instance, and the initial chat login response from GameServer4X starts
        /// a connection unless one to the same URL is already up.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            // Only applies to Chat and Game Server connections.
            Dispatch.Serializer = new Lorsalio.ChatServerSerializer();

            serverConnection = new ServerConnection(ServerConnection.ConnectionType.Chat, Dispatch.CreateDispatchTable(this), Dispatch.CreateTypemapTable());
            serverConnection._onSocketOpen += OnSocketOpen;
            serverConnection._onUnrecoverableDisconnect += OnUnrecoverableDisconnect;

            GameServer4X._onInitialChatLoginResponse += () =>
            {
                if (!IsAlreadyConnected()) {
                    Connect();
                }
            };
        }

        /// <summary>
        /// Forwards to _onDisconnected; the close reason is not passed on.
        /// </summary>
        public void OnUnrecoverableDisconnect(CloseReason closeReason)
        {
            _onDisconnected?.Invoke();
        }

        /// <summary>
        /// Drives the connection every frame. Once VersionIsOutdated is true, updates stop for the
        /// life of this instance, since nothing here resets the flag.
        /// </summary>
        protected void Update()
        {
            if(VersionIsOutdated) { }
            else
            {
                serverConnection.UpdateConnection();
            }
        }

        #region Events
        /// <summary>
        /// Every event starts with an empty handler, so the direct invocations below, such as
        /// _onResetState(), run without a null check even when no listener has subscribed.
        /// </summary>
        public static event Action _onMessageReceived = () => { };
        public static event Action _onLoginComplete = () => { };
        public static event Action<SearchRoomsResponse> _onSearchRoomsResponse = (a) => { };
        public static event Action<SearchPlayersResponse> _onSearchPlayersResponse = (a) => { };
        public static event Action _onConnected = () => { };
        public static event Action _onDisconnected = () => { };
        public static event Action _onResetState = () => { };
        public static event Action _onShowRoom = () => { };
        public static event Action _onUpdateSettings = () => { };
        public static event Action<string> _onCloseRoom = (a) => { };

        public static event Action<ChatRoom> _onChatRoomJoined = (a) => { };
        public static event Action<List<Lorsalio.ChatServer.Player>> _onUpdateMuteList = (player) => { };
        public static event Action _onPlayerMuteUpdate = () => { };
        public static event Action _onSavedMessageIdsUpdated = () => { };
        public static event Action<List<Message>> _onRequestSavedMessageResult = (a) => { };
        #endregion

        /// <summary>
        /// _onResetState runs first and _onCloseRoom then fires once for each joined room id while
        /// the old collections are still in place, so listeners can still look up the rooms being
        /// closed. New collection instances replace the old ones, so a caller holding a reference
        /// to an old list or dictionary keeps the stale contents. The static ActiveChatRoom,
        /// PinnedRoom and Settings are reset as well.
        /// </summary>
        void ClearChatState()
        {
            _onResetState(); // There should be no other state machines asking for data on chat when we push a new state
            foreach (var roomPair in JoinedChatRooms)
            {
                _onCloseRoom(roomPair.Key);
            }

            LocalPlayer = null;
            Players = new Dictionary<string, ChatContact>();
            JoinedChatRooms = new Dictionary<string, ChatRoom>();
            queuedRoomMessages = new Dictionary<string, Queue<NotifyMessage>>();
            ActiveChatRoom = null;
            PinnedRoom = null;
            Settings = null;
            MutePlayerIds = new List<string>();
            SavedMessageIds = new List<string>();

            LoginCompleted = false;
        }

        /// <summary>
        /// Replaces the whole settings object and notifies listeners; it is called only from a
        /// successful InitResponse.
        /// </summary>
        void UpdateSettings(ChatSettings settings)
        {
            Settings = settings;
            _onUpdateSettings();
        }

        /// <summary>
        /// Updates an existing contact in place rather than replacing it, so references held
        /// elsewhere, such as LocalPlayer, see the new data. A player id seen for the first time
        /// gets a new ChatContact.
        /// </summary>
        private void CachePlayer(Lorsalio.ChatServer.Player player)
        {
            ChatContact contact;
            if(Players.TryGetValue(player.playerId, out contact))
            {
                contact.SetDefinition(player);
            }
            else
            {
                Players[player.playerId] = new ChatContact(player);
            }
        }

        /// <summary>
        /// A room starts pinned if it is a STREAM room or its id is in the local player's
        /// pinnedRoomIds; with LocalPlayer still null, only STREAM rooms are pinned. The room is
        /// registered before the queued messages are replayed, so the replay goes through the room
        /// that is now in JoinedChatRooms. During OnInitResponse, LoginCompleted is still false, so
        /// rooms from the init list raise no _onChatRoomJoined.
        /// </summary>
        ChatRoom OnJoinChatRoom(Room roomData)
        {
            bool isPinned = roomData.roomType == RoomType.STREAM || (LocalPlayer != null && LocalPlayer.Player.pinnedRoomIds.Contains(roomData.roomId));

            ChatRoom room = new ChatRoom(roomData);
            room.SetPinned(isPinned);

            JoinedChatRooms[roomData.roomId] = room;
            if (LoginCompleted)
            {
                _onChatRoomJoined.Invoke(room);
            }

            // Drains messages queued by OnNotifyMessage for this id in arrival order, then drops
            // the queue so none is replayed twice.
            if (queuedRoomMessages.TryGetValue(roomData.roomId, out var queuedMessages))
            {
                while (queuedMessages.Count > 0)
                {
                    var notifyMessage = queuedMessages.Dequeue();
                    room.OnNotifyMessage(new ChatMessage(notifyMessage.message));
                }
                queuedRoomMessages.Remove(roomData.roomId);
            }

            return room;
        }
        #region Room Requests

        /// <summary>
        /// The only path that removes a single room. Listeners receive the id after the room has
        /// already left JoinedChatRooms.
        /// </summary>
        void RemoveRoom(string roomId)
        {
            JoinedChatRooms.Remove(roomId);
            _onCloseRoom?.Invoke(roomId);
        }

        /// <summary>
        /// An already joined room is shown at once and the callback runs synchronously. Otherwise
        /// JoinRoom is sent, and on a successful ack the room is shown only if its data has already
        /// arrived through OnRoom; the callback still runs in that case. On a failed ack, neither
        /// happens.
        /// </summary>
        public void DoJoinRoomRequest(string roomId, Action callback = null)
        {
            if (JoinedChatRooms.ContainsKey(roomId))
            {
                ShowRoom(roomId);
                callback?.Invoke();
            }
            else
            {
                Send(new JoinRoom { roomId = roomId }, new AckHandler((msgId, status) =>
                {
                    if (status == Ack.STATUS_SUCCESS)
                    {
                        if (JoinedChatRooms.ContainsKey(roomId))
                        {
                            ShowRoom(roomId);
                        }

                        callback?.Invoke();
                    }
                }));
            }
        }

        /// <summary>
        /// The room is removed locally only after the server acks success; on failure the room and
        /// callback are left untouched.
        /// </summary>
        public void DoLeaveRoomRequest(string roomId, Action callback = null)
        {
            Send(new LeaveRoom { roomId = roomId }, new AckHandler((msgId, status) =>
            {
                if (status == Ack.STATUS_SUCCESS)
                {
                    RemoveRoom(roomId);
                    callback?.Invoke();
                }
            }));
        }

        /// <summary>
        /// The ack result changes no local state here; room membership changes only when the
        /// matching notifications reach the handlers below.
        /// </summary>
        public void KickPlayer(string roomId, string playerId, bool applyBan)
        {
            Send(new KickPlayer
            {
                roomId = roomId,
                targetPlayerId = playerId,
                applyBan = applyBan
            }, new AckHandler((msgId, status) =>
            {
                if (status == Ack.STATUS_SUCCESS)
                {
                }
            }));
        }

        /// <summary>
        /// As with KickPlayer, a successful ack leaves local state unchanged.
        /// </summary>
        public void UnbanPlayer(string roomId, string playerId)
        {
            Send(new UnbanPlayer
            {
                roomId = roomId,
                targetPlayerId = playerId
            }, new AckHandler((msgId, status) =>
            {
                if (status == Ack.STATUS_SUCCESS)
                {

                }
            }));
        }

        /// <summary>
        /// Unknown ids are logged and ignored. Otherwise the room becomes the static
        /// ActiveChatRoom, its unread count goes back to zero, and _onShowRoom fires.
        /// </summary>
        public void ShowRoom(string roomId)
        {
            if (!JoinedChatRooms.ContainsKey(roomId))
            {
                HLOutput.LogError(
                    "Unable to show the chat room, unknown roomID"
                );
                return;
            }
            var chatRoom = JoinedChatRooms[roomId];
            ActiveChatRoom = chatRoom;

            chatRoom.ResetUnreadMessageCount();
            _onShowRoom?.Invoke();
        }

        /// <summary>
        /// Shows the existing private room with the player if there is one. Otherwise it sends an
        /// empty private message and waits for _onChatRoomJoined to report a private room that
        /// includes the player. onFinish gets true once a room is shown, or false when the send is
        /// not acked with success.
        /// </summary>
        public void ShowPrivateMessage(string playerId, Action<bool> onFinish = null)
        {
            foreach(var roomPair in JoinedChatRooms)
            {
                if(roomPair.Value.ChatType != ChatRoom.ChatRoomType.PrivateMessage) { continue; } // Skip any non PM rooms
                if(roomPair.Value.PlayerRoles.ContainsKey(playerId))
                {
                    ShowRoom(roomPair.Value.Id);
                    if(!DialogSystem.Instance.Empty)
                    {
                        DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.None);
                    }
                    onFinish?.Invoke(true);
                    return;
                }
            }

            // The empty message text makes the server create or return the private room; no text
            // is added to the conversation here.
            var pm = new SendPrivateMessage()
            {
                message = string.Empty,
                playerId = playerId
            };

            // Declared before assignment so the lambda can unsubscribe itself by reference.
            Action<ChatRoom> showPrivateMessageCallback = null;
            showPrivateMessageCallback = (room) =>
            {
                // On a match, the handler unsubscribes itself and calls ShowPrivateMessage again
                // without onFinish. That call now finds the room through the loop above, shows it,
                // and returns. Non-matching joins leave the handler subscribed. The handler is
                // reached only after login, because OnJoinChatRoom raises the event only when
                // LoginCompleted is true.
                if (room.Type == RoomType.PRIVATE_MESSAGE &&  room.PlayerRoles.ContainsKey(playerId))
                {
                    _onChatRoomJoined -= showPrivateMessageCallback;
                    ShowPrivateMessage(pm.playerId);
                    if (!DialogSystem.Instance.Empty)
                    {
                        DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.None);
                    }
                    onFinish?.Invoke(true);
                }
            };
            _onChatRoomJoined += showPrivateMessageCallback;

            Send(pm, new AckHandler((msgId, status) =>
            {
                // On a failed send, the pending handler is removed so a later join cannot fire it,
                // and the caller is told false.
                if (status != Ack.STATUS_SUCCESS)
                {
                    _onChatRoomJoined -= showPrivateMessageCallback;
                    onFinish?.Invoke(false);
                }
            }));
        }

        #endregion

        /// <summary>
        /// Falls back in order: the cached contact name, then defaultName, then "Guest" followed by
        /// the integer hash code of the id.
        /// </summary>
        public string GetPlayerName(string playerId, string defaultName = null)
        {
            ChatContact contact;
            if(Players.TryGetValue(playerId, out contact))
            {
                return contact.Player.playerName;
            }
            else if(defaultName != null)
            {
                return defaultName;
            }
            else
            {
                return "Guest" + playerId.GetHashCode();
            }
        }

        /// <summary>
        /// Returns the first joined room whose name matches exactly and case-sensitively, or null
        /// if none matches. With two rooms of the same name, which one is returned follows the
        /// dictionary's enumeration order.
        /// </summary>
        public ChatRoom GetRoomByName(string roomName)
        {
            foreach(KeyValuePair<string, ChatRoom> room in JoinedChatRooms)
                {
                if (room.Value.Name.Equals(roomName))
                {
                    return room.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Only flips the local pinned flag on the ChatRoom; no message is sent to the server here.
        /// </summary>
        public void TogglePinRoom(string roomId)
        {
            ChatRoom room;
            if(JoinedChatRooms.TryGetValue(roomId, out room))
            {
                room.SetPinned(!room.Pinned);
            }
            else
            {
                HLOutput.LogError(
                    "tried to toggle pin on a room I don't know about"
                );
            }
        }

        /// <summary>
        /// Copies a chat-server localised string into the server type, converting each parameter
        /// recursively. For example, a string with two parameters, one of which has its own
        /// parameter, yields the same two-level tree.
        /// </summary>
        public static Lorsalio.Server.OptionallyLocalisedString ConvertLocalisedString(Lorsalio.ChatServer.OptionallyLocalisedString chatServerString)
        {
            var s = new Lorsalio.Server.OptionallyLocalisedString();
            s.content = chatServerString.content;
            s.inStringTable = chatServerString.inStringTable;
            for(var i = 0; i < chatServerString.parameters.Count; i++)
            {
                s.parameters.Add(ConvertLocalisedString(chatServerString.parameters[i]));
            }

            return s;
        }

        /// <summary>
        /// The id is added locally and a toast is queued only after a successful ack; a failure
        /// leaves SavedMessageIds unchanged.
        /// </summary>
        public void SaveMessage(string savedMessageId)
        {
            Send(new SaveMessage
            {
                savedMessageId = savedMessageId
            }, new AckHandler((msgId, status) =>
            {
                if (status == Ack.STATUS_SUCCESS)
                {
                    OptionallyLocalisedString savedMessage = new OptionallyLocalisedString(Strings.TOAST_MESSAGE_SAVED);
                    var toast = new ToastMessage(NotificationTypes.GenericOnline, savedMessage, savedMessage);
                    ToastSystem.Instance.QueueToast(toast);
                    SavedMessageIds.Add(savedMessageId);
                    _onSavedMessageIdsUpdated();
                }
                else
                {
                }
            }));
        }

        /// <summary>
        /// On success, the toast and event happen only if the id was actually in the local list, so
        /// removing an id the client never had shows nothing.
        /// </summary>
        public void RemoveSavedMessage(string savedMessageId)
        {
            Send(new RemoveSavedMessage
            {
                savedMessageId = savedMessageId
            }, new AckHandler((msgId, status) =>
            {
                if (status == Ack.STATUS_SUCCESS)
                {
                    if (SavedMessageIds.Remove(savedMessageId))
                    {
                        OptionallyLocalisedString unsaveMessage = new OptionallyLocalisedString(Strings.TOAST_SAVED_MESSAGE_DELETED);
                        var toast = new ToastMessage(NotificationTypes.GenericOnline, unsaveMessage, unsaveMessage);
                        ToastSystem.Instance.QueueToast(toast);
                        _onSavedMessageIdsUpdated();
                    }
                }
                else
                {
                }
            }));
        }

        /// <summary>
        /// No ack handler is attached; the messages arrive later through
        /// OnRequestSavedMessageResult, which raises _onRequestSavedMessageResult.
        /// </summary>
        public void RequestSavedMessages()
        {
            RequestSavedMessages payload = new RequestSavedMessages();

            Send(payload);
        }

        /// <summary>
        /// After a successful ack, muting always shows a toast naming playerName, but the list
        /// changes and _onPlayerMuteUpdate fires only if the id was not already present. Unmuting
        /// shows no toast and fires the event only if the id was present. A failed ack changes
        /// nothing.
        /// </summary>
        public void MutePlayer(string playerId, string playerName, bool unmute)
        {
            MutePlayer request = new MutePlayer();
            request.unmute = unmute;
            request.playerId = playerId;

            Send(request, new AckHandler((msgId, status) =>
            {
                if (status == Ack.STATUS_SUCCESS)
                {
                    if (!request.unmute)
                    {
                        OptionallyLocalisedString muteMessage = new OptionallyLocalisedString(Strings.TOAST_PLAYER_IGNORED);
                        muteMessage.AddParameter(playerName);
                        var toast = new ToastMessage(NotificationTypes.GenericOnline, muteMessage, muteMessage);
                        ToastSystem.Instance.QueueToast(toast);
                        if (!MutePlayerIds.Contains(playerId))
                        {
                            MutePlayerIds.Add(playerId);
                            _onPlayerMuteUpdate();
                        }
                    }
                    else if (MutePlayerIds.Contains(playerId))
                    {
                        MutePlayerIds.Remove(playerId);
                        _onPlayerMuteUpdate();
                    }
                }
                else
                {
                }
            }));
        }

        /// <summary>
        /// Answered asynchronously by OnMutedPlayers, which rebuilds MutePlayerIds.
        /// </summary>
        public void RequestMutedPlayers()
        {
            RequestMutedPlayers payload = new RequestMutedPlayers();

            Send(payload);
        }

        /// <summary>
        /// Linear lookup in the list of muted ids.
        /// </summary>
        public bool IsPlayerMuted(string playerId)
        {
            return MutePlayerIds.Contains(playerId);
        }

        #region Chat Server Handlers

        /// <summary>
        /// Replaces the list reference with the server's list instead of copying it.
        /// </summary>
        public void OnUpdateSavedMessageIds(List<string> savedMessageIds)
        {
            SavedMessageIds = savedMessageIds;
            _onSavedMessageIdsUpdated();
        }

        /// <summary>
        /// A known room id has its definition updated in place; an unknown id is treated as a newly
        /// joined room.
        /// </summary>
        public void OnRoom(Room room)
        {
            ChatRoom chatRoom;
            if (JoinedChatRooms.TryGetValue(room.roomId, out chatRoom))
            {
                chatRoom.UpdateDefinition(room);
            }
            else
            {
                OnJoinChatRoom(room);
            }
        }

        /// <summary>
        /// Updates the cached name only on messages that already have a non-empty player name and
        /// belong to the renamed player. Private rooms including that player refresh their
        /// displayed name and type, since that name depends on the other player.
        /// </summary>
        public void OnPlayerRenamed(Lorsalio.ChatServer.Player player)
        {
            foreach (var chatRoom in JoinedChatRooms.Values)
            {
                foreach (var chatMessage in chatRoom.Messages)
                {
                    if (!string.IsNullOrEmpty(chatMessage.Message.playerName) && chatMessage.Message.playerId == player.playerId)
                    {
                        chatMessage.SetPlayerName(player.playerName);
                    }
                }

                if (chatRoom.Type == RoomType.PRIVATE_MESSAGE && chatRoom.PlayerRoles.ContainsKey(player.playerId))
                {
                    chatRoom.RefreshRoomNameAndType();
                }
            }
        }

        /// <summary>
        /// The order matters. The local player is cached before LocalPlayer is read from Players,
        /// and LocalPlayer is set before the rooms are processed because OnJoinChatRoom reads its
        /// pinnedRoomIds. LoginCompleted is set only after every room is added, so init rooms raise
        /// no _onChatRoomJoined. done(null) is called on both the success and error paths.
        /// </summary>
        public void OnInitResponse(int messageId, Lorsalio.ChatServer.InitResponse initResponse, DispatchComplete done)
        {
            if(initResponse.player != null && initResponse.chatSettings != null && initResponse.error == ConnectionError.NONE)
            {
                var selfPlayer = initResponse.player;
                UpdateSettings(initResponse.chatSettings);
                CachePlayer(selfPlayer);
                LocalPlayer = Players[selfPlayer.playerId];
                OnUpdateSavedMessageIds(initResponse.savedMessageIds);
                // Takes the server's list reference directly, like the saved message ids above.
                MutePlayerIds = initResponse.mutedPlayerIds;
                _onPlayerMuteUpdate();

                for (int i = 0; i < initResponse.players.Count; i++)
                {
                    CachePlayer(initResponse.players[i]);
                }

                for (int i = 0; i < initResponse.rooms.Count; i++)
                {
                    OnRoom(initResponse.rooms[i]);
                }

                LoginCompleted = true;
                _onLoginComplete();
            }
            else // Error connecting
            {
                // Something went real wrong
                if(initResponse.error == ConnectionError.NONE)
                {
                    // A reply with no error code but a missing player or missing settings is
                    // handled as a server error, so it reaches a branch that disconnects.
                    initResponse.error = ConnectionError.SERVER_ERROR;
                }

                
                switch(initResponse.error)
                {
                    case ConnectionError.ACCOUNT_NOT_FOUND:
                        {
                            serverConnection.ForceDisconnect(true);
                            break;
                        }
                    case ConnectionError.BAD_VERSION:
                        {
                            // Setting this flag makes Update stop driving the connection after the
                            // disconnect below.
                            VersionIsOutdated = true;
                            serverConnection.ForceDisconnect(false);
                            break;
                        }
                    case ConnectionError.INVALID_AUTH:
                        {
                            // Invalid auth is the one error here that does not disconnect; it asks
                            // the connection to reauthorise.
                            serverConnection.AttemptReauthorization();
                            break;
                        }
                    case ConnectionError.SERVER_ERROR:
                        {
                            serverConnection.ForceDisconnect(false);
                            break;
                        }
                    default:
                        {
                            HLOutput.LogError(
                                "Received unknown InitResponse error code from Chat server: " + initResponse.error
                            );
                            serverConnection.ForceDisconnect(false);
                            break;
                        }
                }
            }

            done(null);
        }

        /// <summary>
        /// Players are cached before the room is processed, so the room is handled with its
        /// members' contacts already in Players.
        /// </summary>
        public void OnRoomData(int messageId, RoomData roomData, DispatchComplete done)
        {
            for (int i = 0; i < roomData.players.Count; i++)
            {
                CachePlayer(roomData.players[i]);
            }

            OnRoom(roomData.room);
            done(null);
        }

        /// <summary>
        /// Messages for an unknown room are queued until OnJoinChatRoom creates it.
        /// _onMessageReceived fires in both cases, including for a message that has only been
        /// queued.
        /// </summary>
        public void OnNotifyMessage(int messageId, NotifyMessage message, DispatchComplete done)
        {
            ChatRoom chatRoom;
            if (JoinedChatRooms.TryGetValue(message.roomId, out chatRoom))
            {
                chatRoom.OnNotifyMessage(new ChatMessage(message.message));
            }
            else
            {
                // Supports the case where the Ack for joinroom comes after a notifymessage for the room
                if (!queuedRoomMessages.ContainsKey(message.roomId))
                {
                    queuedRoomMessages[message.roomId] = new Queue<NotifyMessage>();
                }
                queuedRoomMessages[message.roomId].Enqueue(message);
            }

            _onMessageReceived?.Invoke();
            
            done(null);
        }

        /// <summary>
        /// The player is cached only when the room is known; for an unknown room, the notification
        /// is logged and dropped.
        /// </summary>
        public void OnNotifyJoinedRoom(int messageId, NotifyJoinedRoom notifyJoinedRoom, DispatchComplete done)
        {
            ChatRoom chatRoom;
            if (JoinedChatRooms.TryGetValue(notifyJoinedRoom.roomId, out chatRoom))
            {
                CachePlayer(notifyJoinedRoom.player);
                chatRoom.OnNotifyJoinedRoom(notifyJoinedRoom.player.playerId);
            }
            else
            {
                HLOutput.LogError(
                    "Received a OnRoomJoined for a room I'm not in"
                );
            }

            done(null);
        }

        /// <summary>
        /// When the player who left is the local player, the room is also removed locally. A leave
        /// for an unknown room is logged only when it concerns another player, so the local
        /// player's own leave for a room already removed is silent. Both branches read LocalPlayer,
        /// so this handler expects a completed login.
        /// </summary>
        public void OnNotifyLeftRoom(int messageId, NotifyLeftRoom notifyLeftRoom, DispatchComplete done)
        {
            ChatRoom chatRoom;
            if (JoinedChatRooms.TryGetValue(notifyLeftRoom.roomId, out chatRoom))
            {
                chatRoom.OnNotifyLeftRoom(notifyLeftRoom.playerId);
                if (notifyLeftRoom.playerId == LocalPlayer.Player.playerId)
                {
                    RemoveRoom(notifyLeftRoom.roomId);
                }
            }
            else if (notifyLeftRoom.playerId != LocalPlayer.Player.playerId)
            {
                HLOutput.LogError(
                    "Received a NotifyLeftRoom for a room I'm not in"
                );
            }

            done(null);
        }

        /// <summary>
        /// The room is removed first; its name for the toast comes from the ChatRoom object fetched
        /// before removal.
        /// </summary>
        public void OnNotifyKickedFromRoom(int messageId, NotifyKickedFromRoom notifyKickedFromRoom, DispatchComplete done)
        {
            ChatRoom chatRoom;
            if (JoinedChatRooms.TryGetValue(notifyKickedFromRoom.roomId, out chatRoom))
            {
                RemoveRoom(notifyKickedFromRoom.roomId);

                OptionallyLocalisedString kickMessage = new OptionallyLocalisedString(Strings.TOAST_CHAT_KICKED_FROM_ROOM);
                kickMessage.AddParameter(chatRoom.Name);
                var toast = new ToastMessage(NotificationTypes.GenericOnline, kickMessage, kickMessage);
                ToastSystem.Instance.QueueToast(toast);
            }
            else
            {
                // Do not error when kicked from a room that is not known to the client. A spammer might have blocked
                // access to the room info by muting, blocking, or ignoring the spammer.
            }
            
            done(null);
        }

        /// <summary>
        /// Each player in the notification is added to, or updated in, the contact cache.
        /// </summary>
        public void OnNotifyPlayerStatus(int messageId, NotifyPlayerStatus notifyPlayerStatus, DispatchComplete done)
        {
            for (int i = 0; i < notifyPlayerStatus.player.Count; i++)
            {
                CachePlayer(notifyPlayerStatus.player[i]);
            }

            done(null);
        }

        public void OnSearchRoomsResponse(int messageId, SearchRoomsResponse searchRoomResponse, DispatchComplete done)
        {
            _onSearchRoomsResponse?.Invoke(searchRoomResponse);
            done(null);
        }

        /// <summary>
        /// Wraps the results in a NotifyPlayerStatus so the contact caching runs through
        /// OnNotifyPlayerStatus, passing a completion callback that does nothing. Search listeners
        /// are raised only after the results are cached.
        /// </summary>
        public void OnSearchPlayersResponse(int messageId, SearchPlayersResponse searchPlayersResponse, DispatchComplete done)
        {
            var notifyPlayerStatus = new NotifyPlayerStatus();
            notifyPlayerStatus.player.AddRange(searchPlayersResponse.results);
            //Re-use the OnNotifyPlayerStatus since it has the same content to cache player status
            OnNotifyPlayerStatus(messageId, notifyPlayerStatus, e => { });

            _onSearchPlayersResponse?.Invoke(searchPlayersResponse);
            done(null);
        }

        /// <summary>
        /// Players are cached even when the room is unknown. Each listed player id is passed to the
        /// room with the same rejected flag.
        /// </summary>
        public void OnNotifyJoinRoomRequest(int messageId, NotifyJoinRoomRequest notifyJoinRoomRequest, DispatchComplete done)
        {
            for (int i = 0; i < notifyJoinRoomRequest.player.Count; i++)
            {
                CachePlayer(notifyJoinRoomRequest.player[i]);
            }

            ChatRoom chatRoom;
            if (JoinedChatRooms.TryGetValue(notifyJoinRoomRequest.roomId, out chatRoom))
            {
                for (int i = 0; i < notifyJoinRoomRequest.playerId.Count; i++)
                {
                    chatRoom.OnNotifyJoinRoomRequest(notifyJoinRoomRequest.playerId[i], notifyJoinRoomRequest.rejected);
                }
            }
            else
            {
                HLOutput.LogError(
                    "Received a NotifyJoinRoomRequest for a room I'm not in"
                );
            }

            done(null);
        }

        /// <summary>
        /// Passes the new role to the room; an unknown room is logged and the notification dropped.
        /// </summary>
        public void OnNotifyPlayerRole(int messageId, NotifyPlayerRole notifyPlayerRole, DispatchComplete done)
        {
            ChatRoom chatRoom;
            if (JoinedChatRooms.TryGetValue(notifyPlayerRole.roomId, out chatRoom))
            {
                chatRoom.OnNotifyPlayerRole(notifyPlayerRole.playerId, notifyPlayerRole.newRole);
            }
            else
            {
                HLOutput.LogError(
                    "Received a NotifyPlayerRole for a room I'm not in"
                );
            }

            done(null);
        }

        /// <summary>
        /// The local player is marked as having left before the room is removed, so the room
        /// updates its own member state first.
        /// </summary>
        public void OnNotifyDeleteRoom(int messageId, NotifyDeleteRoom notifyDeleteRoom, DispatchComplete done)
        {
            ChatRoom chatRoom;
            if (JoinedChatRooms.TryGetValue(notifyDeleteRoom.roomId, out chatRoom))
            {
                chatRoom.OnNotifyLeftRoom(LocalPlayer.Player.playerId);
                RemoveRoom(notifyDeleteRoom.roomId);
            }
            else
            {
                HLOutput.LogError(
                    "Received a NotifyDeleteRoom for a room I'm not in"
                );
            }

            done(null);
        }

        public void OnRequestSavedMessageResult(int messageId, RequestSavedMessageResult requestSavedMessageResult, DispatchComplete done)
        {
            _onRequestSavedMessageResult?.Invoke(requestSavedMessageResult.messages);

            done(null);
        }


        /// <summary>
        /// Clears and rebuilds the list in place, so code holding this list reference sees the new
        /// contents. Listeners get the full player objects, not just the ids.
        /// </summary>
        public void OnMutedPlayers(int messageId, MutedPlayers mutedPlayers, DispatchComplete done)
        {
            MutePlayerIds.Clear();
            int mutedCount = mutedPlayers.mutedPlayers.Count;
            for (int i = 0; i < mutedCount; i++)
            {
                MutePlayerIds.Add(mutedPlayers.mutedPlayers[i].playerId);
            }

            _onUpdateMuteList?.Invoke(mutedPlayers.mutedPlayers);
            done(null);
        }

        /// <summary>
        /// Forwards a batch of messages to its room; batches for rooms not joined are logged and
        /// discarded.
        /// </summary>
        public void OnMessages(int messageId, Messages messages, DispatchComplete done)
        {
            ChatRoom chatRoom;
            if (JoinedChatRooms.TryGetValue(messages.roomId, out chatRoom))
            {
                chatRoom.OnMessages(messages);
            }
            else
            {
                HLOutput.LogError(
                    "Received Messages for a room I'm not in"
                );
            }

            done(null);
        }
        #endregion

        #region Unused Server Only calls
        /// <summary>
        /// Completes the dispatch with an exception instead of handling the message. Every handler
        /// in this region delegates here, one for each request type this client sends.
        /// </summary>
        static void ServerOnlyPacketReceived(DispatchComplete done)
        {
            done(new Exception("Should never get in here"));
        }

        public void OnInviteToRoom(int messageId, InviteToRoom inviteToRoom, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }

        public void OnSendPrivateMessage(int messageId, SendPrivateMessage sendPrivateMessage, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }

        public void OnInitRequest(int messageId, InitRequest initRequest, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }

        public void OnCreateRoomRequest(int messageId, CreateRoomRequest createRoomRequest, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }

        public void OnLeaveRoom(int messageId, LeaveRoom leaveRoom, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }

        public void OnSendMessage(int messageId, SendMessage sendMessage, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }

        public void OnJoinRoom(int messageId, JoinRoom joinRoom, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }

        public void OnSearchPlayersRequest(int messageId, SearchPlayersRequest searchPlayersRequest, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }

        public void OnSearchRoomsRequest(int messageId, SearchRoomsRequest searchRoomsRequest, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }

        public void OnPinRoom(int messageId, PinRoom pinRoom, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }

        public void OnActJoinRoomRequest(int messageId, ActJoinRoomRequest actJoinRoomRequest, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }

        public void OnRequestPlayerRoleChange(int messageId, RequestPlayerRoleChange request, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }

        public void OnDeleteRoomRequest(int messageId, DeleteRoomRequest request, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }

        public void OnChatBookmark(int messageId, ChatBookmark chatBookmark, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }

        public void OnSendBookmarkMessage(int messageId, SendBookmarkMessage sendBookmarkMessage, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }

        public void OnKickPlayer(int messageId, KickPlayer kickPlayer, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }

        public void OnUnbanPlayer(int messageId, UnbanPlayer unbanPlayer, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }

        public void OnSaveMessage(int messageId, SaveMessage saveMessage, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }

        public void OnRemoveSavedMessage(int messageId, RemoveSavedMessage removeSavedMessage, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }
        public void OnRequestSavedMessages(int messageId, RequestSavedMessages requestSavedMessages, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }

        public void OnMutePlayer(int messageId, MutePlayer mutePlayer, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }

        public void OnRequestMutedPlayers(int messageId, RequestMutedPlayers requestMutedPlayers, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }

        public void OnRequestMessages(int messageId, RequestMessages requestMessages, DispatchComplete done)
        {
            ServerOnlyPacketReceived(done);
        }
        #endregion
    }
}
