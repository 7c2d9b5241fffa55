/*
 * Protocol-buffer message with two required signed integers, state and crc. Both are written on
 * every serialization, even when zero. Fields this class does not declare are kept in the
 * extension object, not dropped.
 */
using System;
using ProtoBuf;

namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Avatar")]
  public class Avatar : global::ProtoBuf.IExtensible
  {
    private int _state;
    /// <summary>
    /// ZigZag encoding maps -1 to 1 and 1 to 2, so either fits in one byte, where plain varint
    /// would spend ten bytes on -1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    private int _crc;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"crc", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int crc
    {
      get { return _crc; }
      set { _crc = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net stores unknown incoming fields through this accessor; extensionObject stays
    /// null until a call passes createIfMissing as true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
