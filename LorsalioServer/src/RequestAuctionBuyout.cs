/*
 * Carries just an auction id in a protobuf-net message with its own packet id, and writes itself
 * to and reads itself from a stream through Dispatch.Serializer.
 */
using System;
using Dispatch = Lorsalio.Server.Dispatch;
using Lorsalio.Websocket;
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestAuctionBuyout")]
  public class RequestAuctionBuyout : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
		public const int PacketId = 315324668;
    
    private string _auctionId;
    /// <summary>
    /// Required at tag 1; it is the only field the message holds.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"auctionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string auctionId
    {
      get { return _auctionId; }
      set { _auctionId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Keeps fields with unknown tags so they are written back out on reserialization; with
    /// createIfMissing false it may return null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	public int GetPacketId()
	{
		return PacketId;
	}

	public void WriteToStream(System.IO.Stream stream)
	{
		Dispatch.Serializer.Serialize(stream, this);
	}
	
	/// <summary>
	/// Deserializes from the stream and casts the result to RequestAuctionBuyout.
	/// </summary>
	public static RequestAuctionBuyout ReadFromStream(System.IO.Stream stream)
	{
		return (RequestAuctionBuyout)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestAuctionBuyout));
	}
  }
  
}
