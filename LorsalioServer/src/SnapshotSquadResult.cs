/*
 * Defines a protobuf message that returns a single required squadSnapshotHash string under a fixed
 * packet id. The whole object is serialized through Dispatch.Serializer.
 */
using System;
using System.IO;
using Lorsalio.Websocket;


namespace Lorsalio.Server
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"SnapshotSquadResult")]
    public class SnapshotSquadResult : ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = -505419661;
        
        public SnapshotSquadResult() {}
        
        private string _squadSnapshotHash;
        /// <summary>
        /// squadSnapshotHash is field 1. Renumbering it would leave readers built with the old
        /// number unable to match the value.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"squadSnapshotHash", DataFormat = ProtoBuf.DataFormat.Default)]
        public string squadSnapshotHash
        {
            get { return _squadSnapshotHash;}
            set { _squadSnapshotHash = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Fields from the stream that are not declared here are kept in this object, which is
        /// created only on demand.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public int GetPacketId()
        {
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            // Only the declared field and any kept extension data are written; the packet id is
            // not.
            Dispatch.Serializer.Serialize(stream,this);
        }

        public static SnapshotSquadResult ReadFromStream(Stream stream)
        {
            return (SnapshotSquadResult)Dispatch.Serializer.Deserialize(stream,null,typeof(SnapshotSquadResult));
        }
        
    }
}
