/*
 * Describes the outcome of one battle for a battle log. It records who attacked and defended, the
 * victor, the map location and terrain, a set of flags about the defender, the attacker and the
 * land, the objective's damage and HP, and the title lines with their colours. It is a flat
 * protobuf-net message of 53 members on tags 1 to 54, with no member on tag 16. Eight members are
 * required and always written. Every optional field starts at its DefaultValue, so a new report
 * writes only the required members plus whatever a caller sets.
 */
using System;
using ProtoBuf;

namespace Lorsalio.Server
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleLogReport")]
  public class BattleLogReport : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required tag 1. It has no initializer, so it is null until assigned.
    /// </summary>
    private string _battleLogId;
    /// <summary>
    /// Null is both the starting value and the DefaultValue, so the nested Coord is left out of the
    /// message until it is set.
    /// </summary>
    private Coord _mapLocation = null;
    private int _cityEntity = default(int);
    private string _deploymentId = "";
    /// <summary>
    /// The attacker, defender and victor ids below are required and start null. Only the display
    /// names start as empty strings, matching their optional defaults.
    /// </summary>
    private string _attackerPlayerId;
    private string _attackerSquadId;
    private string _attackerName = "";
    private string _defenderPlayerId;
    private string _defenderSquadId;
    private string _defenderName = "";
    private string _victorId;
    /// <summary>
    /// The two commander image fields are required, so even 0 is written. With ZigZag an image
    /// value from -64 to 63 takes one byte.
    /// </summary>
    private int _attackerCommanderImage;
    private int _defenderCommanderImage;
    /// <summary>
    /// These two counts use TwosComplement: a negative value costs ten bytes, and a value from 0 to
    /// 127 costs one.
    /// </summary>
    private int _battleNumber = default(int);
    private int _numBattlesThatHappened = default(int);
    /// <summary>
    /// There is no field for tag 16; numbering resumes at 17 with the location's terrain, entity
    /// type and entity level.
    /// </summary>
    private int _mapLocationTerrainType = default(int);
    private int _mapLocationEntityType = default(int);
    private int _mapLocationEntityLevel = default(int);
    /// <summary>
    /// This is the first of 18 boolean fields in the class. Each starts at false, matches its
    /// DefaultValue, and is written only when true.
    /// </summary>
    private bool _defenderEntrenched = default(bool);
    private bool _defenderSubjugated = default(bool);
    private bool _defenderProtected = default(bool);
    private bool _defenderAllied = default(bool);
    private bool _defenderConqueror = default(bool);
    private bool _defenderMonstersDefeated = default(bool);
    private bool _attackerExceedsCost = default(bool);
    private bool _attackerReignInsufficient = default(bool);
    private bool _linkedLand = default(bool);
    private bool _nonTraversableLand = default(bool);
    private bool _guardianAbsent = default(bool);
    private bool _unexpectedError = default(bool);
    /// <summary>
    /// The objective type uses ZigZag, while the damage and HP figures below use TwosComplement.
    /// </summary>
    private int _battleObjectiveType = default(int);
    private bool _battleObjectiveDamaged = default(bool);
    /// <summary>
    /// Damage received, remaining HP and total HP are stored separately. Nothing here keeps
    /// remaining HP equal to total minus damage; each value is sent exactly as set.
    /// </summary>
    private int _battleObjectiveDamageReceived = default(int);
    private int _battleObjectiveRemainingHP = default(int);
    private int _battleObjectiveTotalHP = default(int);
    /// <summary>
    /// The hero avatar and state types for both sides use ZigZag and are omitted while they are 0.
    /// </summary>
    private int _attackerHeroAvatarType = default(int);
    private int _defenderHeroAvatarType = default(int);
    private int _attackerHeroStateType = default(int);
    private int _defenderHeroStateType = default(int);
    /// <summary>
    /// Alliance names start empty and are omitted until set, the same as attackerName and
    /// defenderName.
    /// </summary>
    private string _attackerAllianceName = "";
    private string _defenderAllianceName = "";
    private bool _defenderNPC = default(bool);
    private bool _darkShrineOwned = default(bool);
    private int _battleType = default(int);
    private int _mapLocationBattleTerrainType = default(int);
    /// <summary>
    /// Title and subtitle are nested messages that start null and are omitted until set. Each has
    /// its own ZigZag colour type, written only when it is non-zero.
    /// </summary>
    private OptionallyLocalisedString _title = null;
    private int _titleColourType = default(int);
    private OptionallyLocalisedString _subTitle = null;
    private int _subTitleColourType = default(int);
    private bool _defenderVassal = default(bool);
    private bool _attackersPerspective = default(bool);
    private bool _expectedError = default(bool);
    /// <summary>
    /// A second Coord, separate from mapLocation, with the same null default.
    /// </summary>
    private Coord _mapStartLocation = null;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Tag 1 fits in a one-byte key. Renumbering any tag in this class makes reports written under
    /// the old number unreadable into the matching member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battleLogId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string battleLogId
    {
      get { return _battleLogId; }
      set { _battleLogId = value; }
    }

    /// <summary>
    /// Because IsRequired is false and DefaultValue is null, the serializer skips this member
    /// entirely while it is null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mapLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Coord mapLocation
    {
      get { return _mapLocation; }
      set { _mapLocation = value; }
    }

    /// <summary>
    /// ZigZag maps 0, -1, 1 and -2 to 0, 1, 2 and 3, so a small negative city entity value still
    /// fits in one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cityEntity", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cityEntity
    {
      get { return _cityEntity; }
      set { _cityEntity = value; }
    }

    /// <summary>
    /// An empty string equals the default, so tag 4 appears only when a deployment id has been set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"deploymentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string deploymentId
    {
      get { return _deploymentId; }
      set { _deploymentId = value; }
    }

    /// <summary>
    /// Required, so an empty attacker id would still be written, as a zero-length string.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"attackerPlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string attackerPlayerId
    {
      get { return _attackerPlayerId; }
      set { _attackerPlayerId = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"attackerSquadId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string attackerSquadId
    {
      get { return _attackerSquadId; }
      set { _attackerSquadId = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"attackerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string attackerName
    {
      get { return _attackerName; }
      set { _attackerName = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"defenderPlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string defenderPlayerId
    {
      get { return _defenderPlayerId; }
      set { _defenderPlayerId = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"defenderSquadId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string defenderSquadId
    {
      get { return _defenderSquadId; }
      set { _defenderSquadId = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"defenderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string defenderName
    {
      get { return _defenderName; }
      set { _defenderName = value; }
    }

    /// <summary>
    /// Required like the player ids. Nothing in this class checks that it matches attackerPlayerId
    /// or defenderPlayerId.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"victorId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string victorId
    {
      get { return _victorId; }
      set { _victorId = value; }
    }

    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"attackerCommanderImage", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int attackerCommanderImage
    {
      get { return _attackerCommanderImage; }
      set { _attackerCommanderImage = value; }
    }

    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"defenderCommanderImage", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int defenderCommanderImage
    {
      get { return _defenderCommanderImage; }
      set { _defenderCommanderImage = value; }
    }

    /// <summary>
    /// Tag 14 is the last optional field with a one-byte key. From tag 17 on, every key takes two
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"battleNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleNumber
    {
      get { return _battleNumber; }
      set { _battleNumber = value; }
    }

    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"numBattlesThatHappened", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int numBattlesThatHappened
    {
      get { return _numBattlesThatHappened; }
      set { _numBattlesThatHappened = value; }
    }

    /// <summary>
    /// Tags 17 to 19 share ZigZag encoding and a default of 0, so a location with all three at 0
    /// adds nothing to the message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"mapLocationTerrainType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mapLocationTerrainType
    {
      get { return _mapLocationTerrainType; }
      set { _mapLocationTerrainType = value; }
    }

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"mapLocationEntityType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mapLocationEntityType
    {
      get { return _mapLocationEntityType; }
      set { _mapLocationEntityType = value; }
    }

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"mapLocationEntityLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mapLocationEntityLevel
    {
      get { return _mapLocationEntityLevel; }
      set { _mapLocationEntityLevel = value; }
    }

    /// <summary>
    /// For example, defenderEntrenched set to true at tag 20 costs three bytes: a two-byte key,
    /// because tags above 15 no longer fit in one, plus one byte for the value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"defenderEntrenched", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool defenderEntrenched
    {
      get { return _defenderEntrenched; }
      set { _defenderEntrenched = value; }
    }

    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"defenderSubjugated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool defenderSubjugated
    {
      get { return _defenderSubjugated; }
      set { _defenderSubjugated = value; }
    }

    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"defenderProtected", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool defenderProtected
    {
      get { return _defenderProtected; }
      set { _defenderProtected = value; }
    }

    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"defenderAllied", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool defenderAllied
    {
      get { return _defenderAllied; }
      set { _defenderAllied = value; }
    }

    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"defenderConqueror", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool defenderConqueror
    {
      get { return _defenderConqueror; }
      set { _defenderConqueror = value; }
    }

    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"defenderMonstersDefeated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool defenderMonstersDefeated
    {
      get { return _defenderMonstersDefeated; }
      set { _defenderMonstersDefeated = value; }
    }

    /// <summary>
    /// The two attacker flags are independent of the defender flags above. Any combination may be
    /// set, since nothing here makes them exclusive.
    /// </summary>
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"attackerExceedsCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool attackerExceedsCost
    {
      get { return _attackerExceedsCost; }
      set { _attackerExceedsCost = value; }
    }

    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"attackerReignInsufficient", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool attackerReignInsufficient
    {
      get { return _attackerReignInsufficient; }
      set { _attackerReignInsufficient = value; }
    }

    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"linkedLand", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool linkedLand
    {
      get { return _linkedLand; }
      set { _linkedLand = value; }
    }

    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"nonTraversableLand", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool nonTraversableLand
    {
      get { return _nonTraversableLand; }
      set { _nonTraversableLand = value; }
    }

    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"guardianAbsent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool guardianAbsent
    {
      get { return _guardianAbsent; }
      set { _guardianAbsent = value; }
    }

    /// <summary>
    /// Separate from expectedError at tag 53. Both can be true at once, because no code here ties
    /// them together.
    /// </summary>
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"unexpectedError", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool unexpectedError
    {
      get { return _unexpectedError; }
      set { _unexpectedError = value; }
    }

    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"battleObjectiveType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleObjectiveType
    {
      get { return _battleObjectiveType; }
      set { _battleObjectiveType = value; }
    }

    /// <summary>
    /// This flag is stored separately from battleObjectiveDamageReceived, so it can differ from
    /// whether that count is non-zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"battleObjectiveDamaged", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool battleObjectiveDamaged
    {
      get { return _battleObjectiveDamaged; }
      set { _battleObjectiveDamaged = value; }
    }

    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"battleObjectiveDamageReceived", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleObjectiveDamageReceived
    {
      get { return _battleObjectiveDamageReceived; }
      set { _battleObjectiveDamageReceived = value; }
    }

    /// <summary>
    /// A negative remaining HP would be written as ten bytes here, because this field uses
    /// TwosComplement rather than ZigZag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"battleObjectiveRemainingHP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleObjectiveRemainingHP
    {
      get { return _battleObjectiveRemainingHP; }
      set { _battleObjectiveRemainingHP = value; }
    }

    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"battleObjectiveTotalHP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleObjectiveTotalHP
    {
      get { return _battleObjectiveTotalHP; }
      set { _battleObjectiveTotalHP = value; }
    }

    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"attackerHeroAvatarType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int attackerHeroAvatarType
    {
      get { return _attackerHeroAvatarType; }
      set { _attackerHeroAvatarType = value; }
    }

    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"defenderHeroAvatarType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int defenderHeroAvatarType
    {
      get { return _defenderHeroAvatarType; }
      set { _defenderHeroAvatarType = value; }
    }

    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"attackerHeroStateType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int attackerHeroStateType
    {
      get { return _attackerHeroStateType; }
      set { _attackerHeroStateType = value; }
    }

    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"defenderHeroStateType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int defenderHeroStateType
    {
      get { return _defenderHeroStateType; }
      set { _defenderHeroStateType = value; }
    }

    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"attackerAllianceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string attackerAllianceName
    {
      get { return _attackerAllianceName; }
      set { _attackerAllianceName = value; }
    }

    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"defenderAllianceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string defenderAllianceName
    {
      get { return _defenderAllianceName; }
      set { _defenderAllianceName = value; }
    }

    /// <summary>
    /// Written only when true. A false value and an absent field read back the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"defenderNPC", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool defenderNPC
    {
      get { return _defenderNPC; }
      set { _defenderNPC = value; }
    }

    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"darkShrineOwned", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool darkShrineOwned
    {
      get { return _darkShrineOwned; }
      set { _darkShrineOwned = value; }
    }

    /// <summary>
    /// The battle type and the battle terrain type are ZigZag ints and are omitted while they are
    /// 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleType
    {
      get { return _battleType; }
      set { _battleType = value; }
    }

    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"mapLocationBattleTerrainType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mapLocationBattleTerrainType
    {
      get { return _mapLocationBattleTerrainType; }
      set { _mapLocationBattleTerrainType = value; }
    }

    /// <summary>
    /// An OptionallyLocalisedString nested under tag 47. Leaving it null keeps the whole
    /// sub-message off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public OptionallyLocalisedString title
    {
      get { return _title; }
      set { _title = value; }
    }

    /// <summary>
    /// The colour type is independent of the title: a non-zero colour is still written when title
    /// is null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"titleColourType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int titleColourType
    {
      get { return _titleColourType; }
      set { _titleColourType = value; }
    }

    [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"subTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public OptionallyLocalisedString subTitle
    {
      get { return _subTitle; }
      set { _subTitle = value; }
    }

    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"subTitleColourType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int subTitleColourType
    {
      get { return _subTitleColourType; }
      set { _subTitleColourType = value; }
    }

    [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"defenderVassal", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool defenderVassal
    {
      get { return _defenderVassal; }
      set { _defenderVassal = value; }
    }

    /// <summary>
    /// Defaults to false. A report that never sets it reads back as not being from the attacker's
    /// perspective.
    /// </summary>
    [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"attackersPerspective", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool attackersPerspective
    {
      get { return _attackersPerspective; }
      set { _attackersPerspective = value; }
    }

    [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"expectedError", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool expectedError
    {
      get { return _expectedError; }
      set { _expectedError = value; }
    }

    /// <summary>
    /// Tag 54 is the highest in this message. Like mapLocation, it is skipped while null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"mapStartLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Coord mapStartLocation
    {
      get { return _mapStartLocation; }
      set { _mapStartLocation = value; }
    }

    /// <summary>
    /// Lets protobuf-net keep fields whose tags this class does not declare, so newer tags survive
    /// a read followed by a write. The store is created only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
