/*
 * Defines a protobuf message that carries two required strings, reportId and battleLogHash, under
 * a fixed packet id. The whole object is written and read through Dispatch.Serializer.
 */
using System;
using System.IO;
using Lorsalio.Websocket;


namespace Lorsalio.Server
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"SnapshotBattleLog")]
    public class SnapshotBattleLog : ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = -792705560;
        
        public SnapshotBattleLog() {}
        
        private string _reportId;
        /// <summary>
        /// reportId is field 1 and battleLogHash is field 2. Both are strings, so swapping the
        /// numbers would still decode without error but would put each value into the other
        /// property.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"reportId", DataFormat = ProtoBuf.DataFormat.Default)]
        public string reportId
        {
            get { return _reportId;}
            set { _reportId = value; }
        }

        private string _battleLogHash;
        /// <summary>
        /// Both properties start null on a new instance, so the caller must set them before
        /// WriteToStream.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"battleLogHash", DataFormat = ProtoBuf.DataFormat.Default)]
        public string battleLogHash
        {
            get { return _battleLogHash;}
            set { _battleLogHash = value; }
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

        public static SnapshotBattleLog ReadFromStream(Stream stream)
        {
            return (SnapshotBattleLog)Dispatch.Serializer.Deserialize(stream,null,typeof(SnapshotBattleLog));
        }
        
    }
}
