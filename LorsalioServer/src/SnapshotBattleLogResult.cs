/*
 * Defines a protobuf message that returns a single required logSnapshotHash string under a fixed
 * packet id. The whole object is serialized through Dispatch.Serializer.
 */
using System;
using System.IO;
using Lorsalio.Websocket;


namespace Lorsalio.Server
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"SnapshotBattleLogResult")]
    public class SnapshotBattleLogResult : ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = -787420123;
        
        public SnapshotBattleLogResult() {}
        
        private string _logSnapshotHash;
        /// <summary>
        /// logSnapshotHash is the only payload: field 1, a UTF-8 string. It starts null on a new
        /// instance.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"logSnapshotHash", DataFormat = ProtoBuf.DataFormat.Default)]
        public string logSnapshotHash
        {
            get { return _logSnapshotHash;}
            set { _logSnapshotHash = value; }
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
            // Only declared members and any kept extension fields are written. PacketId is a
            // const, so it never appears in the encoded bytes.
            Dispatch.Serializer.Serialize(stream,this);
        }

        public static SnapshotBattleLogResult ReadFromStream(Stream stream)
        {
            return (SnapshotBattleLogResult)Dispatch.Serializer.Deserialize(stream,null,typeof(SnapshotBattleLogResult));
        }
        
    }
}
