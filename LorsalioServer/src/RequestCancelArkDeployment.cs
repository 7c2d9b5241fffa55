/*
 * Carries a single ark id in a protobuf-net message with its own packet id, and writes itself to
 * and reads itself from a stream through Dispatch.Serializer.
 */
using System;
using Dispatch = Lorsalio.Server.Dispatch;
using Lorsalio.Websocket;
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestCancelArkDeployment")]
  public class RequestCancelArkDeployment : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
		public const int PacketId = -1482804874;
    
    private string _arkId;
    /// <summary>
    /// Same field layout as RequestArkQuickReturn; only the packet id separates the two messages.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"arkId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string arkId
    {
      get { return _arkId; }
      set { _arkId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Keeps unrecognized fields so they are written back out if the message is reserialized.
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
	/// Deserializes from the stream and casts the result to RequestCancelArkDeployment.
	/// </summary>
	public static RequestCancelArkDeployment ReadFromStream(System.IO.Stream stream)
	{
		return (RequestCancelArkDeployment)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestCancelArkDeployment));
	}
  }
  
}
