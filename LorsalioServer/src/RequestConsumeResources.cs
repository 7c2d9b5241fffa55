/*
 * Request message holding a list of ResourceAmount entries; its layout matches
 * ConsumeResourcesResult field for field, differing only in packet id.
 */
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestConsumeResources")]
  public class RequestConsumeResources : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    /// <summary>
    /// Filled in place through the getter; an empty list serializes as an empty message, which a
    /// reader sees as zero resources.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> _resources = new global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount>();
    [global::ProtoBuf.ProtoMember(1, Name=@"resources", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> resources
    {
      get { return _resources; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Fixed per message type; GetPacketId returns it so the type can be told from an instance.
    /// </summary>
    public const int PacketId = -1088639464;
    public int GetPacketId() { return PacketId; }
    public void WriteToStream(System.IO.Stream stream) { Dispatch.Serializer.Serialize(stream, this); }
    public static RequestConsumeResources ReadFromStream(System.IO.Stream stream) { return (RequestConsumeResources)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestConsumeResources));}
  }
  
}
