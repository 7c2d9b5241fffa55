namespace Lorsalio.Server
{
  /// <summary>
  /// Catalogue entry for one auction sort order, carried in UpdateGameDefinitions.auctionSortTypes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AuctionSortTypeDefinition")]
  public class AuctionSortTypeDefinition : global::ProtoBuf.IExtensible
  {
    public AuctionSortTypeDefinition() {}

    private int _auctionSortTypes;
    /// <summary>
    /// IsRequired puts the value on the wire every time, 0 included. ZigZag keeps small negatives
    /// short: -1 is sent as 1, in one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"auctionSortTypes", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int auctionSortTypes
    {
      get { return _auctionSortTypes; }
      set { _auctionSortTypes = value; }
    }

    /// <summary>
    /// The list is readonly with no setter, so deserializing adds entries to this instance. An
    /// empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
    [global::ProtoBuf.ProtoMember(2, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Label> label
    {
      get { return _label; }
    }

    /// <summary>
    /// Holds unknown fields read from the wire so a later write can pass them through.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// With createIfMissing false, no storage is allocated and the field stays as it is.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Catalogue entry for one battle report type, carried in UpdateGameDefinitions.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleReportTypeDefinition")]
  public class BattleReportTypeDefinition : global::ProtoBuf.IExtensible
  {
    public BattleReportTypeDefinition() {}

    private int _type;
    /// <summary>
    /// TwosComplement writes a plain varint: 0 to 127 take one byte, but a negative type takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    private readonly global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
    [global::ProtoBuf.ProtoMember(2, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Label> label
    {
      get { return _label; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Catalogue entry for one battle report context type, carried in UpdateGameDefinitions.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleReportContextTypeDefinition")]
  public class BattleReportContextTypeDefinition : global::ProtoBuf.IExtensible
  {
    public BattleReportContextTypeDefinition() {}

    private int _type;
    /// <summary>
    /// Same plain-varint encoding as BattleReportTypeDefinition.type. Changing the format would
    /// break readers of existing data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    private readonly global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
    [global::ProtoBuf.ProtoMember(2, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Label> label
    {
      get { return _label; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Catalogue entry for one language, carried in UpdateGameDefinitions.languages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LanguageDefinition")]
  public class LanguageDefinition : global::ProtoBuf.IExtensible
  {
    public LanguageDefinition() {}

    private int _language;
    /// <summary>
    /// language uses ZigZag, so every reader must decode it the same way; a TwosComplement reader
    /// would misread the value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int language
    {
      get { return _language; }
      set { _language = value; }
    }

    private string _code;
    /// <summary>
    /// Required, so unlike name below, an empty code is still written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string code
    {
      get { return _code; }
      set { _code = value; }
    }

    private bool _localised;
    /// <summary>
    /// Required bools are written even when false, so each costs two bytes on every entry: the
    /// header and one varint byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"localised", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool localised
    {
      get { return _localised; }
      set { _localised = value; }
    }

    private bool _chatTranslate;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"chatTranslate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool chatTranslate
    {
      get { return _chatTranslate; }
      set { _chatTranslate = value; }
    }

    /// <summary>
    /// The field starts as "", and DefaultValue("") lets an empty name be left off the wire. It
    /// then reads back as "".
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Catalogue entry for one monster type, carried in UpdateGameDefinitions.monsterTypes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MonsterTypeDefinition")]
  public class MonsterTypeDefinition : global::ProtoBuf.IExtensible
  {
    public MonsterTypeDefinition() {}

    private int _monsterType;
    /// <summary>
    /// Required and ZigZag, so monsterType is always on the wire and small negatives stay one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"monsterType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int monsterType
    {
      get { return _monsterType; }
      set { _monsterType = value; }
    }

    private readonly global::System.Collections.Generic.List<Image> _image = new global::System.Collections.Generic.List<Image>();
    [global::ProtoBuf.ProtoMember(2, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Image> image
    {
      get { return _image; }
    }

    private readonly global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
    [global::ProtoBuf.ProtoMember(3, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Label> label
    {
      get { return _label; }
    }

    private readonly global::System.Collections.Generic.List<Stat> _stat = new global::System.Collections.Generic.List<Stat>();
    [global::ProtoBuf.ProtoMember(4, Name=@"stat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Stat> stat
    {
      get { return _stat; }
    }

    private readonly global::System.Collections.Generic.List<ResourceAmount> _cost = new global::System.Collections.Generic.List<ResourceAmount>();
    [global::ProtoBuf.ProtoMember(5, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ResourceAmount> cost
    {
      get { return _cost; }
    }

    /// <summary>
    /// Only true goes on the wire; false matches the declared default and is left out.
    /// </summary>
    private bool _isActive = false;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"isActive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool isActive
    {
      get { return _isActive; }
      set { _isActive = value; }
    }

    private readonly global::System.Collections.Generic.List<Prerequisite> _prerequisites = new global::System.Collections.Generic.List<Prerequisite>();
    [global::ProtoBuf.ProtoMember(7, Name=@"prerequisites", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Prerequisite> prerequisites
    {
      get { return _prerequisites; }
    }

    private bool _isRace;
    /// <summary>
    /// isRace is required, so false is written, unlike isActive.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"isRace", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isRace
    {
      get { return _isRace; }
      set { _isRace = value; }
    }

    private int _raceIndex = default(int);
    /// <summary>
    /// Optional with default 0 and TwosComplement. 0 is left out, while a negative index takes ten
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"raceIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int raceIndex
    {
      get { return _raceIndex; }
      set { _raceIndex = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Catalogue entry for one monument tier, carried in UpdateGameDefinitions.monumentTiers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MonumentTierDefinition")]
  public class MonumentTierDefinition : global::ProtoBuf.IExtensible
  {
    public MonumentTierDefinition() {}

    private int _level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    private readonly global::System.Collections.Generic.List<ResourceAmount> _cost = new global::System.Collections.Generic.List<ResourceAmount>();
    [global::ProtoBuf.ProtoMember(2, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ResourceAmount> cost
    {
      get { return _cost; }
    }

    private int _guardians;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"guardians", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int guardians
    {
      get { return _guardians; }
      set { _guardians = value; }
    }

    private int _monumentTokens;
    /// <summary>
    /// Field numbers jump from 3 to 7. Data under 4, 5 or 6 maps to no member and lands in the
    /// extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"monumentTokens", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int monumentTokens
    {
      get { return _monumentTokens; }
      set { _monumentTokens = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One first-time-user tutorial: its type and the phases it runs through.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FTUETutorialDefinition")]
  public class FTUETutorialDefinition : global::ProtoBuf.IExtensible
  {
    public FTUETutorialDefinition() {}

    private int _type;
    /// <summary>
    /// type uses ZigZag here, unlike the TwosComplement type in the battle report definitions.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    private readonly global::System.Collections.Generic.List<FTUEPhaseDefinition> _phases = new global::System.Collections.Generic.List<FTUEPhaseDefinition>();
    [global::ProtoBuf.ProtoMember(2, Name=@"phases", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FTUEPhaseDefinition> phases
    {
      get { return _phases; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One phase of a tutorial: the commands it runs in order.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FTUEPhaseDefinition")]
  public class FTUEPhaseDefinition : global::ProtoBuf.IExtensible
  {
    public FTUEPhaseDefinition() {}

    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Unlike the readonly lists above, commands has a setter, so a caller can swap in another
    /// list.
    /// </summary>
    private global::System.Collections.Generic.List<FTUECommandDefinition> _commands = new global::System.Collections.Generic.List<FTUECommandDefinition>();
    [global::ProtoBuf.ProtoMember(2, Name=@"commands", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FTUECommandDefinition> commands
    {
      get { return _commands; }
      set { _commands = value; }
    }

    private float _squadTravelDurationSeconds = default(float);
    /// <summary>
    /// FixedSize writes a float as four raw bytes, so 1.5f costs five bytes with its header. 0
    /// matches the default and is skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"squadTravelDurationSeconds", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float squadTravelDurationSeconds
    {
      get { return _squadTravelDurationSeconds; }
      set { _squadTravelDurationSeconds = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One step of a tutorial phase. type says what the step does; the other fields are the
  /// scene element, entity, tile, target or quest it acts on.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FTUECommandDefinition")]
  public class FTUECommandDefinition : global::ProtoBuf.IExtensible
  {
    public FTUECommandDefinition() {}

    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    private string _sceneName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sceneName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sceneName
    {
      get { return _sceneName; }
      set { _sceneName = value; }
    }

    private string _sceneElementName = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sceneElementName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sceneElementName
    {
      get { return _sceneElementName; }
      set { _sceneElementName = value; }
    }

    /// <summary>
    /// Has a setter, like commands in FTUEPhaseDefinition.
    /// </summary>
    private global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
    [global::ProtoBuf.ProtoMember(4, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Label> label
    {
      get { return _label; }
      set { _label = value; }
    }

    private int _entityType = default(int);
    /// <summary>
    /// These optional ints all use ZigZag with default 0. 0 is left out, and -1 costs one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"entityType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int entityType
    {
      get { return _entityType; }
      set { _entityType = value; }
    }

    private int _cityTileType = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"cityTileType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cityTileType
    {
      get { return _cityTileType; }
      set { _cityTileType = value; }
    }

    private float _durationSeconds = default(float);
    /// <summary>
    /// Same four-byte float encoding as squadTravelDurationSeconds.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"durationSeconds", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float durationSeconds
    {
      get { return _durationSeconds; }
      set { _durationSeconds = value; }
    }

    private int _mapTargetIndex = default(int);
    /// <summary>
    /// mapTargetIndex and positionIndex default to 0. An index of 0 is never sent and reads back as
    /// 0 from the default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mapTargetIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mapTargetIndex
    {
      get { return _mapTargetIndex; }
      set { _mapTargetIndex = value; }
    }

    private int _positionIndex = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"positionIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int positionIndex
    {
      get { return _positionIndex; }
      set { _positionIndex = value; }
    }

    private int _questType = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"questType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int questType
    {
      get { return _questType; }
      set { _questType = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
