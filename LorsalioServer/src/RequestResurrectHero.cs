/*
 * Declares a protobuf-net message with no members of its own, so only the PacketId that
 * GetPacketId returns tells it apart. Writing it through Dispatch.Serializer emits no declared
 * fields, and the extension object can still keep unknown fields from a read.
 */
using System;
using ProtoBuf;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.Websocket;
using System.IO;


namespace Lorsalio.Server
{
    [global::System.Serializable, ProtoContract(Name = @"RequestResurrectHero")]
    public class RequestResurrectHero : IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = 2065166348;

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public int GetPacketId()
        {
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static RequestResurrectHero ReadFromStream(Stream stream)
        {
            return (RequestResurrectHero) Dispatch.Serializer.Deserialize(stream, null, typeof(RequestResurrectHero));
        }
    }
}
