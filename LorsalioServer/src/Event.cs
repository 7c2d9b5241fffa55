/*
 * Defines the protocol-buffer messages for events, event rewards, starting-stat calculation and
 * player stats, serialised with protobuf-net. Plain contract classes such as EventParticipation,
 * Event, SkillInfo, the reward and scoring entries, and PlayerStat appear as members nested inside
 * the top-level packet classes. Each packet class has a constant packet id that GetPacketId
 * returns. It writes itself to a stream through Dispatch.Serializer and is rebuilt by a static
 * ReadFromStream that deserialises that exact type. Wire compatibility rests on the member numbers
 * and data formats in the ProtoMember attributes, which sender and receiver must share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using System.ComponentModel;
namespace Lorsalio.Server
{
    


    /// <summary>
    /// Nested message holding one participation record. It travels inside
    /// UpdateEventParticipation's list, as UpdateEventMilestone's required participation, and as
    /// Event's optional participation.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"EventParticipation")]
    public class EventParticipation : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The public parameterless constructor lets the serializer create an instance before it
        /// fills members from the wire.
        /// </summary>
        public EventParticipation() {}
        
        private long _score;
        /// <summary>
        /// Marked required, so score is written even when it is zero. TwosComplement makes it a
        /// plain varint, so a score of 1 takes one byte while -1 takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long score
        {
            get { return _score; }
            set { _score = value; }
        }
        /// <summary>
        /// Optional members are skipped on write when they equal their DefaultValue, so the field
        /// initialiser must match the DefaultValue attribute. A scoreGroup of 0 is never sent and
        /// the receiver keeps its own initial 0; changing only one of the two would make an omitted
        /// value read back differently from what was sent.
        /// </summary>
        private long _scoreGroup = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"scoreGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long scoreGroup
        {
            get { return _scoreGroup; }
            set { _scoreGroup = value; }
        }
        /// <summary>
        /// The same rule applies to this string: an eventId equal to the default is omitted, and
        /// the receiver falls back to this initialiser.
        /// </summary>
        private string _eventId = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"eventId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string eventId
        {
            get { return _eventId; }
            set { _eventId = value; }
        }
        /// <summary>
        /// Holds fields whose member numbers this class does not declare. protobuf-net keeps them
        /// here on read and writes them back on write, so a message passing through keeps fields
        /// added by a newer peer.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Called by protobuf-net. With createIfMissing false it can return null when nothing
        /// unknown was read; with true it creates the store lazily in the field passed by
        /// reference.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Packet carrying a batch of participation records in one message.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"UpdateEventParticipation")]
    public class UpdateEventParticipation : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, Websocket.IStreamableData
    {

        /// <summary>
        /// Identifies this message type and is returned by GetPacketId. The packet classes here
        /// each use a different value, so a new one must stay distinct from every other packet id.
        /// </summary>
        public const int PacketId = -1870025328;
        /// <summary>
        /// Read-only list exposed through a getter only, so protobuf-net appends deserialised items
        /// to this existing list instead of replacing it. An empty list writes nothing, so zero
        /// records and an absent field look the same to the receiver.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EventParticipation> _participations = new global::System.Collections.Generic.List<EventParticipation>();
        [global::ProtoBuf.ProtoMember(1, Name=@"participations", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EventParticipation> participations
        {
            get { return _participations; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Returns the constant, so code holding the interface can learn the message type without
        /// knowing the class.
        /// </summary>
        public int GetPacketId() { return PacketId; }

        /// <summary>
        /// Serialises this object as a bare protobuf message with no length prefix and no packet
        /// id, so any framing or id must be added around it by the caller.
        /// </summary>
        public void WriteToStream(Stream stream) 
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        #region static methods
        /// <summary>
        /// The null second argument asks the serializer for a new instance instead of merging into
        /// an existing one. A protobuf message has no end marker, so reading runs to the end of the
        /// stream, which must therefore hold exactly this one message. The cast matches the type
        /// requested.
        /// </summary>
        public static UpdateEventParticipation ReadFromStream(Stream stream) => (UpdateEventParticipation)Dispatch.Serializer.Deserialize(stream, null, typeof(UpdateEventParticipation));
        #endregion
    }
  
    /// <summary>
    /// Packet for a single participation together with reward data. All members except rank are
    /// required and therefore always written.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"UpdateEventMilestone")]
    public class UpdateEventMilestone : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, Websocket.IStreamableData
    {

        public const int PacketId = -1542538945;
        /// <summary>
        /// Required, but with no initialiser the property starts as null, so a sender must assign a
        /// participation before writing.
        /// </summary>
        private EventParticipation _participation;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"participation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public EventParticipation participation
        {
            get { return _participation; }
            set { _participation = value; }
        }
        /// <summary>
        /// Required, so false is written too, unlike the optional bools in this file that are left
        /// out when false.
        /// </summary>
        private bool _progressReward;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"progressReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool progressReward
        {
            get { return _progressReward; }
            set { _progressReward = value; }
        }
        /// <summary>
        /// rewardThreshold is an int while EventParticipation.score is a long, so comparing them
        /// needs the threshold widened rather than the score narrowed.
        /// </summary>
        private int _rewardThreshold;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"rewardThreshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rewardThreshold
        {
            get { return _rewardThreshold; }
            set { _rewardThreshold = value; }
        }
        /// <summary>
        /// rank defaults to 0, so a rank of 0 is not sent and the receiver cannot tell it apart
        /// from a missing rank.
        /// </summary>
        private int _rank = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        
        public int GetPacketId() { return PacketId; }

        public void WriteToStream(Stream stream) 
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        #region static methods
        public static UpdateEventMilestone ReadFromStream(Stream stream) => (UpdateEventMilestone)Dispatch.Serializer.Deserialize(stream, null, typeof(UpdateEventMilestone));
        #endregion
    }
  
    /// <summary>
    /// Description of one event as sent in UpdateEvents. Only eventId and eventState are required.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"Event")]
    public class Event : global::ProtoBuf.IExtensible
    {
        public Event() {}
        
        private string _eventId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"eventId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string eventId
        {
            get { return _eventId; }
            set { _eventId = value; }
        }
        private int _eventState;
        /// <summary>
        /// ZigZag encoding maps small negative numbers to small varints (-1 becomes 1, 1 becomes
        /// 2), unlike the TwosComplement fields here. A peer must decode eventState with the same
        /// format or the values come out wrong.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"eventState", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int eventState
        {
            get { return _eventState; }
            set { _eventState = value; }
        }
        /// <summary>
        /// A timeRemaining of 0 is omitted and reads back as 0.
        /// </summary>
        private long _timeRemaining = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"timeRemaining", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long timeRemaining
        {
            get { return _timeRemaining; }
            set { _timeRemaining = value; }
        }
        /// <summary>
        /// Member numbers go from 3 straight to 5. The numbers are what the wire carries, so
        /// existing members must not be renumbered and a new member needs a number not already
        /// taken in this class.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
        [global::ProtoBuf.ProtoMember(5, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Label> label
        {
            get { return _label; }
        }

        private readonly global::System.Collections.Generic.List<Image> _image = new global::System.Collections.Generic.List<Image>();
        [global::ProtoBuf.ProtoMember(6, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Image> image
        {
            get { return _image; }
        }

        /// <summary>
        /// Starts as null, matching the DefaultValue of null, so nothing is written when there is
        /// no participation and the receiver sees null. Readers must check for null before use.
        /// </summary>
        private EventParticipation _participation = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"participation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EventParticipation participation
        {
            get { return _participation; }
            set { _participation = value; }
        }
        /// <summary>
        /// The three progress members share the same rule: 0 is never sent, so a receiver sees 0
        /// both for no progress and for a missing value.
        /// </summary>
        private int _bronzeProgress = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"bronzeProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bronzeProgress
        {
            get { return _bronzeProgress; }
            set { _bronzeProgress = value; }
        }
        private int _silverProgress = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"silverProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int silverProgress
        {
            get { return _silverProgress; }
            set { _silverProgress = value; }
        }
        private int _goldProgress = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"goldProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int goldProgress
        {
            get { return _goldProgress; }
            set { _goldProgress = value; }
        }
        /// <summary>
        /// false is the default and is not written, so only a promoted event adds this field to the
        /// message.
        /// </summary>
        private bool _isPromoted = default(bool);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"isPromoted", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isPromoted
        {
            get { return _isPromoted; }
            set { _isPromoted = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Packet carrying a list of Event descriptions.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"UpdateEvents")]
    public class UpdateEvents : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, Websocket.IStreamableData
    {

        public const int PacketId = -1175265438;
        /// <summary>
        /// Each Event is written as a nested length-delimited message under member 1, repeated once
        /// per item in list order, and read back in the same order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Event> _events = new global::System.Collections.Generic.List<Event>();
        [global::ProtoBuf.ProtoMember(1, Name=@"events", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Event> events
        {
            get { return _events; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public int GetPacketId() { return PacketId; }

        public void WriteToStream(Stream stream) 
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        #region static methods
        public static UpdateEvents ReadFromStream(Stream stream) => (UpdateEvents)Dispatch.Serializer.Deserialize(stream, null, typeof(UpdateEvents));
        #endregion
    }
  
    /// <summary>
    /// Request packet naming a card by id, with a list of Stat entries in spendPoints.
    /// CalculateStartingStatsResponse has a matching required cardId member.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"CalculateStartingStats")]
    public class CalculateStartingStats : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, Websocket.IStreamableData
    {
        public const int PacketId = -1529664871;

        private string _cardId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cardId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string cardId
        {
            get { return _cardId; }
            set { _cardId = value; }
        }
        /// <summary>
        /// Stat is declared elsewhere and its entries travel as nested messages. An empty list
        /// sends nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Stat> _spendPoints = new global::System.Collections.Generic.List<Stat>();
        [global::ProtoBuf.ProtoMember(2, Name=@"spendPoints", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Stat> spendPoints
        {
            get { return _spendPoints; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public int GetPacketId() { return PacketId; }

        public void WriteToStream(Stream stream) 
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        #region static methods
        public static CalculateStartingStats ReadFromStream(Stream stream) => (CalculateStartingStats)Dispatch.Serializer.Deserialize(stream, null, typeof(CalculateStartingStats));
        #endregion
    }
  
    /// <summary>
    /// Per-skill figures sent in CalculateStartingStatsResponse.skillInfo. Every member is
    /// required, so all seven are written even when zero.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"SkillInfo")]
    public class SkillInfo : global::ProtoBuf.IExtensible
    {
        public SkillInfo() {}
        
        private int _level;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _nameCrc;
        /// <summary>
        /// nameCrc uses ZigZag while the other ints in this class use TwosComplement, so small
        /// negative values encode compactly here. The format must not change on one side without
        /// the peer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nameCrc", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nameCrc
        {
            get { return _nameCrc; }
            set { _nameCrc = value; }
        }
        /// <summary>
        /// Required string with no initialiser, so it starts as null and must be set before
        /// writing.
        /// </summary>
        private string _databaseId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"databaseId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string databaseId
        {
            get { return _databaseId; }
            set { _databaseId = value; }
        }
        private int _baseChance;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"baseChance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int baseChance
        {
            get { return _baseChance; }
            set { _baseChance = value; }
        }
        private int _maxChance;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"maxChance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maxChance
        {
            get { return _maxChance; }
            set { _maxChance = value; }
        }
        private int _chance;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"chance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chance
        {
            get { return _chance; }
            set { _chance = value; }
        }
        private int _nextLevelChance;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"nextLevelChance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nextLevelChance
        {
            get { return _nextLevelChance; }
            set { _nextLevelChance = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Response packet that splits a card's stats into separate Stat lists per source. It also
    /// carries the points left, whether points were spent, and the skill details.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"CalculateStartingStatsResponse")]
    public class CalculateStartingStatsResponse : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, Websocket.IStreamableData
    {
        public const int PacketId = -394200582;

        private string _cardId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cardId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string cardId
        {
            get { return _cardId; }
            set { _cardId = value; }
        }
        /// <summary>
        /// The base, bonus and total lists are independent. Nothing in this class keeps totalValues
        /// equal to any sum of the others, so whatever fills the message decides that relation.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Stat> _baseValues = new global::System.Collections.Generic.List<Stat>();
        [global::ProtoBuf.ProtoMember(2, Name=@"baseValues", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Stat> baseValues
        {
            get { return _baseValues; }
        }

        private readonly global::System.Collections.Generic.List<Stat> _researchBonus = new global::System.Collections.Generic.List<Stat>();
        [global::ProtoBuf.ProtoMember(3, Name=@"researchBonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Stat> researchBonus
        {
            get { return _researchBonus; }
        }

        private readonly global::System.Collections.Generic.List<Stat> _affinityBonus = new global::System.Collections.Generic.List<Stat>();
        [global::ProtoBuf.ProtoMember(4, Name=@"affinityBonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Stat> affinityBonus
        {
            get { return _affinityBonus; }
        }

        private readonly global::System.Collections.Generic.List<Stat> _sameRaceBonus = new global::System.Collections.Generic.List<Stat>();
        [global::ProtoBuf.ProtoMember(5, Name=@"sameRaceBonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Stat> sameRaceBonus
        {
            get { return _sameRaceBonus; }
        }

        private readonly global::System.Collections.Generic.List<Stat> _skillBonus = new global::System.Collections.Generic.List<Stat>();
        [global::ProtoBuf.ProtoMember(6, Name=@"skillBonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Stat> skillBonus
        {
            get { return _skillBonus; }
        }

        private readonly global::System.Collections.Generic.List<Stat> _statBonus = new global::System.Collections.Generic.List<Stat>();
        [global::ProtoBuf.ProtoMember(7, Name=@"statBonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Stat> statBonus
        {
            get { return _statBonus; }
        }

        private readonly global::System.Collections.Generic.List<Stat> _totalValues = new global::System.Collections.Generic.List<Stat>();
        [global::ProtoBuf.ProtoMember(8, Name=@"totalValues", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Stat> totalValues
        {
            get { return _totalValues; }
        }

        /// <summary>
        /// statPoints and pointsSpent are optional with defaults of zero and false. Those values
        /// are left out of the message and read back as the same defaults.
        /// </summary>
        private int _statPoints = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"statPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int statPoints
        {
            get { return _statPoints; }
            set { _statPoints = value; }
        }
        private bool _pointsSpent = default(bool);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"pointsSpent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool pointsSpent
        {
            get { return _pointsSpent; }
            set { _pointsSpent = value; }
        }
        /// <summary>
        /// One nested SkillInfo message is written per entry, and entries are read back in the
        /// order written.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SkillInfo> _skillInfo = new global::System.Collections.Generic.List<SkillInfo>();
        [global::ProtoBuf.ProtoMember(11, Name=@"skillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SkillInfo> skillInfo
        {
            get { return _skillInfo; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public int GetPacketId() { return PacketId; }

        public void WriteToStream(Stream stream) 
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        #region static methods
        public static CalculateStartingStatsResponse ReadFromStream(Stream stream) => (CalculateStartingStatsResponse)Dispatch.Serializer.Deserialize(stream, null, typeof(CalculateStartingStatsResponse));
        #endregion
    }
  
    /// <summary>
    /// Request packet asking for the details of one event by its id. EventDetails has a matching
    /// eventId member.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"RequestEventDetails")]
    public class RequestEventDetails : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, Websocket.IStreamableData
    {

        public const int PacketId = -1155561897;
        private string _eventId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"eventId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string eventId
        {
            get { return _eventId; }
            set { _eventId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public int GetPacketId() { return PacketId; }

        public void WriteToStream(Stream stream) 
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        #region static methods
        public static RequestEventDetails ReadFromStream(Stream stream) => (RequestEventDetails)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestEventDetails));
        #endregion
    }
  
    /// <summary>
    /// Packet describing an event's progress rewards, leaderboard rewards and ways of scoring
    /// points, keyed by eventId.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"EventDetails")]
    public class EventDetails : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, Websocket.IStreamableData
    {

        public const int PacketId = -1664669080;
        private string _eventId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"eventId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string eventId
        {
            get { return _eventId; }
            set { _eventId = value; }
        }
        /// <summary>
        /// Each list is written as repeated nested messages under its own member number, so any of
        /// the three can be empty independently.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EventProgressReward> _progressRewards = new global::System.Collections.Generic.List<EventProgressReward>();
        [global::ProtoBuf.ProtoMember(2, Name=@"progressRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EventProgressReward> progressRewards
        {
            get { return _progressRewards; }
        }

        private readonly global::System.Collections.Generic.List<EventLeaderboardReward> _leaderboardRewards = new global::System.Collections.Generic.List<EventLeaderboardReward>();
        [global::ProtoBuf.ProtoMember(3, Name=@"leaderboardRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EventLeaderboardReward> leaderboardRewards
        {
            get { return _leaderboardRewards; }
        }

        private readonly global::System.Collections.Generic.List<EventPointsScoring> _pointsScoring = new global::System.Collections.Generic.List<EventPointsScoring>();
        [global::ProtoBuf.ProtoMember(4, Name=@"pointsScoring", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EventPointsScoring> pointsScoring
        {
            get { return _pointsScoring; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public int GetPacketId() { return PacketId; }

        public void WriteToStream(Stream stream) 
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        #region static methods
        public static EventDetails ReadFromStream(Stream stream) => (EventDetails)Dispatch.Serializer.Deserialize(stream, null, typeof(EventDetails));
        #endregion
    }
  
    /// <summary>
    /// One progress tier: a threshold and the ResourceAmount entries it grants.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"EventProgressReward")]
    public class EventProgressReward : global::ProtoBuf.IExtensible
    {
        public EventProgressReward() {}
        
        private int _threshold;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"threshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int threshold
        {
            get { return _threshold; }
            set { _threshold = value; }
        }
        /// <summary>
        /// ResourceAmount is declared elsewhere. An empty rewards list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ResourceAmount> _rewards = new global::System.Collections.Generic.List<ResourceAmount>();
        [global::ProtoBuf.ProtoMember(2, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ResourceAmount> rewards
        {
            get { return _rewards; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Reward entry covering a span of leaderboard positions given by two bounds.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"EventLeaderboardReward")]
    public class EventLeaderboardReward : global::ProtoBuf.IExtensible
    {
        public EventLeaderboardReward() {}
        
        /// <summary>
        /// Both bounds are required. Nothing here checks how highPosition and lowPosition relate,
        /// so any ordering rule lies with whoever builds or reads the entry.
        /// </summary>
        private int _highPosition;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"highPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int highPosition
        {
            get { return _highPosition; }
            set { _highPosition = value; }
        }
        private int _lowPosition;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"lowPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lowPosition
        {
            get { return _lowPosition; }
            set { _lowPosition = value; }
        }
        private readonly global::System.Collections.Generic.List<ResourceAmount> _rewards = new global::System.Collections.Generic.List<ResourceAmount>();
        [global::ProtoBuf.ProtoMember(3, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ResourceAmount> rewards
        {
            get { return _rewards; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// One way of earning points: a reason text and the points it gives.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"EventPointsScoring")]
    public class EventPointsScoring : global::ProtoBuf.IExtensible
    {
        public EventPointsScoring() {}
        
        /// <summary>
        /// OptionallyLocalisedString is declared elsewhere and is written as a nested message.
        /// Being required with no initialiser, it starts as null until set.
        /// </summary>
        private OptionallyLocalisedString _reason;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public OptionallyLocalisedString reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
        private int _points;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int points
        {
            get { return _points; }
            set { _points = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Request packet naming a player and listing the wanted stat types as plain ints.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"RequestPlayerStats")]
    public class RequestPlayerStats : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, Websocket.IStreamableData
    {

        public const int PacketId = -1371901873;
        private string _playerId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
        /// <summary>
        /// Not marked packed, so each int is written with its own tag. An entry such as 3 costs a
        /// one-byte tag plus a one-byte varint, while a negative entry costs ten bytes after its
        /// tag.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _statTypes = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"statTypes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> statTypes
        {
            get { return _statTypes; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public int GetPacketId() { return PacketId; }

        public void WriteToStream(Stream stream) 
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        #region static methods
        public static RequestPlayerStats ReadFromStream(Stream stream) => (RequestPlayerStats)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestPlayerStats));
        #endregion
    }
  
    /// <summary>
    /// Packet carrying a player id and the PlayerStat values for that player.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"UpdatePlayerStats")]
    public class UpdatePlayerStats : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, Websocket.IStreamableData
    {
        public const int PacketId = -949918315;

        private string _playerId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
        /// <summary>
        /// PlayerStat entries are nested messages kept in list order. Nothing prevents the same
        /// statType from appearing twice, so a reader that builds a lookup must decide which value
        /// wins.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PlayerStat> _playerStats = new global::System.Collections.Generic.List<PlayerStat>();
        [global::ProtoBuf.ProtoMember(2, Name=@"playerStats", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PlayerStat> playerStats
        {
            get { return _playerStats; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public int GetPacketId() { return PacketId; }

        public void WriteToStream(Stream stream) 
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        #region static methods
        public static UpdatePlayerStats ReadFromStream(Stream stream) => (UpdatePlayerStats)Dispatch.Serializer.Deserialize(stream, null, typeof(UpdatePlayerStats));
        #endregion
    }
  
    /// <summary>
    /// One stat as a type code and a value, both required and always written.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PlayerStat")]
    public class PlayerStat : global::ProtoBuf.IExtensible
    {
        public PlayerStat() {}
        
        private int _statType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"statType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int statType
        {
            get { return _statType; }
            set { _statType = value; }
        }
        /// <summary>
        /// Inside the setter, value is the implicit setter parameter, not this property of the same
        /// name, so the assignment stores the incoming value.
        /// </summary>
        private int _value;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
}
