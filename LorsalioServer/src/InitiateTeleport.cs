/*
 * Packet asking for a teleport to a Coord with an integer teleport type; the two required fields
 * travel through Dispatch.Serializer in WriteToStream and ReadFromStream, and GetPacketId reports
 * PacketId.
 */
namespace Lorsalio.Server 
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InitiateTeleport")]
    public class InitiateTeleport : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData
    {
        private Coord _toLocation;

        private int _teleportType;

        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// Compile-time constant, so code in other assemblies that reads it keeps the value it was
        /// built with.
        /// </summary>
        public const int PacketId = 466192644;

        public InitiateTeleport() 
        {
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"toLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Coord toLocation
        {
            get { return _toLocation; }
            set { _toLocation = value; }
        }
        
        /// <summary>
        /// ZigZag keeps small negative types to one byte, for example -2 encodes as 3; it must
        /// match the format the reading side declares for field 2.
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
        /// The as cast gives null on a type mismatch instead of an exception.
        /// </summary>
        public static InitiateTeleport ReadFromStream(global::System.IO.Stream stream)
        {
            return Dispatch.Serializer.Deserialize(stream, null, typeof(InitiateTeleport)) as InitiateTeleport;
        }
    }
}
