/*
 * Wraps one required integer, recruitStatus, as a protocol-buffer message with its own packet tag,
 * round-tripped through Dispatch.Serializer.
 */
using System;
using global::ProtoBuf;

namespace Lorsalio.Server
{
    [ProtoContract(Name=@"ChangeAllianceRecruitStatus")]
    [Serializable]
    public class ChangeAllianceRecruitStatus : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// ZigZag maps signed values onto unsigned ones before varint encoding (0 to 0, -1 to 1, 1
        /// to 2), so small negatives stay one byte; sender and reader must agree on this format or
        /// values decode wrongly.
        /// </summary>
        private int _recruitStatus;
        [ProtoMember(1, IsRequired = true, Name=@"recruitStatus", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int recruitStatus
        {
            get { return _recruitStatus; }
            set { _recruitStatus = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public const int PacketId = 1808099305;
        public int GetPacketId()
        {
            return 1808099305;
        }

        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static ChangeAllianceRecruitStatus ReadFromStream(System.IO.Stream stream)
        {
            return (ChangeAllianceRecruitStatus)Dispatch.Serializer.Deserialize(stream, null, typeof(ChangeAllianceRecruitStatus));
        }
    }
}
