/*
 * Carries one required string, newName, under tag 1 as a protobuf-net message, with a PacketId
 * constant returned by GetPacketId. Serialization in both directions goes through the shared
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
    [global::System.Serializable, ProtoContract(Name = @"RequestRenameHero")]
    public class RequestRenameHero : IExtensible, IProtocolBufferData, IStreamableData
    {
        private string _newName;
        public const int PacketId = -343796697;

    
        /// <summary>
        /// The name is stored as length-prefixed UTF-8 text under tag 1. It starts null, and this
        /// class performs no length or character check on it.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"newName", DataFormat = DataFormat.Default)]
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

        public static RequestRenameHero ReadFromStream(Stream stream)
        {
            return (RequestRenameHero) Dispatch.Serializer.Deserialize(stream, null, typeof(RequestRenameHero));
        }
    }
}
