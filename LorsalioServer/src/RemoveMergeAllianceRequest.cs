/*
 * Holds one required allianceId string as a protocol-buffer message with its own packet tag,
 * written and read through Dispatch.Serializer.
 */
using System;
using global::ProtoBuf;

namespace Lorsalio.Server
{
    [ProtoContract(Name=@"RemoveMergeAllianceRequest")]
    [Serializable]
    public class RemoveMergeAllianceRequest : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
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

        /// <summary>
        /// As a const, this value is copied into callers at compile time, so changing it here also
        /// requires rebuilding any assembly that reads PacketId.
        /// </summary>
        public const int PacketId = 923460036;
        public int GetPacketId()
        {
            return 923460036;
        }

        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static RemoveMergeAllianceRequest ReadFromStream(System.IO.Stream stream)
        {
            return (RemoveMergeAllianceRequest)Dispatch.Serializer.Deserialize(stream, null, typeof(RemoveMergeAllianceRequest));
        }
    }
}
