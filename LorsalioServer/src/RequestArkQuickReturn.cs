/*
 * Carries a single ark id in a protobuf-net message with its own packet id, and writes itself to
 * and reads itself from a stream through Dispatch.Serializer.
 */
using System;
using Dispatch = Lorsalio.Server.Dispatch;
using Lorsalio.Websocket;
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestArkQuickReturn")]
  public class RequestArkQuickReturn : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
		/// <summary>
		/// Only GetPacketId exposes this value; WriteToStream serializes the fields alone, so the
		/// id is not written with them.
		/// </summary>
		public const int PacketId = 479945490;
    
    private string _arkId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"arkId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string arkId
    {
      get { return _arkId; }
      set { _arkId = value; }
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
	/// Returns the deserialized message cast to RequestArkQuickReturn; a result of another type
	/// throws InvalidCastException.
	/// </summary>
	public static RequestArkQuickReturn ReadFromStream(System.IO.Stream stream)
	{
		return (RequestArkQuickReturn)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestArkQuickReturn));
	}
  }
  
}
