/*
 * Pairs a required castleLevel with a required float multiplier.
 */
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestRewardTierDefinition")]
  public class QuestRewardTierDefinition : global::ProtoBuf.IExtensible
  {
    private int _castleLevel;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"castleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int castleLevel
    {
      get { return _castleLevel; }
      set { _castleLevel = value; }
    }
    /// <summary>
    /// FixedSize makes the float take exactly four bytes whatever its value, and since the field is
    /// required a multiplier of 0 is still written.
    /// </summary>
    private float _multiplier;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"multiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float multiplier
    {
      get { return _multiplier; }
      set { _multiplier = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
