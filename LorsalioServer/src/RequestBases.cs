/*
 * A message with no fields of its own, so serializing it writes only those unknown fields, if any,
 * that are kept in its extension object.
 */
using System;
using Dispatch = Lorsalio.Server.Dispatch;
using Lorsalio.Websocket;
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestBases")]
  public class RequestBases : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
		/// <summary>
		/// Returned by GetPacketId; the empty body holds no data of its own.
		/// </summary>
		public const int PacketId = 1440253587;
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
	/// Deserializes from the stream and casts the result to RequestBases.
	/// </summary>
	public static RequestBases ReadFromStream(System.IO.Stream stream)
	{
		return (RequestBases)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestBases));
	}
  }
  
}
