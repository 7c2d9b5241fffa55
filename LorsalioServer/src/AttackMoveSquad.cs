/*
 * Packet carrying a squad id, a destination Coord and a land-only attack flag. GetPacketId reports
 * the fixed PacketId constant, WriteToStream hands the whole object to Dispatch.Serializer, and
 * the static ReadFromStream asks the same serializer for an AttackMoveSquad. Every field is
 * required, so each is written even at its default.
 */
namespace Lorsalio.Server 
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AttackMoveSquad")]
    public class AttackMoveSquad : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData
    {
        private string _squadId;

        private Coord _destination;

        private bool _attackLandOnly;

        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// A const, so assemblies that read it copy the number in at build time; changing it means
        /// rebuilding those callers too.
        /// </summary>
        public const int PacketId = -1937852063;

        public AttackMoveSquad() 
        {
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"squadId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string squadId
        {
            get { return _squadId; }
            set { _squadId = value; }
        }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"destination", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Coord destination
        {
            get { return _destination; }
            set { _destination = value; }
        }
        
        /// <summary>
        /// Written as a one-byte varint, 0 or 1, and sent even when false because the member is
        /// required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"attackLandOnly", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool attackLandOnly
        {
            get { return _attackLandOnly; }
            set { _attackLandOnly = value; }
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
        /// The as cast turns a result of any other type into null instead of throwing, so callers
        /// must test for null.
        /// </summary>
        public static AttackMoveSquad ReadFromStream(global::System.IO.Stream stream)
        {
            return Dispatch.Serializer.Deserialize(stream, null, typeof(AttackMoveSquad)) as AttackMoveSquad;
        }
    }
}
