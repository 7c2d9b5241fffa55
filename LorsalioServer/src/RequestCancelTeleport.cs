/*
 * Packet carrying only a teleport type; its single field matches PreValidateTeleportRequest in
 * number and ZigZag format, so only PacketId and the contract name tell the two apart.
 */
namespace Lorsalio.Server 
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestCancelTeleport")]
    public class RequestCancelTeleport : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData
    {
        private int _teleportType;

        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// Returned unchanged by GetPacketId for every instance.
        /// </summary>
        public const int PacketId = -372746220;

        public RequestCancelTeleport() 
        {
        }
        
        /// <summary>
        /// Required ZigZag field: 0 is written as one byte, and -3 as 5.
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
        /// Null comes back, not an exception, if the deserialized object is of another type.
        /// </summary>
        public static RequestCancelTeleport ReadFromStream(global::System.IO.Stream stream)
        {
            return Dispatch.Serializer.Deserialize(stream, null, typeof(RequestCancelTeleport)) as RequestCancelTeleport;
        }
    }
}
