/*
 * Wraps one required player id string in a protobuf-net message with its own PacketId. The object
 * is written and read through the shared Dispatch.Serializer, and the static reader casts the
 * result back to this type.
 */
using System;
using ProtoBuf;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.Websocket;
using System.IO;


namespace Lorsalio.Server
{
    [global::System.Serializable, ProtoContract(Name = @"RequestCaptureHero")]
    public class RequestCaptureHero : IExtensible, IProtocolBufferData, IStreamableData
    {
        private string _playerId;
        public const int PacketId = -1755346319;

    
        /// <summary>
        /// Tag 1, not the property name, identifies this value on the wire. Renumbering it would
        /// stop messages written with the old tag from filling playerId.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"playerId", DataFormat = DataFormat.Default)]
        public string playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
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

        public static RequestCaptureHero ReadFromStream(Stream stream)
        {
            return (RequestCaptureHero) Dispatch.Serializer.Deserialize(stream, null, typeof(RequestCaptureHero));
        }
    }
}
