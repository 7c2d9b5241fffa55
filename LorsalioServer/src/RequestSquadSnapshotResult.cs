/*
 * Defines a protobuf message that returns one required BattleSquad under a fixed packet id. The
 * whole object is written and read through Dispatch.Serializer.
 */
using System;
using System.IO;
using Lorsalio.Websocket;


namespace Lorsalio.Server
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"RequestSquadSnapshotResult")]
    public class RequestSquadSnapshotResult : ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = -904288532;
        
        public RequestSquadSnapshotResult() {}
        
        private BattleSquad _battleSquad;
        /// <summary>
        /// battleSquad is written as field 1 using BattleSquad's own contract, so changing that
        /// type changes what this message puts on the wire.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"battleSquad", DataFormat = ProtoBuf.DataFormat.Default)]
        public BattleSquad battleSquad
        {
            get { return _battleSquad;}
            set { _battleSquad = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Fields in the stream that this class does not declare are kept here. The object is
        /// created only when createIfMissing asks for it.
        /// </summary>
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

        public static RequestSquadSnapshotResult ReadFromStream(Stream stream)
        {
            return (RequestSquadSnapshotResult)Dispatch.Serializer.Deserialize(stream,null,typeof(RequestSquadSnapshotResult));
        }
        
    }
}
