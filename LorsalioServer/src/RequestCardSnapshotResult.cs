/*
 * Defines a protobuf message that returns one BattleSquadSlot as battleCard together with the
 * integer cardType, under a fixed packet id. The whole object is serialized through
 * Dispatch.Serializer.
 */
using System;
using System.IO;
using Lorsalio.Websocket;


namespace Lorsalio.Server
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"RequestCardSnapshotResult")]
    public class RequestCardSnapshotResult : ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = 412416768;
        
        public RequestCardSnapshotResult() {}
        
        private BattleSquadSlot _battleCard;
        /// <summary>
        /// battleCard is field 1, encoded by the layout that BattleSquadSlot declares. It starts
        /// null on a new instance.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"battleCard", DataFormat = ProtoBuf.DataFormat.Default)]
        public BattleSquadSlot battleCard
        {
            get { return _battleCard;}
            set { _battleCard = value; }
        }

        private int _cardType;
        /// <summary>
        /// cardType uses ZigZag, like the field of the same name in RequestCardSnapshot, so a value
        /// passed between the two encodes identically. For example, 3 is written as 6 and -3 as 5.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"cardType", DataFormat = ProtoBuf.DataFormat.ZigZag)]
        public int cardType
        {
            get { return _cardType;}
            set { _cardType = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public int GetPacketId()
        {
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream,this);
        }

        public static RequestCardSnapshotResult ReadFromStream(Stream stream)
        {
            return (RequestCardSnapshotResult)Dispatch.Serializer.Deserialize(stream,null,typeof(RequestCardSnapshotResult));
        }
        
    }
}
