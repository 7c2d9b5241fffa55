/*
 * Static description of one quest: its id, labels, category and icon, priority, reward and
 * prerequisite lists, a single required condition of type Prerequisite, and optional isNarrative,
 * isSpecial and set values. Its questId uses the same tag and ZigZag encoding as Quest.questId.
 * The lists are getter-only and filled in place, while scalar fields mix ZigZag and
 * TwosComplement, so each tag must be read with the format declared here.
 */
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestDefinition")]
  public class QuestDefinition : global::ProtoBuf.IExtensible
  {
    private int _questId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int questId
    {
      get { return _questId; }
      set { _questId = value; }
    }
    private readonly global::System.Collections.Generic.List<Lorsalio.Server.Label> _label = new global::System.Collections.Generic.List<Lorsalio.Server.Label>();
    [global::ProtoBuf.ProtoMember(2, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Lorsalio.Server.Label> label
    {
      get { return _label; }
    }
  
    /// <summary>
    /// category and categoryIcon are required ZigZag ints; category shares its encoding with
    /// QuestCategoryDefinition.questCategories.
    /// </summary>
    private int _category;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"category", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int category
    {
      get { return _category; }
      set { _category = value; }
    }
    private int _categoryIcon;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"categoryIcon", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int categoryIcon
    {
      get { return _categoryIcon; }
      set { _categoryIcon = value; }
    }
    /// <summary>
    /// priority uses TwosComplement, unlike the ZigZag fields around it, so a negative priority
    /// takes ten bytes and readers must decode tag 5 this way.
    /// </summary>
    private int _priority;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int priority
    {
      get { return _priority; }
      set { _priority = value; }
    }
    /// <summary>
    /// Optional flag with DefaultValue false: false is not written, and a missing field reads as
    /// false.
    /// </summary>
    private bool _isNarrative = default(bool);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"isNarrative", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isNarrative
    {
      get { return _isNarrative; }
      set { _isNarrative = value; }
    }
    /// <summary>
    /// Each QuestRewardDefinition is written as its own field 7 entry; an empty list writes
    /// nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Lorsalio.Server.QuestRewardDefinition> _rewards = new global::System.Collections.Generic.List<Lorsalio.Server.QuestRewardDefinition>();
    [global::ProtoBuf.ProtoMember(7, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Lorsalio.Server.QuestRewardDefinition> rewards
    {
      get { return _rewards; }
    }
  
    /// <summary>
    /// A list of Prerequisite in field 8, kept apart from the single required condition of the same
    /// type in field 9.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Lorsalio.Server.Prerequisite> _prerequisite = new global::System.Collections.Generic.List<Lorsalio.Server.Prerequisite>();
    [global::ProtoBuf.ProtoMember(8, Name=@"prerequisite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Lorsalio.Server.Prerequisite> prerequisite
    {
      get { return _prerequisite; }
    }
  
    private Prerequisite _condition;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"condition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Prerequisite condition
    {
      get { return _condition; }
      set { _condition = value; }
    }
    private bool _isSpecial = default(bool);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"isSpecial", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isSpecial
    {
      get { return _isSpecial; }
      set { _isSpecial = value; }
    }
    /// <summary>
    /// Optional ZigZag int; 0 is left out of the stream, so a set of 0 and no set at all decode
    /// alike.
    /// </summary>
    private int _set = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"set", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int set
    {
      get { return _set; }
      set { _set = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
