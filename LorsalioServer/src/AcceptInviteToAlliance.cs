/*
 * Carries a single required allianceId string as a protocol-buffer message and moves it to and
 * from a stream through the shared Dispatch.Serializer. The numeric tag is exposed twice: as the
 * PacketId constant for code that has only the type, and through GetPacketId for code that holds
 * an instance.
 */
using System;
using global::ProtoBuf;

namespace Lorsalio.Server
{
    [ProtoContract(Name=@"AcceptInviteToAlliance")]
    [Serializable]
    public class AcceptInviteToAlliance : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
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
        /// The constant and GetPacketId repeat the same literal, so changing one without the other
        /// leaves the two tags disagreeing.
        /// </summary>
        public const int PacketId = 1184545027;
        public int GetPacketId()
        {
            return 1184545027;
        }

        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static AcceptInviteToAlliance ReadFromStream(System.IO.Stream stream)
        {
            return (AcceptInviteToAlliance)Dispatch.Serializer.Deserialize(stream, null, typeof(AcceptInviteToAlliance));
        }
    }
}
