/*
 * Declares protocol-buffer message classes whose wire identity is the field number in each
 * ProtoMember attribute. A BattleLog holds two BattleSquads, each a list of BattleSquadSlots
 * carrying BattleSkills and stats, plus a root BattleLogEntry whose children nest into a tree.
 * Each entry carries BattleAnimationSkillCasts with per-target outcomes. Every class keeps an
 * extension holder, so fields with undeclared numbers survive a read and are written back.
 * RequestBattleLog, BattleLog and NotifyPlayerReportsChecked are also packets: each exposes a
 * constant packet id and reads or writes itself through Dispatch.Serializer. The remaining classes
 * have no packet id of their own.
 */
namespace Lorsalio.Server
{
    /// <summary>
    /// The protobuf binary form carries field numbers, not the Name strings in these attributes.
    /// Renaming a class or member therefore leaves encoded bytes readable, while renumbering a
    /// member makes bytes already written decode into the wrong field. This message has two
    /// required ints, a repeated list of Label entries and an optional entityType.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceJoinPrerequisiteDefinition")]
    public class AllianceJoinPrerequisiteDefinition : global::ProtoBuf.IExtensible
    {
        private int _type;
        /// <summary>
        /// Created once and never replaced, because the property has no setter. Deserialization
        /// appends Label items into this same list, and callers fill it through label.Add. A
        /// message with no labels writes nothing for field 2 and reads back as an empty list, never
        /// null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
        private int _sortOrder;
        /// <summary>
        /// Starts at 0, which equals the DefaultValue on the property. An entityType of 0 is left
        /// off the wire, and an absent field reads back as 0, so "zero" and "not sent" cannot be
        /// told apart.
        /// </summary>
        private int _entityType = default(int);
        /// <summary>
        /// ZigZag maps signed values to small unsigned varints: -1 becomes 1 and 2 becomes 4, each
        /// one byte. IsRequired makes protobuf-net write the field even when it holds 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.ZigZag, Name=@"type")]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"label")]
        public System.Collections.Generic.List<Label> label
        {
            get { return _label; }
        }

        /// <summary>
        /// TwosComplement is the plain varint. A sortOrder of 300 takes two bytes, but any negative
        /// value takes ten. Switching a field between formats changes how stored bytes decode: -1
        /// written as ZigZag is the raw value 1, and read here as TwosComplement it would come back
        /// as 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name=@"sortOrder")]
        public int sortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"entityType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int entityType
        {
            get { return _entityType; }
            set { _entityType = value; }
        }

        /// <summary>
        /// Stores fields whose numbers this class does not declare, so they are kept on read and
        /// emitted again on write. Extensible.GetExtensionObject builds the holder only when
        /// createIfMissing is true, so it stays null for a message that never met such a field.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

    /// <summary>
    /// Packet asking for a battle log by id, with an optional language. It implements the extension
    /// hook and both packet interfaces, so it can be identified by packet id and written to or read
    /// from a stream.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestBattleLog")]
    public class RequestBattleLog : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// Has no initializer, unlike the optional strings in BattleLog, so it is null until
        /// assigned or read.
        /// </summary>
        private string _battleLogId;
        /// <summary>
        /// A language of 0 matches the DefaultValue and is not written. On read, an absent field
        /// leaves it at 0.
        /// </summary>
        private int _language = default(int);
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battleLogId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string battleLogId
        {
            get { return _battleLogId; }
            set { _battleLogId = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int language
        {
            get { return _language; }
            set { _language = value; }
        }

        /// <summary>
        /// Returns the class constant, so code holding only the interface can tell which message
        /// this is. The value differs from the other two packet classes shown.
        /// </summary>
        public int GetPacketId() => PacketId;

/// <summary>
/// A compile-time constant: assemblies that reference it copy its value when they are built.
/// Changing it means rebuilding every sender and receiver that uses it.
/// </summary>
public const int PacketId = 1619550653;

        /// <summary>
        /// Writes this object's fields in protobuf form to the stream through the shared
        /// Dispatch.Serializer. The method adds nothing of its own before or after the serializer's
        /// output.
        /// </summary>
        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        /// <summary>
        /// Asks the serializer for a RequestBattleLog read from the stream and casts the result.
        /// The cast passes null through and throws InvalidCastException if an object of another
        /// type comes back.
        /// </summary>
        public static RequestBattleLog ReadFromStream(System.IO.Stream stream)
        {
            return (RequestBattleLog)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestBattleLog));
        }
            }

    /// <summary>
    /// Three required ints, each written even at 0. level uses TwosComplement while type and
    /// activeSlot use ZigZag, so a level of -1 costs ten bytes where a type of -1 costs one.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleSkill")]
    public class BattleSkill : global::ProtoBuf.IExtensible
    {
        private int _type;
        private int _level;
        private int _activeSlot;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"activeSlot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int activeSlot
        {
            get { return _activeSlot; }
            set { _activeSlot = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

    /// <summary>
    /// One squad position: grid type and card id plus repeated skills and stats. Field numbers jump
    /// from 2 to 5, so bytes tagged 3 or 4 arriving on the wire go into the extension holder rather
    /// than any property.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleSquadSlot")]
    public class BattleSquadSlot : global::ProtoBuf.IExtensible
    {
        private int _squadGridType;
        private int _cardId;
        /// <summary>
        /// Repeated fields keep list order on write and reading appends in stream order, so the
        /// skills come back in the sequence they were added.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BattleSkill> _skills = new global::System.Collections.Generic.List<BattleSkill>();
        /// <summary>
        /// Holds Stat items; like skills, it is never null and is filled by appending.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Stat> _stats = new global::System.Collections.Generic.List<Stat>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"squadGridType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int squadGridType
        {
            get { return _squadGridType; }
            set { _squadGridType = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"cardId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int cardId
        {
            get { return _cardId; }
            set { _cardId = value; }
        }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"skills")]
        public System.Collections.Generic.List<BattleSkill> skills
        {
            get { return _skills; }
        }

        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"stats")]
        public System.Collections.Generic.List<Stat> stats
        {
            get { return _stats; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

    /// <summary>
    /// A side in a battle: ordered slots plus two required strings identifying the player and the
    /// squad.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleSquad")]
    public class BattleSquad : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Read-only reference, so callers change the slot list only through its methods. Each
        /// BattleSquadSlot is written as a nested message in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BattleSquadSlot> _cards = new global::System.Collections.Generic.List<BattleSquadSlot>();
        private string _playerId;
        /// <summary>
        /// Nothing in this class computes the hash from cards, so editing cards leaves squadHash
        /// unchanged unless the caller resets it.
        /// </summary>
        private string _squadHash;

    [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"cards")]
        public System.Collections.Generic.List<BattleSquadSlot> cards
        {
            get { return _cards; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"squadHash", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string squadHash
        {
            get { return _squadHash; }
            set { _squadHash = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

    /// <summary>
    /// Packet carrying a full battle record: the entry tree, both squads, loot, stats, flags, a
    /// report and optional html fields. Required members are written even when they hold defaults.
    /// Optional strings and the battle type are omitted when they equal their defaults.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleLog")]
    public class BattleLog : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        private string idField;
        /// <summary>
        /// Root of the entry tree; nested entries hang from its children list rather than from this
        /// class.
        /// </summary>
        private BattleLogEntry _log;
        /// <summary>
        /// Attacker and defender are separate BattleSquad objects, each serialized in full with its
        /// own slots.
        /// </summary>
        private BattleSquad _attacker;
        private BattleSquad _defender;
        /// <summary>
        /// loot, stat and flag are created once, never null, and filled by appending; empty lists
        /// add no bytes to the message.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ResourceAmount> _loot = new global::System.Collections.Generic.List<ResourceAmount>();
        private readonly global::System.Collections.Generic.List<Stat> _stat = new global::System.Collections.Generic.List<Stat>();
        private readonly global::System.Collections.Generic.List<Flag> _flag = new global::System.Collections.Generic.List<Flag>();
        /// <summary>
        /// Initialised to the empty string, matching DefaultValue. An empty logHash is omitted on
        /// write, and an absent one reads back as empty rather than null.
        /// </summary>
        private string _logHash = "";
        private int _battleType = default(int);
        private Report _report;
        /// <summary>
        /// html and htmlHost follow the same pattern as logHash: empty by default, not written
        /// while empty, and empty again after reading a message that lacks them.
        /// </summary>
        private string _html = "";
        private string _htmlHost = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return idField; }
            set { idField = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"log", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BattleLogEntry log
        {
            get { return _log; }
            set { _log = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"attacker", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BattleSquad attacker
        {
            get { return _attacker; }
            set { _attacker = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"defender", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BattleSquad defender
        {
            get { return _defender; }
            set { _defender = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"logHash", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string logHash
        {
            get { return _logHash; }
            set { _logHash = value; }
        }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"loot")]
        public System.Collections.Generic.List<ResourceAmount> loot
        {
            get { return _loot; }
        }

        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"stat")]
        public System.Collections.Generic.List<Stat> stat
        {
            get { return _stat; }
        }

        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"flag")]
        public System.Collections.Generic.List<Flag> flag
        {
            get { return _flag; }
        }

        /// <summary>
        /// Numbering jumps from flag (8) to battleType (10). A field 9 arriving on the wire lands
        /// in the extension holder.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battleType
        {
            get { return _battleType; }
            set { _battleType = value; }
        }
        /// <summary>
        /// Required and a reference type, so it should be assigned before writing; the class itself
        /// never creates a Report.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"report", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Report report
        {
            get { return _report; }
            set { _report = value; }
        }
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"html", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string html
        {
            get { return _html; }
            set { _html = value; }
        }
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"htmlHost", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string htmlHost
        {
            get { return _htmlHost; }
            set { _htmlHost = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Returns the BattleLog constant, which differs from the ids of RequestBattleLog and
        /// NotifyPlayerReportsChecked.
        /// </summary>
        public int GetPacketId() => PacketId;

/// <summary>
/// Compile-time constant, copied into referencing assemblies when they are built.
/// </summary>
public const int PacketId = 1516019532;

        /// <summary>
        /// Serializes the whole object graph (squads, entry tree, lists) in one call through
        /// Dispatch.Serializer.
        /// </summary>
        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        /// <summary>
        /// Reads a BattleLog and casts it. The cast passes null through and throws
        /// InvalidCastException on an object of another type.
        /// </summary>
        public static BattleLog ReadFromStream(System.IO.Stream stream)
        {
            return (BattleLog)Dispatch.Serializer.Deserialize(stream, null, typeof(BattleLog));
        }
    }

    /// <summary>
    /// Both grid types are optional with default 0. A participant with both at 0 encodes as an
    /// empty nested message, and 0 cannot be distinguished from a value that was never set.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleAnimationParticipant")]
    public class BattleAnimationParticipant : global::ProtoBuf.IExtensible
    {
        private int _attackerSquadGridType = default(int);
        private int _defenderSquadGridType = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attackerSquadGridType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int attackerSquadGridType
        {
            get { return _attackerSquadGridType; }
            set { _attackerSquadGridType = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"defenderSquadGridType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int defenderSquadGridType
        {
            get { return _defenderSquadGridType; }
            set { _defenderSquadGridType = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

    /// <summary>
    /// type is required, while subType, effectType and level are optional.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleSkillInfo")]
    public class BattleSkillInfo : global::ProtoBuf.IExtensible
    {
        private int _type;
        /// <summary>
        /// Repeated int with TwosComplement and no packed option. Each element is written as its
        /// own tag plus varint, so three subtypes cost three tags, and a negative subtype costs ten
        /// bytes of value.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _subType = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// effectType and level default to 0, so zeros are not written and read back as 0.
        /// </summary>
        private int _effectType = default(int);
        private int _level = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name=@"subType")]
        public System.Collections.Generic.List<int> subType
        {
            get { return _subType; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"effectType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int effectType
        {
            get { return _effectType; }
            set { _effectType = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

    /// <summary>
    /// id uses TwosComplement and type uses ZigZag. Both are required, so both are written even at
    /// 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleAnimationEffect")]
    public class BattleAnimationEffect : global::ProtoBuf.IExtensible
    {
        private int idField;
        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return idField; }
            set { idField = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

    /// <summary>
    /// before and after are FixedSize floats, four bytes each whatever the value. A change from 100
    /// to 75.5 costs the same eight value bytes as one from 0 to 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleAnimationStatChange")]
    public class BattleAnimationStatChange : global::ProtoBuf.IExtensible
    {
        private int _type;
        private float _before;
        private float _after;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"before", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float before
        {
            get { return _before; }
            set { _before = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"after", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float after
        {
            get { return _after; }
            set { _after = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

    /// <summary>
    /// target and skillInfo are required. stat, message, effectAdded and effectRemoved default to
    /// null, are skipped on write while null, and stay null on read, so readers must check each of
    /// the four before use.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleAnimationSkillCastOutcome")]
    public class BattleAnimationSkillCastOutcome : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// These explicit null initializers match the DefaultValue(null) attributes, so a fresh
        /// object and a decoded message without the field look the same.
        /// </summary>
        private BattleAnimationStatChange _stat = null;
        private BattleAnimationParticipant _target;
        private BattleSkillInfo _skillInfo;
        private OptionallyLocalisedString _message = null;
        private BattleAnimationEffect _effectAdded = null;
        private BattleAnimationEffect _effectRemoved = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BattleAnimationStatChange stat
        {
            get { return _stat; }
            set { _stat = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BattleAnimationParticipant target
        {
            get { return _target; }
            set { _target = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"skillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BattleSkillInfo skillInfo
        {
            get { return _skillInfo; }
            set { _skillInfo = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public OptionallyLocalisedString message
        {
            get { return _message; }
            set { _message = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"effectAdded", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BattleAnimationEffect effectAdded
        {
            get { return _effectAdded; }
            set { _effectAdded = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"effectRemoved", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BattleAnimationEffect effectRemoved
        {
            get { return _effectRemoved; }
            set { _effectRemoved = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

    /// <summary>
    /// One skill use in the animation: the skill, the caster, the grid types hit on each side,
    /// per-target outcomes and four display flags.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleAnimationSkillCast")]
    public class BattleAnimationSkillCast : global::ProtoBuf.IExtensible
    {
        private BattleSkillInfo _skillInfo;
        private BattleAnimationParticipant _caster;
        /// <summary>
        /// Two separate lists, one per side, each kept in element order. ZigZag keeps small
        /// negative grid types at one byte each.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _attackerReceiverSquadGridTypes = new global::System.Collections.Generic.List<int>();
        private readonly global::System.Collections.Generic.List<int> _defenderReceiverSquadGridTypes = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Each outcome is a nested message carrying its own target and skillInfo, so it does not
        /// depend on the caster fields above.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BattleAnimationSkillCastOutcome> _outcomes = new global::System.Collections.Generic.List<BattleAnimationSkillCastOutcome>();
        /// <summary>
        /// The four flags default to false and are written only when true, as a tag plus one varint
        /// byte. Absent flags read back as false.
        /// </summary>
        private bool _hideCasterActions = default(bool);
        private bool _hideReceiverActions = default(bool);
        private bool _hideDescription = default(bool);
        private bool _applyImmediately = default(bool);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BattleSkillInfo skillInfo
        {
            get { return _skillInfo; }
            set { _skillInfo = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"caster", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BattleAnimationParticipant caster
        {
            get { return _caster; }
            set { _caster = value; }
        }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.ZigZag, Name=@"attackerReceiverSquadGridTypes")]
        public System.Collections.Generic.List<int> attackerReceiverSquadGridTypes
        {
            get { return _attackerReceiverSquadGridTypes; }
        }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.ZigZag, Name=@"defenderReceiverSquadGridTypes")]
        public System.Collections.Generic.List<int> defenderReceiverSquadGridTypes
        {
            get { return _defenderReceiverSquadGridTypes; }
        }

        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"outcomes")]
        public System.Collections.Generic.List<BattleAnimationSkillCastOutcome> outcomes
        {
            get { return _outcomes; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"hideCasterActions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool hideCasterActions
        {
            get { return _hideCasterActions; }
            set { _hideCasterActions = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"hideReceiverActions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool hideReceiverActions
        {
            get { return _hideReceiverActions; }
            set { _hideReceiverActions = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"hideDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool hideDescription
        {
            get { return _hideDescription; }
            set { _hideDescription = value; }
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"applyImmediately", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool applyImmediately
        {
            get { return _applyImmediately; }
            set { _applyImmediately = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

    /// <summary>
    /// A node in the battle log tree with required type, colour and depth, optional text outputs,
    /// child entries and the skill-cast animations for this step.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleLogEntry")]
    public class BattleLogEntry : global::ProtoBuf.IExtensible
    {
        private int _type;
        private int _colour;
        /// <summary>
        /// Stored, not computed. Nothing here keeps it in step with how deep the entry sits among
        /// children, so whoever builds the tree must set it.
        /// </summary>
        private int _depth;
        /// <summary>
        /// output and outputAnim default to null and are written only when set, so readers must
        /// allow for either being absent.
        /// </summary>
        private OptionallyLocalisedString _output = null;
        private OptionallyLocalisedString _outputAnim = null;
        /// <summary>
        /// Each child is itself a BattleLogEntry, so writing the root walks the whole tree
        /// depth-first, nesting each child's bytes inside its parent. The entries must form a tree:
        /// an entry that reaches itself through children has no finite encoding.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BattleLogEntry> _children = new global::System.Collections.Generic.List<BattleLogEntry>();
        /// <summary>
        /// Animation steps are kept per entry in list order, so the animations for one entry stay
        /// in sequence after a round trip.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BattleAnimationSkillCast> _battleAnimationSkillCasts = new global::System.Collections.Generic.List<BattleAnimationSkillCast>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"colour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int colour
        {
            get { return _colour; }
            set { _colour = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"depth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int depth
        {
            get { return _depth; }
            set { _depth = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"output", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public OptionallyLocalisedString output
        {
            get { return _output; }
            set { _output = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"outputAnim", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public OptionallyLocalisedString outputAnim
        {
            get { return _outputAnim; }
            set { _outputAnim = value; }
        }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"children")]
        public System.Collections.Generic.List<BattleLogEntry> children
        {
            get { return _children; }
        }

        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"battleAnimationSkillCasts")]
        public System.Collections.Generic.List<BattleAnimationSkillCast> battleAnimationSkillCasts
        {
            get { return _battleAnimationSkillCasts; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

    /// <summary>
    /// Packet with no declared fields. An instance with no extension data serializes to zero bytes,
    /// so the packet id alone tells the receiver what happened.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyPlayerReportsChecked")]
    public class NotifyPlayerReportsChecked : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Returns this class's constant, distinct from the ids of the other two packet classes
        /// shown.
        /// </summary>
        public int GetPacketId() => PacketId;

/// <summary>
/// Compile-time constant, copied into referencing assemblies when they are built.
/// </summary>
public const int PacketId = 1661182770;

        /// <summary>
        /// Passes this object to Dispatch.Serializer; with no fields, only extension data, if any,
        /// is written.
        /// </summary>
        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        /// <summary>
        /// Reads an instance and casts it. The cast throws InvalidCastException if an object of
        /// another type comes back and passes null through.
        /// </summary>
        public static NotifyPlayerReportsChecked ReadFromStream(System.IO.Stream stream)
        {
            return (NotifyPlayerReportsChecked)Dispatch.Serializer.Deserialize(stream, null, typeof(NotifyPlayerReportsChecked));
        }

    }
}
