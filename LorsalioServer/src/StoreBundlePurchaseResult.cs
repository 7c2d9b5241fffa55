/*
 * Result message for a store bundle: the required storeBundleId, lists of card id strings and
 * ResourceAmount entries, an optional success flag and an optional OptionallyLocalisedString
 * failureReason. Because success defaults to false and is omitted when false, a result built
 * without setting it reads back with success false.
 */
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StoreBundlePurchaseResult")]
  public class StoreBundlePurchaseResult : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    private int _storeBundleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"storeBundleId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int storeBundleId
    {
      get { return _storeBundleId; }
      set { _storeBundleId = value; }
    }
    /// <summary>
    /// Each string is written as its own field 2 entry; duplicates are kept, since a List does no
    /// deduplication.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _cardIds = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"cardIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> cardIds
    {
      get { return _cardIds; }
    }
  
    /// <summary>
    /// Filled in place through the getter; an empty list writes no field 3.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> _resources = new global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount>();
    [global::ProtoBuf.ProtoMember(3, Name=@"resources", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> resources
    {
      get { return _resources; }
    }
  
    /// <summary>
    /// Not written when false, so a reader that gets no field 4 sees false; a successful result
    /// needs this set to true explicitly.
    /// </summary>
    private bool _success = default(bool);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool success
    {
      get { return _success; }
      set { _success = value; }
    }
    /// <summary>
    /// Null by default and left out of the stream while null; a reader without field 5 keeps null,
    /// so callers check for null before use.
    /// </summary>
    private OptionallyLocalisedString _failureReason = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"failureReason", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public OptionallyLocalisedString failureReason
    {
      get { return _failureReason; }
      set { _failureReason = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    public const int PacketId = -2085455871;
    public int GetPacketId() { return PacketId; }
    public void WriteToStream(System.IO.Stream stream) { Dispatch.Serializer.Serialize(stream, this); }
    public static StoreBundlePurchaseResult ReadFromStream(System.IO.Stream stream) { return (StoreBundlePurchaseResult)Dispatch.Serializer.Deserialize(stream, null, typeof(StoreBundlePurchaseResult));}
  }
  
}
