/*
 * Defines the protocol-buffer messages exchanged by the chat server for moderation, saved
 * messages, muting and room history, along with the nested records they carry: Message,
 * OptionallyLocalisedString, Player and Room. Each top-level packet class pairs a fixed PacketId
 * constant with WriteToStream and ReadFromStream, and both pass through the shared
 * Dispatch.Serializer. The nested records have no id or stream methods, so they only reach the
 * wire inside a packet's list or field. Optional members skip the wire when they equal their
 * DefaultValue, and the reader then restores that value. Every class also keeps an extension
 * object, so fields this code does not declare are stored and written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Lorsalio.ChatServer {

  #region Messages

  /// <summary>
  /// Moderation packet that names a player and a room, with a flag choosing whether the removal
  /// also bans. Its fields 1 and 2 match UnbanPlayer's field for field, so the two bodies are told
  /// apart only by PacketId. With applyBan false, a body still ends in the bytes 0x18 0x00, because
  /// the member is required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KickPlayer")]
  public class KickPlayer : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData {
    public KickPlayer() {}
    /// <summary>
    /// The wire body carries no type marker, so this constant is the only thing that separates this
    /// packet from others with the same fields. Changing it breaks every peer that still uses the
    /// old value.
    /// </summary>
    public const int PacketId = 948457703;
    
    private string _targetPlayerId;
    /// <summary>
    /// IsRequired makes the serializer emit this field even when it holds a default value. A string
    /// such as "abc" goes out as 0x0A, a length byte of 3, then the three characters.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"targetPlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string targetPlayerId
    {
      get { return _targetPlayerId; }
      set { _targetPlayerId = value; }
    }
    private string _roomId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"roomId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string roomId
    {
      get { return _roomId; }
      set { _roomId = value; }
    }
    private bool _applyBan;
    /// <summary>
    /// Being required, false is written explicitly rather than left out. A reader therefore sees
    /// the same value whether or not the sender's library drops defaults.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"applyBan", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool applyBan
    {
      get { return _applyBan; }
      set { _applyBan = value; }
    }
    /// <summary>
    /// protobuf-net keeps unknown fields read from the wire in this slot and re-emits them on the
    /// next write, so a packet relayed through this code loses nothing. GetExtensionObject with
    /// createIfMissing false can return null when no unknown data was seen.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      /// <summary>
      /// Returns the same constant as the static PacketId, so code holding only an instance gets
      /// the id that matches the type.
      /// </summary>
      public int GetPacketId() {
     return PacketId;
    }

    /// <summary>
    /// Writes only the protobuf body, with no length prefix and no PacketId. Any framing that lets
    /// the other side pick ReadFromStream has to be added around this call.
    /// </summary>
    public void WriteToStream(global::System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    /// <summary>
    /// The null argument asks the serializer to build a new instance rather than fill an existing
    /// one. A protobuf message has no end marker, so the read consumes the stream to its end, and
    /// the stream should hold just this packet's body. The cast throws if the serializer returns
    /// another type.
    /// </summary>
    public static KickPlayer ReadFromStream(global::System.IO.Stream stream) {
      return (KickPlayer) Dispatch.Serializer.Deserialize(stream, null, typeof(KickPlayer));
    }
  }

  /// <summary>
  /// Reverses a ban for one player in one room. It carries no applyBan field, so a KickPlayer body
  /// read as this type would parse and put field 3 into the extension object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnbanPlayer")]
  public class UnbanPlayer : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData {
    public UnbanPlayer() {}
    public const int PacketId = -812420809;
    
    private string _targetPlayerId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"targetPlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string targetPlayerId
    {
      get { return _targetPlayerId; }
      set { _targetPlayerId = value; }
    }
    private string _roomId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"roomId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string roomId
    {
      get { return _roomId; }
      set { _roomId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      public int GetPacketId() {
     return PacketId;
    }

    public void WriteToStream(global::System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static UnbanPlayer ReadFromStream(global::System.IO.Stream stream) {
      return (UnbanPlayer) Dispatch.Serializer.Deserialize(stream, null, typeof(UnbanPlayer));
    }
  }

  /// <summary>
  /// Asks for one message, named by id, to be kept in the saved list. Its body is byte-for-byte the
  /// same shape as RemoveSavedMessage, so using the wrong PacketId silently turns a save into a
  /// removal.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SaveMessage")]
  public class SaveMessage : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData {
    public SaveMessage() {}
    public const int PacketId = -981514326;
    
    private string _savedMessageId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"savedMessageId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string savedMessageId
    {
      get { return _savedMessageId; }
      set { _savedMessageId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      public int GetPacketId() {
     return PacketId;
    }

    public void WriteToStream(global::System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static SaveMessage ReadFromStream(global::System.IO.Stream stream) {
      return (SaveMessage) Dispatch.Serializer.Deserialize(stream, null, typeof(SaveMessage));
    }
  }

  /// <summary>
  /// Undoes SaveMessage for the given id. Since only the id is sent, a request that names an id
  /// never saved reaches the handler just like a valid one.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemoveSavedMessage")]
  public class RemoveSavedMessage : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData {
    public RemoveSavedMessage() {}
    public const int PacketId = 857568836;
    
    private string _savedMessageId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"savedMessageId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string savedMessageId
    {
      get { return _savedMessageId; }
      set { _savedMessageId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      public int GetPacketId() {
     return PacketId;
    }

    public void WriteToStream(global::System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static RemoveSavedMessage ReadFromStream(global::System.IO.Stream stream) {
      return (RemoveSavedMessage) Dispatch.Serializer.Deserialize(stream, null, typeof(RemoveSavedMessage));
    }
  }

  /// <summary>
  /// Paging request for saved messages. It has the same two optional int fields as
  /// RequestMutedPlayers, so only the PacketId tells the two apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestSavedMessages")]
  public class RequestSavedMessages : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData {
    public RequestSavedMessages() {}
    public const int PacketId = -1058230588;
    
    private int _count = 0;
    /// <summary>
    /// Left off the wire when it is 0, so count 20 with from 0 encodes as just 0x08 0x14.
    /// TwosComplement means a negative count is sign-extended into a ten-byte varint rather than
    /// rejected.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private int _from = 0;
    /// <summary>
    /// Absent on the wire means 0, so a reader cannot tell whether the sender set 0 or never set
    /// it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"from", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int from
    {
      get { return _from; }
      set { _from = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      public int GetPacketId() {
     return PacketId;
    }

    public void WriteToStream(global::System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static RequestSavedMessages ReadFromStream(global::System.IO.Stream stream) {
      return (RequestSavedMessages) Dispatch.Serializer.Deserialize(stream, null, typeof(RequestSavedMessages));
    }
  }

    /// <summary>
    /// Reply carrying saved messages as full Message records. It has no count, offset or end flag,
    /// so a client paging with RequestSavedMessages has to infer the end from how many entries come
    /// back.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestSavedMessageResult")]
  public class RequestSavedMessageResult : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData {
    public RequestSavedMessageResult() {}
    public const int PacketId = -105164660;
    
    /// <summary>
    /// The list is readonly and created with the object, so it is never null. protobuf-net appends
    /// into it when reading, and callers fill it with Add before writing. An empty list writes
    /// nothing and reads back as an empty list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Message> _messages = new global::System.Collections.Generic.List<Message>();
    [global::ProtoBuf.ProtoMember(1, Name=@"messages", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Message> messages
    {
      get { return _messages; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      public int GetPacketId() {
     return PacketId;
    }

    public void WriteToStream(global::System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static RequestSavedMessageResult ReadFromStream(global::System.IO.Stream stream) {
      return (RequestSavedMessageResult) Dispatch.Serializer.Deserialize(stream, null, typeof(RequestSavedMessageResult));
    }
  }

  /// <summary>
  /// Mutes or unmutes one player. Unlike KickPlayer, it has no room field, so the action is not
  /// tied to a room in this packet.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MutePlayer")]
  public class MutePlayer : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData {
    public MutePlayer() {}
    public const int PacketId = -1126236550;
    
    private string _playerId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    private bool _unmute = false;
    /// <summary>
    /// Defaults to false, so a bare MutePlayer with only playerId means mute. Setting it to true
    /// adds the bytes 0x10 0x01 and turns the same packet into an unmute.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"unmute", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool unmute
    {
      get { return _unmute; }
      set { _unmute = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      public int GetPacketId() {
     return PacketId;
    }

    public void WriteToStream(global::System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static MutePlayer ReadFromStream(global::System.IO.Stream stream) {
      return (MutePlayer) Dispatch.Serializer.Deserialize(stream, null, typeof(MutePlayer));
    }
  }

  /// <summary>
  /// Pages through muted players with count and from. Both drop off the wire at 0, so an empty body
  /// is a valid request that reads back as 0 and 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestMutedPlayers")]
  public class RequestMutedPlayers : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData {
    public RequestMutedPlayers() {}
    public const int PacketId = -2057913898;
    
    private int _count = 0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private int _from = 0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"from", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int from
    {
      get { return _from; }
      set { _from = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      public int GetPacketId() {
     return PacketId;
    }

    public void WriteToStream(global::System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static RequestMutedPlayers ReadFromStream(global::System.IO.Stream stream) {
      return (RequestMutedPlayers) Dispatch.Serializer.Deserialize(stream, null, typeof(RequestMutedPlayers));
    }
  }

  /// <summary>
  /// Reply listing muted players as Player records. Each entry becomes its own length-delimited
  /// field 1, in list order, and duplicates are kept as sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MutedPlayers")]
  public class MutedPlayers : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData {
    public MutedPlayers() {}
    public const int PacketId = 1727946215;
    
    private readonly global::System.Collections.Generic.List<Player> _mutedPlayers = new global::System.Collections.Generic.List<Player>();
    [global::ProtoBuf.ProtoMember(1, Name=@"mutedPlayers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Player> mutedPlayers
    {
      get { return _mutedPlayers; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      public int GetPacketId() {
     return PacketId;
    }

    public void WriteToStream(global::System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static MutedPlayers ReadFromStream(global::System.IO.Stream stream) {
      return (MutedPlayers) Dispatch.Serializer.Deserialize(stream, null, typeof(MutedPlayers));
    }
  }

  /// <summary>
  /// Asks for a room's message history. roomId is required, and beforeTime is optional, working as
  /// the paging cursor.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestMessages")]
  public class RequestMessages : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData {
    public RequestMessages() {}
    public const int PacketId = 1129910491;
    
    private string _roomId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roomId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string roomId
    {
      get { return _roomId; }
      set { _roomId = value; }
    }
    private long _beforeTime = default(long);
    /// <summary>
    /// Omitted when 0 and read back as 0, so sending 0 and sending nothing look the same.
    /// TwosComplement lets negative times through as ten-byte varints.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"beforeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long beforeTime
    {
      get { return _beforeTime; }
      set { _beforeTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      public int GetPacketId() {
     return PacketId;
    }

    public void WriteToStream(global::System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static RequestMessages ReadFromStream(global::System.IO.Stream stream) {
      return (RequestMessages) Dispatch.Serializer.Deserialize(stream, null, typeof(RequestMessages));
    }
  }

  /// <summary>
  /// History reply for one room. roomId is echoed next to the list, so a client with several
  /// pending RequestMessages can route each reply without tracking order.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Messages")]
  public class Messages : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData {
    public Messages() {}
    public const int PacketId = -397449876;
    
    private string _roomId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roomId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string roomId
    {
      get { return _roomId; }
      set { _roomId = value; }
    }
    private readonly global::System.Collections.Generic.List<Message> _messages = new global::System.Collections.Generic.List<Message>();
    [global::ProtoBuf.ProtoMember(2, Name=@"messages", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Message> messages
    {
      get { return _messages; }
    }
  
    private bool _isEndOfHistory = false;
    /// <summary>
    /// Written only when true, since false is the declared default. A reply that leaves it out
    /// tells the client that more history may follow.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isEndOfHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool isEndOfHistory
    {
      get { return _isEndOfHistory; }
      set { _isEndOfHistory = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      public int GetPacketId() {
     return PacketId;
    }

    public void WriteToStream(global::System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static Messages ReadFromStream(global::System.IO.Stream stream) {
      return (Messages) Dispatch.Serializer.Deserialize(stream, null, typeof(Messages));
    }
  }

  /// <summary>
  /// Chat entry nested in Messages, RequestSavedMessageResult and Room. It has no PacketId and no
  /// stream methods, so it cannot be sent on its own, and only messageId and time are required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Message")]
  public class Message : global::ProtoBuf.IExtensible {
    public Message() {}

    private string _messageId;
    /// <summary>
    /// Has no initializer, so a new Message holds null here until a value is set, unlike the
    /// optional strings below, which start as "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"messageId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string messageId
    {
      get { return _messageId; }
      set { _messageId = value; }
    }
    private string _playerId = "";
    /// <summary>
    /// Empty string is the default, so an empty playerId is left off the wire and reads back as "",
    /// never null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    private long _time;
    /// <summary>
    /// Required, so a time of 0 is still written as 0x18 0x00. The field is a signed varint, and
    /// negative values cost ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }
    private string _playerName = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"playerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playerName
    {
      get { return _playerName; }
      set { _playerName = value; }
    }
    private readonly global::System.Collections.Generic.List<Translation> _translations = new global::System.Collections.Generic.List<Translation>();
    /// <summary>
    /// Holds Translation entries in wire order, and each is written as its own field 5. No check
    /// here limits one entry per language.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"translations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Translation> translations
    {
      get { return _translations; }
    }

    private string _originalLanguage = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"originalLanguage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string originalLanguage
    {
      get { return _originalLanguage; }
      set { _originalLanguage = value; }
    }
    private bool _isSystemMessage = false;
    /// <summary>
    /// Set independently of systemMessage below. Nothing in this class keeps the flag and that
    /// field in step.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"isSystemMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool isSystemMessage
    {
      get { return _isSystemMessage; }
      set { _isSystemMessage = value; }
    }
    private OptionallyLocalisedString _systemMessage = null;
    /// <summary>
    /// Nested text for system messages. A null value is skipped on write and read back as null, so
    /// readers should test for null before using it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"systemMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public OptionallyLocalisedString systemMessage
    {
      get { return _systemMessage; }
      set { _systemMessage = value; }
    }
    private string _kingdomPlayerId = "";
    /// <summary>
    /// Optional, defaulting to "", the same as Player.kingdomPlayerId, though nothing in this class
    /// relates the two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"kingdomPlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string kingdomPlayerId
    {
      get { return _kingdomPlayerId; }
      set { _kingdomPlayerId = value; }
    }
    /// <summary>
    /// Nested bookmark record, null by default and omitted while null.
    /// </summary>
    private ChatBookmark _bookmark = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"bookmark", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChatBookmark bookmark
    {
      get { return _bookmark; }
      set { _bookmark = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Text that is either literal or a key with inStringTable set. It can hold parameters of the
  /// same type, so one value can form a tree of any depth.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OptionallyLocalisedString")]
  public class OptionallyLocalisedString : global::ProtoBuf.IExtensible {
    public OptionallyLocalisedString() {}
    
    private string _content;
    /// <summary>
    /// Required and uninitialized, so a new instance holds null until content is assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    private bool _inStringTable = false;
    /// <summary>
    /// Defaults to false, and false is not written, so a plain literal string costs only its
    /// content field on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"inStringTable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool inStringTable
    {
      get { return _inStringTable; }
      set { _inStringTable = value; }
    }
    private readonly global::System.Collections.Generic.List<OptionallyLocalisedString> _parameters = new global::System.Collections.Generic.List<OptionallyLocalisedString>();
    /// <summary>
    /// Each parameter is a full OptionallyLocalisedString, so nesting is limited only by the
    /// serializer. For example, a parent with two parameters, one of which has its own parameter,
    /// writes three nested records inside the parent's bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OptionallyLocalisedString> parameters
    {
      get { return _parameters; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// Player profile nested in MutedPlayers. Only playerId and playerName are required, and the
    /// rest fall back to their declared defaults when absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Player")]
  public class Player : global::ProtoBuf.IExtensible {
    public Player() {}
    


    private string _playerId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    private string _playerName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"playerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerName
    {
      get { return _playerName; }
      set { _playerName = value; }
    }
    private PlayerStatus _playerIsOnline = PlayerStatus.UNKNOWN;
    /// <summary>
    /// The enum is written as its numeric varint, and UNKNOWN is skipped as the default. A reply
    /// that says nothing about presence therefore reads back as UNKNOWN.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"playerIsOnline", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(PlayerStatus.UNKNOWN)]
    public PlayerStatus playerIsOnline
    {
      get { return _playerIsOnline; }
      set { _playerIsOnline = value; }
    }
    private long _lastOnlineTime = default(long);
    /// <summary>
    /// Omitted at 0 and read back as 0, so 0 cannot be told apart from a time never supplied.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lastOnlineTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long lastOnlineTime
    {
      get { return _lastOnlineTime; }
      set { _lastOnlineTime = value; }
    }
    private string _kingdomId = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"kingdomId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string kingdomId
    {
      get { return _kingdomId; }
      set { _kingdomId = value; }
    }
    private readonly global::System.Collections.Generic.List<string> _roomIds = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Strings cannot be packed, so each room id is written as its own field 6 entry, in order and
    /// with duplicates kept.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"roomIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> roomIds
    {
      get { return _roomIds; }
    }

    private readonly global::System.Collections.Generic.List<string> _pinnedRoomIds = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Separate from roomIds, and nothing here requires a pinned id to appear in roomIds as well.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"pinnedRoomIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> pinnedRoomIds
    {
      get { return _pinnedRoomIds; }
    }
  
    private string _kingdomPlayerId = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"kingdomPlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string kingdomPlayerId
    {
      get { return _kingdomPlayerId; }
      set { _kingdomPlayerId = value; }
    }
    private bool _isMuted = false;
    /// <summary>
    /// Omitted when false. Each entry in MutedPlayers still carries its own flag, so a reader
    /// should not assume it is true.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"isMuted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool isMuted
    {
      get { return _isMuted; }
      set { _isMuted = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Room record, with its messages, role list and welcome message nested inside. roomId, roomName
  /// and roomType are required, and the other fields have declared defaults.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Room")]
  public class Room : global::ProtoBuf.IExtensible {
    public Room() {} 
    private string _roomId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roomId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string roomId
    {
      get { return _roomId; }
      set { _roomId = value; }
    }
    private string _roomName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"roomName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string roomName
    {
      get { return _roomName; }
      set { _roomName = value; }
    }
    private RoomType _roomType;
    /// <summary>
    /// Required but has no initializer, so a new Room holds the enum's zero value until roomType is
    /// set. Because it is required, that value is written anyway.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"roomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RoomType roomType
    {
      get { return _roomType; }
      set { _roomType = value; }
    }
    private RoomScope _roomScope = RoomScope.GLOBAL;
    /// <summary>
    /// GLOBAL is skipped on write and restored on read, so only non-global scopes add bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roomScope", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(RoomScope.GLOBAL)]
    public RoomScope roomScope
    {
      get { return _roomScope; }
      set { _roomScope = value; }
    }
    private RoomAccess _roomAccess = RoomAccess.OPEN;
    /// <summary>
    /// As with roomScope, OPEN is the omitted default, so a Room read without field 5 comes back as
    /// OPEN.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roomAccess", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(RoomAccess.OPEN)]
    public RoomAccess roomAccess
    {
      get { return _roomAccess; }
      set { _roomAccess = value; }
    }
    /// <summary>
    /// Default "" is not written, so an empty allianceId is absent on the wire and reads back as
    /// "", never null.
    /// </summary>
    private string _allianceId = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string allianceId
    {
      get { return _allianceId; }
      set { _allianceId = value; }
    }
    private string _kingdomId = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"kingdomId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string kingdomId
    {
      get { return _kingdomId; }
      set { _kingdomId = value; }
    }
    private readonly global::System.Collections.Generic.List<Message> _messages = new global::System.Collections.Generic.List<Message>();
    /// <summary>
    /// Inline message list that travels inside the Room record itself. It is separate from the
    /// Messages packet that RequestMessages asks for.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, Name=@"messages", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Message> messages
    {
      get { return _messages; }
    }

    private readonly global::System.Collections.Generic.List<Role> _players = new global::System.Collections.Generic.List<Role>();
    /// <summary>
    /// Stores Role entries, and the list is never null because it is readonly and created with the
    /// Room.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Role> players
    {
      get { return _players; }
    }
  
    private Message _welcomeMessage = null;
    /// <summary>
    /// Single optional Message, skipped while null and null again after a read that lacks field 10.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"welcomeMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Message welcomeMessage
    {
      get { return _welcomeMessage; }
      set { _welcomeMessage = value; }
    }
    private int _unreadMessageCount = 0;
    /// <summary>
    /// Omitted at 0, so a room with no unread messages adds no bytes for this field. A negative
    /// value would be sent as a ten-byte varint rather than refused.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"unreadMessageCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int unreadMessageCount
    {
      get { return _unreadMessageCount; }
      set { _unreadMessageCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

     #endregion

}

#endregion Designer generated code
