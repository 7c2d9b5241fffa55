/*
 * Carries two required strings, a player id under tag 1 and a new name under tag 2, as a
 * protobuf-net message with its own PacketId. Both stream methods go through the shared
 * Dispatch.Serializer, so each field is matched by its tag number rather than by its position.
 */
using System;
using ProtoBuf;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.Websocket;
using System.IO;


namespace Lorsalio.Server
{
    [global::System.Serializable, ProtoContract(Name = @"RequestShameHero")]
    public class RequestShameHero : IExtensible, IProtocolBufferData, IStreamableData
    {
        private string _playerId;
        private string _newName;
        public const int PacketId = 381957039;

    
        /// <summary>
        /// Both strings start null and are held as given, with no check in this class. Each is
        /// written as length-prefixed UTF-8 text under its own tag.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"playerId", DataFormat = DataFormat.Default)]
        public string playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"newName", DataFormat = DataFormat.Default)]
        public string newName
        {
            get { return _newName; }
            set { _newName = value; }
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

        public static RequestShameHero ReadFromStream(Stream stream)
        {
            return (RequestShameHero) Dispatch.Serializer.Deserialize(stream, null, typeof(RequestShameHero));
        }
    }
}
