/*
 * Defines a request message that names one entity by its entityId string. It has a fixed packet ID
 * and uses the shared Dispatch.Serializer for writing and reading.
 */
using System;
using System.IO;
using ProtoBuf;
using Lorsalio.Websocket;

namespace Lorsalio.Server {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RequestActivateBallistaInterception")]
    public class RequestActivateBallistaInterception : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public RequestActivateBallistaInterception() {}
        

        /// <summary>
        /// Required and without an initializer, so a new instance holds null here until a caller
        /// sets it. Required members are written even when they hold a default value.
        /// </summary>
        private string _entityId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"entityId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string entityId
        {
            get => _entityId;
            set { _entityId = value;}
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        // PROTOBUF REQUIREMENTS

        public int GetPacketId() => PacketId;
        public const int PacketId = -1438222754;

        public void WriteToStream(Stream stream)
            => Dispatch.Serializer.Serialize(stream, this);

        /// <summary>
        /// The as cast returns null instead of throwing if the deserialized object is not this
        /// type.
        /// </summary>
        public static RequestActivateBallistaInterception ReadFromStream(Stream stream)
            => Dispatch.Serializer.Deserialize(stream, null, typeof(RequestActivateBallistaInterception)) as RequestActivateBallistaInterception;
    }

}
