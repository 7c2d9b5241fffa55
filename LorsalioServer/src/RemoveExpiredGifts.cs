/*
 * Field-less message whose content is its packet id, so the receiver learns only which message
 * arrived.
 */
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemoveExpiredGifts")]
  public class RemoveExpiredGifts : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Distinct from every other PacketId in these messages; GetPacketId returns it so code holding
    /// the message through its interfaces can tell the type.
    /// </summary>
    public const int PacketId = 1594636258;
    public int GetPacketId() { return PacketId; }
    public void WriteToStream(System.IO.Stream stream) { Dispatch.Serializer.Serialize(stream, this); }
    public static RemoveExpiredGifts ReadFromStream(System.IO.Stream stream) { return (RemoveExpiredGifts)Dispatch.Serializer.Deserialize(stream, null, typeof(RemoveExpiredGifts));}
  }
  
}
