/*
 * Carries one required string id as a protobuf-net message with its own PacketId, read and written
 * through Dispatch.Serializer. Together with ProduceMonsters and SpeedupMonsterProduction, it is
 * one of three messages here that refer to their target only by a string id.
 */
using System;
using System.IO;
using ProtoBuf;
using Lorsalio.Websocket;
namespace Lorsalio.Server {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CancelMonsterProduction")]
    public class CancelMonsterProduction : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData {
        public const int PacketId = -527042375;
        private string idField;
        /// <summary>
        /// Field 1 is required, so serialization writes it even when it is an empty string. A
        /// string goes on the wire as a length prefix followed by its UTF-8 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id {
            get {
                return idField;
            }
            set {
                idField = value;
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Returns the PacketId constant, so the value depends only on the type and never on the
        /// field contents.
        /// </summary>
        public int GetPacketId()
        {
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static CancelMonsterProduction ReadFromStream(Stream stream)
        {
            return (CancelMonsterProduction)Dispatch.Serializer.Deserialize(stream, null, typeof(CancelMonsterProduction));
        }
  
  }
    
}
