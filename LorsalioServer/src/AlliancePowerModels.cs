/*
 * Declares the protobuf-net message contracts for an alliance power ranking: a request, a
 * response, and two nested types that hold one row each. `RequestAlliancePowerRanking` and
 * `AlliancePowerRanking` carry a `PacketId` and stream methods, so they can travel as packets on
 * their own. `AlliancePowerRankingEntry` and `AlliancePower` have neither and only travel inside a
 * response. A response holds a list of entries, and each entry holds one `AlliancePower`. Both
 * stream methods hand the object to `Dispatch.Serializer`, and the ProtoMember tags fix the wire
 * layout.
 */
using Lorsalio.Websocket;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.IO;

namespace Lorsalio.Server
{
  /// <summary>
  /// Holds three `long` counters that are written with tags 1 to 3. It is nested in
  /// `AlliancePowerRankingEntry.power` and `RequestAlliancePowerBreakdownResult.power`, so a change
  /// to its tags changes both of those messages on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="AlliancePower")]
  public class AlliancePower : global::ProtoBuf.IExtensible
  {
    private long _total;
    /// <summary>
    /// `IsRequired = true` makes protobuf-net write this field even when it holds 0.
    /// `TwosComplement` encodes it as a plain varint: 5 takes one byte, while any negative value
    /// takes ten bytes. The tag number, not the property name, identifies the field to the other
    /// side, so renaming is harmless but renumbering breaks older peers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long total
    {
      get { return _total; }
      set { _total = value; }
    }

    private long _dominion;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="dominion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long dominion
    {
      get { return _dominion; }
      set { _dominion = value; }
    }

    private long _combined;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="combined", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long combined
    {
      get { return _combined; }
      set { _combined = value; }
    }
    /// <summary>
    /// protobuf-net uses this backing object to store fields whose tags this class does not
    /// declare. A message from a peer with extra fields therefore keeps those bytes and writes them
    /// back out when it is serialized again.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Describes one row of an alliance ranking, with tags 1 to 11. Rows only reach the wire as items
  /// of `AlliancePowerRanking.entries`, because this class has no packet id or stream methods.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="AlliancePowerRankingEntry")]
  public class AlliancePowerRankingEntry : global::ProtoBuf.IExtensible
  {
    private int _rank;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }

    private string _allianceId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string allianceId
    {
      get { return _allianceId; }
      set { _allianceId = value; }
    }

    private string _allianceName;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="allianceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string allianceName
    {
      get { return _allianceName; }
      set { _allianceName = value; }
    }

    private string _allianceTagLine;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="allianceTagLine", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string allianceTagLine
    {
      get { return _allianceTagLine; }
      set { _allianceTagLine = value; }
    }

    private string _allianceLeaderId;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="allianceLeaderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string allianceLeaderId
    {
      get { return _allianceLeaderId; }
      set { _allianceLeaderId = value; }
    }

    private string _allianceLeaderName;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="allianceLeaderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string allianceLeaderName
    {
      get { return _allianceLeaderName; }
      set { _allianceLeaderName = value; }
    }

    private int _allianceLevel;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="allianceLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int allianceLevel
    {
      get { return _allianceLevel; }
      set { _allianceLevel = value; }
    }

    private int _allianceMembers;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name="allianceMembers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int allianceMembers
    {
      get { return _allianceMembers; }
      set { _allianceMembers = value; }
    }

    private int _allianceMembersMax;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name="allianceMembersMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int allianceMembersMax
    {
      get { return _allianceMembersMax; }
      set { _allianceMembersMax = value; }
    }

    /// <summary>
    /// Written as a length-delimited sub-message under tag 10, with `AlliancePower`'s own tags 1 to
    /// 3 inside it. A reader sees the nested fields only through this wrapper.
    /// </summary>
    private AlliancePower _power;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name="power", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public AlliancePower power
    {
      get { return _power; }
      set { _power = value; }
    }

    private int _rankTotal;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name="rankTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// Asks for a ranking window. The four fields are all `IsRequired`, so each one is written even
  /// when it is 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="RequestAlliancePowerRanking")]
  public class RequestAlliancePowerRanking : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    /// <summary>
    /// `GetPacketId` returns this constant, and being `const` it can be read without an instance.
    /// Each packet class in these files declares a different value, so changing it would make this
    /// message indistinguishable from, or unrecognised by, whatever matches on the id.
    /// </summary>
    public const int PacketId = 125849175;
    public int GetPacketId() => PacketId;

    private string _specificAllianceId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="specificAllianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string specificAllianceId
    {
      get { return _specificAllianceId; }
      set { _specificAllianceId = value; }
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

    /// <summary>
    /// A plain int with no mapping to meanings declared in this class. `AlliancePowerRanking` has a
    /// field of the same name under tag 6 rather than tag 4.
    /// </summary>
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
    
    /// <summary>
    /// Hands the whole object, including any stored unknown fields, to `Dispatch.Serializer`, which
    /// writes it to the caller's stream. The stream stays open and is owned by the caller.
    /// </summary>
    public void WriteToStream(Stream stream)
      => Dispatch.Serializer.Serialize(stream, this);
    /// <summary>
    /// Passes `null` as the existing instance and this type to `Dispatch.Serializer.Deserialize`,
    /// then casts the object it returns. The cast throws `InvalidCastException` if an object of
    /// another type comes back.
    /// </summary>
    public static RequestAlliancePowerRanking ReadFromStream(Stream stream)
      => (RequestAlliancePowerRanking)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestAlliancePowerRanking));
  }

  /// <summary>
  /// Answers a ranking request. It carries a total count, the position of one named alliance, the
  /// echoed window and sort settings, the rows themselves and a `long` stamp.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="AlliancePowerRanking")]
  public class AlliancePowerRanking : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public const int PacketId = 30364008;
    public int GetPacketId() => PacketId;

    /// <summary>
    /// The tags here differ from the request's: `rankStart` is 4 here but 2 in
    /// `RequestAlliancePowerRanking`. Code that copies values from request to response must match
    /// the fields by property, not by tag.
    /// </summary>
    private int _countTotal;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="countTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int countTotal
    {
      get { return _countTotal; }
      set { _countTotal = value; }
    }

    private string _specificAllianceId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="specificAllianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string specificAllianceId
    {
      get { return _specificAllianceId; }
      set { _specificAllianceId = value; }
    }

    private int _specificAllianceRank;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="specificAllianceRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int specificAllianceRank
    {
      get { return _specificAllianceRank; }
      set { _specificAllianceRank = value; }
    }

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
    /// The list is created once and has no setter, so it is never null; callers fill it with `Add`.
    /// protobuf-net adds decoded items to this existing list, and an empty list writes no bytes
    /// under tag 7. The field is not marked `IsRequired`, so a response with zero rows is valid.
    /// </summary>
    private readonly List<AlliancePowerRankingEntry> _entries = new List<AlliancePowerRankingEntry>();
    [global::ProtoBuf.ProtoMember(7, Name="entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<AlliancePowerRankingEntry> entries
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
    public void WriteToStream(Stream stream)
      => Dispatch.Serializer.Serialize(stream, this);
    public static AlliancePowerRanking ReadFromStream(Stream stream)
      => (AlliancePowerRanking)Dispatch.Serializer.Deserialize(stream, null, typeof(AlliancePowerRanking));
  }
}
