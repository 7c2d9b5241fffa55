/*
 * Message reporting gift changes: full Gift objects in giftsAdded and plain strings in
 * giftsRemoved. The strings have the same type as Gift.id.
 */
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateGiftState")]
  public class UpdateGiftState : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    /// <summary>
    /// Getter-only list filled in place; each Gift is written as its own field 1 entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Lorsalio.Server.Gift> _giftsAdded = new global::System.Collections.Generic.List<Lorsalio.Server.Gift>();
    [global::ProtoBuf.ProtoMember(1, Name=@"giftsAdded", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Lorsalio.Server.Gift> giftsAdded
    {
      get { return _giftsAdded; }
    }
  
    /// <summary>
    /// Both lists can be empty or hold any mix; the class does not check that a string in
    /// giftsRemoved differs from an id in giftsAdded.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _giftsRemoved = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"giftsRemoved", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> giftsRemoved
    {
      get { return _giftsRemoved; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    public const int PacketId = 768023128;
    public int GetPacketId() { return PacketId; }
    public void WriteToStream(System.IO.Stream stream) { Dispatch.Serializer.Serialize(stream, this); }
    public static UpdateGiftState ReadFromStream(System.IO.Stream stream) { return (UpdateGiftState)Dispatch.Serializer.Deserialize(stream, null, typeof(UpdateGiftState));}
  }
  
}
