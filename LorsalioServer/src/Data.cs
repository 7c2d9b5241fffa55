/*
 * Declares protobuf-net message contracts for game definition data: ark levels and states, skill
 * types and per-level skill effects, battle skill animation settings, troop production costs,
 * resources and resource classes, speedups, resource effects and VIP levels. Each class is a
 * property bag whose ProtoMember tags and data formats fix the wire layout, and protobuf-net reads
 * and writes the classes by reflection with no hand-written encoding. Nested messages such as
 * Label, Image, ResourceAmount, Flag and EffectDefinition sit in getter-only lists that the
 * deserializer fills in place. Only SkillTypeDefinition has a packet id and stream entry points,
 * which go through the shared Dispatch.Serializer; the other classes have no such methods here.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Lorsalio.Server {
/// <summary>
/// Per-level ark stats keyed by the required level field. The ProtoContract Name sets the message
/// name protobuf-net uses for this type, and the tag numbers below, not the property names or their
/// order, identify each field on the wire.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ArkLevelDefinition")]
public class ArkLevelDefinition : global::ProtoBuf.IExtensible
{
    /// <summary>
    /// protobuf-net creates an instance through this parameterless constructor and then assigns
    /// fields one by one as they are read, so field initializers run before any wire data is
    /// applied.
    /// </summary>
    public ArkLevelDefinition() {}

    /// <summary>
    /// Required and without a DefaultValue, so level is written on every serialize even when it is
    /// 0; the other scalars in this class are skipped when they hold 0.
    /// </summary>
    private int _level;
    /// <summary>
    /// TwosComplement is a plain varint: a level of 5 costs one byte, but a negative level is
    /// sign-extended to 64 bits and takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
        get { return _level; }
        set { _level = value; }
    }

    /// <summary>
    /// With IsRequired false and DefaultValue 0, protobuf-net omits this field when it equals 0,
    /// and a missing field leaves the initializer's 0 in place, so a stored 0 and an absent field
    /// read back the same.
    /// </summary>
    private float _maxHitPointsBonus = default(float);
    /// <summary>
    /// FixedSize stores the float as four little-endian bytes plus the tag; floats have no varint
    /// form, so the value always costs the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxHitPointsBonus", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float maxHitPointsBonus
    {
        get { return _maxHitPointsBonus; }
        set { _maxHitPointsBonus = value; }
    }

    private float _speedMultiplier = default(float);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"speedMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float speedMultiplier
    {
        get { return _speedMultiplier; }
        set { _speedMultiplier = value; }
    }

    private float _maxTroopsBonus = default(float);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxTroopsBonus", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float maxTroopsBonus
    {
        get { return _maxTroopsBonus; }
        set { _maxTroopsBonus = value; }
    }

    private int _size = default(int);
    /// <summary>
    /// ZigZag maps signed to unsigned before the varint: 0→0, -1→1, 1→2, -2→3, so small negative
    /// sizes stay one byte instead of ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"size", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int size
    {
        get { return _size; }
        set { _size = value; }
    }

    private int _maxUnits = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"maxUnits", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxUnits
    {
        get { return _maxUnits; }
        set { _maxUnits = value; }
    }

    /// <summary>
    /// Unlike the ZigZag fields around it, redeployTime uses TwosComplement; the format is part of
    /// the contract, since -1 written as ZigZag is the byte 0x01, which a TwosComplement reader
    /// takes as 1.
    /// </summary>
    private int _redeployTime = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"redeployTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int redeployTime
    {
        get { return _redeployTime; }
        set { _redeployTime = value; }
    }
    /// <summary>
    /// Holds fields whose tags this class does not declare, so that data sent with newer or unknown
    /// tags survives a read and write round trip instead of being dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IProtocolBufferData-independent hook for protobuf-net: the Extensible helper
    /// creates the extension store on first use when createIfMissing is true and otherwise hands
    /// back whatever is already held in extensionObject.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}
namespace Lorsalio.Server {
/// <summary>
/// Settings for an ark state, keyed by the required ZigZag arkStates value, with labels and an
/// optional hit point recovery multiplier.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ArkStateDefinition")]
public class ArkStateDefinition : global::ProtoBuf.IExtensible
{
    public ArkStateDefinition() {}

    /// <summary>
    /// Always written, even at 0, because it is required; ZigZag keeps small negative state values
    /// to one byte.
    /// </summary>
    private int _arkStates;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"arkStates", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int arkStates
    {
        get { return _arkStates; }
        set { _arkStates = value; }
    }

    /// <summary>
    /// Readonly and getter-only, so the list is never null and protobuf-net appends read elements
    /// to it rather than replacing it; reading into an instance that already has labels adds to
    /// them.
    /// </summary>
    private readonly List<Label> _label = new List<Label>();
    /// <summary>
    /// DataFormat.Default on a list of messages writes each Label as its own length-delimited entry
    /// under tag 2; an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Label> label
    {
        get { return _label; }
    }

    /// <summary>
    /// Optional multiplier; a value of 0 is not sent and a missing value reads as 0.
    /// </summary>
    private float _hitPointsRecoveryMultiplier = default(float);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hitPointsRecoveryMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float hitPointsRecoveryMultiplier
    {
        get { return _hitPointsRecoveryMultiplier; }
        set { _hitPointsRecoveryMultiplier = value; }
    }
    /// <summary>
    /// Unknown-field store for this class, used in the same way as in ArkLevelDefinition.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}
namespace Lorsalio.Server {
/// <summary>
/// A skill type with its images, and the one class here that can be sent on its own: it reports a
/// fixed packet id and reads and writes itself on a stream through Dispatch.Serializer.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SkillTypeDefinition")]
public class SkillTypeDefinition : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData {
    // Packet ID
    public const int PacketId = 771742910;

    /// <summary>
    /// Returns the class constant, so every instance reports the same id regardless of its field
    /// values.
    /// </summary>
    public int GetPacketId()
    {
        return SkillTypeDefinition.PacketId;
    }

    /// <summary>
    /// Hands this object to the shared serializer; the method adds no packet id or length of its
    /// own, so any framing must come from the caller.
    /// </summary>
    public void WriteToStream(System.IO.Stream stream)
    {
        Dispatch.Serializer.Serialize(stream, this);
    }

    /// <summary>
    /// Static counterpart of WriteToStream that asks the serializer for a SkillTypeDefinition; the
    /// cast throws InvalidCastException if anything else comes back.
    /// </summary>
    public static SkillTypeDefinition ReadFromStream(System.IO.Stream stream)
    {
        return (SkillTypeDefinition)Dispatch.Serializer.Deserialize(stream, null, typeof(SkillTypeDefinition));
    }

    /// <summary>
    /// Kept public and parameterless so the serializer can construct the object before filling it
    /// from the stream.
    /// </summary>
    public SkillTypeDefinition() {}

    /// <summary>
    /// Required ZigZag id of the skill type; it is written even when 0.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int type
    {
        get { return _type; }
        set { _type = value; }
    }

    /// <summary>
    /// Images are appended by the deserializer to this never-null list, one length-delimited entry
    /// per element.
    /// </summary>
    private readonly List<Image> _image = new List<Image>();
    [global::ProtoBuf.ProtoMember(2, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Image> image
    {
        get { return _image; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}
namespace Lorsalio.Server {
/// <summary>
/// One effect of a skill at a given rarity, slot and level; all five scalar fields are required and
/// ZigZag, so each is written on every serialize and a negative value still costs few bytes.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SkillLevelEffectDefinition")]
public class SkillLevelEffectDefinition : global::ProtoBuf.IExtensible
{
    public SkillLevelEffectDefinition() {}

    /// <summary>
    /// ZigZag example: rarity 3 is written as varint 6, and rarity -3 as varint 5, each one byte.
    /// </summary>
    private int _rarity;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rarity", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int rarity
    {
        get { return _rarity; }
        set { _rarity = value; }
    }

    private int _slot;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int slot
    {
        get { return _slot; }
        set { _slot = value; }
    }

    /// <summary>
    /// Like the other required fields here, level has no DefaultValue, so even level 0 appears on
    /// the wire.
    /// </summary>
    private int _level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int level
    {
        get { return _level; }
        set { _level = value; }
    }

    private int _type;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int type
    {
        get { return _type; }
        set { _type = value; }
    }

    /// <summary>
    /// Required amount; ZigZag means a negative amount of -100 is written as 199, a two-byte varint
    /// instead of ten bytes.
    /// </summary>
    private int _amount;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int amount
    {
        get { return _amount; }
        set { _amount = value; }
    }

    /// <summary>
    /// Labels for this effect level, filled by appending; an empty list adds no bytes.
    /// </summary>
    private readonly List<Label> _label = new List<Label>();
    [global::ProtoBuf.ProtoMember(6, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Label> label
    {
        get { return _label; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}
namespace Lorsalio.Server {
/// <summary>
/// Animation settings for a battle skill: which skill and animation, whether the unit moves to its
/// target, whether its orientation is locked, and the delay before impact.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BattleSkillAnimationSettings")]
public class BattleSkillAnimationSettings : global::ProtoBuf.IExtensible
{
    public BattleSkillAnimationSettings() {}

    /// <summary>
    /// Required ZigZag skill id, always written.
    /// </summary>
    private int _skill;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int skill
    {
        get { return _skill; }
        set { _skill = value; }
    }

    private int _animation;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"animation", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int animation
    {
        get { return _animation; }
        set { _animation = value; }
    }

    /// <summary>
    /// Declared before tags 3 to 5 but carries tag 6; protobuf-net matches fields by tag number, so
    /// moving declarations does not change the wire format while changing a tag number would.
    /// </summary>
    private readonly List<Image> _image = new List<Image>();
    [global::ProtoBuf.ProtoMember(6, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Image> image
    {
        get { return _image; }
    }

    /// <summary>
    /// Required bool: false is still written as tag plus a zero byte, unlike the optional bools in
    /// ResourceDefinition.
    /// </summary>
    private bool _moveToTarget;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"moveToTarget", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool moveToTarget
    {
        get { return _moveToTarget; }
        set { _moveToTarget = value; }
    }

    /// <summary>
    /// Also required, so both flags are present in every serialized message.
    /// </summary>
    private bool _orientationLocked;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"orientationLocked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool orientationLocked
    {
        get { return _orientationLocked; }
        set { _orientationLocked = value; }
    }

    /// <summary>
    /// Required float delay, always written as four fixed bytes even when it is 0.
    /// </summary>
    private float _impactDelay;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"impactDelay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float impactDelay
    {
        get { return _impactDelay; }
        set { _impactDelay = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}
namespace Lorsalio.Server {
/// <summary>
/// Troop cost for one race: the resources it takes and a troop cap.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TroopProductionCost")]
public class TroopProductionCost : global::ProtoBuf.IExtensible
{
    public TroopProductionCost() {}

    /// <summary>
    /// Required ZigZag race id, written even when 0.
    /// </summary>
    private int _race;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"race", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int race
    {
        get { return _race; }
        set { _race = value; }
    }

    /// <summary>
    /// Each ResourceAmount is written as its own nested message under tag 2; the list is never null
    /// and reading appends to it.
    /// </summary>
    private readonly List<ResourceAmount> _cost = new List<ResourceAmount>();
    [global::ProtoBuf.ProtoMember(2, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ResourceAmount> cost
    {
        get { return _cost; }
    }

    /// <summary>
    /// Tag 5 follows tag 2 with tags 3 and 4 not declared in this class; if a message carries them,
    /// they land in the extension object rather than in a property.
    /// </summary>
    private int _maxTroops;
    /// <summary>
    /// Required and TwosComplement, so maxTroops is always sent and a negative value would take ten
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"maxTroops", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int maxTroops
    {
        get { return _maxTroops; }
        set { _maxTroops = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}
namespace Lorsalio.Server {
/// <summary>
/// Full description of a resource: identity, behaviour, amounts and rates, premium pricing, display
/// and sorting options, flags, buffs and gifting or donation switches. Every scalar here is
/// optional with a zero or false default, so only non-default values reach the wire.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResourceDefinition")]
public class ResourceDefinition : global::ProtoBuf.IExtensible
{
    public ResourceDefinition() {}

    /// <summary>
    /// Unlike the required keys in the other classes, type is optional here: a resource of type 0
    /// sends no type field at all.
    /// </summary>
    private int _type = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
        get { return _type; }
        set { _type = value; }
    }

    /// <summary>
    /// ZigZag behaviour code; 0 is omitted on write and restored as 0 on read.
    /// </summary>
    private int _behaviour = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"behaviour", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int behaviour
    {
        get { return _behaviour; }
        set { _behaviour = value; }
    }

    /// <summary>
    /// TwosComplement starting amount; small positive values are one byte, negatives ten.
    /// </summary>
    private int _startAmount = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"startAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int startAmount
    {
        get { return _startAmount; }
        set { _startAmount = value; }
    }

    /// <summary>
    /// Optional bool with default false: only a true value is written, as tag plus the byte 1.
    /// </summary>
    private bool _tick = default(bool);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool tick
    {
        get { return _tick; }
        set { _tick = value; }
    }

    /// <summary>
    /// Labels under tag 5, appended on read into this never-null list.
    /// </summary>
    private readonly List<Label> _label = new List<Label>();
    [global::ProtoBuf.ProtoMember(5, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Label> label
    {
        get { return _label; }
    }

    /// <summary>
    /// Plain varint rate; a value of 300 takes two bytes, 0 takes none since it is omitted.
    /// </summary>
    private int _resourceRate = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"resourceRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int resourceRate
    {
        get { return _resourceRate; }
        set { _resourceRate = value; }
    }

    /// <summary>
    /// Cap on the amount, sent only when non-zero.
    /// </summary>
    private int _maxAmount = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"maxAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxAmount
    {
        get { return _maxAmount; }
        set { _maxAmount = value; }
    }

    /// <summary>
    /// ZigZag category code, omitted when 0.
    /// </summary>
    private int _category = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"category", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int category
    {
        get { return _category; }
        set { _category = value; }
    }

    /// <summary>
    /// Starts at tag 10 after tag 8; tag 9 is not declared here, so a tag 9 field in incoming data
    /// is kept in the extension object.
    /// </summary>
    private float _premiumCostMultiplier = default(float);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"premiumCostMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float premiumCostMultiplier
    {
        get { return _premiumCostMultiplier; }
        set { _premiumCostMultiplier = value; }
    }

    /// <summary>
    /// Four-byte float sent only when non-zero, like the multiplier above.
    /// </summary>
    private float _premiumCostExponent = default(float);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"premiumCostExponent", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float premiumCostExponent
    {
        get { return _premiumCostExponent; }
        set { _premiumCostExponent = value; }
    }

    /// <summary>
    /// ZigZag id of the premium currency, omitted when 0.
    /// </summary>
    private int _premiumCurrency = default(int);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"premiumCurrency", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int premiumCurrency
    {
        get { return _premiumCurrency; }
        set { _premiumCurrency = value; }
    }

    /// <summary>
    /// Images for the resource under tag 13, one nested message per element.
    /// </summary>
    private readonly List<Image> _image = new List<Image>();
    [global::ProtoBuf.ProtoMember(13, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Image> image
    {
        get { return _image; }
    }

    /// <summary>
    /// Written only when true; false and absent read back the same.
    /// </summary>
    private bool _purchasable = default(bool);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"purchasable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool purchasable
    {
        get { return _purchasable; }
        set { _purchasable = value; }
    }

    /// <summary>
    /// Flag messages under tag 15; an empty list writes nothing and reading appends.
    /// </summary>
    private readonly List<Flag> _flag = new List<Flag>();
    [global::ProtoBuf.ProtoMember(15, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Flag> flag
    {
        get { return _flag; }
    }

    /// <summary>
    /// TwosComplement rate kept apart from resourceRate under its own tag 16.
    /// </summary>
    private int _mapResourceRate = default(int);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"mapResourceRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mapResourceRate
    {
        get { return _mapResourceRate; }
        set { _mapResourceRate = value; }
    }

    /// <summary>
    /// The remaining bools from tag 17 to 26 follow the same rule: false costs no bytes and true
    /// costs two (tag byte plus value byte, since every tag here is at most 26 and fits one byte).
    /// </summary>
    private bool _softCap = default(bool);
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"softCap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool softCap
    {
        get { return _softCap; }
        set { _softCap = value; }
    }

    private bool _convertWithBundles = default(bool);
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"convertWithBundles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool convertWithBundles
    {
        get { return _convertWithBundles; }
        set { _convertWithBundles = value; }
    }

    private bool _canDonate = default(bool);
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"canDonate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool canDonate
    {
        get { return _canDonate; }
        set { _canDonate = value; }
    }

    private bool _forAlliance = default(bool);
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"forAlliance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool forAlliance
    {
        get { return _forAlliance; }
        set { _forAlliance = value; }
    }

    private bool _canGift = default(bool);
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"canGift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool canGift
    {
        get { return _canGift; }
        set { _canGift = value; }
    }

    /// <summary>
    /// TwosComplement sort key; 0 is omitted, so an unsorted resource and one at position 0 look
    /// the same on the wire.
    /// </summary>
    private int _sortOrder = default(int);
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"sortOrder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sortOrder
    {
        get { return _sortOrder; }
        set { _sortOrder = value; }
    }

    private bool _hideLabel = default(bool);
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"hideLabel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool hideLabel
    {
        get { return _hideLabel; }
        set { _hideLabel = value; }
    }

    /// <summary>
    /// Buff effects as nested EffectDefinition messages under tag 24, appended on read.
    /// </summary>
    private readonly List<EffectDefinition> _buffs = new List<EffectDefinition>();
    [global::ProtoBuf.ProtoMember(24, Name=@"buffs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<EffectDefinition> buffs
    {
        get { return _buffs; }
    }

    private bool _positiveReinforcementParticle = default(bool);
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"positiveReinforcementParticle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool positiveReinforcementParticle
    {
        get { return _positiveReinforcementParticle; }
        set { _positiveReinforcementParticle = value; }
    }

    /// <summary>
    /// Last declared field at tag 26; any higher tag in incoming data falls through to the
    /// extension object.
    /// </summary>
    private bool _hasLevels = default(bool);
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"hasLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool hasLevels
    {
        get { return _hasLevels; }
        set { _hasLevels = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}
namespace Lorsalio.Server {
/// <summary>
/// Small class pairing a resource class type with a consumable switch; both fields are optional, so
/// a type 0 that is not consumable serializes to an empty message.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResourceClassDefinition")]
public class ResourceClassDefinition : global::ProtoBuf.IExtensible
{
    public ResourceClassDefinition() {}

    private int _type = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
        get { return _type; }
        set { _type = value; }
    }

    /// <summary>
    /// Only written when true.
    /// </summary>
    private bool _consumable = default(bool);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"consumable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool consumable
    {
        get { return _consumable; }
        set { _consumable = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}
namespace Lorsalio.Server {
/// <summary>
/// Maps a speedup type to an amount of time; both fields are optional and zero-valued ones are not
/// sent.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResourceSpeedupDefinition")]
public class ResourceSpeedupDefinition : global::ProtoBuf.IExtensible
{
    public ResourceSpeedupDefinition() {}

    private int _type = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
        get { return _type; }
        set { _type = value; }
    }

    /// <summary>
    /// TwosComplement time value, one byte for 0 to 127 and ten bytes for any negative value.
    /// </summary>
    private int _time = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
        get { return _time; }
        set { _time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}
namespace Lorsalio.Server {
/// <summary>
/// Describes a resource effect as a type plus several repeated scalar lists. The lists are stored
/// and serialized independently; nothing in this class checks that they have the same length or
/// relates their elements to each other.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResourceEffectDefinition")]
public class ResourceEffectDefinition : global::ProtoBuf.IExtensible
{
    public ResourceEffectDefinition() {}

    private int _type = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
        get { return _type; }
        set { _type = value; }
    }

    /// <summary>
    /// Packed encoding writes one tag, one length and then all values back to back: resourceType
    /// [1, 2, 3] in ZigZag becomes 0x12, 0x03, 0x02, 0x04, 0x06.
    /// </summary>
    private readonly List<int> _resourceType = new List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"resourceType", DataFormat = global::ProtoBuf.DataFormat.ZigZag, Options=global::ProtoBuf.MemberSerializationOptions.Packed)]
    public List<int> resourceType
    {
        get { return _resourceType; }
    }

    /// <summary>
    /// Packed TwosComplement: each non-negative amount under 128 costs one byte inside the block,
    /// while each negative amount costs ten.
    /// </summary>
    private readonly List<int> _amount = new List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options=global::ProtoBuf.MemberSerializationOptions.Packed)]
    public List<int> amount
    {
        get { return _amount; }
    }

    /// <summary>
    /// Packed level bounds; under protobuf rules a reader accepts these values whether they arrive
    /// packed or as separate tagged entries.
    /// </summary>
    private readonly List<int> _minLevel = new List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"minLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options=global::ProtoBuf.MemberSerializationOptions.Packed)]
    public List<int> minLevel
    {
        get { return _minLevel; }
    }

    private readonly List<int> _maxLevel = new List<int>();
    [global::ProtoBuf.ProtoMember(5, Name=@"maxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options=global::ProtoBuf.MemberSerializationOptions.Packed)]
    public List<int> maxLevel
    {
        get { return _maxLevel; }
    }

    /// <summary>
    /// Packed floats take four bytes each, so the block length is four times the count: three
    /// chances make a 12-byte payload after the tag and length.
    /// </summary>
    private readonly List<float> _chance = new List<float>();
    [global::ProtoBuf.ProtoMember(6, Name=@"chance", DataFormat = global::ProtoBuf.DataFormat.FixedSize, Options=global::ProtoBuf.MemberSerializationOptions.Packed)]
    public List<float> chance
    {
        get { return _chance; }
    }

    /// <summary>
    /// Same packed fixed-size layout as chance, under tag 7.
    /// </summary>
    private readonly List<float> _baseFactor = new List<float>();
    [global::ProtoBuf.ProtoMember(7, Name=@"baseFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize, Options=global::ProtoBuf.MemberSerializationOptions.Packed)]
    public List<float> baseFactor
    {
        get { return _baseFactor; }
    }

    /// <summary>
    /// Packed TwosComplement group numbers; an empty list writes no tag and no length at all.
    /// </summary>
    private readonly List<int> _group = new List<int>();
    [global::ProtoBuf.ProtoMember(8, Name=@"group", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options=global::ProtoBuf.MemberSerializationOptions.Packed)]
    public List<int> group
    {
        get { return _group; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}
namespace Lorsalio.Server {
/// <summary>
/// One VIP level: its required ZigZag level, the xp thresholds, login chain multipliers and day
/// cap, added time, and lists of effects, rewards and images.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VipLevelDefinition")]
public class VipLevelDefinition : global::ProtoBuf.IExtensible
{
    public VipLevelDefinition() {}

    /// <summary>
    /// Required, so level is written even at 0; the rest of the scalars in this class are omitted
    /// at 0.
    /// </summary>
    private int _level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int level
    {
        get { return _level; }
        set { _level = value; }
    }

    /// <summary>
    /// ZigZag xp value, omitted when 0.
    /// </summary>
    private int _xp = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"xp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int xp
    {
        get { return _xp; }
        set { _xp = value; }
    }

    private int _dailyXp = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dailyXp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dailyXp
    {
        get { return _dailyXp; }
        set { _dailyXp = value; }
    }

    /// <summary>
    /// Optional float; a multiplier of 0 is not sent and reads back as 0.
    /// </summary>
    private float _loginChainMultiplier = default(float);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"loginChainMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float loginChainMultiplier
    {
        get { return _loginChainMultiplier; }
        set { _loginChainMultiplier = value; }
    }

    private float _loginChainMaxMultiplier = default(float);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"loginChainMaxMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float loginChainMaxMultiplier
    {
        get { return _loginChainMaxMultiplier; }
        set { _loginChainMaxMultiplier = value; }
    }

    /// <summary>
    /// ZigZag day count, skipped when 0.
    /// </summary>
    private int _loginChainMaxDays = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"loginChainMaxDays", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int loginChainMaxDays
    {
        get { return _loginChainMaxDays; }
        set { _loginChainMaxDays = value; }
    }

    /// <summary>
    /// ZigZag timeAdded, skipped when 0 like the other optional ints here.
    /// </summary>
    private int _timeAdded = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"timeAdded", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timeAdded
    {
        get { return _timeAdded; }
        set { _timeAdded = value; }
    }

    /// <summary>
    /// Effects and rewards share the EffectDefinition type but use tags 8 and 9, so the reader
    /// keeps them in separate lists.
    /// </summary>
    private readonly List<EffectDefinition> _effects = new List<EffectDefinition>();
    [global::ProtoBuf.ProtoMember(8, Name=@"effects", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<EffectDefinition> effects
    {
        get { return _effects; }
    }

    private readonly List<EffectDefinition> _rewards = new List<EffectDefinition>();
    [global::ProtoBuf.ProtoMember(9, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<EffectDefinition> rewards
    {
        get { return _rewards; }
    }

    /// <summary>
    /// Images under tag 10, appended on read; any field with a tag this class does not declare goes
    /// to the extension object below.
    /// </summary>
    private readonly List<Image> _image = new List<Image>();
    [global::ProtoBuf.ProtoMember(10, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Image> image
    {
        get { return _image; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}
