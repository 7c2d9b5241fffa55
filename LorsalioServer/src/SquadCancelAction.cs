/*
 * Packet naming one squad by string id; GetPacketId returns PacketId, and WriteToStream and
 * ReadFromStream send and rebuild it through Dispatch.Serializer.
 */
namespace Lorsalio.Server 
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SquadCancelAction")]
    public class SquadCancelAction : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData
    {
        private string _squadId;

        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// A const, copied into referencing assemblies at build time.
        /// </summary>
        public const int PacketId = 128782986;

        public SquadCancelAction() 
        {
        }
        
        /// <summary>
        /// Required length-prefixed UTF-8 string, so an empty id is still written as a zero-length
        /// field.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"squadId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string squadId
        {
            get { return _squadId; }
            set { _squadId = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        
        public int GetPacketId() 
        {
            return PacketId;
        }
        
        public void WriteToStream(global::System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        
        /// <summary>
        /// The as cast returns null when the result is not a SquadCancelAction.
        /// </summary>
        public static SquadCancelAction ReadFromStream(global::System.IO.Stream stream)
        {
            return Dispatch.Serializer.Deserialize(stream, null, typeof(SquadCancelAction)) as SquadCancelAction;
        }
    }
}
