/*
 * Defines a protobuf message that carries a required snapshotHash string and a required integer
 * cardType under a fixed packet id. The whole object is serialized through Dispatch.Serializer.
 */
using System;
using System.IO;
using Lorsalio.Websocket;


namespace Lorsalio.Server
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"RequestCardSnapshot")]
    public class RequestCardSnapshot : ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = 1422087427;
        
        public RequestCardSnapshot() {}
        
        private string _snapshotHash;
        /// <summary>
        /// snapshotHash is field 1 and cardType is field 2. The numbers, not the order of
        /// declaration, fix each field's identity on the wire.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"snapshotHash", DataFormat = ProtoBuf.DataFormat.Default)]
        public string snapshotHash
        {
            get { return _snapshotHash;}
            set { _snapshotHash = value; }
        }

        private int _cardType;
        /// <summary>
        /// ZigZag maps signed values to unsigned ones before varint packing: -1 becomes 1, 1
        /// becomes 2 and -2 becomes 3. This keeps small negatives to one byte instead of ten, and
        /// the reader must use the same format.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"cardType", DataFormat = ProtoBuf.DataFormat.ZigZag)]
        public int cardType
        {
            get { return _cardType;}
            set { _cardType = value; }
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

        public static RequestCardSnapshot ReadFromStream(Stream stream)
        {
            return (RequestCardSnapshot)Dispatch.Serializer.Deserialize(stream,null,typeof(RequestCardSnapshot));
        }
        
    }
}
