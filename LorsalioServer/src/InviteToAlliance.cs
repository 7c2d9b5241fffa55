/*
 * Pairs a required player id with an optional free-text message in a protocol-buffer message,
 * written and read by Dispatch.Serializer under a fixed packet tag.
 */
using System;
using System.ComponentModel;
using global::ProtoBuf;

namespace Lorsalio.Server
{
    [ProtoContract(Name=@"InviteToAlliance")]
    [Serializable]
    public class InviteToAlliance : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        private string _playerId;
        [ProtoMember(1, IsRequired = true, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
        /// <summary>
        /// Because it starts at "" and is marked DefaultValue(""), the message is omitted from the
        /// output when empty, and a reader that finds no field 2 keeps this empty string, so it
        /// sees "" rather than null when none was sent.
        /// </summary>
        private string _message = "";
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public const int PacketId = -85628965;
        public int GetPacketId()
        {
            return -85628965;
        }

        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static InviteToAlliance ReadFromStream(System.IO.Stream stream)
        {
            return (InviteToAlliance)Dispatch.Serializer.Deserialize(stream, null, typeof(InviteToAlliance));
        }
    }
}
