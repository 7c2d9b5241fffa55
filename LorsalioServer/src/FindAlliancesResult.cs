/*
 * Returns a list of AllianceDefinition entries as one protocol-buffer message, serialized through
 * Dispatch.Serializer under a fixed packet tag.
 */
using System;
using System.Collections.Generic;
using global::ProtoBuf;

namespace Lorsalio.Server
{
    [ProtoContract(Name=@"FindAlliancesResult")]
    [Serializable]
    public class FindAlliancesResult : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// The list is readonly and has no setter, so callers fill it with Add and the deserializer
        /// appends into this same instance; an empty list writes no bytes and reads back as an
        /// empty list, never null.
        /// </summary>
        private readonly List<AllianceDefinition> _alliances = new List<AllianceDefinition>();
        [ProtoMember(1, Name=@"alliances", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AllianceDefinition> alliances
        {
            get { return _alliances; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public const int PacketId = -1921880256;
        public int GetPacketId()
        {
            return -1921880256;
        }

        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static FindAlliancesResult ReadFromStream(System.IO.Stream stream)
        {
            return (FindAlliancesResult)Dispatch.Serializer.Deserialize(stream, null, typeof(FindAlliancesResult));
        }
    }
}
