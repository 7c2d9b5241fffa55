/*
 * Defines protobuf-net message contracts for alliance member rankings, push registration tokens,
 * resource donations and requests, daily rewards, account upgrade, removal and verification, and
 * an empty event-list request. Each top-level message pairs a fixed PacketId constant with
 * WriteToStream and a static ReadFromStream, and both methods hand the whole object to the shared
 * Dispatch.Serializer, so sending and receiving go through one serializer.
 * AllianceMemberRankingEntry and DailyReward have no packet id or stream methods, and in this file
 * they appear only nested inside AllianceMemberRanking and UpdateDailyRewards. Every class
 * implements IExtensible, so fields with tags it does not declare can be kept between a read and a
 * later write.
 */
using System;
using System.Collections.Generic;

using System.IO;
using Lorsalio;
using Lorsalio.Websocket;
namespace Lorsalio.Server {
  /// <summary>
  /// One row of an alliance ranking, carried in AllianceMemberRanking.entries. It has no PacketId
  /// or stream methods of its own. The tag numbers 1 to 9, not the property names, identify each
  /// field on the wire. Renaming a property is harmless, but renumbering or reusing a tag breaks
  /// reading of data written under the old numbering.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceMemberRankingEntry")]
  public class AllianceMemberRankingEntry : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net creates instances through this parameterless constructor when reading. It must
    /// stay public or be otherwise reachable, as it is in every class below.
    /// </summary>
    public AllianceMemberRankingEntry() {}
    
    private int _rank;
    /// <summary>
    /// IsRequired = true makes protobuf-net write rank even when it is 0, so every serialized entry
    /// carries it. TwosComplement is a plain varint: 5 takes one byte, but -1 is sign-extended to
    /// ten bytes. Compare the ZigZag members further down.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private string _playerId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    private string _playerName;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"playerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerName
    {
      get { return _playerName; }
      set { _playerName = value; }
    }
    private bool _playerOnline;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"playerOnline", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool playerOnline
    {
      get { return _playerOnline; }
      set { _playerOnline = value; }
    }
    private PlayerPower _power;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PlayerPower power
    {
      get { return _power; }
      set { _power = value; }
    }
    /// <summary>
    /// The three point totals are 64-bit, so they do not wrap at int's limit of 2,147,483,647.
    /// Under TwosComplement a negative total still costs ten bytes.
    /// </summary>
    private long _pointsWar;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"pointsWar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long pointsWar
    {
      get { return _pointsWar; }
      set { _pointsWar = value; }
    }
    private long _pointsConquest;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"pointsConquest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long pointsConquest
    {
      get { return _pointsConquest; }
      set { _pointsConquest = value; }
    }
    private long _pointsSupport;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"pointsSupport", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long pointsSupport
    {
      get { return _pointsSupport; }
      set { _pointsSupport = value; }
    }
    private int _rankTotal;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"rankTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rankTotal
    {
      get { return _rankTotal; }
      set { _rankTotal = value; }
    }
    /// <summary>
    /// Lazily created storage for fields whose tags this class does not declare. GetExtensionObject
    /// passes it by ref, so the first call with createIfMissing true can allocate it in place. A
    /// call with false on a fresh object leaves it null. The same pattern repeats in every class
    /// below.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Requests a window of an alliance's member ranking. All five fields are required scalars or
  /// strings. rankStart, rankCount and sortCriterion reappear by name in AllianceMemberRanking, but
  /// at shifted tags: 3, 4 and 5 here, versus 4, 5 and 6 there. The two classes therefore cannot be
  /// read as each other even though their names line up.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestAllianceMemberRanking")]
  public class RequestAllianceMemberRanking : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public RequestAllianceMemberRanking() {}
    
    private string _allianceId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string allianceId
    {
      get { return _allianceId; }
      set { _allianceId = value; }
    }
    private string _specificPlayerId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"specificPlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string specificPlayerId
    {
      get { return _specificPlayerId; }
      set { _specificPlayerId = value; }
    }
    /// <summary>
    /// rankStart and rankCount are 32-bit TwosComplement varints. A count of 20 costs one byte,
    /// while any negative value written here costs ten.
    /// </summary>
    private int _rankStart;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"rankStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rankStart
    {
      get { return _rankStart; }
      set { _rankStart = value; }
    }
    private int _rankCount;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"rankCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rankCount
    {
      get { return _rankCount; }
      set { _rankCount = value; }
    }
    private int _sortCriterion;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"sortCriterion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sortCriterion
    {
      get { return _sortCriterion; }
      set { _sortCriterion = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// A compile-time const, so other assemblies that read PacketId embed this value when they
    /// compile. If the number changes, they keep the old one until rebuilt. GetPacketId reads it at
    /// run time instead.
    /// </summary>
    public const int PacketId = 1735344662;

    /// <summary>
    /// Gives instance-level access to the type's constant. Code holding the object only through an
    /// interface reference can learn which message it has. Every instance of the class returns the
    /// same value.
    /// </summary>
    public int GetPacketId() {
      return PacketId;
    }

    /// <summary>
    /// Serializes the whole object, all fields and any kept extension data, by passing it to the
    /// shared Dispatch.Serializer. Writing starts wherever the stream currently stands.
    /// </summary>
    public void WriteToStream(Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    /// <summary>
    /// Static because no instance exists yet. It asks Dispatch.Serializer for an object of this
    /// type and casts the result. The cast throws InvalidCastException if some other type comes
    /// back, and a null result passes through as null.
    /// </summary>
    public static RequestAllianceMemberRanking ReadFromStream(Stream stream) { 
      return (RequestAllianceMemberRanking)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestAllianceMemberRanking));
    }
  }
  
  /// <summary>
  /// Ranking reply: a total count, a particular player's id and rank, the window and sort fields
  /// named like the request's, the page rows in entries, and a 64-bit lastUpdated. Every scalar and
  /// string is required, and only entries may be absent on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceMemberRanking")]
  public class AllianceMemberRanking : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public AllianceMemberRanking() {}
    
    /// <summary>
    /// countTotal is a plain int, separate from entries.Count. Nothing in this class ties the two
    /// together, so callers must keep them consistent.
    /// </summary>
    private int _countTotal;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"countTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int countTotal
    {
      get { return _countTotal; }
      set { _countTotal = value; }
    }
    private string _specificPlayerId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"specificPlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string specificPlayerId
    {
      get { return _specificPlayerId; }
      set { _specificPlayerId = value; }
    }
    private int _specificPlayerRank;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"specificPlayerRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int specificPlayerRank
    {
      get { return _specificPlayerRank; }
      set { _specificPlayerRank = value; }
    }
    private int _rankStart;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"rankStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rankStart
    {
      get { return _rankStart; }
      set { _rankStart = value; }
    }
    private int _rankCount;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"rankCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rankCount
    {
      get { return _rankCount; }
      set { _rankCount = value; }
    }
    private int _sortCriterion;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"sortCriterion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sortCriterion
    {
      get { return _sortCriterion; }
      set { _sortCriterion = value; }
    }
    /// <summary>
    /// A readonly field behind a getter-only property, so the list object is never replaced.
    /// protobuf-net fills a repeated member by adding to the list the getter returns. A reader
    /// appends rows to whatever the list already holds, which on a fresh instance is nothing. An
    /// empty list writes nothing. Because the member is not packed, each entry is written as its
    /// own tag-7 nested message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllianceMemberRankingEntry> _entries = new global::System.Collections.Generic.List<AllianceMemberRankingEntry>();
    [global::ProtoBuf.ProtoMember(7, Name=@"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllianceMemberRankingEntry> entries
    {
      get { return _entries; }
    }
  
    private long _lastUpdated;
    /// <summary>
    /// Required like the other scalars, so a lastUpdated of 0 is still written as tag 8. It follows
    /// the repeated tag 7 on the wire because protobuf-net writes fields in tag order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"lastUpdated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long lastUpdated
    {
      get { return _lastUpdated; }
      set { _lastUpdated = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Negative constants are valid ids, since the value is an ordinary int returned by
    /// GetPacketId. They are not offsets into anything in this file.
    /// </summary>
    public const int PacketId = -1224695515;

    public int GetPacketId() {
      return PacketId;
    }

    public void WriteToStream(Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static AllianceMemberRanking ReadFromStream(Stream stream) { 
      return (AllianceMemberRanking)Dispatch.Serializer.Deserialize(stream, null, typeof(AllianceMemberRanking));
    }
  }
  
  /// <summary>
  /// Carries one required string, gcmId, and nothing else. Its shape matches RegisterAPNSID except
  /// that the latter adds a bool flag at tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegisterGCMID")]
  public class RegisterGCMID : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public RegisterGCMID() {}
    
    private string _gcmId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"gcmId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gcmId
    {
      get { return _gcmId; }
      set { _gcmId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public const int PacketId = -614608151;

    public int GetPacketId() {
      return PacketId;
    }

    public void WriteToStream(Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static RegisterGCMID ReadFromStream(Stream stream) { 
      return (RegisterGCMID)Dispatch.Serializer.Deserialize(stream, null, typeof(RegisterGCMID));
    }
  }
  
  /// <summary>
  /// Registers an apnsId string together with an isDevId flag. Both are required, so the flag is
  /// written as a one-byte varint 0 when false rather than being left out.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegisterAPNSID")]
  public class RegisterAPNSID : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public RegisterAPNSID() {}
    
    private string _apnsId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"apnsId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string apnsId
    {
      get { return _apnsId; }
      set { _apnsId = value; }
    }
    private bool _isDevId;
    /// <summary>
    /// DataFormat.Default for a bool writes a varint of 0 or 1. A reader that finds tag 2 missing
    /// leaves the field at the C# default, false.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"isDevId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isDevId
    {
      get { return _isDevId; }
      set { _isDevId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public const int PacketId = -2032713006;

    public int GetPacketId() {
      return PacketId;
    }

    public void WriteToStream(Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static RegisterAPNSID ReadFromStream(Stream stream) { 
      return (RegisterAPNSID)Dispatch.Serializer.Deserialize(stream, null, typeof(RegisterAPNSID));
    }
  }
  
  /// <summary>
  /// Names a target playerId and a repeated list of ResourceAmount rows. The list uses the same
  /// getter-only, append-on-read pattern as AllianceMemberRanking.entries. A donation with an empty
  /// list serializes only the player id, and reading it yields an empty, non-null list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DonateToPlayer")]
  public class DonateToPlayer : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public DonateToPlayer() {}
    
    private string _playerId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    /// <summary>
    /// Each ResourceAmount is written as a separate tag-2 nested message, in list order. Duplicate
    /// rows for the same resource are kept as separate elements; nothing here merges them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ResourceAmount> _resources = new global::System.Collections.Generic.List<ResourceAmount>();
    [global::ProtoBuf.ProtoMember(2, Name=@"resources", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ResourceAmount> resources
    {
      get { return _resources; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public const int PacketId = -413718293;

    public int GetPacketId() {
      return PacketId;
    }

    public void WriteToStream(Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static DonateToPlayer ReadFromStream(Stream stream) { 
      return (DonateToPlayer)Dispatch.Serializer.Deserialize(stream, null, typeof(DonateToPlayer));
    }
  }

  /// <summary>
  /// Holds only a repeated list of ints. Apart from the extension data it has no other state, so an
  /// instance with an empty list serializes to no fields at all.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChangeResourceRequests")]
  public class ChangeResourceRequests : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public ChangeResourceRequests() { }

    /// <summary>
    /// Repeated ints with ZigZag encoding. Each value n becomes (n &lt;&lt; 1) ^ (n &gt;&gt; 31)
    /// before varint writing: -1 becomes 1 and 1 becomes 2, and -64 becomes 127, each still one
    /// byte, where TwosComplement would spend ten bytes on any negative. The member is not packed,
    /// so every element carries its own tag byte.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _requestedResources = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name = @"requestedResources", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public global::System.Collections.Generic.List<int> requestedResources
    {
      get { return _requestedResources; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    public const int PacketId = -1409925662;

    public int GetPacketId()
    {
      return PacketId;
    }

    public void WriteToStream(Stream stream)
    {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static ChangeResourceRequests ReadFromStream(Stream stream)
    {
      return (ChangeResourceRequests)Dispatch.Serializer.Deserialize(stream, null, typeof(ChangeResourceRequests));
    }
  }
  
  /// <summary>
  /// One reward description, carried in UpdateDailyRewards.rewards, with no packet id of its own.
  /// It mixes a required ZigZag rewardType and canBeCollected, two repeated nested lists (label and
  /// image), and the one optional scalar in this file, endTime.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DailyReward")]
  public class DailyReward : global::ProtoBuf.IExtensible
  {
    public DailyReward() {}
    
    private int _rewardType;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"rewardType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int rewardType
    {
      get { return _rewardType; }
      set { _rewardType = value; }
    }
    /// <summary>
    /// label and image follow the getter-only list pattern. Each element is a separate nested
    /// message at tag 2 or 3, and empty lists add nothing to the output.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
    [global::ProtoBuf.ProtoMember(2, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Label> label
    {
      get { return _label; }
    }

    private readonly global::System.Collections.Generic.List<Image> _image = new global::System.Collections.Generic.List<Image>();
    [global::ProtoBuf.ProtoMember(3, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Image> image
    {
      get { return _image; }
    }

    /// <summary>
    /// IsRequired = false together with DefaultValue(0) tells protobuf-net to skip endTime when it
    /// is 0. The initializer makes a missing field read back as 0. A value of 0 and a field that
    /// was never sent therefore look the same to the reader, while any nonzero endTime is written
    /// as a TwosComplement varint.
    /// </summary>
    private long _endTime = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long endTime
    {
      get { return _endTime; }
      set { _endTime = value; }
    }
    private bool _canBeCollected;
    /// <summary>
    /// Required, so false is written explicitly as a varint 0 at tag 5 instead of being omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"canBeCollected", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool canBeCollected
    {
      get { return _canBeCollected; }
      set { _canBeCollected = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Two independent repeated fields: rewards holds full DailyReward messages, and removedRewards
  /// holds plain ZigZag ints. Either may be empty, in which case its tag is absent from the output.
  /// Both lists may also be empty together, leaving a message with no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateDailyRewards")]
  public class UpdateDailyRewards : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public UpdateDailyRewards() {}
    
    private readonly global::System.Collections.Generic.List<DailyReward> _rewards = new global::System.Collections.Generic.List<DailyReward>();
    [global::ProtoBuf.ProtoMember(1, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DailyReward> rewards
    {
      get { return _rewards; }
    }

    private readonly global::System.Collections.Generic.List<int> _removedRewards = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Same ZigZag, unpacked int encoding as ChangeResourceRequests.requestedResources, so small
    /// negative values stay at one byte each.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"removedRewards", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public global::System.Collections.Generic.List<int> removedRewards
    {
      get { return _removedRewards; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public const int PacketId = 489117268;

    public int GetPacketId() {
      return PacketId;
    }

    public void WriteToStream(Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static UpdateDailyRewards ReadFromStream(Stream stream) { 
      return (UpdateDailyRewards)Dispatch.Serializer.Deserialize(stream, null, typeof(UpdateDailyRewards));
    }
  }

  /// <summary>
  /// Sends one rewardType, written with ZigZag at tag 1 exactly as DailyReward.rewardType is. A
  /// value taken from a DailyReward can be copied here without conversion.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimDailyReward")]
  public class ClaimDailyReward : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public ClaimDailyReward() {}
    
    private int _rewardType;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"rewardType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int rewardType
    {
      get { return _rewardType; }
      set { _rewardType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public const int PacketId = -212702996;

    public int GetPacketId() {
      return PacketId;
    }

    public void WriteToStream(Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static ClaimDailyReward ReadFromStream(Stream stream) { 
      return (ClaimDailyReward)Dispatch.Serializer.Deserialize(stream, null, typeof(ClaimDailyReward));
    }
  }
  
  /// <summary>
  /// Carries email, password and username as three required length-delimited strings. The class
  /// only stores them in plain fields and hands them to Dispatch.Serializer unchanged; nothing here
  /// validates or transforms them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpgradeAccount")]
  public class UpgradeAccount : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public UpgradeAccount() {}
    
    private string _email;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string email
    {
      get { return _email; }
      set { _email = value; }
    }
    private string _password;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string password
    {
      get { return _password; }
      set { _password = value; }
    }
    private string _username;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public const int PacketId = 1371143313;

    public int GetPacketId() {
      return PacketId;
    }

    public void WriteToStream(Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static UpgradeAccount ReadFromStream(Stream stream) { 
      return (UpgradeAccount)Dispatch.Serializer.Deserialize(stream, null, typeof(UpgradeAccount));
    }
  }
  
  /// <summary>
  /// A single required ZigZag status int. ZigZag keeps small negative codes compact: -2 encodes as
  /// 3 and takes one byte.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpgradeAccountStatus")]
  public class UpgradeAccountStatus : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public UpgradeAccountStatus() {}
    
    private int _status;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public const int PacketId = -1880668189;

    public int GetPacketId() {
      return PacketId;
    }

    public void WriteToStream(Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static UpgradeAccountStatus ReadFromStream(Stream stream) { 
      return (UpgradeAccountStatus)Dispatch.Serializer.Deserialize(stream, null, typeof(UpgradeAccountStatus));
    }
  }
  
  /// <summary>
  /// Holds a single required ZigZag int named remove. Because it is required, even 0 appears on the
  /// wire as tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemoveAccount")]
  public class RemoveAccount : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public RemoveAccount() {}
    
    private int _remove;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"remove", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int remove
    {
      get { return _remove; }
      set { _remove = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public const int PacketId = 817134825;

    public int GetPacketId() {
      return PacketId;
    }

    public void WriteToStream(Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static RemoveAccount ReadFromStream(Stream stream) { 
      return (RemoveAccount)Dispatch.Serializer.Deserialize(stream, null, typeof(RemoveAccount));
    }
  }
  
  /// <summary>
  /// Same one-field ZigZag shape as UpgradeAccountStatus, distinguished only by its contract name
  /// and PacketId. Both ends have to agree on the type by id, since the bodies are structurally
  /// identical.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemoveAccountStatus")]
  public class RemoveAccountStatus : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public RemoveAccountStatus() {}
    
    private int _status;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public const int PacketId = 405153339;

    public int GetPacketId() {
      return PacketId;
    }

    public void WriteToStream(Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static RemoveAccountStatus ReadFromStream(Stream stream) { 
      return (RemoveAccountStatus)Dispatch.Serializer.Deserialize(stream, null, typeof(RemoveAccountStatus));
    }
  }
  
  /// <summary>
  /// One required ZigZag int, resend, in the same one-field form as RemoveAccount.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResendVerification")]
  public class ResendVerification : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public ResendVerification() {}
    
    private int _resend;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"resend", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int resend
    {
      get { return _resend; }
      set { _resend = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public const int PacketId = 2074276374;

    public int GetPacketId() {
      return PacketId;
    }

    public void WriteToStream(Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static ResendVerification ReadFromStream(Stream stream) { 
      return (ResendVerification)Dispatch.Serializer.Deserialize(stream, null, typeof(ResendVerification));
    }
  }
  
  /// <summary>
  /// A status reply with the same single-field layout as the other status messages. Its bytes alone
  /// cannot tell it apart from them; only the id paired with it can.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResendVerificationStatus")]
  public class ResendVerificationStatus : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public ResendVerificationStatus() {}
    
    private int _status;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public const int PacketId = 2116109736;

    public int GetPacketId() {
      return PacketId;
    }

    public void WriteToStream(Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static ResendVerificationStatus ReadFromStream(Stream stream) { 
      return (ResendVerificationStatus)Dispatch.Serializer.Deserialize(stream, null, typeof(ResendVerificationStatus));
    }
  }
  
  /// <summary>
  /// Carries a single required email string at tag 1, the same tag and format that UpgradeAccount
  /// uses for its email.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AccountVerified")]
  public class AccountVerified : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public AccountVerified() {}
    
    private string _email;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string email
    {
      get { return _email; }
      set { _email = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public const int PacketId = 2084456437;

    public int GetPacketId() {
      return PacketId;
    }

    public void WriteToStream(Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static AccountVerified ReadFromStream(Stream stream) { 
      return (AccountVerified)Dispatch.Serializer.Deserialize(stream, null, typeof(AccountVerified));
    }
  }
  
  /// <summary>
  /// Declares no fields, so a fresh instance's serialized body holds only whatever its extension
  /// object has kept, which is nothing. The message is identified entirely by its PacketId.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestEventList")]
  public class RequestEventList : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public RequestEventList() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Like every PacketId here, this const must differ from the other message types' ids for
    /// GetPacketId to tell the types apart.
    /// </summary>
    public const int PacketId = 2138676393;

    public int GetPacketId() {
      return PacketId;
    }

    public void WriteToStream(Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    /// <summary>
    /// Follows the same static read-and-cast path as the other messages. With no declared fields,
    /// the resulting instance carries no data beyond its type and any kept extension fields.
    /// </summary>
    public static RequestEventList ReadFromStream(Stream stream) { 
      return (RequestEventList)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestEventList));
    }
  }
  
}
