/*
 * Returns a list of AllianceDefinition entries plus a filtered flag as a protocol-buffer message
 * with a fixed packet tag, round-tripped through Dispatch.Serializer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using global::ProtoBuf;

namespace Lorsalio.Server
{
    [ProtoContract(Name=@"TopAlliancesResult")]
    [Serializable]
    public class TopAlliancesResult : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// Readonly with no setter: senders fill it with Add, the deserializer appends into this
        /// instance, and an empty result reads back as an empty list, never null.
        /// </summary>
        private readonly List<AllianceDefinition> _alliances = new List<AllianceDefinition>();
        [ProtoMember(1, Name=@"alliances", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AllianceDefinition> alliances
        {
            get { return _alliances; }
        }

        /// <summary>
        /// Optional with default false, so it is written only when true, and a missing field 2
        /// reads back as false.
        /// </summary>
        private bool _filtered = false;
        [ProtoMember(2, IsRequired = false, Name=@"filtered", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(false)]
        public bool filtered
        {
            get { return _filtered; }
            set { _filtered = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public const int PacketId = 342125668;
        public int GetPacketId()
        {
            return 342125668;
        }

        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static TopAlliancesResult ReadFromStream(System.IO.Stream stream)
        {
            return (TopAlliancesResult)Dispatch.Serializer.Deserialize(stream, null, typeof(TopAlliancesResult));
        }
    }
}
