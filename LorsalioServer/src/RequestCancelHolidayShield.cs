/*
 * Request packet with no data fields: its message body is empty. Only its PacketId, returned
 * through GetPacketId, tells it apart from other packets. WriteToStream and ReadFromStream pass it
 * through Dispatch.Serializer.
 */
using System;
using Lorsalio.Websocket;
using ProtoBuf;

namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestCancelHolidayShield")]
  public class RequestCancelHolidayShield : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    // Unique identifier for the packet
    public const int PacketId = -836609384;

    /// <summary>
    /// With no declared fields, anything present in an incoming body lands here as an unknown
    /// field.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// PacketId is a compile-time constant, so every instance reports the same value and the method
    /// reads no state.
    /// </summary>
    public int GetPacketId() => RequestCancelHolidayShield.PacketId; // Return unique identifier

    // Helper methods for converting instances of this protocol buffer to and from binary 
    public void WriteToStream(System.IO.Stream stream) { Dispatch.Serializer.Serialize(stream, this); }
    public static RequestCancelHolidayShield ReadFromStream(System.IO.Stream stream)
    {
      // Hands the stream, null and this exact type to Dispatch.Serializer, then casts the returned
      // object back to this class.
      return (RequestCancelHolidayShield)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestCancelHolidayShield));
    }
  }
}
