/*
 * Defines a quest set: a required questSet number, label and image lists filled in place, and
 * optional durationHours and startHour values. The two hour fields are plain ints in
 * TwosComplement that are left out when 0.
 */
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestSetDefinition")]
  public class QuestSetDefinition : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// ZigZag, the same encoding as the set fields on QuestDefinition and UpdateDailyQuests.
    /// </summary>
    private int _questSet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"questSet", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int questSet
    {
      get { return _questSet; }
      set { _questSet = value; }
    }
    /// <summary>
    /// Each Label is written as its own field 2 entry; an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Lorsalio.Server.Label> _label = new global::System.Collections.Generic.List<Lorsalio.Server.Label>();
    [global::ProtoBuf.ProtoMember(2, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Lorsalio.Server.Label> label
    {
      get { return _label; }
    }
  
    private readonly global::System.Collections.Generic.List<Lorsalio.Server.Image> _image = new global::System.Collections.Generic.List<Lorsalio.Server.Image>();
    [global::ProtoBuf.ProtoMember(3, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Lorsalio.Server.Image> image
    {
      get { return _image; }
    }
  
    /// <summary>
    /// durationHours and startHour default to 0 and are left out of the stream when 0, so a reader
    /// cannot tell an explicit 0 from an absent field; the class stores any int and enforces no
    /// range.
    /// </summary>
    private int _durationHours = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"durationHours", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int durationHours
    {
      get { return _durationHours; }
      set { _durationHours = value; }
    }
    private int _startHour = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"startHour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int startHour
    {
      get { return _startHour; }
      set { _startHour = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
