/*
 * Carries a list of Base records and a required refreshAll flag in a protobuf-net message with its
 * own packet id, and writes itself to and reads itself from a stream through Dispatch.Serializer.
 */
using System;
using Dispatch = Lorsalio.Server.Dispatch;
using Lorsalio.Websocket;
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateBaseStates")]
  public class UpdateBaseStates : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
		public const int PacketId = 1350259196;
    
    /// <summary>
    /// Repeated tag 1 with no setter: decoded bases are added to this list, and an empty list
    /// writes nothing for the tag.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Base> _bases = new global::System.Collections.Generic.List<Base>();
    [global::ProtoBuf.ProtoMember(1, Name=@"bases", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Base> bases
    {
      get { return _bases; }
    }
  
    private bool _refreshAll;
    /// <summary>
    /// Required, so false is written as well, and a message with no bases still carries this flag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"refreshAll", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool refreshAll
    {
      get { return _refreshAll; }
      set { _refreshAll = value; }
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
	/// Deserializes from the stream and casts the result to UpdateBaseStates.
	/// </summary>
	public static UpdateBaseStates ReadFromStream(System.IO.Stream stream)
	{
		return (UpdateBaseStates)Dispatch.Serializer.Deserialize(stream, null, typeof(UpdateBaseStates));
	}
  }
  
}
