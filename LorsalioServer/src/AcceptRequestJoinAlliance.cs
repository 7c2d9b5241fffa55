/*
 * Packs one required string, requestPlayerId, into a protocol-buffer message with a fixed packet
 * tag, serialized and deserialized by the shared Dispatch.Serializer.
 */
using System;
using global::ProtoBuf;

namespace Lorsalio.Server
{
    [ProtoContract(Name=@"AcceptRequestJoinAlliance")]
    [Serializable]
    public class AcceptRequestJoinAlliance : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        private string _requestPlayerId;
        /// <summary>
        /// Field number 1, not the property name, is what appears on the wire, so both ends must
        /// keep this number for the value to be read back.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"requestPlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string requestPlayerId
        {
            get { return _requestPlayerId; }
            set { _requestPlayerId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public const int PacketId = 2130718056;
        public int GetPacketId()
        {
            return 2130718056;
        }

        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        /// <summary>
        /// Reads a new instance from the stream and casts it back; if the serializer returned
        /// another type, the cast would throw InvalidCastException.
        /// </summary>
        public static AcceptRequestJoinAlliance ReadFromStream(System.IO.Stream stream)
        {
            return (AcceptRequestJoinAlliance)Dispatch.Serializer.Deserialize(stream, null, typeof(AcceptRequestJoinAlliance));
        }
    }
}
