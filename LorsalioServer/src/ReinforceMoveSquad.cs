/*
 * Packet carrying a squad id and a destination Coord, the same pair AttackMoveSquad sends but
 * without its land-only flag; GetPacketId returns PacketId and both stream methods go through
 * Dispatch.Serializer.
 */
namespace Lorsalio.Server 
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReinforceMoveSquad")]
    public class ReinforceMoveSquad : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData
    {
        private string _squadId;

        private Coord _destination;

        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// A const, so referencing assemblies embed this value when they are compiled.
        /// </summary>
        public const int PacketId = 1829148918;

        public ReinforceMoveSquad() 
        {
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"squadId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string squadId
        {
            get { return _squadId; }
            set { _squadId = value; }
        }
        
        /// <summary>
        /// Required nested message, so the Coord is written length-prefixed on every call.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"destination", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Coord destination
        {
            get { return _destination; }
            set { _destination = value; }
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
        /// Gives null instead of an exception if the serializer returns another type, so check the
        /// result.
        /// </summary>
        public static ReinforceMoveSquad ReadFromStream(global::System.IO.Stream stream)
        {
            return Dispatch.Serializer.Deserialize(stream, null, typeof(ReinforceMoveSquad)) as ReinforceMoveSquad;
        }
    }
}
