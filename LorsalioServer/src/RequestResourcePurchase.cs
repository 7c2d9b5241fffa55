/*
 * Request packet carrying a required resourceType code and a required quantity. It is written and
 * read through Dispatch.Serializer and identified by its constant PacketId. Both fields are
 * written even when zero.
 */
using System;
using Lorsalio.Websocket;
using ProtoBuf;

namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestResourcePurchase")]
  public class RequestResourcePurchase : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    // Unique identifier for the packet
    public const int PacketId = 214454206;

    private int _resourceType;
    /// <summary>
    /// ZigZag, so a small negative code stays one byte: -1 encodes as 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resourceType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int resourceType
    {
      get { return _resourceType; }
      set { _resourceType = value; }
    }
    private int _quantity;
    /// <summary>
    /// TwosComplement, plain varint: 5 takes one byte, 300 takes two, and -1 takes ten. This class
    /// has no range check, so zero or negative quantities serialize like any other value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int quantity
    {
      get { return _quantity; }
      set { _quantity = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// Returns the constant, the same for every instance.
    /// </summary>
    public int GetPacketId() => RequestResourcePurchase.PacketId; // Return unique identifier

    // Helper methods for converting instances of this protocol buffer to and from binary 
    public void WriteToStream(System.IO.Stream stream) { Dispatch.Serializer.Serialize(stream, this); }
    public static RequestResourcePurchase ReadFromStream(System.IO.Stream stream)
    {
      // Passes null and this type to Dispatch.Serializer, then casts the result back to this
      // class.
      return (RequestResourcePurchase)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestResourcePurchase));
    }
  }
}
