/*
 * Carries a single optional helpId string as a protocol-buffer message with its own packet tag,
 * serialized through Dispatch.Serializer.
 */
using System;
using System.ComponentModel;
using global::ProtoBuf;

namespace Lorsalio.Server
{
    [ProtoContract(Name=@"RequestAllianceHelpContribution")]
    [Serializable]
    public class RequestAllianceHelpContribution : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// Because the field is optional with DefaultValue(""), an empty helpId is left out of the
        /// output, so such a message encodes with no field bytes at all and reads back as "" from
        /// this initializer.
        /// </summary>
        private string _helpId = "";
        [ProtoMember(1, IsRequired = false, Name=@"helpId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string helpId
        {
            get { return _helpId; }
            set { _helpId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public const int PacketId = -1397375529;
        public int GetPacketId()
        {
            return -1397375529;
        }

        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static RequestAllianceHelpContribution ReadFromStream(System.IO.Stream stream)
        {
            return (RequestAllianceHelpContribution)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestAllianceHelpContribution));
        }
    }
}
