/*
 * Carries a list of Auction records together with a page total in a protobuf-net message that has
 * its own packet id and writes itself to and reads itself from a stream through
 * Dispatch.Serializer.
 */
using System;
using Dispatch = Lorsalio.Server.Dispatch;
using Lorsalio.Websocket;
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AuctionResult")]
  public class AuctionResult : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
		/// <summary>
		/// Returned unchanged by GetPacketId for every instance; being a const with no ProtoMember
		/// attribute, it is not part of the serialized body.
		/// </summary>
		public const int PacketId = -2138979296;
    /// <summary>
    /// Repeated tag 1: each Auction is written as its own entry, so an empty list leaves only
    /// pageTotal on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Auction> _auctions = new global::System.Collections.Generic.List<Auction>();
    [global::ProtoBuf.ProtoMember(1, Name=@"auctions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Auction> auctions
    {
      get { return _auctions; }
    }
  
    private int _pageTotal;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pageTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pageTotal
    {
      get { return _pageTotal; }
      set { _pageTotal = value; }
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
	/// The cast assumes the serializer returns an AuctionResult; any other type throws
	/// InvalidCastException.
	/// </summary>
	public static AuctionResult ReadFromStream(System.IO.Stream stream)
	{
		return (AuctionResult)Dispatch.Serializer.Deserialize(stream, null, typeof(AuctionResult));
	}
  }
  
}
