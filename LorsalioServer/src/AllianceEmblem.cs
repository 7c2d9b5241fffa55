/*
 * Defines a protocol-buffer message with one optional boolean, testData, written and read through
 * Dispatch.Serializer; SetAllianceDisplayOptions embeds it as its emblem field.
 */
using System;
using System.ComponentModel;
using global::ProtoBuf;

namespace Lorsalio.Server
{
    [ProtoContract(Name=@"AllianceEmblem")]
    [Serializable]
    public class AllianceEmblem : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// With DefaultValue(false) and IsRequired false, a false value is left out of the output
        /// entirely, and a message lacking the field reads back as false from this initializer, so
        /// only true costs bytes.
        /// </summary>
        private bool _testData = false;
        [ProtoMember(1, IsRequired = false, Name=@"testData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(false)]
        public bool testData
        {
            get { return _testData; }
            set { _testData = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public const int PacketId = 359129681;
        public int GetPacketId()
        {
            return 359129681;
        }

        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static AllianceEmblem ReadFromStream(System.IO.Stream stream)
        {
            return (AllianceEmblem)Dispatch.Serializer.Deserialize(stream, null, typeof(AllianceEmblem));
        }
    }
}
