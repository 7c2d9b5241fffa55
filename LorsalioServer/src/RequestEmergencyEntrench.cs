using System;
using Lorsalio.Websocket;
using ProtoBuf;

namespace Lorsalio.Server
{
  /// <summary>
  /// Carries no fields. The packet id alone says what is requested, so the message body is empty
  /// apart from any unknown extension fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestEmergencyEntrench")]
  public class RequestEmergencyEntrench : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    // Unique identifier for the packet
    public const int PacketId = -661625289;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    public int GetPacketId() => RequestEmergencyEntrench.PacketId; // Return unique identifier

    // Helper methods for converting instances of this protocol buffer to and from binary 
    public void WriteToStream(System.IO.Stream stream) { Dispatch.Serializer.Serialize(stream, this); }
    /// <summary>
    /// Reading returns a fresh instance even though the message has no fields of its own.
    /// </summary>
    public static RequestEmergencyEntrench ReadFromStream(System.IO.Stream stream)
    {
      return (RequestEmergencyEntrench)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestEmergencyEntrench));
    }
  }
}
