/*
 * Sends a required allianceId plus two optional values, a text message and an instantJoin flag, as
 * a protocol-buffer message under a fixed packet tag, round-tripped by Dispatch.Serializer. The
 * optional fields carry defaults, so a reader sees "" and false when the sender left them out.
 */
using System;
using System.ComponentModel;
using global::ProtoBuf;

namespace Lorsalio.Server
{
    [ProtoContract(Name=@"RequestJoinAlliance")]
    [Serializable]
    public class RequestJoinAlliance : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        private string _allianceId;
        [ProtoMember(1, IsRequired = true, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string allianceId
        {
            get { return _allianceId; }
            set { _allianceId = value; }
        }
        /// <summary>
        /// An empty message is not written, which keeps a plain request down to the id field alone.
        /// </summary>
        private string _message = "";
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        /// <summary>
        /// Only true is encoded; false is dropped as the default, so a request built without
        /// touching this flag reads back with instantJoin false.
        /// </summary>
        private bool _instantJoin = false;
        [ProtoMember(3, IsRequired = false, Name=@"instantJoin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(false)]
        public bool instantJoin
        {
            get { return _instantJoin; }
            set { _instantJoin = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public const int PacketId = 1039200144;
        public int GetPacketId()
        {
            return 1039200144;
        }

        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static RequestJoinAlliance ReadFromStream(System.IO.Stream stream)
        {
            return (RequestJoinAlliance)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestJoinAlliance));
        }
    }
}
