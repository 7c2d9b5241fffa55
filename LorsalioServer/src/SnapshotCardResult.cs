/*
 * Defines a protobuf message that returns a single required cardSnapshotHash string under a fixed
 * packet id. The whole object is serialized through Dispatch.Serializer.
 */
using System;
using System.IO;
using Lorsalio.Websocket;


namespace Lorsalio.Server
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"SnapshotCardResult")]
    public class SnapshotCardResult : ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = -249582511;
        
        public SnapshotCardResult() {}
        
        private string _cardSnapshotHash;
        /// <summary>
        /// cardSnapshotHash travels as field 1, encoded as UTF-8 text with a length prefix. It
        /// starts null on a new instance.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"cardSnapshotHash", DataFormat = ProtoBuf.DataFormat.Default)]
        public string cardSnapshotHash
        {
            get { return _cardSnapshotHash;}
            set { _cardSnapshotHash = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown fields read from a stream are kept here, and the object is created only on
        /// demand. They are written back out if this object is serialized again.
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

        public static SnapshotCardResult ReadFromStream(Stream stream)
        {
            return (SnapshotCardResult)Dispatch.Serializer.Deserialize(stream,null,typeof(SnapshotCardResult));
        }
        
    }
}
