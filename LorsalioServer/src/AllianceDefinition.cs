#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Lorsalio.Server
{

    /// <summary>
    /// A help request within an alliance. Every scalar member is required, so the serializer writes
    /// it even when it holds its default value: a level of 0 or a start time of 0 still appears on
    /// the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"AllianceHelpRequest")]
    [global::System.Serializable]
    public class AllianceHelpRequest : global::ProtoBuf.IExtensible
    {
        private string idField;
        private string _playerId;
        private string _playerName;
        /// <summary>
        /// Readonly and initialized, so the getter never returns null. With no setter,
        /// deserialization appends incoming strings to this same list. An empty list writes
        /// nothing, which reads back the same as an absent field.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _contributors = new global::System.Collections.Generic.List<string>();
        private int _contributionLimit;
        private int _level;
        private long _startTime;
        private long _endTime;
        private long _requestTime;
        private int _type;
        /// <summary>
        /// Holds fields read from the stream whose numbers this class does not declare, so they
        /// survive a read-then-write round trip. It stays null until an extension object is first
        /// created through GetExtensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return idField; }
            set { idField = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"playerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerName
        {
            get { return _playerName; }
            set { _playerName = value; }
        }

        [global::ProtoBuf.ProtoMember(4, Name=@"contributors", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> contributors
        {
            get { return _contributors; }
        }

        /// <summary>
        /// TwosComplement is a plain varint: 5 takes one byte, but any negative value takes ten
        /// bytes because it is sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"contributionLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int contributionLimit
        {
            get { return _contributionLimit; }
            set { _contributionLimit = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long startTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"requestTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long requestTime
        {
            get { return _requestTime; }
            set { _requestTime = value; }
        }

        /// <summary>
        /// Unlike the other integers in this class, this one uses ZigZag, which maps -1 to 1, 1 to
        /// 2 and -2 to 3, so small negative codes stay one byte long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// With createIfMissing false this returns the stored extension, or null if there is none.
        /// With true it creates one on first use and keeps it in extensionObject.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A per-resource bonus. Both members are optional with default 0, so a bonus of 0 for resource
    /// type 0 serializes to an empty message body.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"HarvestEfficiencyBonus")]
    [global::System.Serializable]
    public class HarvestEfficiencyBonus : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The initializer must match the DefaultValue attribute. The serializer omits a value
        /// equal to the attribute's default, and when the field is absent on reading, the
        /// initializer supplies the value.
        /// </summary>
        private int _resourceType = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"resourceType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int resourceType
        {
            get { return _resourceType; }
            set { _resourceType = value; }
        }

        private float _amount = default;
        /// <summary>
        /// FixedSize stores the float as four little-endian bytes, the same encoding a float gets
        /// by default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// A request with no data members. Unless extension data is present its serialized body is
    /// empty, so only the packet id tells it apart from other messages.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RequestAllianceSubscription")]
    [global::System.Serializable]
    public class RequestAllianceSubscription: global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Returns the same literal as PacketId but does not read the constant, so the two must be
        /// changed together.
        /// </summary>
        public int GetPacketId()
        {
            return 1107692547;
        }

        public const int PacketId = 1107692547;

        public void WriteToStream(global::System.IO.Stream stream)
        {
            // Goes through the shared Dispatch.Serializer, the same one ReadFromStream uses, so
            // both directions apply this class's contract.
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static RequestAllianceSubscription ReadFromStream(global::System.IO.Stream stream)
        {
            // The typeof argument selects this contract instead of leaving the type to the stream.
            // The cast throws InvalidCastException if the serializer returns any other type.
            return (RequestAllianceSubscription) Dispatch.Serializer.Deserialize(stream, null, typeof(RequestAllianceSubscription));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// Full state of one alliance. Fields 15 to 22 are declared first in the class, but the wire
    /// uses only the numbers, so reordering declarations does not change the encoding.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"AllianceDefinition")]
    [global::System.Serializable]
    public class AllianceDefinition : global::ProtoBuf.IExtensible
    {
        private string _allianceId;
        private string _allianceName;
        private readonly global::System.Collections.Generic.List<AllianceMemberDefinition> _members = new global::System.Collections.Generic.List<AllianceMemberDefinition>();
        private readonly global::System.Collections.Generic.List<AllianceMemberRequestDefinition> _requests = new global::System.Collections.Generic.List<AllianceMemberRequestDefinition>();
        /// <summary>
        /// Optional with default 0: a recruit status of 0 is left off the wire and reads back as 0
        /// from this initializer.
        /// </summary>
        private int _recruitStatus = default;
        private readonly global::System.Collections.Generic.List<Label> _labels = new global::System.Collections.Generic.List<Label>();
        private readonly global::System.Collections.Generic.List<Stat> _stats = new global::System.Collections.Generic.List<Stat>();
        private Subjugator _subjugator = default;
        private readonly global::System.Collections.Generic.List<Vassal> _vassals = new global::System.Collections.Generic.List<Vassal>();
        private readonly global::System.Collections.Generic.List<AllianceMergeRequestDefinition> _mergeInRequests = new global::System.Collections.Generic.List<AllianceMergeRequestDefinition>();
        /// <summary>
        /// Holds whole AllianceDefinition objects, so the type nests inside itself. Each nested
        /// alliance can carry its own lists, including more merge-out entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AllianceDefinition> _mergeOutRequests = new global::System.Collections.Generic.List<AllianceDefinition>();
        private readonly global::System.Collections.Generic.List<Prerequisite> _joinPrerequisites = new global::System.Collections.Generic.List<Prerequisite>();
        private readonly global::System.Collections.Generic.List<BaseCaptureTask> _baseCaptureTimers = new global::System.Collections.Generic.List<BaseCaptureTask>();
        private readonly global::System.Collections.Generic.List<AllianceHelpRequest> _helpRequests = new global::System.Collections.Generic.List<AllianceHelpRequest>();
        /// <summary>
        /// Optional strings default to "" rather than null, so a tag line absent from the stream
        /// reads back as an empty string.
        /// </summary>
        private string _tagLine = "";
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"tagLine", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tagLine
        {
            get { return _tagLine; }
            set { _tagLine = value; }
        }

        private int _language = default;
        /// <summary>
        /// Fields numbered 16 and above need a two-byte tag: (16 &lt;&lt; 3) | 0 is 128, which
        /// exceeds the one-byte varint range. Field 15's tag, (15 &lt;&lt; 3) | 2 = 122, still fits
        /// in one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int language
        {
            get { return _language; }
            set { _language = value; }
        }

        private string _bio = "";
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"bio", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bio
        {
            get { return _bio; }
            set { _bio = value; }
        }

        private float _tradeEfficiencyBonus = default;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"tradeEfficiencyBonus", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float tradeEfficiencyBonus
        {
            get { return _tradeEfficiencyBonus; }
            set { _tradeEfficiencyBonus = value; }
        }

        /// <summary>
        /// These back fields 19 and 20, the transfers and harvestEfficiencyBonuses properties
        /// declared near the end of the class.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AllianceRoleTransferDefinition> _transfers = new global::System.Collections.Generic.List<AllianceRoleTransferDefinition>();
        private readonly global::System.Collections.Generic.List<HarvestEfficiencyBonus> _harvestEfficiencyBonuses = new global::System.Collections.Generic.List<HarvestEfficiencyBonus>();
        private float _alchemyEfficiencyBonus = default;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"alchemyEfficiencyBonus", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float alchemyEfficiencyBonus
        {
            get { return _alchemyEfficiencyBonus; }
            set { _alchemyEfficiencyBonus = value; }
        }

        private string _allianceSlug = "";
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"allianceSlug", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string allianceSlug
        {
            get { return _allianceSlug; }
            set { _allianceSlug = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Required, so an empty identifier is still written as a zero-length string instead of
        /// being omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string allianceId
        {
            get { return _allianceId; }
            set { _allianceId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"allianceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string allianceName
        {
            get { return _allianceName; }
            set { _allianceName = value; }
        }

        [global::ProtoBuf.ProtoMember(3, Name=@"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AllianceMemberDefinition> members
        {
            get { return _members; }
        }

        [global::ProtoBuf.ProtoMember(4, Name=@"requests", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AllianceMemberRequestDefinition> requests
        {
            get { return _requests; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"recruitStatus", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int recruitStatus
        {
            get { return _recruitStatus; }
            set { _recruitStatus = value; }
        }

        [global::ProtoBuf.ProtoMember(6, Name=@"labels", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Label> labels
        {
            get { return _labels; }
        }

        [global::ProtoBuf.ProtoMember(7, Name=@"stats", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Stat> stats
        {
            get { return _stats; }
        }

        /// <summary>
        /// With DefaultValue(null), an alliance with no subjugator writes nothing here. An absent
        /// field leaves the property null after reading, so callers must check for null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"subjugator", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Subjugator subjugator
        {
            get { return _subjugator; }
            set { _subjugator = value; }
        }

        [global::ProtoBuf.ProtoMember(9, Name=@"vassals", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Vassal> vassals
        {
            get { return _vassals; }
        }

        [global::ProtoBuf.ProtoMember(10, Name=@"mergeInRequests", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AllianceMergeRequestDefinition> mergeInRequests
        {
            get { return _mergeInRequests; }
        }

        [global::ProtoBuf.ProtoMember(11, Name=@"mergeOutRequests", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AllianceDefinition> mergeOutRequests
        {
            get { return _mergeOutRequests; }
        }

        [global::ProtoBuf.ProtoMember(12, Name=@"joinPrerequisites", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Prerequisite> joinPrerequisites
        {
            get { return _joinPrerequisites; }
        }

        [global::ProtoBuf.ProtoMember(13, Name=@"baseCaptureTimers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BaseCaptureTask> baseCaptureTimers
        {
            get { return _baseCaptureTimers; }
        }

        [global::ProtoBuf.ProtoMember(14, Name=@"helpRequests", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AllianceHelpRequest> helpRequests
        {
            get { return _helpRequests; }
        }

        [global::ProtoBuf.ProtoMember(19, Name=@"transfers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AllianceRoleTransferDefinition> transfers
        {
            get { return _transfers; }
        }

        [global::ProtoBuf.ProtoMember(20, Name=@"harvestEfficiencyBonuses", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<HarvestEfficiencyBonus> harvestEfficiencyBonuses
        {
            get { return _harvestEfficiencyBonuses; }
        }

        /// <summary>
        /// An explicit interface implementation, so it is reachable only through an IExtensible
        /// reference and not as a public member of AllianceDefinition.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A subjugator reference: subjugatorId is required, while the name and the flag are optional.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Subjugator")]
    [global::System.Serializable]
    public class Subjugator : global::ProtoBuf.IExtensible
    {
        private string _subjugatorId;
        private string _subjugatorName = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"subjugatorName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string subjugatorName
        {
            get { return _subjugatorName; }
            set { _subjugatorName = value; }
        }

        /// <summary>
        /// Optional with default false, so only true is written. Vassal.isPlayer, by contrast, is
        /// required and always written.
        /// </summary>
        private bool _isPlayer = default;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isPlayer
        {
            get { return _isPlayer; }
            set { _isPlayer = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"subjugatorId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string subjugatorId
        {
            get { return _subjugatorId; }
            set { _subjugatorId = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// All three members are required, so each vassal always serializes every field, including a
    /// false isPlayer or an empty name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Vassal")]
    [global::System.Serializable]
    public class Vassal : global::ProtoBuf.IExtensible
    {
        private string _vassalId;
        private string _vassalName;
        private bool _isPlayer;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"vassalId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string vassalId
        {
            get { return _vassalId; }
            set { _vassalId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"vassalName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string vassalName
        {
            get { return _vassalName; }
            set { _vassalName = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"isPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isPlayer
        {
            get { return _isPlayer; }
            set { _isPlayer = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
