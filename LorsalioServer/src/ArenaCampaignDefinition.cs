/*
 * Declares protobuf-net contracts for notification settings and for arena campaigns and contests,
 * plus the websocket packets that carry them. Classes that implement IProtocolBufferData and
 * IStreamableData are whole packets: each has a PacketId constant, writes itself with
 * WriteToStream and is rebuilt by a static ReadFromStream, both through the shared
 * Dispatch.Serializer. ArenaContestLoot, ArenaModification, ArenaRestriction and the two
 * definition classes have no packet id and travel only nested inside result packets. Because
 * ReadFromStream is bound to one type, a reader must choose the class before decoding, and the
 * packet ids are the only per-type tag these classes expose.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Lorsalio.Websocket;
using ProtoBuf;
using System.Security.Cryptography;

namespace Lorsalio.Server
{
    #region NotificationsSettings
    // --------------------------------------------------------
    // NOTIFICATIONS SUBSYSTEM
    // --------------------------------------------------------

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NotificationSettingResult")]
    public partial class NotificationSettingResult : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// The parameterless constructor lets the serializer create an empty instance and then fill
        /// its members from the stream.
        /// </summary>
        public NotificationSettingResult() { }

        /// <summary>
        /// The list is created once and exposed through a get-only property, so decoding appends
        /// entries to this same instance and the property never returns null. Callers change its
        /// contents, never the reference. An empty list writes no tag-1 entries at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NotificationSetting> _setting = new global::System.Collections.Generic.List<NotificationSetting>();
        /// <summary>
        /// The number 1, not the property name, identifies this field on the wire. Renaming the
        /// property leaves the encoding unchanged, but changing the number breaks decoding against
        /// data written with the old number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"setting", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NotificationSetting> setting
        {
            get { return _setting; }
        }

        /// <summary>
        /// Holds any fields read from the stream that match no declared tag, so they are kept and
        /// written out again instead of being dropped. It stays null until the library asks for it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit IExtensible implementation. Extensible.GetExtensionObject creates
        /// the backing extension only when createIfMissing is true and the field is still null.
        /// Otherwise it returns the current value, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #region PacketId

        /// <summary>
        /// This constant is compiled into every caller that references it directly, so changing it
        /// needs those callers rebuilt as well.
        /// </summary>
        public const int PacketId = 1242686274;

        /// <summary>
        /// Returns the same constant through an instance call, so code that holds the object only
        /// through an interface can still read the type's id.
        /// </summary>
        public int GetPacketId() { return PacketId; }

        #endregion

        #region Stream Methods

        /// <summary>
        /// Serialization goes entirely through the shared Dispatch.Serializer. This method itself
        /// adds neither the packet id nor a length prefix.
        /// </summary>
        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        /// <summary>
        /// Passing null as the existing value asks for a newly built object of the given type. The
        /// cast throws InvalidCastException if anything other than a NotificationSettingResult
        /// comes back.
        /// </summary>
        public static global::Lorsalio.Server.NotificationSettingResult ReadFromStream(Stream stream)
        {
            return (global::Lorsalio.Server.NotificationSettingResult)Dispatch.Serializer.Deserialize(stream, null, typeof(NotificationSettingResult));
        }

        #endregion

    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SetNotificationSetting")]
    public partial class SetNotificationSetting : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        public SetNotificationSetting() { }

        private int _category;
        /// <summary>
        /// ZigZag keeps small negative values short. For example, -1 is written as 1 and 2 is
        /// written as 4, each in one byte, whereas plain varint encoding would spend ten bytes on
        /// -1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"category", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int category
        {
            get { return _category; }
            set { _category = value; }
        }
        private bool _receiveOnline;
        /// <summary>
        /// IsRequired makes the flag go onto the wire even when it is false, so every encoded
        /// message contains it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"receiveOnline", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool receiveOnline
        {
            get { return _receiveOnline; }
            set { _receiveOnline = value; }
        }
        private bool _receiveOffline;
        /// <summary>
        /// Nothing here ties receiveOffline to receiveOnline, so every combination of the two flags
        /// is encoded exactly as set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"receiveOffline", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool receiveOffline
        {
            get { return _receiveOffline; }
            set { _receiveOffline = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #region PacketId

        /// <summary>
        /// The field is a plain int with no sign restriction, so a negative id works the same way
        /// as a positive one.
        /// </summary>
        public const int PacketId = -1977247933;

        public int GetPacketId() { return PacketId; }

        #endregion

        #region Stream Methods

        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static global::Lorsalio.Server.SetNotificationSetting ReadFromStream(Stream stream)
        {
            return (global::Lorsalio.Server.SetNotificationSetting)Dispatch.Serializer.Deserialize(stream, null, typeof(SetNotificationSetting));
        }

        #endregion

    }

    #endregion NotificationsSettings

// -------------------
// ARENA SUBSYSTEM
// -------------------

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ArenaContestLoot")]
public partial class ArenaContestLoot : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// The extension holder is declared before the data fields here, unlike in the other classes.
  /// Source order has no effect on encoding, which follows tag numbers.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;

    public ArenaContestLoot() {}
  
    private int _resourceType = default(int);
    /// <summary>
    /// IsRequired false together with DefaultValue(0) means a zero is left off the wire and an
    /// absent field reads back as 0. The initializer and the attribute must agree. If the
    /// initializer were 5 and the attribute 0, writing 0 would skip the field and reading it back
    /// would give 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"resourceType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int resourceType
    {
      get { return _resourceType; }
      set { _resourceType = value; }
    }
    private int _minAmount = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"minAmount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int minAmount
    {
      get { return _minAmount; }
      set { _minAmount = value; }
    }
    private int _maxAmount = default(int);
    /// <summary>
    /// Uses ZigZag like the other numeric loot fields. For example, a maxAmount of 3 is written as
    /// varint 6 in a single byte, and -3 is written as 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxAmount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxAmount
    {
      get { return _maxAmount; }
      set { _maxAmount = value; }
    }
    private int _event = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"event", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int @event
    {
      get { return _event; }
      set { _event = value; }
    }
    private int _importance = default(int);
    /// <summary>
    /// Follows the same optional, default-zero rule, so setting importance to 0 removes it from the
    /// encoded loot entry.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"importance", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int importance
    {
      get { return _importance; }
      set { _importance = value; }
    }
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ArenaContestDefinition")]
public partial class ArenaContestDefinition : global::ProtoBuf.IExtensible
{
  public ArenaContestDefinition() {}
  
    private int _type;
    /// <summary>
    /// Numbering starts at 2 because id, declared further down, owns tag 1. Readers match by
    /// number, so this declaration order does not matter.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _npcSquads;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"npcSquads", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int npcSquads
    {
      get { return _npcSquads; }
      set { _npcSquads = value; }
    }
    private bool _spreadsheetData;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"spreadsheetData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool spreadsheetData
    {
      get { return _spreadsheetData; }
      set { _spreadsheetData = value; }
    }
    private int _sortOrder;
    /// <summary>
    /// Unlike the ZigZag ints, sortOrder uses TwosComplement. A value such as 5 costs one byte, but
    /// -1 is sign-extended and takes ten bytes. Switching formats would change how existing encoded
    /// values decode.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"sortOrder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sortOrder
    {
      get { return _sortOrder; }
      set { _sortOrder = value; }
    }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    private string idField = "";
    /// <summary>
    /// id starts as the empty string, matching its DefaultValue. An unset id is therefore never
    /// written, and a missing id reads back as an empty string rather than null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return idField; }
      set { idField = value; }
    }
    private readonly global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
    /// <summary>
    /// label and image are repeated fields. Each element is written as its own tag entry, and
    /// decoding appends elements in stream order after anything already in the list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Label> label
    {
      get { return _label; }
    }

    private readonly global::System.Collections.Generic.List<Image> _image = new global::System.Collections.Generic.List<Image>();
    [global::ProtoBuf.ProtoMember(5, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Image> image
    {
      get { return _image; }
    }

    private bool _haveAttempted = default(bool);
    /// <summary>
    /// haveAttempted, haveWon and haveClaimedLoot are optional with default false. Only true values
    /// reach the wire, and an absent flag reads back as false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"haveAttempted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool haveAttempted
    {
      get { return _haveAttempted; }
      set { _haveAttempted = value; }
    }
    private bool _haveWon = default(bool);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"haveWon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool haveWon
    {
      get { return _haveWon; }
      set { _haveWon = value; }
    }
    private readonly global::System.Collections.Generic.List<ArenaContestLoot> _loot = new global::System.Collections.Generic.List<ArenaContestLoot>();
    /// <summary>
    /// Each ArenaContestLoot is written as an embedded message under tag 9, in list order. That
    /// includes its own extension data, if any.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, Name=@"loot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ArenaContestLoot> loot
    {
      get { return _loot; }
    }

    private bool _haveClaimedLoot = default(bool);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"haveClaimedLoot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool haveClaimedLoot
    {
      get { return _haveClaimedLoot; }
      set { _haveClaimedLoot = value; }
    }
    private readonly global::System.Collections.Generic.List<string> _battleLogIds = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Strings are sent as one tag-11 entry each, in list order. Duplicates are kept, since nothing
    /// here filters them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, Name=@"battleLogIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> battleLogIds
    {
      get { return _battleLogIds; }
    }

}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ArenaModification")]
public partial class ArenaModification : global::ProtoBuf.IExtensible
{
    public ArenaModification() {}
  
    private int _type;
    /// <summary>
    /// All three fields are IsRequired, so every entry carries type, value and stringId. value has
    /// no initializer and stays null until it is set, unlike the empty-string id of the definition
    /// classes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private string _value;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string value
    {
      get { return _value; }
      set { _value = value; }
    }
    private int _stringId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"stringId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int stringId
    {
      get { return _stringId; }
      set { _stringId = value; }
    }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ArenaRestriction")]
public partial class ArenaRestriction : global::ProtoBuf.IExtensible
{
    public ArenaRestriction() {}
  
    private int _type;
    /// <summary>
    /// The tags, types and formats here are identical to those of ArenaModification, so the encoded
    /// bytes of the two are interchangeable. Only the contract name and the list that holds them
    /// tell them apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private string _value;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string value
    {
      get { return _value; }
      set { _value = value; }
    }
    private int _stringId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"stringId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int stringId
    {
      get { return _stringId; }
      set { _stringId = value; }
    }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ArenaCampaignDefinition")]
public partial class ArenaCampaignDefinition : global::ProtoBuf.IExtensible
{
  public ArenaCampaignDefinition() {}

    private readonly global::System.Collections.Generic.List<string> _stageIds = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// stageIds is tag 2 and prerequisites is tag 3, with id at tag 1 declared later. Both lists
    /// are get-only and are filled in place when decoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"stageIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> stageIds
    {
      get { return _stageIds; }
    }

    private readonly global::System.Collections.Generic.List<Prerequisite> _prerequisites = new global::System.Collections.Generic.List<Prerequisite>();
    [global::ProtoBuf.ProtoMember(3, Name=@"prerequisites", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Prerequisite> prerequisites
    {
      get { return _prerequisites; }
    }

    private bool _spreadsheetData;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"spreadsheetData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool spreadsheetData
    {
      get { return _spreadsheetData; }
      set { _spreadsheetData = value; }
    }
    private int _startTime;
    /// <summary>
    /// startTime and endTime are TwosComplement ints. Values up to 127 take one byte, and larger
    /// positive values grow by one byte per seven bits, so 1,000 takes two bytes and 300,000,000
    /// takes five.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int startTime
    {
      get { return _startTime; }
      set { _startTime = value; }
    }
    private int _endTime;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int endTime
    {
      get { return _endTime; }
      set { _endTime = value; }
    }
    private bool _active;
    /// <summary>
    /// active is always written because it is required. canEnter, declared below, is optional and
    /// appears on the wire only when true.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"active", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool active
    {
      get { return _active; }
      set { _active = value; }
    }
    private int _sortOrder;
    /// <summary>
    /// Here sortOrder is tag 13, while in ArenaContestDefinition it is tag 12. Each contract
    /// numbers its own fields independently.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"sortOrder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sortOrder
    {
      get { return _sortOrder; }
      set { _sortOrder = value; }
    }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    private string idField = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return idField; }
      set { idField = value; }
    }
    private readonly global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
    [global::ProtoBuf.ProtoMember(4, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Label> label
    {
      get { return _label; }
    }

    private readonly global::System.Collections.Generic.List<Image> _image = new global::System.Collections.Generic.List<Image>();
    [global::ProtoBuf.ProtoMember(5, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Image> image
    {
      get { return _image; }
    }

    private bool _canEnter = default(bool);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"canEnter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool canEnter
    {
      get { return _canEnter; }
      set { _canEnter = value; }
    }
    private bool _haveAttempted = default(bool);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"haveAttempted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool haveAttempted
    {
      get { return _haveAttempted; }
      set { _haveAttempted = value; }
    }
    private bool _haveWon = default(bool);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"haveWon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool haveWon
    {
      get { return _haveWon; }
      set { _haveWon = value; }
    }
    private readonly global::System.Collections.Generic.List<ArenaModification> _modifications = new global::System.Collections.Generic.List<ArenaModification>();
    /// <summary>
    /// modifications (tag 14) and restrictions (tag 15) hold nested entries written as embedded
    /// messages. Both lists start empty and are never replaced.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, Name=@"modifications", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ArenaModification> modifications
    {
      get { return _modifications; }
    }

    private readonly global::System.Collections.Generic.List<ArenaRestriction> _restrictions = new global::System.Collections.Generic.List<ArenaRestriction>();
    [global::ProtoBuf.ProtoMember(15, Name=@"restrictions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ArenaRestriction> restrictions
    {
      get { return _restrictions; }
    }
}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RequestOpenArenaCampaigns")]
public partial class RequestOpenArenaCampaigns : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
{
  /// <summary>
  /// The class carries no fields, so its encoded body is empty. Only the class chosen, and
  /// therefore its PacketId, sets it apart from other field-less packets.
  /// </summary>
  public RequestOpenArenaCampaigns() {}
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  #region PacketId

  public const int PacketId = 1548011477;

  public int GetPacketId() { return PacketId; }

  #endregion

  #region Stream Methods

  public void WriteToStream(Stream stream)
  {
    Dispatch.Serializer.Serialize(stream, this);
  }

  public static global::Lorsalio.Server.RequestOpenArenaCampaigns ReadFromStream(Stream stream)
  {
    return (global::Lorsalio.Server.RequestOpenArenaCampaigns)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestOpenArenaCampaigns));
  }

  #endregion

}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RequestArenaCampaigns")]
public partial class RequestArenaCampaigns : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
{
  /// <summary>
  /// This packet has the same empty body as RequestOpenArenaCampaigns. Only the class and its
  /// PacketId differ.
  /// </summary>
  public RequestArenaCampaigns() {}
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  #region PacketId

  public const int PacketId = -2123211157;

  public int GetPacketId() { return PacketId; }

  #endregion

  #region Stream Methods

  public void WriteToStream(Stream stream)
  {
    Dispatch.Serializer.Serialize(stream, this);
  }

  public static global::Lorsalio.Server.RequestArenaCampaigns ReadFromStream(Stream stream)
  {
    return (global::Lorsalio.Server.RequestArenaCampaigns)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestArenaCampaigns));
  }

  #endregion

}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ArenaCampaignsResult")]
public partial class ArenaCampaignsResult : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
{
    /// <summary>
    /// Each nested ArenaCampaignDefinition is serialized in full inside this one packet, including
    /// its stage, prerequisite, label, image, modification and restriction lists.
    /// </summary>
    public ArenaCampaignsResult() {}

    private readonly global::System.Collections.Generic.List<ArenaCampaignDefinition> _arenaCampaigns = new global::System.Collections.Generic.List<ArenaCampaignDefinition>();
    [global::ProtoBuf.ProtoMember(1, Name=@"arenaCampaigns", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ArenaCampaignDefinition> arenaCampaigns
    {
      get { return _arenaCampaigns; }
    }

  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  #region PacketId

  public const int PacketId = 1441814905;

  public int GetPacketId() { return PacketId; }

  #endregion

  #region Stream Methods

  public void WriteToStream(Stream stream)
  {
    Dispatch.Serializer.Serialize(stream, this);
  }

  public static global::Lorsalio.Server.ArenaCampaignsResult ReadFromStream(Stream stream)
  {
    return (global::Lorsalio.Server.ArenaCampaignsResult)Dispatch.Serializer.Deserialize(stream, null, typeof(ArenaCampaignsResult));
  }

  #endregion

}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RequestArenaContests")]
public partial class RequestArenaContests : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
{
    public RequestArenaContests() {}

    /// <summary>
    /// An empty id list encodes to zero bytes, the same body as the field-less request packets. The
    /// packet id is then the only thing that tells them apart.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _arenaContestIds = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"arenaContestIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> arenaContestIds
    {
      get { return _arenaContestIds; }
    }

  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  #region PacketId

  public const int PacketId = 1859416023;

  public int GetPacketId() { return PacketId; }

  #endregion

  #region Stream Methods

  public void WriteToStream(Stream stream)
  {
    Dispatch.Serializer.Serialize(stream, this);
  }

  public static global::Lorsalio.Server.RequestArenaContests ReadFromStream(Stream stream)
  {
    return (global::Lorsalio.Server.RequestArenaContests)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestArenaContests));
  }

  #endregion

}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ArenaContestsResult")]
public partial class ArenaContestsResult : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
{
    public ArenaContestsResult() {}

    /// <summary>
    /// Decoding appends each contest to this list in stream order. Each nested
    /// ArenaContestDefinition brings its own loot and battle-log lists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ArenaContestDefinition> _arenaContests = new global::System.Collections.Generic.List<ArenaContestDefinition>();
    [global::ProtoBuf.ProtoMember(1, Name=@"arenaContests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ArenaContestDefinition> arenaContests
    {
      get { return _arenaContests; }
    }

  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  #region PacketId

  public const int PacketId = 1035959715;

  public int GetPacketId() { return PacketId; }

  #endregion

  #region Stream Methods

  public void WriteToStream(Stream stream)
  {
    Dispatch.Serializer.Serialize(stream, this);
  }

  public static global::Lorsalio.Server.ArenaContestsResult ReadFromStream(Stream stream)
  {
    return (global::Lorsalio.Server.ArenaContestsResult)Dispatch.Serializer.Deserialize(stream, null, typeof(ArenaContestsResult));
  }

  #endregion

}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EnterArenaContest")]
public partial class EnterArenaContest : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
{
    public EnterArenaContest() {}
    
    private string _squadId;
    /// <summary>
    /// All four fields are required, so each one is written whenever the packet is encoded. The two
    /// string ids have no initializer and start out null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"squadId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string squadId
    {
      get { return _squadId; }
      set { _squadId = value; }
    }
    private string _arenaContestId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"arenaContestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string arenaContestId
    {
      get { return _arenaContestId; }
      set { _arenaContestId = value; }
    }
    private int _team;
    /// <summary>
    /// team uses ZigZag, so team 1 is written as varint 2 and team 0 as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"team", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int team
    {
      get { return _team; }
      set { _team = value; }
    }
    private bool _runNow;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"runNow", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool runNow
    {
      get { return _runNow; }
      set { _runNow = value; }
    }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  #region PacketId

  public const int PacketId = 89225957;

  public int GetPacketId() { return PacketId; }

  #endregion

  #region Stream Methods

  public void WriteToStream(Stream stream)
  {
    Dispatch.Serializer.Serialize(stream, this);
  }

  public static global::Lorsalio.Server.EnterArenaContest ReadFromStream(Stream stream)
  {
    return (global::Lorsalio.Server.EnterArenaContest)Dispatch.Serializer.Deserialize(stream, null, typeof(EnterArenaContest));
  }

  #endregion

}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EnterArenaCampaign")]
public partial class EnterArenaCampaign : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
{
    public EnterArenaCampaign() {}
    
    private string _squadId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"squadId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string squadId
    {
      get { return _squadId; }
      set { _squadId = value; }
    }
    private string _arenaCampaignId;
    /// <summary>
    /// Unlike EnterArenaContest, this packet names a campaign as well as a contest and has no team
    /// field. The contest id sits at tag 3 here instead of tag 2, so the two packets cannot decode
    /// each other's bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"arenaCampaignId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string arenaCampaignId
    {
      get { return _arenaCampaignId; }
      set { _arenaCampaignId = value; }
    }
    private string _arenaContestId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"arenaContestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string arenaContestId
    {
      get { return _arenaContestId; }
      set { _arenaContestId = value; }
    }
    private bool _runNow;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"runNow", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool runNow
    {
      get { return _runNow; }
      set { _runNow = value; }
    }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  #region PacketId

  public const int PacketId = -1101564577;

  public int GetPacketId() { return PacketId; }

  #endregion

  #region Stream Methods

  public void WriteToStream(Stream stream)
  {
    Dispatch.Serializer.Serialize(stream, this);
  }

  public static global::Lorsalio.Server.EnterArenaCampaign ReadFromStream(Stream stream)
  {
    return (global::Lorsalio.Server.EnterArenaCampaign)Dispatch.Serializer.Deserialize(stream, null, typeof(EnterArenaCampaign));
  }

  #endregion

}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ClaimArenaContestLoot")]
public partial class ClaimArenaContestLoot : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
{
    public ClaimArenaContestLoot() {}
    
    private string _playerId;
    /// <summary>
    /// The claimant is named by playerId rather than by a squad, alongside the contest whose loot
    /// is claimed. Both strings are required and always written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    private string _arenaContestId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"arenaContestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string arenaContestId
    {
      get { return _arenaContestId; }
      set { _arenaContestId = value; }
    }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  #region PacketId

  public const int PacketId = 194974865;

  public int GetPacketId() { return PacketId; }

  #endregion

  #region Stream Methods

  public void WriteToStream(Stream stream)
  {
    Dispatch.Serializer.Serialize(stream, this);
  }

  /// <summary>
  /// As in every ReadFromStream here, the decoded object is correct only if the writer's
  /// Dispatch.Serializer used the same tag numbers and formats declared above.
  /// </summary>
  public static global::Lorsalio.Server.ClaimArenaContestLoot ReadFromStream(Stream stream)
  {
    return (global::Lorsalio.Server.ClaimArenaContestLoot)Dispatch.Serializer.Deserialize(stream, null, typeof(ClaimArenaContestLoot));
  }

  #endregion

}

}
