/*
 * Defines a protobuf message that returns a single required regionSnapshotHash string under a
 * fixed packet id. The whole object is serialized through Dispatch.Serializer.
 */
using System;
using System.IO;
using Lorsalio.Websocket;


namespace Lorsalio.Server
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"SnapshotRegionResult")]
    public class SnapshotRegionResult : ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = -1132745675;
        
        public SnapshotRegionResult() {}
        
        private string _regionSnapshotHash;
        /// <summary>
        /// regionSnapshotHash is field 1 and the only payload. It starts null on a new instance.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"regionSnapshotHash", DataFormat = ProtoBuf.DataFormat.Default)]
        public string regionSnapshotHash
        {
            get { return _regionSnapshotHash;}
            set { _regionSnapshotHash = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Holds fields from the stream that are not declared here. It is created on demand only
        /// when createIfMissing is true.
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

        public static SnapshotRegionResult ReadFromStream(Stream stream)
        {
            // Reading passes the type explicitly and casts the returned object back to
            // SnapshotRegionResult.
            return (SnapshotRegionResult)Dispatch.Serializer.Deserialize(stream,null,typeof(SnapshotRegionResult));
        }
        
    }
}
