/*
 * Defines a protobuf message that carries a single required snapshotHash string under a fixed
 * packet id. The whole object is serialized through Dispatch.Serializer.
 */
using System;
using System.IO;
using Lorsalio.Websocket;


namespace Lorsalio.Server
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"RequestSquadSnapshot")]
    public class RequestSquadSnapshot : ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = 42099183;
        
        public RequestSquadSnapshot() {}
        
        private string _snapshotHash;
        /// <summary>
        /// Field number 1 carries the hash as a length-prefixed UTF-8 string; the property name is
        /// only a label in the contract.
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
            // The same constant can also be read without an instance as
            // RequestSquadSnapshot.PacketId, so it is available before any bytes are read.
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream,this);
        }

        public static RequestSquadSnapshot ReadFromStream(Stream stream)
        {
            return (RequestSquadSnapshot)Dispatch.Serializer.Deserialize(stream,null,typeof(RequestSquadSnapshot));
        }
        
    }
}
