/*
 * Field-less message whose content is its packet id; serialized, it carries only whatever unknown
 * fields the extension object holds.
 */
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestQuestState")]
  public class RequestQuestState : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Distinct from the other PacketIds here; GetPacketId returns it through the message's
    /// interfaces.
    /// </summary>
    public const int PacketId = 1473077406;
    public int GetPacketId() { return PacketId; }
    public void WriteToStream(System.IO.Stream stream) { Dispatch.Serializer.Serialize(stream, this); }
    public static RequestQuestState ReadFromStream(System.IO.Stream stream) { return (RequestQuestState)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestQuestState));}
  }
  
}
