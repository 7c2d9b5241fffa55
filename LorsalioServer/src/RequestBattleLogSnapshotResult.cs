/*
 * Defines a protobuf message that returns one required BattleLog object under a fixed packet id.
 * The whole object is written and read through Dispatch.Serializer.
 */
using System;
using System.IO;
using Lorsalio.Websocket;


namespace Lorsalio.Server
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"RequestBattleLogSnapshotResult")]
    public class RequestBattleLogSnapshotResult : ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = -1613887970;
        
        public RequestBattleLogSnapshotResult() {}
        
        private BattleLog _battleLog;
        /// <summary>
        /// The BattleLog is encoded under field 1 using the layout BattleLog declares. Any change
        /// to that type therefore changes this message's bytes too.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"battleLog", DataFormat = ProtoBuf.DataFormat.Default)]
        public BattleLog battleLog
        {
            get { return _battleLog;}
            set { _battleLog = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown fields read from a stream are kept here, and the object is created only on
        /// demand. They are not lost if the object is written again.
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

        public static RequestBattleLogSnapshotResult ReadFromStream(Stream stream)
        {
            return (RequestBattleLogSnapshotResult)Dispatch.Serializer.Deserialize(stream,null,typeof(RequestBattleLogSnapshotResult));
        }
        
    }
}
