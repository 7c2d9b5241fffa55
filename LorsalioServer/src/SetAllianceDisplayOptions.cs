/*
 * Bundles four optional display settings (a language number, a tag line, an emblem and a bio) into
 * one protocol-buffer message under a fixed packet tag, round-tripped by Dispatch.Serializer. Each
 * field has a default, so a sender can set only what it changes and the rest are left out of the
 * bytes; a reader cannot tell an omitted field from one set to its default.
 */
using System;
using System.ComponentModel;
using global::ProtoBuf;

namespace Lorsalio.Server
{
    [ProtoContract(Name=@"SetAllianceDisplayOptions")]
    [Serializable]
    public class SetAllianceDisplayOptions : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// ZigZag keeps small signed numbers short, encoding 0 as 0 and -1 as 1, and since 0 is the
        /// default, a language of 0 is not written at all.
        /// </summary>
        private int _language = 0;
        [ProtoMember(1, IsRequired = false, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValue(0)]
        public int language
        {
            get { return _language; }
            set { _language = value; }
        }
        private string _tagLine = "";
        [ProtoMember(2, IsRequired = false, Name=@"tagLine", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string tagLine
        {
            get { return _tagLine; }
            set { _tagLine = value; }
        }
        /// <summary>
        /// The emblem is a nested AllianceEmblem message; when null it is omitted and reads back as
        /// null, so readers must check it before use.
        /// </summary>
        private AllianceEmblem _emblem = null;
        [ProtoMember(3, IsRequired = false, Name=@"emblem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public AllianceEmblem emblem
        {
            get { return _emblem; }
            set { _emblem = value; }
        }
        private string _bio = "";
        [ProtoMember(4, IsRequired = false, Name=@"bio", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string bio
        {
            get { return _bio; }
            set { _bio = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public const int PacketId = 540795509;
        public int GetPacketId()
        {
            return 540795509;
        }

        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static SetAllianceDisplayOptions ReadFromStream(System.IO.Stream stream)
        {
            return (SetAllianceDisplayOptions)Dispatch.Serializer.Deserialize(stream, null, typeof(SetAllianceDisplayOptions));
        }
    }
}
