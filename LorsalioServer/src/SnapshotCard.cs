/*
 * Defines a protobuf message that carries a single required cardHash string under a fixed packet
 * id. The whole object is serialized through Dispatch.Serializer.
 */
using System;
using System.IO;
using Lorsalio.Websocket;


namespace Lorsalio.Server
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"SnapshotCard")]
    public class SnapshotCard : ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = -767715564;
        
        public SnapshotCard() {}
        
        private string _cardHash;
        /// <summary>
        /// cardHash, field 1, is the whole payload. Unlike RequestCardSnapshot, which pairs its
        /// hash with cardType, this message carries no card type.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"cardHash", DataFormat = ProtoBuf.DataFormat.Default)]
        public string cardHash
        {
            get { return _cardHash;}
            set { _cardHash = value; }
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

        /// <summary>
        /// This method is static, so a caller can build the object straight from the stream. It
        /// uses the same Dispatch.Serializer as WriteToStream, so the contract read matches the one
        /// written.
        /// </summary>
        public static SnapshotCard ReadFromStream(Stream stream)
        {
            return (SnapshotCard)Dispatch.Serializer.Deserialize(stream,null,typeof(SnapshotCard));
        }
        
    }
}
