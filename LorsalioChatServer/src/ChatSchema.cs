/*
 * Defines the chat protocol's message contracts: one class per packet, such as joining, inviting,
 * messaging, leaving, pinning, searching, changing a player's role and deleting rooms. Each class
 * pairs a fixed PacketId, which GetPacketId also returns from an instance, with protobuf-net
 * attributes that map its properties to numbered wire fields. WriteToStream and ReadFromStream
 * pass the object or its type to the shared Dispatch.Serializer, so any encoding settings live
 * there rather than here. Each class also keeps an extension object for fields the class does not
 * declare. The classes hold no logic and share no state beyond that serializer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Dispatch = Lorsalio.ChatServer.Dispatch;
using Lorsalio.Websocket;
using ProtoBuf;

namespace Lorsalio.ChatServer
{
    /// <summary>
    /// Request naming a room, a list of player ids and an optional reject flag. The fields are tags
    /// 1, 2 and 3 on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = "ActJoinRoomRequest")]
    public class ActJoinRoomRequest : IExtensible, IProtocolBufferData, IStreamableData
    {
        /// <summary>
        /// Because this is a const, compilers copy the value into every assembly that references
        /// it. A changed number only reaches those assemblies once they are rebuilt.
        /// </summary>
        public const int PacketId = 564838104;
        /// <summary>
        /// Returns the same constant as the static field, so code that holds only the object, not
        /// its static type, can still read which packet it is.
        /// </summary>
        public int GetPacketId()
        {
            return PacketId;
        }
        
        /// <summary>
        /// The wire carries the tag number 1, not the Name text. Renaming the property keeps old
        /// data readable, but renumbering the tag does not. With IsRequired set, protobuf-net
        /// writes the field even when it holds a default value.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "roomId", DataFormat = DataFormat.Default)]
        public string roomId
        {
            get {return _roomId;}
            set {_roomId = value;}
        }
        private string _roomId;
        
        /// <summary>
        /// The list is get-only and created with the object. protobuf-net fills it through the
        /// getter while reading, and callers add to it rather than assign a new list. Each string
        /// becomes its own tag-2 entry, and an empty list writes nothing for this tag.
        /// </summary>
        [ProtoMember(2, Name = "playerIds", DataFormat = DataFormat.Default)]
        public List<string> playerIds
        {
            get {return _playerIds;}
        }
        private readonly List<string> _playerIds = new List<string>();
        
        /// <summary>
        /// With IsRequired false and DefaultValue(false), protobuf-net leaves reject out of the
        /// output when it is false, and a reader that finds no tag 3 keeps the field initializer.
        /// The initializer must therefore match the attribute. If the initializer were true, a
        /// sender's false would be skipped and then read back as true.
        /// </summary>
        [DefaultValue(false)]
        [ProtoMember(3, IsRequired = false, Name = "reject", DataFormat = DataFormat.Default)]
        public bool reject
        {
            get {return _reject;}
            set {_reject = value;}
        }
        private bool _reject = false;
        
        /// <summary>
        /// Holds wire fields whose tags this class does not declare, so an object that is read and
        /// written again keeps them. It stays null until protobuf-net asks for it with
        /// createIfMissing set.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through IExtensible.
        /// Extensible.GetExtensionObject creates the store through the ref argument when
        /// createIfMissing is true, and otherwise returns whatever is already stored.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Writes this object at the stream's current position. No packet id is written here;
        /// callers that need one read GetPacketId separately.
        /// </summary>
        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        
        /// <summary>
        /// Passes null as the second argument and the target type as the third, then casts the
        /// serializer's result to this class. The plain protobuf encoding has no end marker, so the
        /// stream should end where this message ends.
        /// </summary>
        public static ActJoinRoomRequest ReadFromStream(Stream stream)
        {
            return (ActJoinRoomRequest)Dispatch.Serializer.Deserialize(stream, null, typeof(ActJoinRoomRequest));
        }
    }
    
    /// <summary>
    /// Tells that a player joined a room: the room id at tag 1 and a Player object at tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name = "NotifyJoinedRoom")]
    public class NotifyJoinedRoom : IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = 1021534221;
        public int GetPacketId()
        {
            return PacketId;
        }
        
        [ProtoMember(1, IsRequired = true, Name = "roomId", DataFormat = DataFormat.Default)]
        public string roomId
        {
            get {return _roomId;}
            set {_roomId = value;}
        }
        private string _roomId;
        
        /// <summary>
        /// Player is another contract type, so it travels as a nested length-delimited message
        /// inside this one, with its own field tags.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "player", DataFormat = DataFormat.Default)]
        public Player player
        {
            get {return _player;}
            set {_player = value;}
        }
        private Player _player;
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        
        public static NotifyJoinedRoom ReadFromStream(Stream stream)
        {
            return (NotifyJoinedRoom)Dispatch.Serializer.Deserialize(stream, null, typeof(NotifyJoinedRoom));
        }
    }
    
    /// <summary>
    /// Has the same two tags and types as ActJoinRoomRequest without reject. An ActJoinRoomRequest
    /// whose reject is false produces the same bytes as an InviteToRoom with the same values, so
    /// only the packet id tells them apart.
    /// </summary>
    [Serializable, ProtoContract(Name = "InviteToRoom")]
    public class InviteToRoom : IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = 475042431;
        public int GetPacketId()
        {
            return PacketId;
        }
        
        [ProtoMember(1, IsRequired = true, Name = "roomId", DataFormat = DataFormat.Default)]
        public string roomId
        {
            get {return _roomId;}
            set {_roomId = value;}
        }
        private string _roomId;
        
        /// <summary>
        /// Each id is written as a separate tag-2 entry in list order, and reading appends them in
        /// the same order.
        /// </summary>
        [ProtoMember(2, Name = "playerIds", DataFormat = DataFormat.Default)]
        public List<string> playerIds
        {
            get {return _playerIds;}
        }
        private readonly List<string> _playerIds = new List<string>();
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        
        public static InviteToRoom ReadFromStream(Stream stream)
        {
            return (InviteToRoom)Dispatch.Serializer.Deserialize(stream, null, typeof(InviteToRoom));
        }
    }
    
    /// <summary>
    /// Carries two strings, both length-delimited. For example, roomId "r" and message "hi" encode
    /// as 0x0A 0x01 'r' 0x12 0x02 'h' 'i', where 0x0A is tag 1 with wire type 2 ((1&lt;&lt;3)|2)
    /// and 0x12 is tag 2 with the same wire type.
    /// </summary>
    [Serializable, ProtoContract(Name = "SendMessage")]
    public class SendMessage : IExtensible, IProtocolBufferData, IStreamableData
    {
        /// <summary>
        /// Negative values are valid for an int constant, and GetPacketId returns them unchanged.
        /// </summary>
        public const int PacketId = -1935644865;
        public int GetPacketId()
        {
            return PacketId;
        }
        
        [ProtoMember(1, IsRequired = true, Name = "roomId", DataFormat = DataFormat.Default)]
        public string roomId
        {
            get {return _roomId;}
            set {_roomId = value;}
        }
        private string _roomId;
        
        [ProtoMember(2, IsRequired = true, Name = "message", DataFormat = DataFormat.Default)]
        public string message
        {
            get {return _message;}
            set {_message = value;}
        }
        private string _message;
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        
        public static SendMessage ReadFromStream(Stream stream)
        {
            return (SendMessage)Dispatch.Serializer.Deserialize(stream, null, typeof(SendMessage));
        }
    }
    
    /// <summary>
    /// Same room id at tag 1 as SendMessage, but tag 2 holds a nested ChatBookmark message instead
    /// of a string.
    /// </summary>
    [Serializable, ProtoContract(Name = "SendBookmarkMessage")]
    public class SendBookmarkMessage : IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = -1065453271;
        public int GetPacketId()
        {
            return PacketId;
        }
        
        [ProtoMember(1, IsRequired = true, Name = "roomId", DataFormat = DataFormat.Default)]
        public string roomId
        {
            get {return _roomId;}
            set {_roomId = value;}
        }
        private string _roomId;
        
        /// <summary>
        /// The bookmark is written as a nested message. Its own fields are encoded by the
        /// ChatBookmark contract, not here.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "bookmark", DataFormat = DataFormat.Default)]
        public ChatBookmark bookmark
        {
            get {return _bookmark;}
            set {_bookmark = value;}
        }
        private ChatBookmark _bookmark;
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        
        public static SendBookmarkMessage ReadFromStream(Stream stream)
        {
            return (SendBookmarkMessage)Dispatch.Serializer.Deserialize(stream, null, typeof(SendBookmarkMessage));
        }
    }
    
    /// <summary>
    /// Unlike SendMessage, whose tag-2 field of the same name is a string, here tag 2 carries a
    /// Message object as a nested message.
    /// </summary>
    [Serializable, ProtoContract(Name = "NotifyMessage")]
    public class NotifyMessage : IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = 1955142750;
        public int GetPacketId()
        {
            return PacketId;
        }
        
        [ProtoMember(1, IsRequired = true, Name = "roomId", DataFormat = DataFormat.Default)]
        public string roomId
        {
            get {return _roomId;}
            set {_roomId = value;}
        }
        private string _roomId;
        
        /// <summary>
        /// Both a string and a nested message use wire type 2. The declared property type, not the
        /// bytes, decides how tag 2 is read.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "message", DataFormat = DataFormat.Default)]
        public Message message
        {
            get {return _message;}
            set {_message = value;}
        }
        private Message _message;
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        
        public static NotifyMessage ReadFromStream(Stream stream)
        {
            return (NotifyMessage)Dispatch.Serializer.Deserialize(stream, null, typeof(NotifyMessage));
        }
    }
    
    /// <summary>
    /// Holds only a room id at tag 1. LeaveRoom, NotifyKickedFromRoom, DeleteRoomRequest and
    /// NotifyDeleteRoom all encode a given id to the same bytes, as do SearchRoomsRequest and
    /// PinRoom with unPin false. Their packet ids keep them apart.
    /// </summary>
    [Serializable, ProtoContract(Name = "LeaveRoom")]
    public class LeaveRoom : IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = -629788654;
        public int GetPacketId()
        {
            return PacketId;
        }
        
        [ProtoMember(1, IsRequired = true, Name = "roomId", DataFormat = DataFormat.Default)]
        public string roomId
        {
            get {return _roomId;}
            set {_roomId = value;}
        }
        private string _roomId;
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        
        public static LeaveRoom ReadFromStream(Stream stream)
        {
            return (LeaveRoom)Dispatch.Serializer.Deserialize(stream, null, typeof(LeaveRoom));
        }
    }
    
    /// <summary>
    /// Names both the room and the player who left: the room id at tag 1 and the player id at tag
    /// 2.
    /// </summary>
    [Serializable, ProtoContract(Name = "NotifyLeftRoom")]
    public class NotifyLeftRoom : IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = -1634621429;
        public int GetPacketId()
        {
            return PacketId;
        }
        
        [ProtoMember(1, IsRequired = true, Name = "roomId", DataFormat = DataFormat.Default)]
        public string roomId
        {
            get {return _roomId;}
            set {_roomId = value;}
        }
        private string _roomId;
        
        /// <summary>
        /// Only the player's id string travels here, not a Player object as in NotifyJoinedRoom.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "playerId", DataFormat = DataFormat.Default)]
        public string playerId
        {
            get {return _playerId;}
            set {_playerId = value;}
        }
        private string _playerId;
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        
        public static NotifyLeftRoom ReadFromStream(Stream stream)
        {
            return (NotifyLeftRoom)Dispatch.Serializer.Deserialize(stream, null, typeof(NotifyLeftRoom));
        }
    }
    
    /// <summary>
    /// Holds only the room id and names no player. Its bytes match LeaveRoom's for the same id.
    /// </summary>
    [Serializable, ProtoContract(Name = "NotifyKickedFromRoom")]
    public class NotifyKickedFromRoom : IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = 2066335731;
        public int GetPacketId()
        {
            return PacketId;
        }
        
        [ProtoMember(1, IsRequired = true, Name = "roomId", DataFormat = DataFormat.Default)]
        public string roomId
        {
            get {return _roomId;}
            set {_roomId = value;}
        }
        private string _roomId;
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        
        public static NotifyKickedFromRoom ReadFromStream(Stream stream)
        {
            return (NotifyKickedFromRoom)Dispatch.Serializer.Deserialize(stream, null, typeof(NotifyKickedFromRoom));
        }
    }
    
    /// <summary>
    /// Holds a list of Player objects at tag 1, each written as its own nested message. An empty
    /// list yields a message with no fields at all.
    /// </summary>
    [Serializable, ProtoContract(Name = "NotifyPlayerStatus")]
    public class NotifyPlayerStatus : IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = -1539773380;
        public int GetPacketId()
        {
            return PacketId;
        }
        
        /// <summary>
        /// The property is singular in name but holds the whole list. Readers append to the list
        /// created with the object.
        /// </summary>
        [ProtoMember(1, Name = "player", DataFormat = DataFormat.Default)]
        public List<Player> player
        {
            get {return _player;}
        }
        private readonly List<Player> _player = new List<Player>();
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        
        public static NotifyPlayerStatus ReadFromStream(Stream stream)
        {
            return (NotifyPlayerStatus)Dispatch.Serializer.Deserialize(stream, null, typeof(NotifyPlayerStatus));
        }
    }
    
    /// <summary>
    /// Holds a room id plus a flag, unPin, at tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name = "PinRoom")]
    public class PinRoom : IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = 1096051696;
        public int GetPacketId()
        {
            return PacketId;
        }
        
        [ProtoMember(1, IsRequired = true, Name = "roomId", DataFormat = DataFormat.Default)]
        public string roomId
        {
            get {return _roomId;}
            set {_roomId = value;}
        }
        private string _roomId;
        
        /// <summary>
        /// unPin is written only when true; a message without tag 2 reads back as false, matching
        /// the initializer below. So a pin request and a PinRoom message with unPin false give the
        /// same bytes.
        /// </summary>
        [DefaultValue(false)]
        [ProtoMember(2, IsRequired = false, Name = "unPin", DataFormat = DataFormat.Default)]
        public bool unPin
        {
            get {return _unPin;}
            set {_unPin = value;}
        }
        private bool _unPin = false;
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        
        public static PinRoom ReadFromStream(Stream stream)
        {
            return (PinRoom)Dispatch.Serializer.Deserialize(stream, null, typeof(PinRoom));
        }
    }
    
    /// <summary>
    /// Holds a search pattern at tag 1 and an optional limit at tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name = "SearchPlayersRequest")]
    public class SearchPlayersRequest : IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = -1773650843;
        public int GetPacketId()
        {
            return PacketId;
        }
        
        [ProtoMember(1, IsRequired = true, Name = "searchPattern", DataFormat = DataFormat.Default)]
        public string searchPattern
        {
            get {return _searchPattern;}
            set {_searchPattern = value;}
        }
        private string _searchPattern;
        
        /// <summary>
        /// TwosComplement encodes the int as a plain varint. A limit of 5 becomes 0x10 0x05, where
        /// 0x10 is (2&lt;&lt;3)|0. A limit of 0 equals the default and is not written at all. A
        /// negative value takes ten bytes.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = "limit", DataFormat = DataFormat.TwosComplement)]
        public int limit
        {
            get {return _limit;}
            set {_limit = value;}
        }
        private int _limit = 0;
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        
        public static SearchPlayersRequest ReadFromStream(Stream stream)
        {
            return (SearchPlayersRequest)Dispatch.Serializer.Deserialize(stream, null, typeof(SearchPlayersRequest));
        }
    }
    
    /// <summary>
    /// Holds the search pattern at tag 1 and the results, a list of Player objects, at tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name = "SearchPlayersResponse")]
    public class SearchPlayersResponse : IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = 904332587;
        public int GetPacketId()
        {
            return PacketId;
        }
        
        [ProtoMember(1, IsRequired = true, Name = "searchPattern", DataFormat = DataFormat.Default)]
        public string searchPattern
        {
            get {return _searchPattern;}
            set {_searchPattern = value;}
        }
        private string _searchPattern;
        
        /// <summary>
        /// Each result is a separate nested Player message. An empty result list writes only the
        /// pattern.
        /// </summary>
        [ProtoMember(2, Name = "results", DataFormat = DataFormat.Default)]
        public List<Player> results
        {
            get {return _results;}
        }
        private readonly List<Player> _results = new List<Player>();
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        
        public static SearchPlayersResponse ReadFromStream(Stream stream)
        {
            return (SearchPlayersResponse)Dispatch.Serializer.Deserialize(stream, null, typeof(SearchPlayersResponse));
        }
    }
    
    /// <summary>
    /// Holds only the pattern string at tag 1, with no limit field, unlike SearchPlayersRequest.
    /// </summary>
    [Serializable, ProtoContract(Name = "SearchRoomsRequest")]
    public class SearchRoomsRequest : IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = -1442487713;
        public int GetPacketId()
        {
            return PacketId;
        }
        
        [ProtoMember(1, IsRequired = true, Name = "searchPattern", DataFormat = DataFormat.Default)]
        public string searchPattern
        {
            get {return _searchPattern;}
            set {_searchPattern = value;}
        }
        private string _searchPattern;
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        
        public static SearchRoomsRequest ReadFromStream(Stream stream)
        {
            return (SearchRoomsRequest)Dispatch.Serializer.Deserialize(stream, null, typeof(SearchRoomsRequest));
        }
    }
    
    /// <summary>
    /// Same layout as SearchPlayersResponse, but the results are Room objects. A reader must use
    /// the packet id to pick which class to read.
    /// </summary>
    [Serializable, ProtoContract(Name = "SearchRoomsResponse")]
    public class SearchRoomsResponse : IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = -1714512271;
        public int GetPacketId()
        {
            return PacketId;
        }
        
        [ProtoMember(1, IsRequired = true, Name = "searchPattern", DataFormat = DataFormat.Default)]
        public string searchPattern
        {
            get {return _searchPattern;}
            set {_searchPattern = value;}
        }
        private string _searchPattern;
        
        /// <summary>
        /// Results are appended while reading, in the order they appear on the wire.
        /// </summary>
        [ProtoMember(2, Name = "results", DataFormat = DataFormat.Default)]
        public List<Room> results
        {
            get {return _results;}
        }
        private readonly List<Room> _results = new List<Room>();
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        
        public static SearchRoomsResponse ReadFromStream(Stream stream)
        {
            return (SearchRoomsResponse)Dispatch.Serializer.Deserialize(stream, null, typeof(SearchRoomsResponse));
        }
    }
    
    /// <summary>
    /// Holds a role change: the player at tag 1, the room at tag 2, the new role at tag 3, and
    /// optionally the old role and the acting player at tags 4 and 5.
    /// </summary>
    [Serializable, ProtoContract(Name = "NotifyPlayerRole")]
    public class NotifyPlayerRole : IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = 1097803584;
        public int GetPacketId()
        {
            return PacketId;
        }
        
        [ProtoMember(1, IsRequired = true, Name = "playerId", DataFormat = DataFormat.Default)]
        public string playerId
        {
            get {return _playerId;}
            set {_playerId = value;}
        }
        private string _playerId;
        
        [ProtoMember(2, IsRequired = true, Name = "roomId", DataFormat = DataFormat.Default)]
        public string roomId
        {
            get {return _roomId;}
            set {_roomId = value;}
        }
        private string _roomId;
        
        /// <summary>
        /// The enum is written as the varint of its underlying integer. Since the field is
        /// required, it is written even when it equals the enum's zero value.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = "newRole", DataFormat = DataFormat.TwosComplement)]
        public PlayerRole newRole
        {
            get {return _newRole;}
            set {_newRole = value;}
        }
        private PlayerRole _newRole;
        
        /// <summary>
        /// oldRole is skipped on writing when it equals PlayerRole.BANNED, and an absent tag 4
        /// reads back as BANNED through the matching initializer. A receiver cannot tell a sent
        /// BANNED from a missing old role.
        /// </summary>
        [DefaultValue(PlayerRole.BANNED)]
        [ProtoMember(4, IsRequired = false, Name = "oldRole", DataFormat = DataFormat.TwosComplement)]
        public PlayerRole oldRole
        {
            get {return _oldRole;}
            set {_oldRole = value;}
        }
        private PlayerRole _oldRole = PlayerRole.BANNED;
        
        /// <summary>
        /// An empty actingPlayerId is not written, and an absent tag 5 reads back as the empty
        /// initializer rather than null.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(5, IsRequired = false, Name = "actingPlayerId", DataFormat = DataFormat.Default)]
        public string actingPlayerId
        {
            get {return _actingPlayerId;}
            set {_actingPlayerId = value;}
        }
        private string _actingPlayerId = "";
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        
        public static NotifyPlayerRole ReadFromStream(Stream stream)
        {
            return (NotifyPlayerRole)Dispatch.Serializer.Deserialize(stream, null, typeof(NotifyPlayerRole));
        }
    }
    
    /// <summary>
    /// Uses the same tags 1 to 3 with the same types as NotifyPlayerRole. Its bytes parse as a
    /// NotifyPlayerRole with oldRole BANNED and an empty actingPlayerId.
    /// </summary>
    [Serializable, ProtoContract(Name = "RequestPlayerRoleChange")]
    public class RequestPlayerRoleChange : IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = 53015062;
        public int GetPacketId()
        {
            return PacketId;
        }
        
        [ProtoMember(1, IsRequired = true, Name = "playerId", DataFormat = DataFormat.Default)]
        public string playerId
        {
            get {return _playerId;}
            set {_playerId = value;}
        }
        private string _playerId;
        
        [ProtoMember(2, IsRequired = true, Name = "roomId", DataFormat = DataFormat.Default)]
        public string roomId
        {
            get {return _roomId;}
            set {_roomId = value;}
        }
        private string _roomId;
        
        /// <summary>
        /// Encoded the same way as NotifyPlayerRole.newRole, as the varint of the enum's integer
        /// value.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = "newRole", DataFormat = DataFormat.TwosComplement)]
        public PlayerRole newRole
        {
            get {return _newRole;}
            set {_newRole = value;}
        }
        private PlayerRole _newRole;
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        
        public static RequestPlayerRoleChange ReadFromStream(Stream stream)
        {
            return (RequestPlayerRoleChange)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestPlayerRoleChange));
        }
    }
    
    /// <summary>
    /// Holds only the room id at tag 1. Its bytes match NotifyDeleteRoom's for the same id.
    /// </summary>
    [Serializable, ProtoContract(Name = "DeleteRoomRequest")]
    public class DeleteRoomRequest : IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = 1398744681;
        public int GetPacketId()
        {
            return PacketId;
        }
        
        [ProtoMember(1, IsRequired = true, Name = "roomId", DataFormat = DataFormat.Default)]
        public string roomId
        {
            get {return _roomId;}
            set {_roomId = value;}
        }
        private string _roomId;
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        
        public static DeleteRoomRequest ReadFromStream(Stream stream)
        {
            return (DeleteRoomRequest)Dispatch.Serializer.Deserialize(stream, null, typeof(DeleteRoomRequest));
        }
    }
    
    /// <summary>
    /// Carries just the room id at tag 1, the same layout as DeleteRoomRequest.
    /// </summary>
    [Serializable, ProtoContract(Name = "NotifyDeleteRoom")]
    public class NotifyDeleteRoom : IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = 766549359;
        public int GetPacketId()
        {
            return PacketId;
        }
        
        [ProtoMember(1, IsRequired = true, Name = "roomId", DataFormat = DataFormat.Default)]
        public string roomId
        {
            get {return _roomId;}
            set {_roomId = value;}
        }
        private string _roomId;
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        
        /// <summary>
        /// Like the other readers, this casts the serializer's result. It yields this class only
        /// because typeof(NotifyDeleteRoom) is passed as the target type.
        /// </summary>
        public static NotifyDeleteRoom ReadFromStream(Stream stream)
        {
            return (NotifyDeleteRoom)Dispatch.Serializer.Deserialize(stream, null, typeof(NotifyDeleteRoom));
        }
    }
}
