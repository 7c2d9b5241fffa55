/*
 * Defines the protobuf-net message contracts for monument traffic. These cover donation and
 * mana-conversion requests carrying resource lists, crystal collection, a monument state snapshot
 * with a nested teleport block, a donation-record request and its result, and an upgrade trigger.
 * Each top-level message returns a fixed PacketId from GetPacketId and writes or reads itself
 * through Dispatch.Serializer. MonumentTeleport and DonationRecord have no id and travel only
 * inside AllianceMonumentUpdate and MonumentDonationRecordsResult. Wire compatibility rests on the
 * ProtoMember tag numbers and DataFormat settings, not on the C# names or the order of
 * declaration.
 */
namespace Lorsalio.Server {
  using System;
  using ProtoBuf = global::ProtoBuf;
  using System.Collections.Generic;
  /// <summary>
  /// Request message whose whole payload is one repeated resource list; it has no scalar fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DonateToMonument")]
  public class DonateToMonument : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    /// <summary>
    /// The list is readonly and has no setter, so protobuf-net fills it by adding decoded items to
    /// this instance's list. An empty list writes no elements and reads back as an empty list,
    /// never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> _resources = new global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount>();
    [global::ProtoBuf.ProtoMember(1, Name=@"resources", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> resources
    {
      get { return _resources; }
    }

  /// <summary>
  /// Holds protobuf fields this contract does not declare, so they are kept across a read and a
  /// later write. It stays null until GetExtensionObject is called with createIfMissing true.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  /// <summary>
  /// Fixed identifier for this message type, returned by GetPacketId. Its value differs from every
  /// other PacketId in these message files.
  /// </summary>
  public const int PacketId = -348526767;
public int GetPacketId() => PacketId;
/// <summary>
/// Hands the whole instance to Dispatch.Serializer. Nothing here validates the resource list before
/// it is written.
/// </summary>
public void WriteToStream(System.IO.Stream stream) => Dispatch.Serializer.Serialize(stream, this);
/// <summary>
/// The as cast yields null instead of throwing if the deserialized object is not a
/// DonateToMonument, so callers must check for null.
/// </summary>
public static DonateToMonument ReadFromStream(System.IO.Stream stream) => Dispatch.Serializer.Deserialize(stream, null, typeof(DonateToMonument)) as DonateToMonument;
  }

  /// <summary>
  /// Same field layout as DonateToMonument, with tag 1 holding a resource list. Protobuf does not
  /// write contract names, so the same list serializes to the same bytes in both messages, and only
  /// the PacketId tells them apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ConvertToMana")]
  public class ConvertToMana : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    private readonly global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> _resources = new global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount>();
    [global::ProtoBuf.ProtoMember(1, Name=@"resources", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> resources
    {
      get { return _resources; }
    }

  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  public const int PacketId = -1516193067;
public int GetPacketId() => PacketId;
public void WriteToStream(System.IO.Stream stream) => Dispatch.Serializer.Serialize(stream, this);
/// <summary>
/// Returns null through the as cast when the deserialized object is not a ConvertToMana.
/// </summary>
public static ConvertToMana ReadFromStream(System.IO.Stream stream) => Dispatch.Serializer.Deserialize(stream, null, typeof(ConvertToMana)) as ConvertToMana;
  }

  /// <summary>
  /// Request naming one residence together with the sender's crystal estimate; both fields are
  /// required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CollectCrystals")]
  public class CollectCrystals : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    private string _residenceId;
    /// <summary>
    /// IsRequired makes protobuf-net emit this field on every write. The backing field starts null
    /// until a caller sets it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"residenceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string residenceId
    {
      get { return _residenceId; }
      set { _residenceId = value; }
    }
    private int _estimatedCrystals;
    /// <summary>
    /// ZigZag keeps small negative values short. For example, -1 maps to 1 and takes one byte,
    /// where TwosComplement would take ten. A value of 300 maps to 600 and takes two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"estimatedCrystals", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int estimatedCrystals
    {
      get { return _estimatedCrystals; }
      set { _estimatedCrystals = value; }
    }

  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  public const int PacketId = 1257084711;
public int GetPacketId() => PacketId;
public void WriteToStream(System.IO.Stream stream) => Dispatch.Serializer.Serialize(stream, this);
public static CollectCrystals ReadFromStream(System.IO.Stream stream) => Dispatch.Serializer.Deserialize(stream, null, typeof(CollectCrystals)) as CollectCrystals;
  }

  /// <summary>
  /// Snapshot of one monument: identity, creator, optional position, accumulated resources, state
  /// counters and an optional teleport block.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceMonumentUpdate")]
  public class AllianceMonumentUpdate : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    private string _monumentId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"monumentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string monumentId
    {
      get { return _monumentId; }
      set { _monumentId = value; }
    }
    private string _createdByPlayerId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"createdByPlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string createdByPlayerId
    {
      get { return _createdByPlayerId; }
      set { _createdByPlayerId = value; }
    }
    /// <summary>
    /// Optional nested message that starts null. A null location is not written, and a message
    /// without tag 3 reads back with location still null.
    /// </summary>
    private Lorsalio.Server.Coord _location = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Lorsalio.Server.Coord))]
    public Lorsalio.Server.Coord location
    {
      get { return _location; }
      set { _location = value; }
    }
    /// <summary>
    /// Repeated tag 4, filled by appending on read. Nothing here checks for duplicate resource
    /// entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> _resourceTotals = new global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount>();
    [global::ProtoBuf.ProtoMember(4, Name=@"resourceTotals", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> resourceTotals
    {
      get { return _resourceTotals; }
    }

    private int _monumentState;
    /// <summary>
    /// Unlike level, tokens and guardianSouls, this uses ZigZag. Switching any of these encodings
    /// would change how existing bytes decode. For example, a ZigZag-encoded 1 is the varint 2,
    /// which TwosComplement reads as 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"monumentState", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int monumentState
    {
      get { return _monumentState; }
      set { _monumentState = value; }
    }
    private int _level;
    /// <summary>
    /// TwosComplement writes non-negative values as a plain varint, so 64 takes one byte here
    /// against two under ZigZag (64 maps to 128). A negative level would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _tokens;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"tokens", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tokens
    {
      get { return _tokens; }
      set { _tokens = value; }
    }
    private int _guardianSouls;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"guardianSouls", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int guardianSouls
    {
      get { return _guardianSouls; }
      set { _guardianSouls = value; }
    }
    /// <summary>
    /// Optional, starts null and is skipped on write when null. When present it carries the
    /// MonumentTeleport fields defined below.
    /// </summary>
    private Lorsalio.Server.MonumentTeleport _teleporting = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"teleporting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Lorsalio.Server.MonumentTeleport))]
    public Lorsalio.Server.MonumentTeleport teleporting
    {
      get { return _teleporting; }
      set { _teleporting = value; }
    }

  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  public const int PacketId = -922698841;
public int GetPacketId() => PacketId;
public void WriteToStream(System.IO.Stream stream) => Dispatch.Serializer.Serialize(stream, this);
public static AllianceMonumentUpdate ReadFromStream(System.IO.Stream stream) => Dispatch.Serializer.Deserialize(stream, null, typeof(AllianceMonumentUpdate)) as AllianceMonumentUpdate;
  }

  /// <summary>
  /// Nested-only message, with no PacketId or stream methods. It is serialized as tag 9 of
  /// AllianceMonumentUpdate.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MonumentTeleport")]
  public class MonumentTeleport : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backing field for the required tag 1 property declared at the end of the class. Protobuf-net
    /// orders members by tag number, not declaration position, so that placement does not change
    /// the wire layout.
    /// </summary>
    private bool _teleporting;
    private Lorsalio.Server.Coord _teleportingToLocation = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"teleportingToLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Lorsalio.Server.Coord))]
    public Lorsalio.Server.Coord teleportingToLocation
    {
      get { return _teleportingToLocation; }
      set { _teleportingToLocation = value; }
    }
    /// <summary>
    /// All three long timestamps are optional with default 0. A value of 0 is not written, so a
    /// reader cannot tell an unset time from an explicit 0.
    /// </summary>
    private long _preparationStartTime = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"preparationStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long preparationStartTime
    {
      get { return _preparationStartTime; }
      set { _preparationStartTime = value; }
    }
    private long _preparationEndTime = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"preparationEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long preparationEndTime
    {
      get { return _preparationEndTime; }
      set { _preparationEndTime = value; }
    }
    private long _cooldownEndTime = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cooldownEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long cooldownEndTime
    {
      get { return _cooldownEndTime; }
      set { _cooldownEndTime = value; }
    }
    /// <summary>
    /// Optional ZigZag int whose default is 0. A type of 0 is omitted on write and reads back as 0.
    /// </summary>
    private int _teleportType = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"teleportType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int teleportType
    {
      get { return _teleportType; }
      set { _teleportType = value; }
    }
    /// <summary>
    /// Starts as an empty string to match its DefaultValue. An empty id is not written and reads
    /// back as empty, not null.
    /// </summary>
    private string _initiatingPlayerId = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"initiatingPlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string initiatingPlayerId
    {
      get { return _initiatingPlayerId; }
      set { _initiatingPlayerId = value; }
    }
    /// <summary>
    /// Required flag, written on every serialization even when false, so the receiver always sees
    /// an explicit true or false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"teleporting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool teleporting
    {
      get { return _teleporting; }
      set { _teleporting = value; }
    }

  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Has no fields, so its serialized body is empty and the message is identified by its PacketId
  /// alone.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestMonumentDonationRecords")]
  public class RequestMonumentDonationRecords : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  public const int PacketId = -1492253670;
public int GetPacketId() => PacketId;
public void WriteToStream(System.IO.Stream stream) => Dispatch.Serializer.Serialize(stream, this);
public static RequestMonumentDonationRecords ReadFromStream(System.IO.Stream stream) => Dispatch.Serializer.Deserialize(stream, null, typeof(RequestMonumentDonationRecords)) as RequestMonumentDonationRecords;
  }

  /// <summary>
  /// Reply carrying donation records as repeated tag 1. An empty result writes no elements and
  /// reads back as an empty list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MonumentDonationRecordsResult")]
  public class MonumentDonationRecordsResult : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    private readonly global::System.Collections.Generic.List<Lorsalio.Server.DonationRecord> _records = new global::System.Collections.Generic.List<Lorsalio.Server.DonationRecord>();
    [global::ProtoBuf.ProtoMember(1, Name=@"records", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Lorsalio.Server.DonationRecord> records
    {
      get { return _records; }
    }

  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  public const int PacketId = 1918147814;
public int GetPacketId() => PacketId;
public void WriteToStream(System.IO.Stream stream) => Dispatch.Serializer.Serialize(stream, this);
public static MonumentDonationRecordsResult ReadFromStream(System.IO.Stream stream) => Dispatch.Serializer.Deserialize(stream, null, typeof(MonumentDonationRecordsResult)) as MonumentDonationRecordsResult;
  }

  /// <summary>
  /// Nested-only record with no PacketId, serialized as an element of
  /// MonumentDonationRecordsResult.records.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DonationRecord")]
  public class DonationRecord : global::ProtoBuf.IExtensible
  {
    private string _recordId;
    /// <summary>
    /// recordId and playerId are the record's only required fields. Both start null until set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"recordId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string recordId
    {
      get { return _recordId; }
      set { _recordId = value; }
    }
    private string _playerId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    /// <summary>
    /// Optional and defaulting to an empty string, so an empty monumentId is left off the wire.
    /// </summary>
    private string _monumentId = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"monumentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string monumentId
    {
      get { return _monumentId; }
      set { _monumentId = value; }
    }
    /// <summary>
    /// Optional long with default 0. A zero time is not written, and a missing tag reads back as 0.
    /// </summary>
    private long _time = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }
    private readonly global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> _resources = new global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount>();
    [global::ProtoBuf.ProtoMember(5, Name=@"resources", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> resources
    {
      get { return _resources; }
    }

    /// <summary>
    /// Nothing in this class ties resourceTotal to the resources list above. Whoever fills a record
    /// sets both values, and a reader sees whatever was written.
    /// </summary>
    private long _resourceTotal = default(long);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"resourceTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long resourceTotal
    {
      get { return _resourceTotal; }
      set { _resourceTotal = value; }
    }
    /// <summary>
    /// Optional display name that defaults to an empty string and is skipped on write when empty.
    /// </summary>
    private string _playerName = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"playerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playerName
    {
      get { return _playerName; }
      set { _playerName = value; }
    }

  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Field-less request whose serialized body is empty; only its PacketId distinguishes it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InitiateUpgradeMonument")]
  public class InitiateUpgradeMonument : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  public const int PacketId = -917557750;
public int GetPacketId() => PacketId;
public void WriteToStream(System.IO.Stream stream) => Dispatch.Serializer.Serialize(stream, this);
public static InitiateUpgradeMonument ReadFromStream(System.IO.Stream stream) => Dispatch.Serializer.Deserialize(stream, null, typeof(InitiateUpgradeMonument)) as InitiateUpgradeMonument;
  }

}
