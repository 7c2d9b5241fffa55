/*
 * Request message wrapping one Quest in required field 1, tagged with its own packet id for the
 * websocket layer.
 */
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestClaimQuest")]
  public class RequestClaimQuest : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    /// <summary>
    /// The whole Quest is nested, so its flags, progress and _id travel with the request rather
    /// than just questId.
    /// </summary>
    private Quest _quest;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"quest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Quest quest
    {
      get { return _quest; }
      set { _quest = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    public const int PacketId = 147893717;
    public int GetPacketId() { return PacketId; }
    public void WriteToStream(System.IO.Stream stream) { Dispatch.Serializer.Serialize(stream, this); }
    public static RequestClaimQuest ReadFromStream(System.IO.Stream stream) { return (RequestClaimQuest)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestClaimQuest));}
  }
  
}
