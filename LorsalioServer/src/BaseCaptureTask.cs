/*
 * Protocol-buffer message pairing a string baseId with a long endTime. Both are required, so each
 * is written on every serialization, even when zero or empty.
 */
using System;
using ProtoBuf;

namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BaseCaptureTask")]
  public class BaseCaptureTask : global::ProtoBuf.IExtensible
  {
    private string _baseId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"baseId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string baseId
    {
      get { return _baseId; }
      set { _baseId = value; }
    }
    private long _endTime;
    /// <summary>
    /// TwosComplement is plain varint, so a negative endTime takes ten bytes, while 0 through 127
    /// take one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long endTime
    {
      get { return _endTime; }
      set { _endTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Fields this class does not declare go into extensionObject, which is created only when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
