/*
 * Defines a quest category by its required questCategories number plus lists of Image and Label
 * entries. The lists are read-only and filled in place, so callers add to them rather than assign
 * new lists.
 */
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestCategoryDefinition")]
  public class QuestCategoryDefinition : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// ZigZag, the same encoding as the category field on QuestDefinition, so a given number has
    /// the same bytes in both.
    /// </summary>
    private int _questCategories;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"questCategories", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int questCategories
    {
      get { return _questCategories; }
      set { _questCategories = value; }
    }
    /// <summary>
    /// Repeated message field: each Image is written as its own field 2 entry, and an empty list
    /// writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Lorsalio.Server.Image> _image = new global::System.Collections.Generic.List<Lorsalio.Server.Image>();
    [global::ProtoBuf.ProtoMember(2, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Lorsalio.Server.Image> image
    {
      get { return _image; }
    }
  
    private readonly global::System.Collections.Generic.List<Lorsalio.Server.Label> _label = new global::System.Collections.Generic.List<Lorsalio.Server.Label>();
    [global::ProtoBuf.ProtoMember(3, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Lorsalio.Server.Label> label
    {
      get { return _label; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
