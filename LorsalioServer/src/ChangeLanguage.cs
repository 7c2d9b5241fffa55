using System;
using Lorsalio.Websocket;
using ProtoBuf;

namespace Lorsalio.Server
{
    /// <summary>
    /// Sent to the server to change the player's language.
    ///This information is used formatting loot and other text presented to the player.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeLanguage")]
    public partial class ChangeLanguage : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// Must match the id the peer uses to route this message type.
        /// </summary>
        public const int PacketId = 1393829704;
        /// <summary>
        /// Required and TwosComplement; only the integer goes on the wire, so both ends must agree
        /// on what each value means.
        /// </summary>
        private int _language;
        /// <summary>
        /// The language to switch to. Specified as an integer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int language
        {
            get { return _language; }
            set { _language = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public int GetPacketId() => PacketId;
        public void WriteToStream(System.IO.Stream stream) => Dispatch.Serializer.Serialize(stream, this);
        public static ChangeLanguage ReadFromStream(System.IO.Stream stream) => (ChangeLanguage)Dispatch.Serializer.Deserialize(stream, null, typeof(ChangeLanguage));
    }
}
