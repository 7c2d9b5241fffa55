/*
 * Request packet naming one other player through the required string playerId. GetPacketId returns
 * its fixed PacketId, and WriteToStream and ReadFromStream convert it to and from a stream through
 * Dispatch.Serializer.
 */
using System;
using Lorsalio.Websocket;
using ProtoBuf;

namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestOtherPlayerData")]
  public class RequestOtherPlayerData : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    // Unique identifier for the packet
    public const int PacketId = -1887006996;

    private string _playerId;
    /// <summary>
    /// Required, so the field is included on every write. Its value starts as null until assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// Returns the constant declared above, the same for every instance.
    /// </summary>
    public int GetPacketId() => RequestOtherPlayerData.PacketId; // Return unique identifier

    // Helper methods for converting instances of this protocol buffer to and from binary 
    public void WriteToStream(System.IO.Stream stream) { Dispatch.Serializer.Serialize(stream, this); }
    public static RequestOtherPlayerData ReadFromStream(System.IO.Stream stream)
    {
      // Passes null and this type to Dispatch.Serializer, then casts the result to this class.
      return (RequestOtherPlayerData)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestOtherPlayerData));
    }
  }
}
