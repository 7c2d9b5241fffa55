/*
 * Carries a required removePlayerId string as a protocol-buffer message under a fixed packet tag,
 * round-tripped by Dispatch.Serializer.
 */
using System;
using global::ProtoBuf;

namespace Lorsalio.Server
{
    [ProtoContract(Name=@"RemoveAllianceMember")]
    [Serializable]
    public class RemoveAllianceMember : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        private string _removePlayerId;
        [ProtoMember(1, IsRequired = true, Name=@"removePlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string removePlayerId
        {
            get { return _removePlayerId; }
            set { _removePlayerId = value; }
        }
        /// <summary>
        /// Holds any fields found on the wire that this contract does not declare; it is created
        /// only when GetExtensionObject asks for it, so those fields are kept when the message is
        /// written again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public const int PacketId = -1857832075;
        public int GetPacketId()
        {
            return -1857832075;
        }

        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static RemoveAllianceMember ReadFromStream(System.IO.Stream stream)
        {
            return (RemoveAllianceMember)Dispatch.Serializer.Deserialize(stream, null, typeof(RemoveAllianceMember));
        }
    }
}
