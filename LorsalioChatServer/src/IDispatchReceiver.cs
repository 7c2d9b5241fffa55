/*
 * Defines the protobuf-net message contracts for a chat protocol, the enums those messages carry,
 * and the IDispatchReceiver handler interface. Every class implements IExtensible and keeps a
 * private extension object, so fields with tags it does not know can be held on the instance
 * instead of being dropped. ChatBookmark is the only class here that works as a packet by itself:
 * it carries a fixed PacketId and reads and writes itself through the shared Dispatch.Serializer.
 * IDispatchReceiver lists one handler per message type, and each handler takes a message id, the
 * decoded message and a DispatchComplete delegate.
 */
namespace Lorsalio.ChatServer
{
    using global::System;

    // MESSAGE DEFINITIONS
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "Translation")]
    public class Translation : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing field for language. It starts as null, so a new Translation carries no language
        /// until the setter runs.
        /// </summary>
        private string _language;

        /// <summary>
        /// The wire identity of this member is tag 1, not its name or its position in the class, so
        /// renumbering breaks compatibility with peers built from the same contract.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "language", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string language
        {
            get { return _language; }
            set { _language = value; }
        }

        private string _content;

        /// <summary>
        /// Content is tag 2 and, like language, is marked required; the two tags must stay distinct
        /// within the message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }

        /// <summary>
        /// Holds the unknown fields protobuf-net collects while deserializing; it stays null until
        /// the library asks for it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // The field is passed by ref so that Extensible.GetExtensionObject can create and
            // store the object when createIfMissing is true, and can leave it null when only
            // reading.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable]
    [global::ProtoBuf.ProtoContractAttribute(Name = "Role")]
    public class Role : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Identifies the player this role applies to; it is null until assigned.
        /// </summary>
        private string _playerId;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = "playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }

        /// <summary>
        /// A new Role holds BANNED here, because that is default(PlayerRole), until playerRole is
        /// assigned.
        /// </summary>
        private PlayerRole _playerRole;

        /// <summary>
        /// TwosComplement writes the enum's number as a plain varint, for example 50 for MODERATOR
        /// or 1000 for SUPERUSER. Every PlayerRole value is non-negative, so none of them needs the
        /// long form that negative varints take.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = "playerRole", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public PlayerRole playerRole
        {
            get { return _playerRole; }
            set { _playerRole = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable]
    [global::ProtoBuf.ProtoContractAttribute(Name = "ChatSettings")]
    public class ChatSettings : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each filter starts as null, and the DefaultValue of null matches that, so an unset
        /// filter is treated as the default and the member is optional on the wire.
        /// </summary>
        private InputFilter _roomName = null;

        /// <summary>
        /// The three InputFilter members use tags 1 to 3 and are all optional, so a ChatSettings
        /// can carry any subset of them.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "roomName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(InputFilter))]
        public InputFilter roomName
        {
            get { return _roomName; }
            set { _roomName = value; }
        }

        private InputFilter _message = null;

        [global::System.ComponentModel.DefaultValue(default(InputFilter))]
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public InputFilter message
        {
            get { return _message; }
            set { _message = value; }
        }

        private InputFilter _playerSearch = null;

        [global::System.ComponentModel.DefaultValue(default(InputFilter))]
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "playerSearch", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public InputFilter playerSearch
        {
            get { return _playerSearch; }
            set { _playerSearch = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable]
    [global::ProtoBuf.ProtoContractAttribute(Name = "InputFilter")]
    public class InputFilter : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both bounds default to 0, and DefaultValue(0) matches that. A bound of 0 is therefore
        /// treated as the default value, so after a round trip an explicit 0 and an unset bound
        /// both read as 0.
        /// </summary>
        private int _min = default(int);

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "min", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int min
        {
            get { return _min; }
            set { _min = value; }
        }

        private int _max = default(int);

        /// <summary>
        /// Max uses the same ZigZag and default-0 rules as min. Nothing in this class checks that
        /// min is at most max.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "max", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int max
        {
            get { return _max; }
            set { _max = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable]
    [global::ProtoBuf.ProtoContractAttribute(Name = "ChatBookmark")]
    public class ChatBookmark : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// GetPacketId returns this fixed constant, which is part of the IProtocolBufferData
        /// contract for this class; the value must not be altered, because it is what ties the
        /// packet to this type.
        /// </summary>
        public const int PacketId = -1163978546;

        public int GetPacketId() => PacketId;
        /// <summary>
        /// The whole instance is serialized through the shared Dispatch.Serializer at the stream's
        /// current position, so the caller owns the stream and decides where the packet starts.
        /// </summary>
        public void WriteToStream(System.IO.Stream stream) => Dispatch.Serializer.Serialize(stream, this);

        public static ChatBookmark ReadFromStream(System.IO.Stream stream)
        {
            // Passing null as the existing value makes the serializer build a new ChatBookmark,
            // and the typeof argument tells it which contract to apply; the result is then cast
            // back to ChatBookmark.
            return (ChatBookmark)Dispatch.Serializer.Deserialize(stream, null, typeof(ChatBookmark));
        }

        /// <summary>
        /// The three bookmark fields are all marked required and use tags 1 to 3; name and data are
        /// strings, and they are null on a new instance.
        /// </summary>
        private string _name;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _data;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = "data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string data
        {
            get { return _data; }
            set { _data = value; }
        }

        private int _dataType;

        /// <summary>
        /// dataType is a plain int with ZigZag encoding, so negative codes stay compact, for
        /// example -1 is written as 1.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = "dataType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int dataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The bookmark keeps its own extension object, just like the nested message classes above.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The proto enum Names and Values mirror the C# members one for one; the numbers, not the
    /// names, travel on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = "ConnectionError")]
    public enum ConnectionError
    {
        /// <summary>
        /// NONE is 0, which is default(ConnectionError), so a value that was never set reads as
        /// NONE.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 0)]
        NONE = 0,

        [global::ProtoBuf.ProtoEnum(Name = "ACCOUNT_NOT_FOUND", Value = 1)]
        ACCOUNT_NOT_FOUND = 1,

        [global::ProtoBuf.ProtoEnum(Name = "INVALID_AUTH", Value = 2)]
        INVALID_AUTH = 2,

        [global::ProtoBuf.ProtoEnum(Name = "BAD_VERSION", Value = 3)]
        BAD_VERSION = 3,

        [global::ProtoBuf.ProtoEnum(Name = "SERVER_ERROR", Value = 4)]
        SERVER_ERROR = 4,
    }

    /// <summary>
    /// The values are spaced out (0, 10, 20, 40, 50, 60, 70, 1000) rather than consecutive, so the
    /// number behind each name must be kept exactly when members are added or moved.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = "PlayerRole")]
    public enum PlayerRole
    {
        /// <summary>
        /// BANNED is 0 and therefore default(PlayerRole), which is also the value a new Role starts
        /// with.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "BANNED", Value = 0)]
        BANNED = 0,

        [global::ProtoBuf.ProtoEnum(Name = "VIEWER", Value = 10)]
        VIEWER = 10,

        [global::ProtoBuf.ProtoEnum(Name = "REQUESTED", Value = 20)]
        REQUESTED = 20,

        [global::ProtoBuf.ProtoEnum(Name = "USER", Value = 40)]
        USER = 40,

        [global::ProtoBuf.ProtoEnum(Name = "MODERATOR", Value = 50)]
        MODERATOR = 50,

        [global::ProtoBuf.ProtoEnum(Name = "ADMINISTRATOR", Value = 60)]
        ADMINISTRATOR = 60,

        [global::ProtoBuf.ProtoEnum(Name = "OWNER", Value = 70)]
        OWNER = 70,

        /// <summary>
        /// SUPERUSER is 1000, far from the other values, and needs a two-byte varint on the wire,
        /// while every other role fits in one byte.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "SUPERUSER", Value = 1000)]
        SUPERUSER = 1000,
    }

    [global::ProtoBuf.ProtoContractAttribute(Name = "PlayerStatus")]
    public enum PlayerStatus
    {
        /// <summary>
        /// UNKNOWN is 0, the value any unset PlayerStatus takes.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "UNKNOWN", Value = 0)]
        UNKNOWN = 0,

        [global::ProtoBuf.ProtoEnum(Name = "ONLINE", Value = 1)]
        ONLINE = 1,

        [global::ProtoBuf.ProtoEnum(Name = "OFFLINE", Value = 2)]
        OFFLINE = 2,
    }

    [global::ProtoBuf.ProtoContractAttribute(Name = "RoomAccess")]
    public enum RoomAccess
    {
        /// <summary>
        /// OPEN is 0, so an unset RoomAccess reads as OPEN.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "OPEN", Value = 0)]
        OPEN = 0,

        [global::ProtoBuf.ProtoEnum(Name = "REQUEST", Value = 1)]
        REQUEST = 1,

        [global::ProtoBuf.ProtoEnum(Name = "INVITE", Value = 2)]
        INVITE = 2,
    }

    [global::ProtoBuf.ProtoContractAttribute(Name = "RoomScope")]
    public enum RoomScope
    {
        /// <summary>
        /// GLOBAL is 0, so an unset RoomScope reads as GLOBAL.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "GLOBAL", Value = 0)]
        GLOBAL = 0,

        [global::ProtoBuf.ProtoEnum(Name = "KINGDOM", Value = 1)]
        KINGDOM = 1,

        [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE", Value = 2)]
        ALLIANCE = 2,
    }

    [global::ProtoBuf.ProtoContractAttribute(Name = "RoomType")]
    public enum RoomType
    {
        /// <summary>
        /// ROOM is 0, so an unset RoomType reads as ROOM, and PRIVATE_MESSAGE or STREAM must be set
        /// explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "ROOM", Value = 0)]
        ROOM = 0,

        [global::ProtoBuf.ProtoEnum(Name = "PRIVATE_MESSAGE", Value = 1)]
        PRIVATE_MESSAGE = 1,

        [global::ProtoBuf.ProtoEnum(Name = "STREAM", Value = 2)]
        STREAM = 2,
    }


    // Dispatch Receiver Definition
    public interface IDispatchReceiver
    {
        /// <summary>
        /// Every handler has the same shape: the int message id, the decoded message object and the
        /// websocket layer's DispatchComplete delegate; an implementer must supply all the members,
        /// one per message type.
        /// </summary>
        void OnInitRequest(int messageId, InitRequest data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        /// <summary>
        /// Requests and responses come in separate handlers, for example OnInitRequest and
        /// OnInitResponse, so one receiver type can serve either side of an exchange.
        /// </summary>
        void OnInitResponse(int messageId, InitResponse data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnCreateRoomRequest(int messageId, CreateRoomRequest data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnSendPrivateMessage(int messageId, SendPrivateMessage data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnRoomData(int messageId, RoomData data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnJoinRoom(int messageId, JoinRoom data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnNotifyJoinRoomRequest(int messageId, NotifyJoinRoomRequest data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnActJoinRoomRequest(int messageId, ActJoinRoomRequest data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnNotifyJoinedRoom(int messageId, NotifyJoinedRoom data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnInviteToRoom(int messageId, InviteToRoom data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnSendMessage(int messageId, SendMessage data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnSendBookmarkMessage(int messageId, SendBookmarkMessage data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        /// <summary>
        /// The Notify handlers take their own message types, which are distinct from the matching
        /// action messages such as SendMessage and LeaveRoom.
        /// </summary>
        void OnNotifyMessage(int messageId, NotifyMessage data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnLeaveRoom(int messageId, LeaveRoom data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnNotifyLeftRoom(int messageId, NotifyLeftRoom data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnNotifyKickedFromRoom(int messageId, NotifyKickedFromRoom data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnNotifyPlayerStatus(int messageId, NotifyPlayerStatus data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnPinRoom(int messageId, PinRoom data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnSearchPlayersRequest(int messageId, SearchPlayersRequest data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnSearchPlayersResponse(int messageId, SearchPlayersResponse data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnSearchRoomsRequest(int messageId, SearchRoomsRequest data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnSearchRoomsResponse(int messageId, SearchRoomsResponse data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnNotifyPlayerRole(int messageId, NotifyPlayerRole data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnRequestPlayerRoleChange(int messageId, RequestPlayerRoleChange data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnDeleteRoomRequest(int messageId, DeleteRoomRequest data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnNotifyDeleteRoom(int messageId, NotifyDeleteRoom data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnKickPlayer(int messageId, KickPlayer data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnUnbanPlayer(int messageId, UnbanPlayer data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnSaveMessage(int messageId, SaveMessage data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnRemoveSavedMessage(int messageId, RemoveSavedMessage data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnRequestSavedMessages(int messageId, RequestSavedMessages data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnRequestSavedMessageResult(int messageId, RequestSavedMessageResult data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnMutePlayer(int messageId, MutePlayer data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnRequestMutedPlayers(int messageId, RequestMutedPlayers data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnMutedPlayers(int messageId, MutedPlayers data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnRequestMessages(int messageId, RequestMessages data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        void OnMessages(int messageId, Messages data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
        /// <summary>
        /// OnChatBookmark receives the ChatBookmark class defined above, the one message here that
        /// reads and writes itself and has its own PacketId.
        /// </summary>
        void OnChatBookmark(int messageId, ChatBookmark data, global::Lorsalio.Websocket.DispatchComplete dispatchComplete);
    }
}
