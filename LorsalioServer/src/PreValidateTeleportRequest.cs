/*
 * Packet carrying only a teleport type, with no target location; it uses the same PacketId,
 * serialize and deserialize pattern as the other teleport packets.
 */
namespace Lorsalio.Server 
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PreValidateTeleportRequest")]
    public class PreValidateTeleportRequest : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData
    {
        private int _teleportType;
        
        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// Returned by GetPacketId; because it is const, its value is baked into any assembly that
        /// reads it.
        /// </summary>
        public const int PacketId = -2140322069;

        public PreValidateTeleportRequest() 
        {
        }
        
        /// <summary>
        /// Required ZigZag field: 0 is still written, and -1 goes out as the single byte 1.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"teleportType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int teleportType
        {
            get { return _teleportType; }
            set { _teleportType = value; }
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
        /// Callers get null, not an exception, if the result is not a PreValidateTeleportRequest.
        /// </summary>
        public static PreValidateTeleportRequest ReadFromStream(global::System.IO.Stream stream)
        {
            return Dispatch.Serializer.Deserialize(stream, null, typeof(PreValidateTeleportRequest)) as PreValidateTeleportRequest;
        }
    }
}
