/*
 * Carries a required name string as a protocol-buffer message, serialized through
 * Dispatch.Serializer and tagged by the same literal in PacketId and GetPacketId.
 */
using System;
using global::ProtoBuf;

namespace Lorsalio.Server
{
    [ProtoContract(Name=@"FindAlliancesRequest")]
    [Serializable]
    public class FindAlliancesRequest : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// IsRequired true turns off default suppression, so the name is written even when empty
        /// and an empty search string still reaches the reader as a present field.
        /// </summary>
        private string _name;
        [ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public const int PacketId = 549400524;
        public int GetPacketId()
        {
            return 549400524;
        }

        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static FindAlliancesRequest ReadFromStream(System.IO.Stream stream)
        {
            return (FindAlliancesRequest)Dispatch.Serializer.Deserialize(stream, null, typeof(FindAlliancesRequest));
        }
    }
}
