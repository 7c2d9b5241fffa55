/*
 * Request packet with no data fields. Its body is empty, and only the constant PacketId returned
 * by GetPacketId identifies it. Conversion to and from a stream goes through Dispatch.Serializer.
 */
using System;
using Lorsalio.Websocket;
using ProtoBuf;

namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestRemoveDailyEntrenchmentTime")]
  public class RequestRemoveDailyEntrenchmentTime : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    // Unique identifier for the packet
    public const int PacketId = -773454170;

    /// <summary>
    /// Since no fields are declared, any data in an incoming body is held here as unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// A compile-time constant, identical for every instance.
    /// </summary>
    public int GetPacketId() => RequestRemoveDailyEntrenchmentTime.PacketId; // Return unique identifier

    // Helper methods for converting instances of this protocol buffer to and from binary 
    public void WriteToStream(System.IO.Stream stream) { Dispatch.Serializer.Serialize(stream, this); }
    public static RequestRemoveDailyEntrenchmentTime ReadFromStream(System.IO.Stream stream)
    {
      // Passes null and this type to Dispatch.Serializer, then casts the result back to this
      // class.
      return (RequestRemoveDailyEntrenchmentTime)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestRemoveDailyEntrenchmentTime));
    }
  }
}
