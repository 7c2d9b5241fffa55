/*
 * Carries two required strings, a player id under tag 1 and a bio under tag 2, as a protobuf-net
 * message with its own PacketId. WriteToStream and ReadFromStream pass the object through the
 * shared Dispatch.Serializer. Its bio field matches the one in RequestChangeBio, and here it is
 * paired with the id it belongs to.
 */
using System;
using ProtoBuf;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.Websocket;
using System.IO;


namespace Lorsalio.Server
{
    [global::System.Serializable, ProtoContract(Name = @"UpdatePlayerBio")]
    public class UpdatePlayerBio : IExtensible, IProtocolBufferData, IStreamableData
    {
        private string _playerId;
        private string _bio;
        public const int PacketId = -1663573122;

    
        /// <summary>
        /// Both strings start null and are held as given, written as length-prefixed UTF-8 text.
        /// Keeping tags 1 and 2 unchanged is what lets a reader match the id to its bio.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"playerId", DataFormat = DataFormat.Default)]
        public string playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"bio", DataFormat = DataFormat.Default)]
        public string bio
        {
            get { return _bio; }
            set { _bio = value; }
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

        public static UpdatePlayerBio ReadFromStream(Stream stream)
        {
            return (UpdatePlayerBio) Dispatch.Serializer.Deserialize(stream, null, typeof(UpdatePlayerBio));
        }
    }
}
