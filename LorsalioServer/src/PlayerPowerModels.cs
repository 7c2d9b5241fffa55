/*
 * Declares protobuf-net contracts for a player power ranking, laid out in parallel with the
 * alliance ranking contracts. `RequestPlayerPowerRanking` sends a target player id, a window start
 * and count, and a sort value. `PlayerPowerRanking` returns a count, the target's rank, the echoed
 * settings, a list of `PlayerPowerRankingEntry` rows and a `long` stamp. Each row nests a
 * `PlayerPower` with three `int` counters. Only the request and response carry packet ids and
 * stream methods that call `Dispatch.Serializer`.
 */
using Lorsalio.Websocket;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.IO;

namespace Lorsalio.Server
{
  /// <summary>
  /// Uses `int` where `AlliancePower` uses `long`, so each value tops out at 2,147,483,647, and an
  /// `int` sum that goes past that wraps to a negative number unless it is computed in a checked
  /// context. As a `TwosComplement` varint, such a negative value costs ten bytes on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PlayerPower")]
  public class PlayerPower : global::ProtoBuf.IExtensible
  {
    private int _total;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int total
    {
      get { return _total; }
      set { _total = value; }
    }

    private int _military;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="military", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int military
    {
      get { return _military; }
      set { _military = value; }
    }

    private int _hero;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="hero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hero
    {
      get { return _hero; }
      set { _hero = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// One row of a player ranking under tags 1 to 7. It names the player's alliance by id and name
  /// but nests `PlayerPower`, not `AlliancePower`.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PlayerPowerRankingEntry")]
  public class PlayerPowerRankingEntry : global::ProtoBuf.IExtensible
  {
    private int _rank;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }

    private string _playerId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }

    private string _playerName;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="playerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerName
    {
      get { return _playerName; }
      set { _playerName = value; }
    }

    private string _allianceId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string allianceId
    {
      get { return _allianceId; }
      set { _allianceId = value; }
    }

    private string _allianceName;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="allianceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string allianceName
    {
      get { return _allianceName; }
      set { _allianceName = value; }
    }

    /// <summary>
    /// Nested as a length-delimited sub-message under tag 6. `PlayerPower`'s own tags 1 to 3 sit
    /// inside it.
    /// </summary>
    private PlayerPower _power;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="power", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PlayerPower power
    {
      get { return _power; }
      set { _power = value; }
    }

    private int _rankTotal;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="rankTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rankTotal
    {
      get { return _rankTotal; }
      set { _rankTotal = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Mirrors `RequestAlliancePowerRanking` tag for tag, except that tag 1 holds a player id instead
  /// of an alliance id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="RequestPlayerPowerRanking")]
  public class RequestPlayerPowerRanking : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    /// <summary>
    /// Returned by `GetPacketId`. It must differ from every other packet's id for a receiver that
    /// selects the message type by this value.
    /// </summary>
    public const int PacketId = -754357823;
    public int GetPacketId() => PacketId;

    private string _specificPlayerId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="specificPlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string specificPlayerId
    {
      get { return _specificPlayerId; }
      set { _specificPlayerId = value; }
    }

    private int _rankStart;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="rankStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rankStart
    {
      get { return _rankStart; }
      set { _rankStart = value; }
    }

    private int _rankCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="rankCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rankCount
    {
      get { return _rankCount; }
      set { _rankCount = value; }
    }

    private int _sortCriterion;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="sortCriterion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sortCriterion
    {
      get { return _sortCriterion; }
      set { _sortCriterion = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    public void WriteToStream(Stream stream)
      => Dispatch.Serializer.Serialize(stream, this);
    public static RequestPlayerPowerRanking ReadFromStream(Stream stream)
      => (RequestPlayerPowerRanking)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestPlayerPowerRanking));
  }

  /// <summary>
  /// Response to `RequestPlayerPowerRanking`, with the same tag layout as `AlliancePowerRanking`.
  /// Tags 2 and 3 refer to a player, and the rows are `PlayerPowerRankingEntry`.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PlayerPowerRanking")]
  public class PlayerPowerRanking : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public const int PacketId = -1666188014;
    public int GetPacketId() => PacketId;

    private int _countTotal;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="countTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int countTotal
    {
      get { return _countTotal; }
      set { _countTotal = value; }
    }

    private string _specificPlayerId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="specificPlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string specificPlayerId
    {
      get { return _specificPlayerId; }
      set { _specificPlayerId = value; }
    }

    private int _specificPlayerRank;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="specificPlayerRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int specificPlayerRank
    {
      get { return _specificPlayerRank; }
      set { _specificPlayerRank = value; }
    }

    /// <summary>
    /// Tag 4 here, but tag 2 for the same property name in the request. Values are matched across
    /// the two messages by property, never by tag.
    /// </summary>
    private int _rankStart;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="rankStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rankStart
    {
      get { return _rankStart; }
      set { _rankStart = value; }
    }

    private int _rankCount;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="rankCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rankCount
    {
      get { return _rankCount; }
      set { _rankCount = value; }
    }

    private int _sortCriterion;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="sortCriterion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sortCriterion
    {
      get { return _sortCriterion; }
      set { _sortCriterion = value; }
    }

    /// <summary>
    /// Never null, because it is created with the object and has no setter. Decoding appends to it,
    /// so reading into an already-filled instance would add rows after the existing ones. An empty
    /// list writes nothing under tag 7.
    /// </summary>
    private readonly List<PlayerPowerRankingEntry> _entries = new List<PlayerPowerRankingEntry>();
    [global::ProtoBuf.ProtoMember(7, Name="entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PlayerPowerRankingEntry> entries
    {
      get { return _entries; }
    }

    private long _lastUpdated;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name="lastUpdated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long lastUpdated
    {
      get { return _lastUpdated; }
      set { _lastUpdated = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    /// <summary>
    /// Serializes through `Dispatch.Serializer`, including any unknown fields stored in
    /// `extensionObject`. The caller keeps ownership of the stream.
    /// </summary>
    public void WriteToStream(Stream stream)
      => Dispatch.Serializer.Serialize(stream, this);
    /// <summary>
    /// Returns a new `PlayerPowerRanking` built by `Dispatch.Serializer` from the stream. The cast
    /// throws `InvalidCastException` if the serializer returns another type.
    /// </summary>
    public static PlayerPowerRanking ReadFromStream(Stream stream)
      => (PlayerPowerRanking)Dispatch.Serializer.Deserialize(stream, null, typeof(PlayerPowerRanking));
  }
}
