/*
 * Defines protobuf-net message classes, split into two kinds. The top-level messages carry a
 * constant packet id and serialize themselves through the shared Dispatch.Serializer:
 * WriteToStream on the sending side, and the matching static ReadFromStream, which builds a fresh
 * instance, on the reading side. OptionallyLocalisedString, Coord, FloatCoord, DetailedTileSquad
 * and BaseTileData have no packet id or stream methods and are plain contracts. Every class
 * implements IExtensible, so fields the contract does not know are kept and written back. Wire
 * compatibility depends on the ProtoMember tag numbers and DataFormat choices, not on the property
 * names.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Lorsalio.Websocket;
using ProtoBuf;

namespace Lorsalio.Server
{
  /// <summary>
  /// Both timestamps are marked IsRequired, so protobuf-net writes them even when they are zero. A
  /// reader therefore always finds fields 1 and 2 in the payload.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"SyncClocks")]
  public class SyncClocks : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    /// <summary>
    /// The packet id exists only in this constant and in GetPacketId. Serialize writes only the
    /// ProtoMember fields, so the id is not part of the serialized payload and cannot be recovered
    /// from the bytes alone.
    /// </summary>
    public const int PacketId = -663951168;
    private long _clientTime;
    /// <summary>
    /// TwosComplement writes the long as a plain varint. For example, 1 takes one byte, but any
    /// negative value takes ten bytes because its sign bits are all set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"clientTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long clientTime
    {
      get { return _clientTime; }
      set { _clientTime = value; }
    }
    private long _serverTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"serverTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long serverTime
    {
      get { return _serverTime; }
      set { _serverTime = value; }
    }
    /// <summary>
    /// Starts as null and is filled by protobuf-net when it reads fields whose tags this contract
    /// does not declare. Writing the object again emits those fields unchanged, so a round trip
    /// does not drop them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates to Extensible.GetExtensionObject, which creates the backing extension only when
    /// createIfMissing is true. Otherwise it can return null while no unknown fields have been
    /// seen.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    // IProtocolBufferData
    public int GetPacketId()
    {
      return PacketId;
    }

    /// <summary>
    /// Appends only the encoded fields at the stream's current position. No length prefix and no
    /// packet id are written.
    /// </summary>
    public void WriteToStream(Stream stream)
    {
      Dispatch.Serializer.Serialize(stream, this);
    }

    /// <summary>
    /// Passing null as the existing instance makes the serializer create a new SyncClocks. Protobuf
    /// messages are not self-delimiting, so reading continues to the end of the stream, and the
    /// stream should hold exactly this message's bytes.
    /// </summary>
    public static SyncClocks ReadFromStream(Stream stream)
    {
      return (SyncClocks)Dispatch.Serializer.Deserialize(stream, null, typeof(SyncClocks));
    }
  }

  /// <summary>
  /// A nested contract with no packet id, used as SimpleStatus.message and header. Because
  /// parameters holds values of this same type, one value can form a tree of strings, each with its
  /// own inStringTable flag.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"OptionallyLocalisedString")]
  public class OptionallyLocalisedString : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field initializers run through this public parameterless constructor. A freshly created
    /// instance therefore starts with inStringTable false and an empty parameters list before any
    /// fields are read.
    /// </summary>
    public OptionallyLocalisedString() {}
    
    private string _content;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    /// <summary>
    /// An optional field whose value equals DefaultValue is not written, and a reader that finds it
    /// absent keeps the initializer. The initializer and DefaultValue must match, or an omitted
    /// false would read back as something else.
    /// </summary>
    private bool _inStringTable = false;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"inStringTable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool inStringTable
    {
      get { return _inStringTable; }
      set { _inStringTable = value; }
    }
    /// <summary>
    /// The list is readonly with a getter only, so protobuf-net adds decoded items to this existing
    /// list instead of assigning one. Each element is written as its own tag-3 nested message, and
    /// an empty list writes nothing. Callers fill it through parameters.Add.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OptionallyLocalisedString> _parameters = new global::System.Collections.Generic.List<OptionallyLocalisedString>();
    [global::ProtoBuf.ProtoMember(3, Name = @"parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OptionallyLocalisedString> parameters
    {
      get { return _parameters; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pairs a StatusCode with a required localisable message. The optional header and debugInfo are
  /// left out of the bytes when they hold their defaults.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"SimpleStatus")]
  public class SimpleStatus : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public const int PacketId = -1214073756;
    /// <summary>
    /// The enum is written as its underlying integer with a varint, so a status travels as a number
    /// rather than a name.
    /// </summary>
    private StatusCode _statusCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"statusCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public StatusCode statusCode
    {
      get { return _statusCode; }
      set { _statusCode = value; }
    }
    private OptionallyLocalisedString _message;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public OptionallyLocalisedString message
    {
      get { return _message; }
      set { _message = value; }
    }
    /// <summary>
    /// A null header is not written. A reader that finds no field 3 leaves header null, so code
    /// reading it must check for null.
    /// </summary>
    private OptionallyLocalisedString _header = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"header", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public OptionallyLocalisedString header
    {
      get { return _header; }
      set { _header = value; }
    }
    /// <summary>
    /// Example: when debugInfo is "", field 4 is omitted entirely. The reader then keeps its own ""
    /// initializer, so the empty value survives the round trip without costing any bytes.
    /// </summary>
    private string _debugInfo = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"debugInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string debugInfo
    {
      get { return _debugInfo; }
      set { _debugInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    // IProtocolBufferData
    public int GetPacketId()
    {
      return PacketId;
    }

    public void WriteToStream(Stream stream)
    {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static SimpleStatus ReadFromStream(Stream stream)
    {
      return (SimpleStatus)Dispatch.Serializer.Deserialize(stream, null, typeof(SimpleStatus));
    }
  }

  /// <summary>
  /// AccessToken and ProtoHash are required and always written. buildCode and platform default to
  /// "" and are left out of the bytes whenever they are empty.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"AuthRequest")]
  public class AuthRequest : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public const int PacketId = 2057709479;
    private string _AccessToken;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"AccessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AccessToken
    {
      get { return _AccessToken; }
      set { _AccessToken = value; }
    }
    private string _ProtoHash;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ProtoHash", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ProtoHash
    {
      get { return _ProtoHash; }
      set { _ProtoHash = value; }
    }
    /// <summary>
    /// Empty and unset are indistinguishable on the wire for this field. Both read back as "".
    /// </summary>
    private string _buildCode = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"buildCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string buildCode
    {
      get { return _buildCode; }
      set { _buildCode = value; }
    }
    private string _platform = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string platform
    {
      get { return _platform; }
      set { _platform = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    // IProtocolBufferData
    public int GetPacketId()
    {
      return PacketId;
    }

    public void WriteToStream(Stream stream)
    {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static AuthRequest ReadFromStream(Stream stream)
    {
      return (AuthRequest)Dispatch.Serializer.Deserialize(stream, null, typeof(AuthRequest));
    }
  }

  /// <summary>
  /// status is a plain int, while accountType is an enum. Both use TwosComplement varints, so a
  /// negative value in either costs ten bytes.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"AuthResponse")]
  public class AuthResponse : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public const int PacketId = -582581719;
    private int _status;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
    private string _sessionId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"sessionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sessionId
    {
      get { return _sessionId; }
      set { _sessionId = value; }
    }
    private AccountType _accountType;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"accountType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public AccountType accountType
    {
      get { return _accountType; }
      set { _accountType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    // IProtocolBufferData
    public int GetPacketId()
    {
      return PacketId;
    }

    public void WriteToStream(Stream stream)
    {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static AuthResponse ReadFromStream(Stream stream)
    {
      return (AuthResponse)Dispatch.Serializer.Deserialize(stream, null, typeof(AuthResponse));
    }
  }

  /// <summary>
  /// The only field is optional with a default of 0. A request with type 0 therefore serializes to
  /// zero bytes, and ReadFromStream turns an empty payload back into type 0.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"QueuePositionRequest")]
  public class QueuePositionRequest : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public const int PacketId = 1039822837;
    private int _type = default(int);
    /// <summary>
    /// ZigZag maps 0 to 0, -1 to 1, 1 to 2 and -2 to 3 before the varint step. Small negative
    /// numbers then stay one byte instead of the ten bytes TwosComplement would need.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    // IProtocolBufferData
    public int GetPacketId()
    {
      return PacketId;
    }

    public void WriteToStream(Stream stream)
    {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static QueuePositionRequest ReadFromStream(Stream stream)
    {
      return (QueuePositionRequest)Dispatch.Serializer.Deserialize(stream, null, typeof(QueuePositionRequest));
    }
  }

  /// <summary>
  /// position is required, so a position of 0 is still written rather than omitted.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"InQueueResponse")]
  public class InQueueResponse : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public const int PacketId = 2061504301;
    private int _position;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int position
    {
      get { return _position; }
      set { _position = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    // IProtocolBufferData
    public int GetPacketId()
    {
      return PacketId;
    }

    public void WriteToStream(Stream stream)
    {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static InQueueResponse ReadFromStream(Stream stream)
    {
      return (InQueueResponse)Dispatch.Serializer.Deserialize(stream, null, typeof(InQueueResponse));
    }
  }

  /// <summary>
  /// Declares no fields, so its serialized form is empty unless extension data was captured. Only
  /// its packet id tells it apart from other empty payloads.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"InitialChatLoginResponse")]
  public class InitialChatLoginResponse : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public const int PacketId = -2067220594;
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    // IProtocolBufferData
    public int GetPacketId()
    {
      return PacketId;
    }

    public void WriteToStream(Stream stream)
    {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static InitialChatLoginResponse ReadFromStream(Stream stream)
    {
      return (InitialChatLoginResponse)Dispatch.Serializer.Deserialize(stream, null, typeof(InitialChatLoginResponse));
    }
  }

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"InitialDataRequestResponse")]
  public class InitialDataRequestResponse : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    /// <summary>
    /// ftuePhaseType is required and uses ZigZag, so it is always present and stays short even when
    /// it is negative.
    /// </summary>
    public const int PacketId = 1716341026;
    private int _ftuePhaseType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ftuePhaseType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ftuePhaseType
    {
      get { return _ftuePhaseType; }
      set { _ftuePhaseType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    // IProtocolBufferData
    public int GetPacketId()
    {
      return PacketId;
    }

    public void WriteToStream(Stream stream)
    {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static InitialDataRequestResponse ReadFromStream(Stream stream)
    {
      return (InitialDataRequestResponse)Dispatch.Serializer.Deserialize(stream, null, typeof(InitialDataRequestResponse));
    }
  }
  
  /// <summary>
  /// Both coordinates are required and ZigZag-encoded, so negative positions stay compact. For
  /// example, x = -3 becomes 5 before varint encoding and fits in one byte.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"Coord")]
  public class Coord : global::ProtoBuf.IExtensible
  {
    private int _x;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }
    private int _y;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"y", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int y
    {
      get { return _y; }
      set { _y = value; }
    }
    
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// FixedSize stores each float as a four-byte fixed32 with its exact bit pattern. Every value
  /// costs the same four bytes plus its tag. Switching to another DataFormat would change the wire
  /// layout.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"FloatCoord")]
  public class FloatCoord : global::ProtoBuf.IExtensible
  {
    private float _x;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float x
    {
      get { return _x; }
      set { _x = value; }
    }
    private float _y;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float y
    {
      get { return _y; }
      set { _y = value; }
    }
    
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Describes a squad moving between two tiles. Only arrivalTime is optional, and it is omitted
  /// when it is 0.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"DetailedTileSquad")]
  public class DetailedTileSquad : global::ProtoBuf.IExtensible
  {
    
    private string _squadId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"squadId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string squadId
    {
      get { return _squadId; }
      set { _squadId = value; }
    }
    /// <summary>
    /// A reader cannot tell an arrivalTime of 0 from one that was never sent. Both come back as 0.
    /// </summary>
    private long _arrivalTime = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"arrivalTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long arrivalTime
    {
      get { return _arrivalTime; }
      set { _arrivalTime = value; }
    }
    private string _playerId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    private string _playerName;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"playerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerName
    {
      get { return _playerName; }
      set { _playerName = value; }
    }
    /// <summary>
    /// fromTile and toTile are written as length-delimited nested Coord messages under tags 5 and
    /// 6.
    /// </summary>
    private Coord _fromTile;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"fromTile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Coord fromTile
    {
      get { return _fromTile; }
      set { _fromTile = value; }
    }
    private Coord _toTile;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"toTile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Coord toTile
    {
      get { return _toTile; }
      set { _toTile = value; }
    }
    private string _allianceId;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string allianceId
    {
      get { return _allianceId; }
      set { _allianceId = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A mix of required and optional fields. The tag numbers run 1 to 10 and then 12 to 15, so an
  /// incoming field with tag 11 is not mapped to any property and ends up in extensionObject
  /// instead of being lost.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"BaseTileData")]
  public class BaseTileData : global::ProtoBuf.IExtensible
  {
    private string _baseId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"baseId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string baseId
    {
      get { return _baseId; }
      set { _baseId = value; }
    }
    private int _baseType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"baseType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int baseType
    {
      get { return _baseType; }
      set { _baseType = value; }
    }
    /// <summary>
    /// privacyId is optional and omitted when "", but the privacyType that follows is required and
    /// always written.
    /// </summary>
    private string _privacyId = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"privacyId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string privacyId
    {
      get { return _privacyId; }
      set { _privacyId = value; }
    }
    private int _privacyType;
    /// <summary>
    /// Uses TwosComplement, unlike the ZigZag baseType. A negative privacyType therefore costs ten
    /// bytes, while a negative baseType stays short.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"privacyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int privacyType
    {
      get { return _privacyType; }
      set { _privacyType = value; }
    }
    private int _baseLevel = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"baseLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int baseLevel
    {
      get { return _baseLevel; }
      set { _baseLevel = value; }
    }
    private bool _alternateVersion = false;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"alternateVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool alternateVersion
    {
      get { return _alternateVersion; }
      set { _alternateVersion = value; }
    }
    private bool _isBuilding;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"isBuilding", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isBuilding
    {
      get { return _isBuilding; }
      set { _isBuilding = value; }
    }
    /// <summary>
    /// fieldHPBoost and despawnTime are required, so a value of 0 is still written for them.
    /// </summary>
    private int _fieldHPBoost;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"fieldHPBoost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fieldHPBoost
    {
      get { return _fieldHPBoost; }
      set { _fieldHPBoost = value; }
    }
    private long _despawnTime;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"despawnTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long despawnTime
    {
      get { return _despawnTime; }
      set { _despawnTime = value; }
    }
    private int _baseSubType;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"baseSubType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int baseSubType
    {
      get { return _baseSubType; }
      set { _baseSubType = value; }
    }
    /// <summary>
    /// Optional with a default of 0, so a hit-point value of 0 sends nothing and reads back as 0.
    /// The same holds for maxBaseHitPoints below.
    /// </summary>
    private int _baseHitPoints = default(int);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"baseHitPoints", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int baseHitPoints
    {
      get { return _baseHitPoints; }
      set { _baseHitPoints = value; }
    }
    private int _maxBaseHitPoints = default(int);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"maxBaseHitPoints", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxBaseHitPoints
    {
      get { return _maxBaseHitPoints; }
      set { _maxBaseHitPoints = value; }
    }
    /// <summary>
    /// Optional here with a default of "", whereas DetailedTileSquad.playerId is required. A tile
    /// with no player id costs no bytes for this field.
    /// </summary>
    private string _playerId = "";
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    /// <summary>
    /// raceRestriction is optional and ZigZag-encoded. When it is 0 it is omitted, and a reader
    /// gets 0 back.
    /// </summary>
    private int _raceRestriction = default(int);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"raceRestriction", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int raceRestriction
    {
      get { return _raceRestriction; }
      set { _raceRestriction = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
