/*
 * Carries just an auction id in a protobuf-net message with its own packet id, and writes itself
 * to and reads itself from a stream through Dispatch.Serializer.
 */
using System;
using Dispatch = Lorsalio.Server.Dispatch;
using Lorsalio.Websocket;
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestAuctionRemove")]
  public class RequestAuctionRemove : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
		public const int PacketId = 758257272;
    
    private string _auctionId;
    /// <summary>
    /// Same shape and tag as in RequestAuctionBuyout; only the packet id tells the two messages
    /// apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"auctionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string auctionId
    {
      get { return _auctionId; }
      set { _auctionId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Stores unrecognized fields so they survive a decode and re-encode of this message.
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
	/// Deserializes from the stream and casts the result to RequestAuctionRemove.
	/// </summary>
	public static RequestAuctionRemove ReadFromStream(System.IO.Stream stream)
	{
		return (RequestAuctionRemove)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestAuctionRemove));
	}
  }
  
}
