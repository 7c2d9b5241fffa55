/*
 * Carries a base id and a new name in a protobuf-net message with its own packet id, and writes
 * itself to and reads itself from a stream through Dispatch.Serializer.
 */
using System;
using Dispatch = Lorsalio.Server.Dispatch;
using Lorsalio.Websocket;
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestRenameBase")]
  public class RequestRenameBase : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
		public const int PacketId = -343979266;
    
    private string _baseId;
    /// <summary>
    /// Both strings are required and are written as length-prefixed UTF-8, so an empty name still
    /// sends its tag and a zero length.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"baseId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string baseId
    {
      get { return _baseId; }
      set { _baseId = value; }
    }
    private string _name;
    /// <summary>
    /// Tag 2 must stay distinct from baseId's tag 1, or the two strings would be read into the same
    /// field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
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
	/// Deserializes from the stream and casts the result to RequestRenameBase.
	/// </summary>
	public static RequestRenameBase ReadFromStream(System.IO.Stream stream)
	{
		return (RequestRenameBase)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestRenameBase));
	}
  }
  
}
