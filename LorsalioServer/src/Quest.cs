/*
 * Carries one quest's state: its quest number, three required flags, and optional target,
 * progress, castleLevel and _id values. Quest objects travel inside RequestClaimQuest,
 * UpdateDailyQuests and UpdateQuestState, so changing a tag or DataFormat here changes the wire
 * layout of all three messages.
 */
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Quest")]
  public class Quest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// ZigZag keeps negative ids short; switching to TwosComplement would make old readers
    /// misdecode the same bytes, since ZigZag reads 3 as -2.
    /// </summary>
    private int _questId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int questId
    {
      get { return _questId; }
      set { _questId = value; }
    }
    /// <summary>
    /// The three flags are required, so false is written explicitly rather than omitted.
    /// </summary>
    private bool _completed;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"completed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool completed
    {
      get { return _completed; }
      set { _completed = value; }
    }
    private bool _claimed;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"claimed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool claimed
    {
      get { return _claimed; }
      set { _claimed = value; }
    }
    private bool _recommended;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"recommended", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool recommended
    {
      get { return _recommended; }
      set { _recommended = value; }
    }
    /// <summary>
    /// target, progress and castleLevel use TwosComplement with DefaultValue 0: zero is not
    /// written, while a negative value costs ten bytes as a varint.
    /// </summary>
    private int _target = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int target
    {
      get { return _target; }
      set { _target = value; }
    }
    private int _progress = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int progress
    {
      get { return _progress; }
      set { _progress = value; }
    }
    private int _castleLevel = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"castleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int castleLevel
    {
      get { return _castleLevel; }
      set { _castleLevel = value; }
    }
    /// <summary>
    /// Initialized to the same value as its DefaultValue, so a Quest built locally and one read
    /// from a stream without field 8 start out equal for this member.
    /// </summary>
    private string __id = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string _id
    {
      get { return __id; }
      set { __id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
