/*
 * Defines a protobuf message that carries a single required snapshotHash string under a fixed
 * packet id. The whole object is serialized through Dispatch.Serializer.
 */
using System;
using System.IO;
using Lorsalio.Websocket;


namespace Lorsalio.Server
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"RequestRegionSnapshot")]
    public class RequestRegionSnapshot : ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = 1019811111;
        
        public RequestRegionSnapshot() {}
        
        private string _snapshotHash;
        /// <summary>
        /// A fresh instance starts with the hash null, so it should be assigned before
        /// WriteToStream is called.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"snapshotHash", DataFormat = ProtoBuf.DataFormat.Default)]
        public string snapshotHash
        {
            get { return _snapshotHash;}
            set { _snapshotHash = value; }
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
            // One call serializes the whole object. The packet id is not part of these bytes,
            // because it is only a constant returned by GetPacketId.
            Dispatch.Serializer.Serialize(stream,this);
        }

        public static RequestRegionSnapshot ReadFromStream(Stream stream)
        {
            return (RequestRegionSnapshot)Dispatch.Serializer.Deserialize(stream,null,typeof(RequestRegionSnapshot));
        }
        
    }
}
