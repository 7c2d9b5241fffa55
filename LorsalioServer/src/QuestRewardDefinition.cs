/*
 * Describes one quest reward: a type code, an amount and a scaleWithCastleLevel flag, each
 * optional with a default of zero or false.
 */
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestRewardDefinition")]
  public class QuestRewardDefinition : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// All three fields here are optional, so an all-default reward serializes to no fields at all
    /// and reads back as type 0, amount 0, not scaled.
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
    /// amount is a long in TwosComplement: a value like 500 takes two varint bytes, a negative one
    /// ten.
    /// </summary>
    private long _amount = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long amount
    {
      get { return _amount; }
      set { _amount = value; }
    }
    private bool _scaleWithCastleLevel = default(bool);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"scaleWithCastleLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool scaleWithCastleLevel
    {
      get { return _scaleWithCastleLevel; }
      set { _scaleWithCastleLevel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
