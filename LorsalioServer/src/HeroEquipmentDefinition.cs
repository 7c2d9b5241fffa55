/*
 * Holds one hero equipment entry as a protobuf message with two required integers and an optional
 * level requirement. Entries are carried in the heroEquipment list of UpdateGameDefinitions.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Lorsalio.Server {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroEquipmentDefinition")]
  public class HeroEquipmentDefinition : global::ProtoBuf.IExtensible {
    public HeroEquipmentDefinition() {}
    
    private int _type;
    /// <summary>
    /// Required fields are written even when zero. ZigZag keeps small negatives short, so -1 goes
    /// out as the single varint byte 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int type {
      get { return _type; }
      set { _type = value; }
    }

    private int _slot;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int slot {
      get { return _slot; }
      set { _slot = value; }
    }
    private int _reqHeroLevel = 0;
    /// <summary>
    /// Optional field. A value of 0 matches both DefaultValue and the initializer, so it is left
    /// off the wire and an absent field reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reqHeroLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int reqHeroLevel {
      get { return _reqHeroLevel; }
      set { _reqHeroLevel = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
