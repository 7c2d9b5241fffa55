/*
 * Lists bases by their string ids in a protobuf-net message that writes itself to a stream and is
 * read back by the static ReadFromStream.
 */
using System;
using Dispatch = Lorsalio.Server.Dispatch;
using Lorsalio.Websocket;
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteBases")]
  public class DeleteBases : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
		public const int PacketId = 518707383;
    
    /// <summary>
    /// Getter-only list that is filled in place on decode; with no ids the message body carries no
    /// fields.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _baseIds = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"baseIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> baseIds
    {
      get { return _baseIds; }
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
	/// Reads a whole DeleteBases from the stream and casts the serializer's result to this type.
	/// </summary>
	public static DeleteBases ReadFromStream(System.IO.Stream stream)
	{
		return (DeleteBases)Dispatch.Serializer.Deserialize(stream, null, typeof(DeleteBases));
	}
  }
  
}
