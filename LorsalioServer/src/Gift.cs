/*
 * Describes one gift as a protobuf contract: a required id, description and sentTime, lists of
 * resource amounts and card numbers, and an optional expiryTime. It has no packet id of its own
 * and travels inside other messages; UpdateGiftState carries Gift objects in its giftsAdded list.
 */
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Gift")]
  public class Gift : global::ProtoBuf.IExtensible
  {
    private string idField;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return idField; }
      set { idField = value; }
    }
    private OptionallyLocalisedString _description;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public OptionallyLocalisedString description
    {
      get { return _description; }
      set { _description = value; }
    }
    /// <summary>
    /// Getter-only list filled in place; each ResourceAmount is written as its own field 3 entry,
    /// and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> _contents = new global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount>();
    [global::ProtoBuf.ProtoMember(3, Name=@"contents", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> contents
    {
      get { return _contents; }
    }
  
    /// <summary>
    /// Card values use ZigZag, so a negative number such as -1 encodes as the one-byte varint 1
    /// instead of taking ten bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _cards = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"cards", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public global::System.Collections.Generic.List<int> cards
    {
      get { return _cards; }
    }
  
    /// <summary>
    /// Required, so the value is written even when it is 0.
    /// </summary>
    private long _sentTime;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"sentTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long sentTime
    {
      get { return _sentTime; }
      set { _sentTime = value; }
    }
    /// <summary>
    /// Optional with DefaultValue 0: a value of 0 is left out of the stream, and a reader that
    /// finds no field 6 keeps 0, so an absent expiryTime and an explicit 0 decode alike.
    /// </summary>
    private long _expiryTime = default(long);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"expiryTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long expiryTime
    {
      get { return _expiryTime; }
      set { _expiryTime = value; }
    }
    /// <summary>
    /// Holds fields this contract doesn't know, created lazily when createIfMissing is true, so
    /// they are carried along through a read and write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
