/*
 * Packet asking for a teleport target to be checked: a required Coord and a required ZigZag
 * teleport type, sent and rebuilt through Dispatch.Serializer, with GetPacketId returning
 * PacketId. Its fields match InitiateTeleport field for field, so only the contract name and
 * PacketId distinguish the two.
 */
namespace Lorsalio.Server 
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ValidateTeleportRequest")]
    public class ValidateTeleportRequest : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData
    {
        private Coord _toLocation;

        private int _teleportType;

        private global::ProtoBuf.IExtension extensionObject;
        
        public const int PacketId = -1570528050;

        public ValidateTeleportRequest() 
        {
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"toLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Coord toLocation
        {
            get { return _toLocation; }
            set { _toLocation = value; }
        }
        
        /// <summary>
        /// ZigZag, like every other teleportType field here, so the same value costs the same bytes
        /// in each teleport packet: 2 becomes 4.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"teleportType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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
        /// Returns null when the object read is not a ValidateTeleportRequest.
        /// </summary>
        public static ValidateTeleportRequest ReadFromStream(global::System.IO.Stream stream)
        {
            return Dispatch.Serializer.Deserialize(stream, null, typeof(ValidateTeleportRequest)) as ValidateTeleportRequest;
        }
    }
}
