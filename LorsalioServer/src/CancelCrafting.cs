/*
 * Defines a message with no fields of its own, so its serialized body is empty apart from any
 * preserved unknown fields. Only its packet ID sets it apart, and WriteToStream and ReadFromStream
 * pass it through the shared Dispatch.Serializer.
 */
using System;
using System.IO;
using ProtoBuf;
using Lorsalio.Websocket;

namespace Lorsalio.Server {
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"CancelCrafting")]
    public class CancelCrafting : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public CancelCrafting() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        // PROTOBUF REQUIREMENTS

        public int GetPacketId() => PacketId;
        /// <summary>
        /// Returned by GetPacketId. Because it is a const, its value is compiled into any code that
        /// reads it and is the same for every instance.
        /// </summary>
        public const int PacketId = -1222719876;

        public void WriteToStream(Stream stream)
            => Dispatch.Serializer.Serialize(stream, this);

        public static CancelCrafting ReadFromStream(Stream stream)
            => Dispatch.Serializer.Deserialize(stream, null, typeof(CancelCrafting)) as CancelCrafting;
    }
}
