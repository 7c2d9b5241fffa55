using System;
using Lorsalio.Websocket;
using ProtoBuf;

namespace Lorsalio.Server
{
  /// <summary>
  /// Empty request. Its meaning comes only from the packet id, and it carries no target.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestCancelEntrenchment")]
  public class RequestCancelEntrenchment : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    // Unique identifier for the packet
    public const int PacketId = -876932228;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    public int GetPacketId() => RequestCancelEntrenchment.PacketId; // Return unique identifier

    // Helper methods for converting instances of this protocol buffer to and from binary 
    public void WriteToStream(System.IO.Stream stream) { Dispatch.Serializer.Serialize(stream, this); }
    /// <summary>
    /// Deserializes into a new instance of this exact type.
    /// </summary>
    public static RequestCancelEntrenchment ReadFromStream(System.IO.Stream stream)
    {
      return (RequestCancelEntrenchment)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestCancelEntrenchment));
    }
  }
}
