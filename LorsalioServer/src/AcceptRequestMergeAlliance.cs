/*
 * Holds one required allianceId string as a protocol-buffer message with its own packet tag, and
 * round-trips it through Dispatch.Serializer.
 */
using System;
using global::ProtoBuf;

namespace Lorsalio.Server
{
    [ProtoContract(Name=@"AcceptRequestMergeAlliance")]
    [Serializable]
    public class AcceptRequestMergeAlliance : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        private string _allianceId;
        [ProtoMember(1, IsRequired = true, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string allianceId
        {
            get { return _allianceId; }
            set { _allianceId = value; }
        }
        /// <summary>
        /// Lazily created storage for fields read from the wire that this contract does not
        /// declare; it stays null until GetExtensionObject is called with createIfMissing true, and
        /// keeping it lets such fields survive a read followed by a write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public const int PacketId = -637737080;
        public int GetPacketId()
        {
            return -637737080;
        }

        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static AcceptRequestMergeAlliance ReadFromStream(System.IO.Stream stream)
        {
            return (AcceptRequestMergeAlliance)Dispatch.Serializer.Deserialize(stream, null, typeof(AcceptRequestMergeAlliance));
        }
    }
}
