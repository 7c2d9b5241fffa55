/*
 * Message carrying a list of ResourceAmount entries as field 1, tagged with a fixed packet id for
 * the websocket layer. WriteToStream and ReadFromStream both hand the whole object to
 * Dispatch.Serializer, so neither side touches the fields directly.
 */
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ConsumeResourcesResult")]
  public class ConsumeResourcesResult : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    /// <summary>
    /// Getter-only read-only list: a deserializer fills this same instance rather than replacing
    /// it, and an empty list puts no field 1 in the stream.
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
    public const int PacketId = -1606094042;
    public int GetPacketId() { return PacketId; }
    public void WriteToStream(System.IO.Stream stream) { Dispatch.Serializer.Serialize(stream, this); }
    /// <summary>
    /// Deserialize returns an object that is cast here, so a result of any other type makes the
    /// cast throw.
    /// </summary>
    public static ConsumeResourcesResult ReadFromStream(System.IO.Stream stream) { return (ConsumeResourcesResult)Dispatch.Serializer.Deserialize(stream, null, typeof(ConsumeResourcesResult));}
  }
  
}
