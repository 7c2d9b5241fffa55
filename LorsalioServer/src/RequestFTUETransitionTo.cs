/*
 * Carries one integer phase type in a protobuf-net message with its own packet id, and writes
 * itself to and reads itself from a stream through Dispatch.Serializer.
 */
using System;
using Dispatch = Lorsalio.Server.Dispatch;
using Lorsalio.Websocket;
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestFTUETransitionTo")]
  public class RequestFTUETransitionTo : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
		public const int PacketId = -174992867;
    
    private int _ftuePhaseType;
    /// <summary>
    /// ZigZag encoded and required, so phase 0 is still written as a single byte, and -1 is encoded
    /// as 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ftuePhaseType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ftuePhaseType
    {
      get { return _ftuePhaseType; }
      set { _ftuePhaseType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Preserves fields with unknown tags across a decode and re-encode.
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
	/// Deserializes from the stream and casts the result to RequestFTUETransitionTo.
	/// </summary>
	public static RequestFTUETransitionTo ReadFromStream(System.IO.Stream stream)
	{
		return (RequestFTUETransitionTo)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestFTUETransitionTo));
	}
  }
  
}
