/*
 * Declares a protobuf-net message with no fields of its own. What it carries is its identity, the
 * PacketId constant that GetPacketId returns, plus any unknown fields the extension object keeps
 * after a read. Sending it through Dispatch.Serializer therefore writes no declared members.
 */
using System;
using ProtoBuf;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.Websocket;
using System.IO;


namespace Lorsalio.Server
{
    [global::System.Serializable, ProtoContract(Name = @"NotificationSettingRequest")]
    public class NotificationSettingRequest : IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = -133284854;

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

        public static NotificationSettingRequest ReadFromStream(Stream stream)
        {
            return (NotificationSettingRequest) Dispatch.Serializer.Deserialize(stream, null, typeof(NotificationSettingRequest));
        }
    }
}
