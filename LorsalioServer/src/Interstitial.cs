/*
 * Defines the protobuf-net message contracts for pop-ups queued for a player and for the report
 * sent back once one has been viewed. An Interstitial carries an id, a numeric type and an
 * optional message, plus one nested data object per kind: VIP level change, debris tower location,
 * subjugation, alliance, event start and event milestone. RecordInterstitialView refers to an
 * interstitial by the same kind of string id and adds a view time and a dismissed flag. It is the
 * only type here with a packet id and its own stream read and write methods. Every class keeps an
 * extension object, so fields unknown to this schema survive a read followed by a rewrite.
 */
namespace Lorsalio.Server
{
  /// <summary>
  /// One pop-up waiting for the player, carried in UpdateInterstitialState.added. type is an
  /// InterstitialDefinition type; at most one of the data fields is set, matching that type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Interstitial")]
  public class Interstitial : global::ProtoBuf.IExtensible
  {
    public Interstitial() {}

    private string _id;
    /// <summary>
    /// The ProtoMember number, not the property name or its order in the class, decides where a
    /// value sits on the wire. Renumbering any member breaks compatibility with peers built from
    /// the earlier numbering.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }

    private int _type;
    /// <summary>
    /// ZigZag maps small negative and positive numbers to small varints. For example, 3 becomes 6
    /// and -1 becomes 1, one byte each. Changing this to TwosComplement would change the bytes for
    /// every type value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    private OptionallyLocalisedString _message = null;
    /// <summary>
    /// With IsRequired false and a null default, a null message is left off the wire, and a message
    /// without this field reads back as null. Readers must check it before use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public OptionallyLocalisedString message
    {
      get { return _message; }
      set { _message = value; }
    }

    private VIPLevelUpInterstitialData _vipLevelUpData = null;
    /// <summary>
    /// Fields 4 to 9 are the per-type payloads. Each setter stores its value independently, so the
    /// code that builds the message chooses the field that matches type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"vipLevelUpData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public VIPLevelUpInterstitialData vipLevelUpData
    {
      get { return _vipLevelUpData; }
      set { _vipLevelUpData = value; }
    }

    private DebrisTowerSpawnInterstitialData _debrisTowerSpawnData = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"debrisTowerSpawnData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DebrisTowerSpawnInterstitialData debrisTowerSpawnData
    {
      get { return _debrisTowerSpawnData; }
      set { _debrisTowerSpawnData = value; }
    }

    private SubjugationInterstitialData _subjugationData = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"subjugationData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SubjugationInterstitialData subjugationData
    {
      get { return _subjugationData; }
      set { _subjugationData = value; }
    }

    private AllianceInterstitialData _allianceData = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"allianceData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllianceInterstitialData allianceData
    {
      get { return _allianceData; }
      set { _allianceData = value; }
    }

    private NewEventStartedInterstitialData _newEventStartedData = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"newEventStartedData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public NewEventStartedInterstitialData newEventStartedData
    {
      get { return _newEventStartedData; }
      set { _newEventStartedData = value; }
    }

    private EventMilestoneInterstitialData _eventMilestoneData = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"eventMilestoneData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventMilestoneInterstitialData eventMilestoneData
    {
      get { return _eventMilestoneData; }
      set { _eventMilestoneData = value; }
    }

    /// <summary>
    /// Storage for fields this contract does not declare. It is kept per instance so that unknown
    /// data read from a stream can be written out again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Lazily creates the extension store through protobuf-net when createIfMissing is true.
    /// Otherwise it hands back whatever is already held, which may be nothing.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Data of a VIP level-up interstitial.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VIPLevelUpInterstitialData")]
  public class VIPLevelUpInterstitialData : global::ProtoBuf.IExtensible
  {
    public VIPLevelUpInterstitialData() {}

    private int _newLevel;
    /// <summary>
    /// TwosComplement writes a plain varint, so a level such as 5 takes one byte, but any negative
    /// level would take ten. This differs from the ZigZag used for Interstitial.type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"newLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int newLevel
    {
      get { return _newLevel; }
      set { _newLevel = value; }
    }

    /// <summary>
    /// Both levels are required, so each is written even when it is 0. A reader gets the old level
    /// and the new one together rather than having to infer either.
    /// </summary>
    private int _oldLevel;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"oldLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int oldLevel
    {
      get { return _oldLevel; }
      set { _oldLevel = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Data of a debris tower spawn interstitial: the tile the tower appeared on.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DebrisTowerSpawnInterstitialData")]
  public class DebrisTowerSpawnInterstitialData : global::ProtoBuf.IExtensible
  {
    public DebrisTowerSpawnInterstitialData() {}

    /// <summary>
    /// Optional, so a message without a location deserializes with location null.
    /// </summary>
    private Coord _location = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Coord location
    {
      get { return _location; }
      set { _location = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Data of a subjugation or freedom interstitial: who subjugated the player or alliance.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SubjugationInterstitialData")]
  public class SubjugationInterstitialData : global::ProtoBuf.IExtensible
  {
    public SubjugationInterstitialData() {}

    private string _subjugatorName;
    /// <summary>
    /// Name and id are both required members, so they are written on every serialization rather
    /// than only when set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"subjugatorName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string subjugatorName
    {
      get { return _subjugatorName; }
      set { _subjugatorName = value; }
    }

    private string _subjugatorId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"subjugatorId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string subjugatorId
    {
      get { return _subjugatorId; }
      set { _subjugatorId = value; }
    }

    /// <summary>
    /// Required, so false is written explicitly instead of being omitted as a default.
    /// </summary>
    private bool _isPlayer;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"isPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isPlayer
    {
      get { return _isPlayer; }
      set { _isPlayer = value; }
    }

    /// <summary>
    /// Both heroInfo and allianceInfo are optional and read back as null when absent. This class
    /// does not tie either of them to the value of isPlayer.
    /// </summary>
    private HeroInfo _heroInfo = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"heroInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HeroInfo heroInfo
    {
      get { return _heroInfo; }
      set { _heroInfo = value; }
    }

    private AllianceDefinition _allianceInfo = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"allianceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllianceDefinition allianceInfo
    {
      get { return _allianceInfo; }
      set { _allianceInfo = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Data of an alliance interstitial: the alliance concerned.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceInterstitialData")]
  public class AllianceInterstitialData : global::ProtoBuf.IExtensible
  {
    public AllianceInterstitialData() {}

    private AllianceDefinition _allianceInfo = null;
    /// <summary>
    /// Optional; an alliance interstitial without this field reads back with allianceInfo null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"allianceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllianceDefinition allianceInfo
    {
      get { return _allianceInfo; }
      set { _allianceInfo = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Data of a new event interstitial: the event that started.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewEventStartedInterstitialData")]
  public class NewEventStartedInterstitialData : global::ProtoBuf.IExtensible
  {
    public NewEventStartedInterstitialData() {}

    private Event _eventData = null;
    /// <summary>
    /// Optional nested Event; null when the sender left it out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Event eventData
    {
      get { return _eventData; }
      set { _eventData = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Data of an event milestone interstitial: the milestone reached.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventMilestoneInterstitialData")]
  public class EventMilestoneInterstitialData : global::ProtoBuf.IExtensible
  {
    public EventMilestoneInterstitialData() {}

    private UpdateEventMilestone _milestoneData = null;
    /// <summary>
    /// Reuses the UpdateEventMilestone message as the payload, so any change to that contract also
    /// changes what this interstitial carries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"milestoneData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public UpdateEventMilestone milestoneData
    {
      get { return _milestoneData; }
      set { _milestoneData = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Sent to the server when the player has seen an interstitial: its id, how long it was shown
  /// and whether it was dismissed.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecordInterstitialView")]
  public class RecordInterstitialView : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    public RecordInterstitialView() {}

    /// <summary>
    /// Being const, the value is copied into every assembly that references PacketId at build time.
    /// A changed value only reaches those callers after they are rebuilt.
    /// </summary>
    public const int PacketId = 2102344322;

    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }

    private int _msViewedFor;
    /// <summary>
    /// Milliseconds in a signed int, so the longest view it can hold is 2,147,483,647 ms, about
    /// 24.8 days. ZigZag encodes 1500 ms as 3000, a two-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"msViewedFor", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int msViewedFor
    {
      get { return _msViewedFor; }
      set { _msViewedFor = value; }
    }

    private bool _dismissed;
    /// <summary>
    /// Required, so a view that was not dismissed still sends false explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"dismissed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool dismissed
    {
      get { return _dismissed; }
      set { _dismissed = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Same lazy extension store as the other contracts, keeping unknown fields for a later
    /// rewrite.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Instance access to the class-wide constant: every RecordInterstitialView reports the same
    /// id.
    /// </summary>
    public int GetPacketId() { return PacketId; }

    /// <summary>
    /// Hands this instance to the shared Dispatch.Serializer, which writes its members under their
    /// ProtoMember numbers. The stream is left open for the caller.
    /// </summary>
    public void WriteToStream(System.IO.Stream stream)
    {
      Dispatch.Serializer.Serialize(stream, this);
    }

    /// <summary>
    /// Static so a reader can build a message without an instance. Null is passed where an existing
    /// object would go, so nothing is merged into, and the result is cast from the serializer's
    /// object return.
    /// </summary>
    public static RecordInterstitialView ReadFromStream(System.IO.Stream stream)
    {
      return (RecordInterstitialView)Dispatch.Serializer.Deserialize(stream, null, typeof(RecordInterstitialView));
    }
  }
}
