/*
 * Carries an ark id and a target Coord in a protobuf-net message with its own packet id, and
 * writes itself to and reads itself from a stream through Dispatch.Serializer.
 */
using System;
using Dispatch = Lorsalio.Server.Dispatch;
using Lorsalio.Websocket;
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestDeployArk")]
  public class RequestDeployArk : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
		public const int PacketId = 1200191044;
    
    private string _arkId;
    /// <summary>
    /// Required string at tag 1, the same type as the arkId of ArkDeploymentInfo.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"arkId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string arkId
    {
      get { return _arkId; }
      set { _arkId = value; }
    }
    private Coord _location;
    /// <summary>
    /// A Coord, the same type as ArkDeploymentInfo.endLocation and not the FloatCoord used for
    /// startLocation.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Coord location
    {
      get { return _location; }
      set { _location = value; }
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
	/// Deserializes from the stream and casts the result to RequestDeployArk.
	/// </summary>
	public static RequestDeployArk ReadFromStream(System.IO.Stream stream)
	{
		return (RequestDeployArk)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestDeployArk));
	}
  }
  
}
