/*
 * Defines a protobuf message that carries a single required squadId string under a fixed packet
 * id. The whole object is serialized through Dispatch.Serializer.
 */
using System;
using System.IO;
using Lorsalio.Websocket;


namespace Lorsalio.Server
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"SnapshotSquad")]
    public class SnapshotSquad : ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = 1985877174;
        
        public SnapshotSquad() {}
        
        private string _squadId;
        /// <summary>
        /// squadId is field 1 and the only payload. It is a UTF-8 string that starts null on a new
        /// instance.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"squadId", DataFormat = ProtoBuf.DataFormat.Default)]
        public string squadId
        {
            get { return _squadId;}
            set { _squadId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public int GetPacketId()
        {
            // Returns the class constant, so code that holds only an instance can still read the
            // packet id.
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream,this);
        }

        public static SnapshotSquad ReadFromStream(Stream stream)
        {
            return (SnapshotSquad)Dispatch.Serializer.Deserialize(stream,null,typeof(SnapshotSquad));
        }
        
    }
}
