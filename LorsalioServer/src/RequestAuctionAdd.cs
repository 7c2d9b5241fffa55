/*
 * Carries a card id and a reserve amount in a protobuf-net message with its own packet id, and
 * writes itself to and reads itself from a stream through Dispatch.Serializer.
 */
using System;
using Dispatch = Lorsalio.Server.Dispatch;
using Lorsalio.Websocket;
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestAuctionAdd")]
  public class RequestAuctionAdd : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
		public const int PacketId = 1729904429;
    
    /// <summary>
    /// Here cardId is a string, while Auction.cardId is a ZigZag int, so the two cannot be assigned
    /// to each other directly.
    /// </summary>
    private string _cardId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cardId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cardId
    {
      get { return _cardId; }
      set { _cardId = value; }
    }
    private int _reserve;
    /// <summary>
    /// TwosComplement varint: a reserve of 100 fits in one byte, while a negative reserve takes
    /// ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"reserve", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int reserve
    {
      get { return _reserve; }
      set { _reserve = value; }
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
	/// Deserializes from the current stream position and casts the result to RequestAuctionAdd.
	/// </summary>
	public static RequestAuctionAdd ReadFromStream(System.IO.Stream stream)
	{
		return (RequestAuctionAdd)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestAuctionAdd));
	}
  }
  
}
