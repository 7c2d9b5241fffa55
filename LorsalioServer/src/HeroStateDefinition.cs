/*
 * Protocol-buffer message linking a required ZigZag state code to a repeated list of Label
 * sub-messages. The list is readonly and created with the object, so it is never null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroStateDefinition")]
  public class HeroStateDefinition : global::ProtoBuf.IExtensible
  {
    private int _state;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    private readonly global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
    /// <summary>
    /// The tag is 3 and no member uses tag 2, so any tag-2 data in an incoming message is stored in
    /// the extension object rather than in a property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"label")]
    public global::System.Collections.Generic.List<Label> label
    {
      get { return _label; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
