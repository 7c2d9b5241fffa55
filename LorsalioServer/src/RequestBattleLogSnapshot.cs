/*
 * Defines a protobuf message that carries a single required snapshotHash string under a fixed
 * packet id. The whole object is serialized through Dispatch.Serializer.
 */
using System;
using System.IO;
using Lorsalio.Websocket;


namespace Lorsalio.Server
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"RequestBattleLogSnapshot")]
    public class RequestBattleLogSnapshot : ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = -772632927;
        
        public RequestBattleLogSnapshot() {}
        
        private string _snapshotHash;
        /// <summary>
        /// snapshotHash is the only payload. It is written as field number 1, a length-prefixed
        /// string.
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
            Dispatch.Serializer.Serialize(stream,this);
        }

        public static RequestBattleLogSnapshot ReadFromStream(Stream stream)
        {
            // This method is static because it builds the instance from the bytes. WriteToStream
            // is its instance counterpart, and both go through the same Dispatch.Serializer so
            // their encodings agree.
            return (RequestBattleLogSnapshot)Dispatch.Serializer.Deserialize(stream,null,typeof(RequestBattleLogSnapshot));
        }
        
    }
}
