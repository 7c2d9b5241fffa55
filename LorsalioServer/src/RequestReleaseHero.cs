/*
 * Holds one required player id under tag 1 in a protobuf-net message, identified by its PacketId
 * constant. WriteToStream and ReadFromStream move the object through the shared
 * Dispatch.Serializer.
 */
using System;
using ProtoBuf;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.Websocket;
using System.IO;


namespace Lorsalio.Server
{
    [global::System.Serializable, ProtoContract(Name = @"RequestReleaseHero")]
    public class RequestReleaseHero : IExtensible, IProtocolBufferData, IStreamableData
    {
        private string _playerId;
        public const int PacketId = -1704942926;

    
        /// <summary>
        /// Marked IsRequired with the default string format, so the id is stored on the wire as
        /// length-prefixed UTF-8 text. It stays null until set.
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

        public static RequestReleaseHero ReadFromStream(Stream stream)
        {
            return (RequestReleaseHero) Dispatch.Serializer.Deserialize(stream, null, typeof(RequestReleaseHero));
        }
    }
}
