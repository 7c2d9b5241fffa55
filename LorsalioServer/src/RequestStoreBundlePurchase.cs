/*
 * Request message naming a store bundle and quantity, with a list of ResourceAmount entries and an
 * optional spendHardCurrency flag. StoreBundlePurchaseResult declares storeBundleId with the same
 * tag and ZigZag encoding.
 */
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestStoreBundlePurchase")]
  public class RequestStoreBundlePurchase : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    private int _storeBundleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"storeBundleId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int storeBundleId
    {
      get { return _storeBundleId; }
      set { _storeBundleId = value; }
    }
    /// <summary>
    /// quantity is TwosComplement while storeBundleId is ZigZag; a quantity of -1 would cost ten
    /// bytes, and the class itself accepts any int, including zero and negatives.
    /// </summary>
    private int _quantity;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int quantity
    {
      get { return _quantity; }
      set { _quantity = value; }
    }
    /// <summary>
    /// Filled in place; field 3 repeats once per entry, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> _spendResources = new global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount>();
    [global::ProtoBuf.ProtoMember(3, Name=@"spendResources", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> spendResources
    {
      get { return _spendResources; }
    }
  
    /// <summary>
    /// Optional: false is not written, so a reader that sees no field 4 gets false.
    /// </summary>
    private bool _spendHardCurrency = default(bool);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"spendHardCurrency", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool spendHardCurrency
    {
      get { return _spendHardCurrency; }
      set { _spendHardCurrency = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    public const int PacketId = -472707083;
    public int GetPacketId() { return PacketId; }
    public void WriteToStream(System.IO.Stream stream) { Dispatch.Serializer.Serialize(stream, this); }
    public static RequestStoreBundlePurchase ReadFromStream(System.IO.Stream stream) { return (RequestStoreBundlePurchase)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestStoreBundlePurchase));}
  }
  
}
