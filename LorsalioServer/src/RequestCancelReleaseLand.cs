/*
 * Packet with one required Coord location; it shares its field layout with InitiateReleaseLand and
 * differs only in its contract name and PacketId.
 */
namespace Lorsalio.Server 
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestCancelReleaseLand")]
    public class RequestCancelReleaseLand : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData
    {
        private Coord _location;

        private global::ProtoBuf.IExtension extensionObject;
        
        public const int PacketId = 1275485449;

        public RequestCancelReleaseLand() 
        {
        }
        
        /// <summary>
        /// Field 1 is required, so the location is written even when the Coord holds only defaults.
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
        /// Returns null on a type mismatch because of the as cast, so callers should test the
        /// result.
        /// </summary>
        public static RequestCancelReleaseLand ReadFromStream(global::System.IO.Stream stream)
        {
            return Dispatch.Serializer.Deserialize(stream, null, typeof(RequestCancelReleaseLand)) as RequestCancelReleaseLand;
        }
    }
}
