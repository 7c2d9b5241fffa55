/*
 * Keeps one room's state in step with chat server notifications. PlayerRoles, keyed by player id,
 * is the single record of membership: Requests, PlayersInRoom, LocalPlayerRole and private message
 * names are all derived from it. Player names and contacts come from ChatState.Instance, so
 * players it does not know are left out of the derived lists, and their events may carry a null
 * contact. Each notification handler updates state first and raises its events after.
 */
using System;
using System.Collections.Generic;
using Lorsalio.ChatServer;

namespace MileRa
{
    /// <summary>
    /// Client copy of one chat room: its definition, members with their roles, and the messages
    /// loaded so far, oldest first. ChatState feeds it the server's notifications; views listen to
    /// its events.
    /// </summary>
    public class ChatRoom : IComparable<ChatRoom>
    {
        /// <summary>
        /// How the room is shown. Kingdom and alliance channels come first when rooms are sorted.
        /// </summary>
        public enum ChatRoomType
        {
            /// <summary>
            /// CompareTo sorts by this declared order (Kingdom 0 through PrivateMessage 3), so
            /// reordering these members changes how rooms are sorted.
            /// </summary>
            Kingdom,
            Alliance,
            Room,
            PrivateMessage
        }

        #region Events
        /// <summary>
        /// Every event starts with an empty handler, so it can be raised without a null check.
        /// </summary>
        public event Action<ChatContact> _onPlayerJoin = (a) => { };
        public event Action<ChatContact> _onPlayerLeave = (a) => { };
        public event Action<ChatContact, PlayerRole> _onPlayerRoleChange = (a, b) => { };
        /// <summary>
        /// The local player left the room.
        /// </summary>
        public event Action _onLeaveRoom = () => { };
        public event Action<bool> _onPinChange = (a) => { };
        /// <summary>
        /// Handlers receive the live Requests list, which is cleared and refilled on later changes.
        /// </summary>
        public event Action<List<ChatContact>> _onRequestsChange = (a) => { };
        public event Action<string> _onRoomNameChange = (a) => { };
        public event Action<ChatMessage> _onNewMessage = (a) => { };
        public event Action<int> _onUnreadMessageCountChange = (a) => { };
        /// <summary>
        /// A page of older messages was added to the front of Messages.
        /// </summary>
        public event Action _onLoadMessages = () => { };
        #endregion

        /// <summary>
        /// Backs Id, Type, Scope and Access, so those properties follow whatever data
        /// UpdateDefinition last stored.
        /// </summary>
        private Room definition;

        public ChatRoom(Room roomData)
        {
            // The collections must exist before UpdateDefinition runs, because it clears
            // PlayerRoles and refills Requests.
            Messages = new List<ChatMessage>();
            PlayerRoles = new Dictionary<string, PlayerRole>();
            Requests = new List<ChatContact>();
            UpdateDefinition(roomData);

            // Messages is still empty here, so every server message is added except repeats of the
            // same id, sorted by time.
            AddMessages(roomData.messages);
            // Taken from the server as is; no unread-count event is raised during construction.
            UnreadMessageCount = roomData.unreadMessageCount;
        }

        public string Id { get { return definition.roomId; } }
        public string Name { get; private set; }
        public RoomType Type { get { return definition.roomType; } }
        public ChatRoomType ChatType { get; private set; }
        public RoomScope Scope { get { return definition.roomScope; } }
        public RoomAccess Access { get { return definition.roomAccess; } }
        public string WelcomeMessageString { get; private set; }

        public Dictionary<string, PlayerRole> PlayerRoles { get; private set; }
        /// <summary>
        /// Known players asking to join, taken from PlayerRoles.
        /// </summary>
        public List<ChatContact> Requests { get; private set; }
        public List<ChatMessage> Messages { get; private set; }
        public bool EndOfChatHistory { get; private set; }
        public int UnreadMessageCount { get; private set; }
        public bool Pinned { get; private set; }

        /// <summary>
        /// The local player's role here, VIEWER when the local player holds none.
        /// </summary>
        public PlayerRole LocalPlayerRole
        {
            get
            {
                PlayerRole role;
                string localId = LocalPlayerId;
                // With no ChatState or local player the id is null and the role falls back to
                // VIEWER.
                if (localId != null && PlayerRoles.TryGetValue(localId, out role))
                {
                    return role;
                }
                return PlayerRole.VIEWER;
            }
        }

        public bool LocalPlayerJoined
        {
            // Relies on PlayerRole's numeric order: any role that compares at or above USER counts
            // as joined.
            get { return LocalPlayerRole >= PlayerRole.USER; }
        }

        /// <summary>
        /// Known members, requests and bans left out.
        /// </summary>
        public List<ChatContact> PlayersInRoom
        {
            get
            {
                var players = new List<ChatContact>(PlayerRoles.Count);
                foreach (var playerRole in PlayerRoles)
                {
                    ChatContact contact = FindContact(playerRole.Key);
                    // A qualifying role is not enough; the player must also be known to ChatState.
                    if (contact != null && playerRole.Value >= PlayerRole.USER)
                    {
                        players.Add(contact);
                    }
                }
                // A new list is built on each read.
                return players;
            }
        }

        private static string LocalPlayerId
        {
            get
            {
                ChatState chatState = ChatState.Instance;
                return chatState != null && chatState.LocalPlayer != null ? chatState.LocalPlayer.Player.playerId : null;
            }
        }

        /// <summary>
        /// Takes new room data; the messages already held are kept.
        /// </summary>
        public void UpdateDefinition(Room roomData)
        {
            definition = roomData;

            // The roles are rebuilt from scratch, so a role added by an earlier notification is
            // dropped if the new data lacks it. If a player id appears twice, the later entry
            // wins.
            PlayerRoles.Clear();
            for (int i = 0; i < roomData.players.Count; i++)
            {
                PlayerRoles[roomData.players[i].playerId] = roomData.players[i].playerRole;
            }

            // Reset first, so room data without a welcome message clears any earlier text.
            WelcomeMessageString = string.Empty;
            if (roomData.welcomeMessage != null)
            {
                ChatMessage welcome = new ChatMessage(roomData.welcomeMessage);
                // A system message is formatted from its localised form; any other message uses
                // its translation, or the original text when there is no translation.
                WelcomeMessageString = welcome.Message.isSystemMessage && welcome.Message.systemMessage != null
                    ? Lorsalio.Localisation.OptionallyLocalisedString.FormatString(ChatState.ConvertLocalisedString(welcome.Message.systemMessage))
                    : welcome.GetTranslatedMessage() ?? welcome.GetOriginalMessage();
            }

            // Both refreshes must follow the role rebuild, because they read PlayerRoles. This
            // path raises no requests event.
            RefreshRequests();
            RefreshRoomNameAndType();
        }

        /// <summary>
        /// A private message room is named after the other players in it, any other room by its
        /// definition.
        /// </summary>
        public void RefreshRoomNameAndType()
        {
            if (definition.roomType == RoomType.PRIVATE_MESSAGE)
            {
                ChatType = ChatRoomType.PrivateMessage;
            }
            else if (definition.roomType == RoomType.STREAM)
            {
                // Stream rooms are split by scope: alliance scope shows as Alliance, any other
                // scope as Kingdom.
                ChatType = definition.roomScope == RoomScope.ALLIANCE ? ChatRoomType.Alliance : ChatRoomType.Kingdom;
            }
            else
            {
                ChatType = ChatRoomType.Room;
            }

            string name = definition.roomName;
            if (ChatType == ChatRoomType.PrivateMessage)
            {
                // Every id in PlayerRoles except the local player's is named, whatever its role.
                // For example, the local player with B and C gives "B, C" in dictionary order.
                var names = new List<string>();
                string localId = LocalPlayerId;
                foreach (string playerId in PlayerRoles.Keys)
                {
                    if (playerId != localId && ChatState.Instance != null)
                    {
                        names.Add(ChatState.Instance.GetPlayerName(playerId));
                    }
                }
                // If no other names are found, or ChatState is missing, the room keeps its defined
                // name.
                if (names.Count > 0)
                {
                    name = string.Join(", ", names);
                }
            }

            // The event is raised only when the name actually changes; the first call sets it
            // unless the computed name is null.
            if (name != Name)
            {
                Name = name;
                _onRoomNameChange(Name);
            }
        }

        public void SetPinned(bool pinned)
        {
            if (Pinned != pinned)
            {
                Pinned = pinned;
                _onPinChange(Pinned);
            }
        }

        public void ResetUnreadMessageCount()
        {
            // The event is raised even when the count was already zero.
            UnreadMessageCount = 0;
            _onUnreadMessageCountChange(UnreadMessageCount);
        }

        #region Server notifications

        /// <summary>
        /// A message from another player in a room that is not being shown adds to the unread
        /// count.
        /// </summary>
        public void OnNotifyMessage(ChatMessage message)
        {
            // Live messages go at the end, after any loaded history.
            Messages.Add(message);

            // The active room is compared by reference, and the local player's own messages never
            // add to the count.
            if (ChatState.ActiveChatRoom != this && message.Message.playerId != LocalPlayerId)
            {
                UnreadMessageCount++;
                _onUnreadMessageCountChange(UnreadMessageCount);
            }

            _onNewMessage(message);
        }

        /// <summary>
        /// A page of history: messages not held yet go in front of the loaded ones.
        /// </summary>
        public void OnMessages(Lorsalio.ChatServer.Messages messages)
        {
            // Set before the messages are merged, so handlers of the load event see the final
            // flag.
            EndOfChatHistory = messages.isEndOfHistory;
            AddMessages(messages.messages);
            _onLoadMessages();
        }

        public void OnNotifyJoinedRoom(string playerId)
        {
            PlayerRole role;
            bool known = PlayerRoles.TryGetValue(playerId, out role);
            bool wasRequest = known && role == PlayerRole.REQUESTED;
            // A member's own role is kept; anyone else joins as a user.
            if (!known || role < PlayerRole.USER)
            {
                // A player with no entry, or with a role below USER, becomes USER. Roles at or
                // above USER are kept.
                PlayerRoles[playerId] = PlayerRole.USER;
            }

            // Requests are rebuilt only when a pending request became a membership.
            if (wasRequest)
            {
                RefreshRequests();
                _onRequestsChange(Requests);
            }
            // Private message names depend on the members, so a join can rename the room.
            RefreshRoomNameAndType();
            _onPlayerJoin(FindContact(playerId));
        }

        public void OnNotifyLeftRoom(string playerId)
        {
            // Removing an id that is not present does nothing.
            PlayerRoles.Remove(playerId);
            RefreshRoomNameAndType();
            _onPlayerLeave(FindContact(playerId));

            if (playerId == LocalPlayerId)
            {
                // Raised after the general leave event, once the local player's role is gone.
                _onLeaveRoom();
            }
        }

        /// <summary>
        /// A rejected request is dropped; otherwise the player is listed as requesting.
        /// </summary>
        public void OnNotifyJoinRoomRequest(string playerId, bool rejected)
        {
            if (rejected)
            {
                PlayerRole role;
                // A rejection removes only an entry that is still REQUESTED, so a player who is
                // already a member keeps their role.
                if (PlayerRoles.TryGetValue(playerId, out role) && role == PlayerRole.REQUESTED)
                {
                    PlayerRoles.Remove(playerId);
                }
            }
            else
            {
                // A new request overwrites any role the player held.
                PlayerRoles[playerId] = PlayerRole.REQUESTED;
            }

            RefreshRequests();
            // Raised in both branches, even when nothing changed.
            _onRequestsChange(Requests);
        }

        public void OnNotifyPlayerRole(string playerId, PlayerRole newRole)
        {
            // The given role is stored as is, and Requests is rebuilt to match it. Only the role
            // change event is raised.
            PlayerRoles[playerId] = newRole;
            RefreshRequests();
            _onPlayerRoleChange(FindContact(playerId), newRole);
        }

        #endregion

        /// <summary>
        /// Kingdom and alliance channels first, then rooms, then private messages; by name within
        /// each.
        /// </summary>
        public int CompareTo(ChatRoom other)
        {
            if (other == null)
            {
                // A non-null room sorts before null.
                return -1;
            }

            int byType = ChatType.CompareTo(other.ChatType);
            // Ties on type fall back to a case-insensitive ordinal name compare, so "alpha" sorts
            // before "Beta".
            return byType != 0 ? byType : string.Compare(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        private void AddMessages(List<Message> newMessages)
        {
            // The ids already held are collected first, so a page that overlaps earlier pages adds
            // only new messages.
            var known = new HashSet<string>();
            foreach (ChatMessage chatMessage in Messages)
            {
                known.Add(chatMessage.Message.messageId);
            }

            var added = new List<ChatMessage>();
            foreach (Message message in newMessages)
            {
                // HashSet.Add returns false for an id already held or already seen in this batch,
                // which drops duplicates.
                if (known.Add(message.messageId))
                {
                    added.Add(new ChatMessage(message));
                }
            }

            added.Sort((a, b) => a.Message.time.CompareTo(b.Message.time));
            // The sorted batch goes in front of the existing messages, so the list stays oldest
            // first only when the page is older than what is held.
            Messages.InsertRange(0, added);
        }

        private void RefreshRequests()
        {
            Requests.Clear();
            foreach (var playerRole in PlayerRoles)
            {
                ChatContact contact = FindContact(playerRole.Key);
                // Only REQUESTED players known to ChatState are listed.
                if (contact != null && playerRole.Value == PlayerRole.REQUESTED)
                {
                    Requests.Add(contact);
                }
            }
        }

        private static ChatContact FindContact(string playerId)
        {
            ChatContact contact = null;
            if (ChatState.Instance != null)
            {
                // TryGetValue leaves contact null when ChatState does not know the player.
                ChatState.Instance.Players.TryGetValue(playerId, out contact);
            }
            return contact;
        }
    }
}
