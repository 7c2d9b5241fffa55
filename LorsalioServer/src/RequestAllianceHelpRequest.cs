/*
 * Wraps one required Entity as a nested protocol-buffer message under a fixed packet tag, written
 * and read through Dispatch.Serializer.
 */
using System;
using global::ProtoBuf;

namespace Lorsalio.Server
{
    [ProtoContract(Name=@"RequestAllianceHelpRequest")]
    [Serializable]
    public class RequestAllianceHelpRequest : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// The Entity is encoded as an embedded message inside field 1, so its own contract decides
        /// the inner bytes, and changing that contract changes what this message sends.
        /// </summary>
        private Entity _entity;
        [ProtoMember(1, IsRequired = true, Name=@"entity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Entity entity
        {
            get { return _entity; }
            set { _entity = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public const int PacketId = -1954047896;
        public int GetPacketId()
        {
            return -1954047896;
        }

        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static RequestAllianceHelpRequest ReadFromStream(System.IO.Stream stream)
        {
            return (RequestAllianceHelpRequest)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestAllianceHelpRequest));
        }
    }
}
