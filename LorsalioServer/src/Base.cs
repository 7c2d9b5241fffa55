/*
 * Declares protobuf-net data contracts for crafting, hero, player, VIP, map and base messages, and
 * how each is laid out on the wire. Eleven of the classes implement the websocket interfaces as
 * top-level packets: each has a constant PacketId returned by GetPacketId, WriteToStream to
 * serialize an instance through the shared Dispatch.Serializer, and a static ReadFromStream to
 * build a new instance from a stream. HeroInfo, Base and ArkMapMovement implement only IExtensible
 * and have no packet id or stream methods of their own. Every class keeps fields it does not
 * recognise in a lazily created extension object, so those fields survive a read followed by a
 * write.
 */
namespace Lorsalio.Server {
  /// <summary>
  /// The ProtoContract name is the message name in the protobuf schema. Both members are repeated
  /// fields. An empty list writes nothing, so on the wire an empty list and a missing field look
  /// the same, and a reader gets an empty list, not null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CraftingResult")]
  public class CraftingResult : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    public CraftingResult() {}

    /// <summary>
    /// The list is readonly and has no setter. protobuf-net fills a repeated member by getting the
    /// existing list and adding decoded items to it, so the property is never null. Do not give it
    /// a setter that could replace the list with null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ResourceAmount> _newItems = new global::System.Collections.Generic.List<ResourceAmount>();
    [global::ProtoBuf.ProtoMember(1, Name=@"newItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ResourceAmount> newItems
    {
      get { return _newItems; }
    }

    private readonly global::System.Collections.Generic.List<string> _uniqueIds = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"uniqueIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> uniqueIds
    {
      get { return _uniqueIds; }
    }

    /// <summary>
    /// Starts as null and stays null until the extension object is asked for with createIfMissing
    /// set. It then holds any field numbers this contract does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so it is reached only through IExtensible.
    /// Extensible.GetExtensionObject creates the extension in place through the ref argument only
    /// when createIfMissing is true. Otherwise it hands back the current value, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Identifies the packet type. Every PacketId in this file is different from the others. Sender
    /// and receiver have to agree on the value, so changing it breaks any peer still built with the
    /// old constant.
    /// </summary>
    public const int PacketId = -1891489633;

    /// <summary>
    /// Gives the id through the interface without reflection, for callers that hold only an
    /// IProtocolBufferData.
    /// </summary>
    public int GetPacketId() { return PacketId; }

    /// <summary>
    /// Writes only the protobuf body. The PacketId is not part of it, so a reader has to know the
    /// message type by other means before it picks which ReadFromStream to call.
    /// </summary>
    public void WriteToStream(System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    /// <summary>
    /// This method is static because no instance exists before reading. The result of Deserialize
    /// is cast to this class. If the result is some other type, the cast throws
    /// InvalidCastException rather than returning null.
    /// </summary>
    public static CraftingResult ReadFromStream(System.IO.Stream stream) {
      return (CraftingResult) Dispatch.Serializer.Deserialize(stream, null, typeof(CraftingResult));
    }
  }

}

namespace Lorsalio.Server {
  /// <summary>
  /// A two-field request. speedupType is required, and amount is optional with a default of 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpeedupCrafting")]
  public class SpeedupCrafting : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    public SpeedupCrafting() {}

    /// <summary>
    /// ZigZag encoding maps small negative numbers to small varints. For example, -1 is written as
    /// 1 and 1 is written as 2, one byte each. Because the field is required, the value is written
    /// even when it is 0. Switching to TwosComplement would change how existing bytes decode.
    /// </summary>
    private int _speedupType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"speedupType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int speedupType
    {
      get { return _speedupType; }
      set { _speedupType = value; }
    }

    /// <summary>
    /// The initializer 0 has to match the DefaultValue attribute. protobuf-net leaves out a value
    /// equal to the default, and a reader then keeps the initializer. If the two differ, a value
    /// sent as 0 would come back as the initializer instead.
    /// </summary>
    private int _amount = 0;
    /// <summary>
    /// TwosComplement writes a negative int as a ten-byte varint, while 5 takes one byte. Any
    /// amount of 0 is left out of the stream entirely.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int amount
    {
      get { return _amount; }
      set { _amount = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public const int PacketId = 748254436;

    public int GetPacketId() { return PacketId; }

    public void WriteToStream(System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static SpeedupCrafting ReadFromStream(System.IO.Stream stream) {
      return (SpeedupCrafting) Dispatch.Serializer.Deserialize(stream, null, typeof(SpeedupCrafting));
    }
  }

}

namespace Lorsalio.Server {
  
  /// <summary>
  /// A nested contract with no packet id. All of its scalar fields are optional, and the two lists
  /// are repeated strings.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroInfo")]
  public class HeroInfo : global::ProtoBuf.IExtensible
  {
    public HeroInfo() {}

    /// <summary>
    /// The default here is 1, not 0. A hero at level 1 writes nothing for this field, and a reader
    /// that finds the field missing gets 1 back from the initializer. A level of 0 is written
    /// explicitly.
    /// </summary>
    private int _heroLevel = 1;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(1)]
    public int heroLevel
    {
      get { return _heroLevel; }
      set { _heroLevel = value; }
    }

    private int _heroAvatar = 0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"heroAvatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int heroAvatar
    {
      get { return _heroAvatar; }
      set { _heroAvatar = value; }
    }

    /// <summary>
    /// The empty string is the default, so an empty conqueror is left out and reads back as "", not
    /// null.
    /// </summary>
    private string _conqueror = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"conqueror", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string conqueror
    {
      get { return _conqueror; }
      set { _conqueror = value; }
    }

    /// <summary>
    /// Appended to on read, just like the other get-only lists. Order is kept as written, and
    /// duplicates are kept as well.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _subjects = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(4, Name=@"subjects", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> subjects
    {
      get { return _subjects; }
    }

    private int _heroState = 0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"heroState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int heroState
    {
      get { return _heroState; }
      set { _heroState = value; }
    }

    /// <summary>
    /// A 64-bit field with a default of 0L. The value 0 is left out, and TwosComplement makes
    /// negative values cost ten bytes.
    /// </summary>
    private long _lastStateChange = 0L;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"lastStateChange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long lastStateChange
    {
      get { return _lastStateChange; }
      set { _lastStateChange = value; }
    }

    private int _castleLevel = 0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"castleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int castleLevel
    {
      get { return _castleLevel; }
      set { _castleLevel = value; }
    }

    /// <summary>
    /// A second repeated string list with its own field number, 8. Its entries are not checked
    /// against subjects in this class.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _captives = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(8, Name=@"captives", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> captives
    {
      get { return _captives; }
    }

    /// <summary>
    /// The empty-string default again, so an unset sacrificer never reaches the stream.
    /// </summary>
    private string _sacrificer = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"sacrificer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sacrificer
    {
      get { return _sacrificer; }
      set { _sacrificer = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

namespace Lorsalio.Server {
  /// <summary>
  /// Carries any number of Player records in one packet. An empty list produces a body with no
  /// fields at all.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdatePlayerData")]
  public class UpdatePlayerData : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    public UpdatePlayerData() {}

    /// <summary>
    /// Player items are decoded as nested messages and added in stream order to this list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Player> _players = new global::System.Collections.Generic.List<Player>();
    [global::ProtoBuf.ProtoMember(1, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Player> players
    {
      get { return _players; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public const int PacketId = -31107084;

    public int GetPacketId() { return PacketId; }

    public void WriteToStream(System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static UpdatePlayerData ReadFromStream(System.IO.Stream stream) {
      return (UpdatePlayerData) Dispatch.Serializer.Deserialize(stream, null, typeof(UpdatePlayerData));
    }
  }

}

namespace Lorsalio.Server {
  /// <summary>
  /// Wraps one VipState message as a required field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateVipState")]
  public class UpdateVipState : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    public UpdateVipState() {}

    /// <summary>
    /// Marked required, so the serializer always writes the field. There is no initializer, so a
    /// new instance starts with a null vipState until it is assigned.
    /// </summary>
    private VipState _vipState;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"vipState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public VipState vipState
    {
      get { return _vipState; }
      set { _vipState = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public const int PacketId = 1346643581;

    public int GetPacketId() { return PacketId; }

    public void WriteToStream(System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static UpdateVipState ReadFromStream(System.IO.Stream stream) {
      return (UpdateVipState) Dispatch.Serializer.Deserialize(stream, null, typeof(UpdateVipState));
    }
  }

}

namespace Lorsalio.Server {
  /// <summary>
  /// A single required string field, token.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestMapData")]
  public class RequestMapData : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    public RequestMapData() {}

    /// <summary>
    /// There is no initializer, so token is null on a new instance. Being required, it is always
    /// written, unlike the optional strings that default to "".
    /// </summary>
    private string _token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string token
    {
      get { return _token; }
      set { _token = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public const int PacketId = -2021900873;

    public int GetPacketId() { return PacketId; }

    public void WriteToStream(System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static RequestMapData ReadFromStream(System.IO.Stream stream) {
      return (RequestMapData) Dispatch.Serializer.Deserialize(stream, null, typeof(RequestMapData));
    }
  }

}

namespace Lorsalio.Server {
  /// <summary>
  /// Holds one required int, avatarId.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestSelectAvatar")]
  public class RequestSelectAvatar : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    public RequestSelectAvatar() {}

    /// <summary>
    /// Required and TwosComplement, so avatarId 0 is still written as one byte, and a negative id
    /// costs ten bytes.
    /// </summary>
    private int _avatarId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"avatarId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int avatarId
    {
      get { return _avatarId; }
      set { _avatarId = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public const int PacketId = -2094668412;

    public int GetPacketId() { return PacketId; }

    public void WriteToStream(System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static RequestSelectAvatar ReadFromStream(System.IO.Stream stream) {
      return (RequestSelectAvatar) Dispatch.Serializer.Deserialize(stream, null, typeof(RequestSelectAvatar));
    }
  }

}

namespace Lorsalio.Server {
  /// <summary>
  /// Combines a required id and position with a repeated list of locations and an optional nested
  /// UpdateBaseStates.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateMapData")]
  public class UpdateMapData : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    public UpdateMapData() {}

    /// <summary>
    /// The backing field is idField, while the wire name stays "id" through the ProtoMember Name.
    /// The backing field's name has no effect on the encoding.
    /// </summary>
    private string idField;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return idField; }
      set { idField = value; }
    }

    /// <summary>
    /// Coord is written as a nested message. Like the other required reference fields, it has no
    /// initializer and stays null until set.
    /// </summary>
    private Coord _position;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Coord position
    {
      get { return _position; }
      set { _position = value; }
    }

    /// <summary>
    /// Repeated ObjectLocation messages, appended on read in the order they appear in the stream.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ObjectLocation> _baseLocations = new global::System.Collections.Generic.List<ObjectLocation>();
    [global::ProtoBuf.ProtoMember(3, Name=@"baseLocations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ObjectLocation> baseLocations
    {
      get { return _baseLocations; }
    }

    /// <summary>
    /// Optional with a default of null. When the field is absent, nothing is written, and a reader
    /// sees null. Code that reads it has to handle null.
    /// </summary>
    private UpdateBaseStates _updateBaseStates = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"updateBaseStates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public UpdateBaseStates updateBaseStates
    {
      get { return _updateBaseStates; }
      set { _updateBaseStates = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public const int PacketId = 139249149;

    public int GetPacketId() { return PacketId; }

    public void WriteToStream(System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static UpdateMapData ReadFromStream(System.IO.Stream stream) {
      return (UpdateMapData) Dispatch.Serializer.Deserialize(stream, null, typeof(UpdateMapData));
    }
  }

}

namespace Lorsalio.Server {
  /// <summary>
  /// Pairs a required position with a required ZigZag baseType.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestBuildBase")]
  public class RequestBuildBase : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    public RequestBuildBase() {}

    private Coord _position;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Coord position
    {
      get { return _position; }
      set { _position = value; }
    }

    private int _baseType;
    /// <summary>
    /// Same encoding as Base.baseType, field 3. Both use ZigZag, so a value copied between the two
    /// keeps its meaning.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"baseType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int baseType
    {
      get { return _baseType; }
      set { _baseType = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public const int PacketId = 705969328;

    public int GetPacketId() { return PacketId; }

    public void WriteToStream(System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static RequestBuildBase ReadFromStream(System.IO.Stream stream) {
      return (RequestBuildBase) Dispatch.Serializer.Deserialize(stream, null, typeof(RequestBuildBase));
    }
  }

}

namespace Lorsalio.Server {
  /// <summary>
  /// Identifies a base by its string id, not by position.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestDemolishBase")]
  public class RequestDemolishBase : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    public RequestDemolishBase() {}

    /// <summary>
    /// Required here, whereas Base.baseId is optional with a default of "". This message always
    /// writes it, even when it is empty.
    /// </summary>
    private string _baseId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"baseId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string baseId
    {
      get { return _baseId; }
      set { _baseId = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public const int PacketId = -2076725899;

    public int GetPacketId() { return PacketId; }

    public void WriteToStream(System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static RequestDemolishBase ReadFromStream(System.IO.Stream stream) {
      return (RequestDemolishBase) Dispatch.Serializer.Deserialize(stream, null, typeof(RequestDemolishBase));
    }
  }

}

namespace Lorsalio.Server {
  /// <summary>
  /// Identifies the target by map position alone, using one required Coord.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestCancelBuildBase")]
  public class RequestCancelBuildBase : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    public RequestCancelBuildBase() {}

    private Coord _position;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Coord position
    {
      get { return _position; }
      set { _position = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public const int PacketId = -855173482;

    public int GetPacketId() { return PacketId; }

    public void WriteToStream(System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static RequestCancelBuildBase ReadFromStream(System.IO.Stream stream) {
      return (RequestCancelBuildBase) Dispatch.Serializer.Deserialize(stream, null, typeof(RequestCancelBuildBase));
    }
  }

}

namespace Lorsalio.Server {
  /// <summary>
  /// Has the same layout as RequestCancelBuildBase, field 1 position. Only the PacketId tells the
  /// two apart, because their bodies encode the same way.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestCancelDemolishBase")]
  public class RequestCancelDemolishBase : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    public RequestCancelDemolishBase() {}

    private Coord _position;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Coord position
    {
      get { return _position; }
      set { _position = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public const int PacketId = 118669775;

    public int GetPacketId() { return PacketId; }

    public void WriteToStream(System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static RequestCancelDemolishBase ReadFromStream(System.IO.Stream stream) {
      return (RequestCancelDemolishBase) Dispatch.Serializer.Deserialize(stream, null, typeof(RequestCancelDemolishBase));
    }
  }

}

namespace Lorsalio.Server {
  
  /// <summary>
  /// Holds twenty-one fields, numbered 1 to 21. Only location and baseType are required. Every
  /// other scalar is left out when it equals its default, so a freshly built Base writes little
  /// more than those two fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Base")]
  public class Base : global::ProtoBuf.IExtensible
  {
    public Base() {}

    /// <summary>
    /// Optional with a default of "", so a base without an id writes nothing for this field.
    /// </summary>
    private string _baseId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string baseId
    {
      get { return _baseId; }
      set { _baseId = value; }
    }

    /// <summary>
    /// Required and with no initializer, so location is null until assigned.
    /// </summary>
    private Coord _location;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Coord location
    {
      get { return _location; }
      set { _location = value; }
    }

    /// <summary>
    /// Required and ZigZag, so a baseType of 0 is still written, as the single byte 0.
    /// </summary>
    private int _baseType;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"baseType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int baseType
    {
      get { return _baseType; }
      set { _baseType = value; }
    }

    /// <summary>
    /// ZigZag with a default of 0, so the value is left out when it is 0.
    /// </summary>
    private int _scaffoldingType = 0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"scaffoldingType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int scaffoldingType
    {
      get { return _scaffoldingType; }
      set { _scaffoldingType = value; }
    }

    /// <summary>
    /// Repeated string ids, appended on read. maximumAllowableSquads is a separate field, and this
    /// class does not check the two against each other.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _squadIds = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(5, Name=@"squadIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> squadIds
    {
      get { return _squadIds; }
    }

    private int _upgradeLevel = 0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"upgradeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int upgradeLevel
    {
      get { return _upgradeLevel; }
      set { _upgradeLevel = value; }
    }

    /// <summary>
    /// TwosComplement, while maxHitPoints at field 17 uses ZigZag. The two formats decode
    /// differently, so each field's DataFormat has to stay as declared for existing data to read
    /// back correctly.
    /// </summary>
    private int _hitPoints = 0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"hitPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int hitPoints
    {
      get { return _hitPoints; }
      set { _hitPoints = value; }
    }

    /// <summary>
    /// An int with a default of 0, kept as its own field number 8, apart from hitPoints and
    /// maxHitPoints.
    /// </summary>
    private int _fieldHPBoost = 0;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"fieldHPBoost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int fieldHPBoost
    {
      get { return _fieldHPBoost; }
      set { _fieldHPBoost = value; }
    }

    /// <summary>
    /// ZigZag with a default of 0. ArkMapMovement.state uses the same format and the same default.
    /// </summary>
    private int _state = 0;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }

    private string _entityId = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"entityId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string entityId
    {
      get { return _entityId; }
      set { _entityId = value; }
    }

    /// <summary>
    /// task and captureTask share the Task type but use separate field numbers, 11 and 13. Each is
    /// null when absent and is left out when null.
    /// </summary>
    private Task _task = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"task", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Task task
    {
      get { return _task; }
      set { _task = value; }
    }

    private string _name = "";
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    private Task _captureTask = null;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"captureTask", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Task captureTask
    {
      get { return _captureTask; }
      set { _captureTask = value; }
    }

    private int _subType = 0;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"subType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int subType
    {
      get { return _subType; }
      set { _subType = value; }
    }

    /// <summary>
    /// An int with a default of 0. Any value other than 0 is written with TwosComplement.
    /// </summary>
    private int _privacyType = 0;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"privacyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int privacyType
    {
      get { return _privacyType; }
      set { _privacyType = value; }
    }

    private int _maximumAllowableSquads = 0;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"maximumAllowableSquads", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int maximumAllowableSquads
    {
      get { return _maximumAllowableSquads; }
      set { _maximumAllowableSquads = value; }
    }

    /// <summary>
    /// ZigZag, so a negative maxHitPoints stays short on the wire. For example, -3 is written as 5.
    /// </summary>
    private int _maxHitPoints = 0;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"maxHitPoints", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int maxHitPoints
    {
      get { return _maxHitPoints; }
      set { _maxHitPoints = value; }
    }

    /// <summary>
    /// A 64-bit value with a default of 0L, left out when it is 0.
    /// </summary>
    private long _lastHitPointUpdate = 0L;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"lastHitPointUpdate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long lastHitPointUpdate
    {
      get { return _lastHitPointUpdate; }
      set { _lastHitPointUpdate = value; }
    }

    /// <summary>
    /// The same long encoding and default as lastHitPointUpdate.
    /// </summary>
    private long _unroutedTime = 0L;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"unroutedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long unroutedTime
    {
      get { return _unroutedTime; }
      set { _unroutedTime = value; }
    }

    /// <summary>
    /// Optional with a default of "", unlike the required string ids in the request packets.
    /// </summary>
    private string _playerId = "";
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }

    /// <summary>
    /// The last declared field, number 21. New members need unused numbers above it or in gaps,
    /// because reusing a number changes how old data decodes.
    /// </summary>
    private int _raceRestriction = 0;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"raceRestriction", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int raceRestriction
    {
      get { return _raceRestriction; }
      set { _raceRestriction = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A nested contract with nine optional fields and no packet id. Every field has a default, so an
  /// empty instance serializes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArkMapMovement")]
  public class ArkMapMovement : global::ProtoBuf.IExtensible
  {
    public ArkMapMovement() {}

    /// <summary>
    /// A FloatCoord nested message with a default of null. A missing start or end location reads
    /// back as null.
    /// </summary>
    private FloatCoord _startLocation = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"startLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FloatCoord startLocation
    {
      get { return _startLocation; }
      set { _startLocation = value; }
    }

    private FloatCoord _endLocation = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"endLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FloatCoord endLocation
    {
      get { return _endLocation; }
      set { _endLocation = value; }
    }

    /// <summary>
    /// startTime and endTime are both 64-bit with defaults of 0L. Neither this class nor its
    /// setters check that endTime is not earlier than startTime.
    /// </summary>
    private long _startTime = 0L;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long startTime
    {
      get { return _startTime; }
      set { _startTime = value; }
    }

    private long _endTime = 0L;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long endTime
    {
      get { return _endTime; }
      set { _endTime = value; }
    }

    /// <summary>
    /// An empty string by default, and left out when empty.
    /// </summary>
    private string _playerId = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }

    private string _arkId = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"arkId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string arkId
    {
      get { return _arkId; }
      set { _arkId = value; }
    }

    /// <summary>
    /// A TwosComplement int with a default of 0.
    /// </summary>
    private int _level = 0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    private int _state = 0;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }

    /// <summary>
    /// A bool with a default of false. Only true is written, as the varint 1.
    /// </summary>
    private bool _clamped = false;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"clamped", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool clamped
    {
      get { return _clamped; }
      set { _clamped = value; }
    }

    /// <summary>
    /// The same lazily created store for unknown fields that the other contracts have.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
