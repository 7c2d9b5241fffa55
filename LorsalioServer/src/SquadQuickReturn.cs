/*
 * Packet naming one squad by string id, with the same single field as SquadCancelAction; only the
 * contract name and PacketId differ, so a receiver cannot tell the two apart from the field bytes
 * alone.
 */
namespace Lorsalio.Server 
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SquadQuickReturn")]
    public class SquadQuickReturn : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData
    {
        private string _squadId;

        private global::ProtoBuf.IExtension extensionObject;
        
        public const int PacketId = -745726717;

        public SquadQuickReturn() 
        {
        }
        
        /// <summary>
        /// Field 1 is required: the id is written on every call, even when empty.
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
        /// Null is returned instead of an exception if the serializer gives back another type.
        /// </summary>
        public static SquadQuickReturn ReadFromStream(global::System.IO.Stream stream)
        {
            return Dispatch.Serializer.Deserialize(stream, null, typeof(SquadQuickReturn)) as SquadQuickReturn;
        }
    }
}
