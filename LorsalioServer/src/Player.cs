/*
 * Holds one player's state as a protobuf-net contract. Each property wraps a private field and is
 * bound to a fixed wire tag. Scalars and single objects are optional with a default, while
 * collections are read-only lists that the serializer fills in place. Tag numbers, not property
 * names, decide what a stored or sent record means, so they have to stay fixed once data exists.
 * Fields with unknown tags, including 8 and 22, which no member here uses, are kept in the
 * extension object and written back out. ActiveBuff is a small record with required fields, listed
 * under activeBuffs.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace Lorsalio.Server {
    /// <summary>
    /// Unlike CancelCrafting and the other packet classes, it has no packet ID and no WriteToStream
    /// or ReadFromStream of its own. It is written as part of whatever holds it, such as a field of
    /// another message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Player")]
    public class Player : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The parameterless constructor lets protobuf-net create an instance before it fills
        /// fields from the wire. Field initializers run first, so a field that is absent on the
        /// wire keeps its initial value.
        /// </summary>
        public Player() {}

        /// <summary>
        /// Each field initializer here matches its DefaultValue attribute. protobuf-net skips
        /// writing a value equal to its DefaultValue, and when reading it leaves the initializer in
        /// place for an absent field, so the two must agree or a skipped value would read back
        /// differently. For example, isMe false is not written and reads back as false.
        /// </summary>
        private bool _isMe = false;
        /// <summary>
        /// A true value is written as a one-byte varint 1 under tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isMe", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isMe
        {
            get => _isMe;
            set { _isMe = value; }
        }


        /// <summary>
        /// Strings start as empty rather than null, matching DefaultValue(""). An empty name is
        /// therefore not written at all.
        /// </summary>
        private string _name = @"";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get => _name;
            set { _name = value; }
        }


        /// <summary>
        /// UpdatePlayerResources also carries a playerId, but nothing in these classes ties the two
        /// values together.
        /// </summary>
        private string _playerId = @"";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string playerId
        {
            get => _playerId;
            set { _playerId = value; }
        }

        private int __version = default(int);
        /// <summary>
        /// TwosComplement writes the int as a plain varint. The value 5 takes one byte, but any
        /// negative value takes ten bytes because it is sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int _version
        {
            get => __version;
            set { __version = value; }
        }

        /// <summary>
        /// Nested message types default to null, and a null reference is not written, so a reader
        /// sees null when the sender had none.
        /// </summary>
        private AllianceDefinition _alliance = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"alliance", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AllianceDefinition alliance
        {
            get => _alliance;
            set { _alliance = value; }
        }

        private long _lastReportCheckTime = default(long);
        /// <summary>
        /// Zero is the default and is not written, so a reader cannot tell a field that was never
        /// set from one explicitly set to 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"lastReportCheckTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long lastReportCheckTime
        {
            get => _lastReportCheckTime;
            set { _lastReportCheckTime = value; }
        }

        private Subjugator _subjugator = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"subjugator", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Subjugator subjugator
        {
            get => _subjugator;
            set { _subjugator = value; }
        }

        /// <summary>
        /// Repeated fields are exposed through a getter only. protobuf-net appends decoded items to
        /// this existing list, and readonly keeps the reference fixed, so callers change the
        /// contents with Add or Clear instead of assigning a new list. An empty list writes
        /// nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Vassal> _vassals = new global::System.Collections.Generic.List<Vassal>();
        /// <summary>
        /// Repeated members carry no IsRequired or DefaultValue, and each element is written as its
        /// own tagged entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name=@"vassals", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Vassal> vassals
        {
            get => _vassals;
        }

        private string _forumUid = @"";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"forumUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string forumUid
        {
            get => _forumUid;
            set { _forumUid = value; }
        }

        private PlayerTeleport _teleporting = null;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"teleporting", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerTeleport teleporting
        {
            get => _teleporting;
            set { _teleporting = value; }
        }

        private readonly global::System.Collections.Generic.List<BaseCaptureTask> _baseCaptureTimers = new global::System.Collections.Generic.List<BaseCaptureTask>();
        [global::ProtoBuf.ProtoMember(12, Name=@"baseCaptureTimers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BaseCaptureTask> baseCaptureTimers
        {
            get => _baseCaptureTimers;
        }

        private bool _limitedData = false;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"limitedData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool limitedData
        {
            get => _limitedData;
            set { _limitedData = value; }
        }

        private readonly global::System.Collections.Generic.List<Entrenchment> _entrenchments = new global::System.Collections.Generic.List<Entrenchment>();
        [global::ProtoBuf.ProtoMember(14, Name=@"entrenchments", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Entrenchment> entrenchments
        {
            get => _entrenchments;
        }

        /// <summary>
        /// Duplicates are allowed, since List does no deduplication, and the serializer writes
        /// every entry in order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _helpedEntities = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(15, Name=@"helpedEntities", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> helpedEntities
        {
            get => _helpedEntities;
        }

        private long _lastHelpRequestCheckTime = default(long);
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"lastHelpRequestCheckTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long lastHelpRequestCheckTime
        {
            get => _lastHelpRequestCheckTime;
            set { _lastHelpRequestCheckTime = value; }
        }

        /// <summary>
        /// vipState and isVip (tag 18) are separate fields. Nothing in this class keeps isVip equal
        /// to vipState.isVip, so either one can be set without the other.
        /// </summary>
        private VipState _vipState = null;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"vipState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public VipState vipState
        {
            get => _vipState;
            set { _vipState = value; }
        }

        private bool _isVip = false;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"isVip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isVip
        {
            get => _isVip;
            set { _isVip = value; }
        }

        private int _vipLevel = default(int);
        /// <summary>
        /// ZigZag maps signed values to small varints: 5 becomes 10 and -1 becomes 1, each one
        /// byte. TwosComplement would spend ten bytes on -1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vipLevel
        {
            get => _vipLevel;
            set { _vipLevel = value; }
        }

        private string _arenaSquadId = @"";
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"arenaSquadId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string arenaSquadId
        {
            get => _arenaSquadId;
            set { _arenaSquadId = value; }
        }

        private HeroInfo _heroInfo = null;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"heroInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public HeroInfo heroInfo
        {
            get => _heroInfo;
            set { _heroInfo = value; }
        }



        private int _power = default(int);
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int power
        {
            get => _power;
            set { _power = value; }
        }

        private Coord _cityLocation = null;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"cityLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Coord cityLocation
        {
            get => _cityLocation;
            set { _cityLocation = value; }
        }

        /// <summary>
        /// Stored separately from name (tag 2), and this class does not choose between the two.
        /// </summary>
        private string _overrideName = @"";
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"overrideName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string overrideName
        {
            get => _overrideName;
            set { _overrideName = value; }
        }

        private long _lastShameTime = default(long);
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"lastShameTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long lastShameTime
        {
            get => _lastShameTime;
            set { _lastShameTime = value; }
        }

        private bool _hasChosenName = false;
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"hasChosenName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool hasChosenName
        {
            get => _hasChosenName;
            set { _hasChosenName = value; }
        }

        private long _lastAllianceRequestCheckTime = default(long);
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"lastAllianceRequestCheckTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long lastAllianceRequestCheckTime
        {
            get => _lastAllianceRequestCheckTime;
            set { _lastAllianceRequestCheckTime = value; }
        }

        private int _rank = default(int);
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rank
        {
            get => _rank;
            set { _rank = value; }
        }

        private long _lastAllianceJoinTime = default(long);
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"lastAllianceJoinTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long lastAllianceJoinTime
        {
            get => _lastAllianceJoinTime;
            set { _lastAllianceJoinTime = value; }
        }

        private Region _mapBounds = null;
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"mapBounds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Region mapBounds
        {
            get => _mapBounds;
            set { _mapBounds = value; }
        }

        private int _ftuePhaseType = default(int);
        /// <summary>
        /// Held as a raw int, so the serializer accepts any value without checking it against a
        /// known set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"ftuePhaseType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ftuePhaseType
        {
            get => _ftuePhaseType;
            set { _ftuePhaseType = value; }
        }

        private readonly global::System.Collections.Generic.List<int> _ftueTypesCompleted = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Packing is not enabled, so each int is written with its own tag and ZigZag varint. For
        /// example, [2, 5] becomes two entries whose values encode as 4 and 10.
        /// </summary>
        [global::ProtoBuf.ProtoMember(33, Name=@"ftueTypesCompleted", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public global::System.Collections.Generic.List<int> ftueTypesCompleted
        {
            get => _ftueTypesCompleted;
        }

        private readonly global::System.Collections.Generic.List<Coord> _mapTargetHighlights = new global::System.Collections.Generic.List<Coord>();
        [global::ProtoBuf.ProtoMember(34, Name=@"mapTargetHighlights", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Coord> mapTargetHighlights
        {
            get => _mapTargetHighlights;
        }
      
        private int _hordeLevel = default(int);
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"hordeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hordeLevel
        {
            get => _hordeLevel;
            set { _hordeLevel = value; }
        }

        private bool _underNewPlayerProtection = false;
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"underNewPlayerProtection", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool underNewPlayerProtection
        {
            get => _underNewPlayerProtection;
            set { _underNewPlayerProtection = value; }
        }

        private string _bio = @"";
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"bio", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bio
        {
            get => _bio;
            set { _bio = value; }
        }

        /// <summary>
        /// Kept apart from bio, so an empty bio with hasBio true and a non-empty bio with hasBio
        /// false can both be represented.
        /// </summary>
        private bool _hasBio = false;
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"hasBio", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool hasBio
        {
            get => _hasBio;
            set { _hasBio = value; }
        }

        private int _timezoneOffsetMinutes = default(int);
        /// <summary>
        /// ZigZag suits negative offsets: -300 encodes as 599, which takes two bytes instead of the
        /// ten TwosComplement would use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"timezoneOffsetMinutes", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int timezoneOffsetMinutes
        {
            get => _timezoneOffsetMinutes;
            set { _timezoneOffsetMinutes = value; }
        }

        private readonly global::System.Collections.Generic.List<ActiveBuff> _activeBuffs = new global::System.Collections.Generic.List<ActiveBuff>();
        [global::ProtoBuf.ProtoMember(40, Name=@"activeBuffs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ActiveBuff> activeBuffs
        {
            get => _activeBuffs;
        }

        private readonly global::System.Collections.Generic.List<EquippedHeroEquipment> _equipment = new global::System.Collections.Generic.List<EquippedHeroEquipment>();
        [global::ProtoBuf.ProtoMember(41, Name=@"equipment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EquippedHeroEquipment> equipment
        {
            get => _equipment;
        }

        /// <summary>
        /// The same CraftingState type can also be sent on its own as a packet. When nested here,
        /// only its fields are written; its PacketId is a const, not a member.
        /// </summary>
        private CraftingState _craftingState = null;
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"craftingState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CraftingState craftingState
        {
            get => _craftingState;
            set { _craftingState = value; }
        }
        /// <summary>
        /// Stores fields with unrecognized tags so they survive a read and write cycle. The store
        /// is created only when GetExtensionObject is called with createIfMissing true, so an
        /// object with no unknown data keeps it null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IExtensible reference and not
        /// as a public Player method.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);


    }

    /// <summary>
    /// Both fields are required, so they are written even when they are zero. A buff with type 0
    /// and endTime 0 still produces two tagged values.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"ActiveBuff")]
    public class ActiveBuff : global::ProtoBuf.IExtensible
    {
        public ActiveBuff() {}
        
        private int _type;
        /// <summary>
        /// type is a ZigZag int rather than an enum, so any number passes through unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type
        {
            get => _type;
            set { _type = value; }
        }

        private long _endTime;
        /// <summary>
        /// TwosComplement encoding means a negative endTime costs ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long endTime
        {
            get => _endTime;
            set { _endTime = value; }
        }
        /// <summary>
        /// The same per-instance store of unknown fields as in Player.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
