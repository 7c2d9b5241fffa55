/*
 * Packet naming a squad and a nest tile number, with the same id, write and read trio as the other
 * squad packets: GetPacketId returns PacketId, and WriteToStream and ReadFromStream both go
 * through Dispatch.Serializer.
 */
namespace Lorsalio.Server 
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleMonsterNestSquad")]
    public class BattleMonsterNestSquad : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData
    {
        private string _squadId;

        private int _monsterNestCityTile;

        private global::ProtoBuf.IExtension extensionObject;
        
        public const int PacketId = 385338112;

        public BattleMonsterNestSquad() 
        {
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"squadId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string squadId
        {
            get { return _squadId; }
            set { _squadId = value; }
        }
        
        /// <summary>
        /// ZigZag maps 0 to 0, -1 to 1 and 1 to 2, so a small negative tile stays one byte where
        /// TwosComplement would spend ten; both ends must declare the same format.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"monsterNestCityTile", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int monsterNestCityTile
        {
            get { return _monsterNestCityTile; }
            set { _monsterNestCityTile = value; }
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
        /// Returns null when the deserialized object is not a BattleMonsterNestSquad, because of
        /// the as cast.
        /// </summary>
        public static BattleMonsterNestSquad ReadFromStream(global::System.IO.Stream stream)
        {
            return Dispatch.Serializer.Deserialize(stream, null, typeof(BattleMonsterNestSquad)) as BattleMonsterNestSquad;
        }
    }
}
