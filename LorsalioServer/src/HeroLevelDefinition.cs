/*
 * Protocol-buffer message for one hero level. It holds required level and xpRequired integers, an
 * optional resurrectionTimeMinutes, and a repeated list of EffectDefinition sub-messages. All
 * integers here use TwosComplement, plain varint, encoding. Values 0 to 127 take one byte, but a
 * negative one costs ten.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroLevelDefinition")]
  public class HeroLevelDefinition : global::ProtoBuf.IExtensible
  {
    private int _level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _xpRequired;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"xpRequired", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int xpRequired
    {
      get { return _xpRequired; }
      set { _xpRequired = value; }
    }
    private int _resurrectionTimeMinutes = default(int);
    /// <summary>
    /// Optional with default 0: a zero is not written, and a message without field 3 reads back as
    /// 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"resurrectionTimeMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int resurrectionTimeMinutes
    {
      get { return _resurrectionTimeMinutes; }
      set { _resurrectionTimeMinutes = value; }
    }
    /// <summary>
    /// The list is readonly and created with the object, so effects is never null. Callers add
    /// items rather than replacing it, and deserialization appends into this same list. An empty
    /// list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EffectDefinition> _effects = new global::System.Collections.Generic.List<EffectDefinition>();
    [global::ProtoBuf.ProtoMember(4, Name=@"effects")]
    public global::System.Collections.Generic.List<EffectDefinition> effects
    {
      get { return _effects; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
