/*
 * Carries an auction id and a bid amount in a protobuf-net message with its own packet id, and
 * writes itself to and reads itself from a stream through Dispatch.Serializer.
 */
using System;
using Dispatch = Lorsalio.Server.Dispatch;
using Lorsalio.Websocket;
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestAuctionBid")]
  public class RequestAuctionBid : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
		public const int PacketId = 1729905545;
    
    /// <summary>
    /// A string id, the same type as the id field of Auction, so an Auction's id can be copied in
    /// as it is.
    /// </summary>
    private string _auctionId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"auctionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string auctionId
    {
      get { return _auctionId; }
      set { _auctionId = value; }
    }
    private int _bid;
    /// <summary>
    /// TwosComplement varint: a bid of 50 takes one byte, any negative bid takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bid
    {
      get { return _bid; }
      set { _bid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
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
	/// Deserializes from the stream and casts the result to RequestAuctionBid.
	/// </summary>
	public static RequestAuctionBid ReadFromStream(System.IO.Stream stream)
	{
		return (RequestAuctionBid)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestAuctionBid));
	}
  }
  
}
