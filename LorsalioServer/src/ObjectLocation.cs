/*
 * Pairs an integer id with a Coord position as a nested protobuf-net record, with no packet id or
 * stream methods of its own.
 */
using System;
using Dispatch = Lorsalio.Server.Dispatch;
using Lorsalio.Websocket;
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ObjectLocation")]
  public class ObjectLocation : global::ProtoBuf.IExtensible
  {
    public ObjectLocation() {}
    private int idField;

    /// <summary>
    /// ZigZag lets a negative id stay short: -3 is encoded as 5, in one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int id
    {
        get { return idField; }
        set { idField = value; }
    }
    private Coord _position;
    /// <summary>
    /// Marked required at tag 2, alongside the id at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Coord position
    {
      get { return _position; }
      set { _position = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
