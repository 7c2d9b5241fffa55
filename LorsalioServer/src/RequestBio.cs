/*
 * Carries one required player id string under tag 1 as a protobuf-net message, identified by the
 * PacketId constant that GetPacketId returns. WriteToStream and ReadFromStream hand the object to
 * the shared Dispatch.Serializer in each direction.
 */
using System;
using ProtoBuf;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.Websocket;
using System.IO;


namespace Lorsalio.Server
{
    [global::System.Serializable, ProtoContract(Name = @"RequestBio")]
    public class RequestBio : IExtensible, IProtocolBufferData, IStreamableData
    {
        private string _playerId;
        public const int PacketId = 2030546969;

    
        /// <summary>
        /// The id starts null, since nothing in the class assigns it before a caller does.
        /// IsRequired marks it as a field the message must carry.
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

        public static RequestBio ReadFromStream(Stream stream)
        {
            return (RequestBio) Dispatch.Serializer.Deserialize(stream, null, typeof(RequestBio));
        }
    }
}
