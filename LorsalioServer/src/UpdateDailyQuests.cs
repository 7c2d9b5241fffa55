/*
 * Message carrying a list of Quest objects and a required int set, tagged with its own packet id.
 */
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateDailyQuests")]
  public class UpdateDailyQuests : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    /// <summary>
    /// Read-only list filled in place; each Quest is its own field 1 entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Lorsalio.Server.Quest> _quests = new global::System.Collections.Generic.List<Lorsalio.Server.Quest>();
    [global::ProtoBuf.ProtoMember(1, Name=@"quests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Lorsalio.Server.Quest> quests
    {
      get { return _quests; }
    }
  
    /// <summary>
    /// Required ZigZag int, written even when 0; encoded the same way as QuestDefinition.set,
    /// though that one is optional.
    /// </summary>
    private int _set;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"set", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int set
    {
      get { return _set; }
      set { _set = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    public const int PacketId = -1799709023;
    public int GetPacketId() { return PacketId; }
    public void WriteToStream(System.IO.Stream stream) { Dispatch.Serializer.Serialize(stream, this); }
    public static UpdateDailyQuests ReadFromStream(System.IO.Stream stream) { return (UpdateDailyQuests)Dispatch.Serializer.Deserialize(stream, null, typeof(UpdateDailyQuests));}
  }
  
}
