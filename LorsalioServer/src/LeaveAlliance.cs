/*
 * Carries a required allianceId string as a protocol-buffer message with its own packet tag,
 * serialized through Dispatch.Serializer.
 */
using System;
using global::ProtoBuf;

namespace Lorsalio.Server
{
    [ProtoContract(Name=@"LeaveAlliance")]
    [Serializable]
    public class LeaveAlliance : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        private string _allianceId;
        [ProtoMember(1, IsRequired = true, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string allianceId
        {
            get { return _allianceId; }
            set { _allianceId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public const int PacketId = -888405010;
        public int GetPacketId()
        {
            return -888405010;
        }

        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        /// <summary>
        /// Being static, the reader returns a fresh LeaveAlliance rather than filling one the
        /// caller holds, and the cast throws InvalidCastException if the serializer hands back
        /// anything else.
        /// </summary>
        public static LeaveAlliance ReadFromStream(System.IO.Stream stream)
        {
            return (LeaveAlliance)Dispatch.Serializer.Deserialize(stream, null, typeof(LeaveAlliance));
        }
    }
}
