/*
 * Defines a protobuf message that returns one required MapDataRegion under a fixed packet id. The
 * whole object is written and read through Dispatch.Serializer.
 */
using System;
using System.IO;
using Lorsalio.Websocket;


namespace Lorsalio.Server
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"RequestRegionSnapshotResult")]
    public class RequestRegionSnapshotResult : ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = 1168838692;
        
        public RequestRegionSnapshotResult() {}
        
        private MapDataRegion _mapRegion;
        /// <summary>
        /// mapRegion is field 1, encoded with MapDataRegion's own layout. A fresh instance starts
        /// with it null, so it has to be set before writing.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"mapRegion", DataFormat = ProtoBuf.DataFormat.Default)]
        public MapDataRegion mapRegion
        {
            get { return _mapRegion;}
            set { _mapRegion = value; }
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

        public static RequestRegionSnapshotResult ReadFromStream(Stream stream)
        {
            // The Type argument tells the serializer which contract to read. The result comes back
            // as an object and is cast to this class.
            return (RequestRegionSnapshotResult)Dispatch.Serializer.Deserialize(stream,null,typeof(RequestRegionSnapshotResult));
        }
        
    }
}
