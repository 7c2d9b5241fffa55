/*
 * Packet carrying one required Coord location; GetPacketId returns PacketId, and the write and
 * read methods pass the object through Dispatch.Serializer in each direction.
 */
namespace Lorsalio.Server 
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InitiateReleaseLand")]
    public class InitiateReleaseLand : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData
    {
        private Coord _location;

        private global::ProtoBuf.IExtension extensionObject;
        
        public const int PacketId = 1688487449;

        public InitiateReleaseLand() 
        {
        }
        
        /// <summary>
        /// Field 1 is a nested Coord message, written as a length-prefixed sub-message, and it is
        /// required, so it is sent on every write.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Coord location
        {
            get { return _location; }
            set { _location = value; }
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
        /// Yields null rather than throwing if the serializer hands back something other than an
        /// InitiateReleaseLand.
        /// </summary>
        public static InitiateReleaseLand ReadFromStream(global::System.IO.Stream stream)
        {
            return Dispatch.Serializer.Deserialize(stream, null, typeof(InitiateReleaseLand)) as InitiateReleaseLand;
        }
    }
}
