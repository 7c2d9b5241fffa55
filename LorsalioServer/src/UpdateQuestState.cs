/*
 * Message carrying a list of Quest objects under field 1 with its own packet id; its layout
 * matches UpdateDailyQuests without the required set field.
 */
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateQuestState")]
  public class UpdateQuestState : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    /// <summary>
    /// Read-only list filled in place; an empty list writes no field 1, so the message body is then
    /// empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Lorsalio.Server.Quest> _quests = new global::System.Collections.Generic.List<Lorsalio.Server.Quest>();
    [global::ProtoBuf.ProtoMember(1, Name=@"quests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Lorsalio.Server.Quest> quests
    {
      get { return _quests; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    public const int PacketId = -1561351528;
    public int GetPacketId() { return PacketId; }
    public void WriteToStream(System.IO.Stream stream) { Dispatch.Serializer.Serialize(stream, this); }
    public static UpdateQuestState ReadFromStream(System.IO.Stream stream) { return (UpdateQuestState)Dispatch.Serializer.Deserialize(stream, null, typeof(UpdateQuestState));}
  }
  
}
