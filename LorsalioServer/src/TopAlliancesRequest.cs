/*
 * Carries one optional filterRecommended flag as a protocol-buffer message under a fixed packet
 * tag, serialized through Dispatch.Serializer.
 */
using System;
using System.ComponentModel;
using global::ProtoBuf;

namespace Lorsalio.Server
{
    [ProtoContract(Name=@"TopAlliancesRequest")]
    [Serializable]
    public class TopAlliancesRequest : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// As the default, false is never written, so an unfiltered request encodes to zero field
        /// bytes, and a reader that sees no field 1 keeps false from this initializer.
        /// </summary>
        private bool _filterRecommended = false;
        [ProtoMember(1, IsRequired = false, Name=@"filterRecommended", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(false)]
        public bool filterRecommended
        {
            get { return _filterRecommended; }
            set { _filterRecommended = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public const int PacketId = 2014107432;
        public int GetPacketId()
        {
            return 2014107432;
        }

        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static TopAlliancesRequest ReadFromStream(System.IO.Stream stream)
        {
            return (TopAlliancesRequest)Dispatch.Serializer.Deserialize(stream, null, typeof(TopAlliancesRequest));
        }
    }
}
