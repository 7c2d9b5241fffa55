/*
 * Sends a required player id together with a required integer level as a protocol-buffer message,
 * serialized through Dispatch.Serializer under a fixed packet tag.
 */
using System;
using global::ProtoBuf;

namespace Lorsalio.Server
{
    [ProtoContract(Name=@"ChangeAllianceMemberLevel")]
    [Serializable]
    public class ChangeAllianceMemberLevel : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        private string _changePlayerId;
        [ProtoMember(1, IsRequired = true, Name=@"changePlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string changePlayerId
        {
            get { return _changePlayerId; }
            set { _changePlayerId = value; }
        }
        /// <summary>
        /// TwosComplement writes the int as a plain varint: 3 becomes one byte, but any negative
        /// value such as -1 is sign-extended to 64 bits and takes ten bytes. Because IsRequired is
        /// true, a level of 0 is still written rather than omitted.
        /// </summary>
        private int _memberLevel;
        [ProtoMember(2, IsRequired = true, Name=@"memberLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int memberLevel
        {
            get { return _memberLevel; }
            set { _memberLevel = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public const int PacketId = 507489891;
        public int GetPacketId()
        {
            return 507489891;
        }

        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static ChangeAllianceMemberLevel ReadFromStream(System.IO.Stream stream)
        {
            return (ChangeAllianceMemberLevel)Dispatch.Serializer.Deserialize(stream, null, typeof(ChangeAllianceMemberLevel));
        }
    }
}
