/*
 * Message contracts for squad movement data. RequestSquadMovements is an empty request, and
 * SquadMovements replies with a list of SquadMovement entries. RequestEnemySquadDetails is keyed
 * by a squad id, and EnemySquadDetails replies with one SquadMovement and an optional BattleSquad.
 * SquadMovement and SquadMovementTile have no PacketId and are serialized only inside those
 * replies, with each movement holding two optional tile descriptions. Tag numbers and DataFormat
 * settings in the ProtoMember attributes fix the wire layout.
 */
namespace Lorsalio.Server {
  using System;
  using ProtoBuf = global::ProtoBuf;
  using System.Collections.Generic;
  /// <summary>
  /// Field-less request whose serialized body is empty, so its PacketId is all that identifies it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestSquadMovements")]
  public class RequestSquadMovements : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  public const int PacketId = 2144866009;
public int GetPacketId() => PacketId;
public void WriteToStream(System.IO.Stream stream) => Dispatch.Serializer.Serialize(stream, this);
public static RequestSquadMovements ReadFromStream(System.IO.Stream stream) => Dispatch.Serializer.Deserialize(stream, null, typeof(RequestSquadMovements)) as RequestSquadMovements;
  }

  /// <summary>
  /// One movement entry, used both in the SquadMovements list and as the required movement of
  /// EnemySquadDetails.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SquadMovement")]
  public class SquadMovement : global::ProtoBuf.IExtensible
  {
    private string idField;
    /// <summary>
    /// The only required field of a movement. It is written on every serialization and starts null
    /// until set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return idField; }
      set { idField = value; }
    }
    /// <summary>
    /// playerId, allianceId and defenderId are optional and default to an empty string. Empty
    /// values are omitted on write and read back as empty, not null.
    /// </summary>
    private string _playerId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    private string _allianceId = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string allianceId
    {
      get { return _allianceId; }
      set { _allianceId = value; }
    }
    private string _defenderId = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"defenderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string defenderId
    {
      get { return _defenderId; }
      set { _defenderId = value; }
    }
    /// <summary>
    /// Optional nested Lorsalio.Server.Task that starts null and is not written while null. The
    /// fully qualified name keeps it apart from other Task types.
    /// </summary>
    private Lorsalio.Server.Task _task = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"task", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Lorsalio.Server.Task))]
    public Lorsalio.Server.Task task
    {
      get { return _task; }
      set { _task = value; }
    }
    /// <summary>
    /// Optional flag with default false. Only true is written, and a missing tag reads back as
    /// false.
    /// </summary>
    private bool _revealed = default(bool);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"revealed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool revealed
    {
      get { return _revealed; }
      set { _revealed = value; }
    }
    /// <summary>
    /// attackingTile and defendingTile are independent optional tiles. Either may be null on the
    /// wire, so readers must check each one.
    /// </summary>
    private Lorsalio.Server.SquadMovementTile _attackingTile = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"attackingTile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Lorsalio.Server.SquadMovementTile))]
    public Lorsalio.Server.SquadMovementTile attackingTile
    {
      get { return _attackingTile; }
      set { _attackingTile = value; }
    }
    private Lorsalio.Server.SquadMovementTile _defendingTile = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"defendingTile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Lorsalio.Server.SquadMovementTile))]
    public Lorsalio.Server.SquadMovementTile defendingTile
    {
      get { return _defendingTile; }
      set { _defendingTile = value; }
    }
    /// <summary>
    /// Optional ZigZag int whose default is 0, so a commander of 0 is not written.
    /// </summary>
    private int _commander = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"commander", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int commander
    {
      get { return _commander; }
      set { _commander = value; }
    }

  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Nested-only tile description whose three ints are optional ZigZag fields with default 0. An
  /// all-zero tile that is not null is still written, as an empty nested message. It reads back as
  /// a non-null tile with zero values.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SquadMovementTile")]
  public class SquadMovementTile : global::ProtoBuf.IExtensible
  {
    private int _mapLocationTerrainType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mapLocationTerrainType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mapLocationTerrainType
    {
      get { return _mapLocationTerrainType; }
      set { _mapLocationTerrainType = value; }
    }
    private int _mapLocationEntityType = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mapLocationEntityType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mapLocationEntityType
    {
      get { return _mapLocationEntityType; }
      set { _mapLocationEntityType = value; }
    }
    private int _mapLocationEntityLevel = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mapLocationEntityLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mapLocationEntityLevel
    {
      get { return _mapLocationEntityLevel; }
      set { _mapLocationEntityLevel = value; }
    }

  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Reply holding the movement list as repeated tag 1. An empty reply writes no elements and reads
  /// back as an empty list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SquadMovements")]
  public class SquadMovements : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    /// <summary>
    /// Readonly list without a setter, so deserialization adds decoded movements to this instance's
    /// list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Lorsalio.Server.SquadMovement> _movements = new global::System.Collections.Generic.List<Lorsalio.Server.SquadMovement>();
    [global::ProtoBuf.ProtoMember(1, Name=@"movements", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Lorsalio.Server.SquadMovement> movements
    {
      get { return _movements; }
    }

  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  public const int PacketId = -1775832406;
public int GetPacketId() => PacketId;
public void WriteToStream(System.IO.Stream stream) => Dispatch.Serializer.Serialize(stream, this);
public static SquadMovements ReadFromStream(System.IO.Stream stream) => Dispatch.Serializer.Deserialize(stream, null, typeof(SquadMovements)) as SquadMovements;
  }

  /// <summary>
  /// Request naming one squad by id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestEnemySquadDetails")]
  public class RequestEnemySquadDetails : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    private string _squadId;
    /// <summary>
    /// Required string, emitted on every write. It starts null until a caller sets it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"squadId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string squadId
    {
      get { return _squadId; }
      set { _squadId = value; }
    }

  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  public const int PacketId = 1576279457;
public int GetPacketId() => PacketId;
public void WriteToStream(System.IO.Stream stream) => Dispatch.Serializer.Serialize(stream, this);
public static RequestEnemySquadDetails ReadFromStream(System.IO.Stream stream) => Dispatch.Serializer.Deserialize(stream, null, typeof(RequestEnemySquadDetails)) as RequestEnemySquadDetails;
  }

  /// <summary>
  /// Reply pairing one movement with optional squad details.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnemySquadDetails")]
  public class EnemySquadDetails : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    private Lorsalio.Server.SquadMovement _movement;
    /// <summary>
    /// Required nested movement, written on every serialization. It has no initializer, so it stays
    /// null until assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"movement", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Lorsalio.Server.SquadMovement movement
    {
      get { return _movement; }
      set { _movement = value; }
    }
    private Lorsalio.Server.BattleSquad _squad = null;
    /// <summary>
    /// Optional and null by default. When it is null, tag 2 is omitted and the reply carries only
    /// the movement.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"squad", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Lorsalio.Server.BattleSquad))]
    public Lorsalio.Server.BattleSquad squad
    {
      get { return _squad; }
      set { _squad = value; }
    }

  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  public const int PacketId = 1685412912;
public int GetPacketId() => PacketId;
public void WriteToStream(System.IO.Stream stream) => Dispatch.Serializer.Serialize(stream, this);
/// <summary>
/// The as cast yields null rather than throwing when the deserialized object is not an
/// EnemySquadDetails.
/// </summary>
public static EnemySquadDetails ReadFromStream(System.IO.Stream stream) => Dispatch.Serializer.Deserialize(stream, null, typeof(EnemySquadDetails)) as EnemySquadDetails;
  }

}
