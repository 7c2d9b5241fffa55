/*
 * Wraps one required string, vassalId, in a protocol-buffer message serialized through
 * Dispatch.Serializer and identified by a packet tag exposed both as a constant and through
 * GetPacketId.
 */
using System;
using global::ProtoBuf;

namespace Lorsalio.Server
{
    [ProtoContract(Name=@"ReleaseVassal")]
    [Serializable]
    public class ReleaseVassal : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// Tag number 1, not the property name, identifies this value on the wire, so renaming the
        /// property keeps encoded data readable while renumbering does not.
        /// </summary>
        private string _vassalId;
        [ProtoMember(1, IsRequired = true, Name=@"vassalId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string vassalId
        {
            get { return _vassalId; }
            set { _vassalId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public const int PacketId = -272914819;
        public int GetPacketId()
        {
            return -272914819;
        }

        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static ReleaseVassal ReadFromStream(System.IO.Stream stream)
        {
            return (ReleaseVassal)Dispatch.Serializer.Deserialize(stream, null, typeof(ReleaseVassal));
        }
    }
}
