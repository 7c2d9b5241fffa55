/*
 * Carries a list of ArkDeploymentInfo records in a protobuf-net message with its own packet id,
 * and writes itself to and reads itself from a stream through Dispatch.Serializer.
 */
using System;
using Dispatch = Lorsalio.Server.Dispatch;
using Lorsalio.Websocket;
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateArkDeployment")]
  public class UpdateArkDeployment : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
		public const int PacketId = 978679382;
    
    /// <summary>
    /// Each deployment is written as a separate length-delimited entry under tag 1; on decode,
    /// entries are added to this existing list, which has no setter.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ArkDeploymentInfo> _deployments = new global::System.Collections.Generic.List<ArkDeploymentInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"deployments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ArkDeploymentInfo> deployments
    {
      get { return _deployments; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Keeps unrecognized fields so a re-encode writes them back out.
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
	/// Deserializes from the stream and casts the result to UpdateArkDeployment.
	/// </summary>
	public static UpdateArkDeployment ReadFromStream(System.IO.Stream stream)
	{
		return (UpdateArkDeployment)Dispatch.Serializer.Deserialize(stream, null, typeof(UpdateArkDeployment));
	}
  }
  
}
