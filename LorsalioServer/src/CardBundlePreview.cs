/*
 * Request and reply messages for previewing a store bundle. RequestCardBundlePreview carries a
 * storeBundleId, and CardBundlePreview returns that id together with a list of card ids. Both are
 * protobuf-net contracts with their own PacketId that write and read themselves through
 * Dispatch.Serializer.
 */
namespace Lorsalio.Server {
  using System;
  using ProtoBuf = global::ProtoBuf;
  using System.Collections.Generic;
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestCardBundlePreview")]
  public class RequestCardBundlePreview : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    private int _storeBundleId;
    /// <summary>
    /// ZigZag encoding, so a negative bundle id stays short; for example, -1 takes one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"storeBundleId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int storeBundleId
    {
      get { return _storeBundleId; }
      set { _storeBundleId = value; }
    }

  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  public const int PacketId = 242566407;
public int GetPacketId() => PacketId;
public void WriteToStream(System.IO.Stream stream) => Dispatch.Serializer.Serialize(stream, this);
public static RequestCardBundlePreview ReadFromStream(System.IO.Stream stream) => Dispatch.Serializer.Deserialize(stream, null, typeof(RequestCardBundlePreview)) as RequestCardBundlePreview;
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CardBundlePreview")]
  public class CardBundlePreview : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    /// <summary>
    /// Repeated ZigZag ints without IsPacked, so each card id is written with its own field key.
    /// Decoded ids are appended to this list, and duplicates are kept as they arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _cardIds = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"cardIds", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public global::System.Collections.Generic.List<int> cardIds
    {
      get { return _cardIds; }
    }
  
    private int _storeBundleId;
    /// <summary>
    /// Required tag 2, emitted on every write even when 0. It carries the bundle id back with the
    /// card list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"storeBundleId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int storeBundleId
    {
      get { return _storeBundleId; }
      set { _storeBundleId = value; }
    }

  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  public const int PacketId = 351699862;
public int GetPacketId() => PacketId;
public void WriteToStream(System.IO.Stream stream) => Dispatch.Serializer.Serialize(stream, this);
/// <summary>
/// The as cast returns null if the deserialized object is not a CardBundlePreview.
/// </summary>
public static CardBundlePreview ReadFromStream(System.IO.Stream stream) => Dispatch.Serializer.Deserialize(stream, null, typeof(CardBundlePreview)) as CardBundlePreview;
  }

}
