/*
 * Carries an id, a required Speedup value and an optional amount as a protobuf-net message with
 * its own PacketId, read and written through Dispatch.Serializer. The Speedup value is serialized
 * according to the way the Speedup type is declared. amount travels only when it is nonzero.
 */
using System;
using System.IO;
using ProtoBuf;
using Lorsalio.Websocket;
namespace Lorsalio.Server {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpeedupMonsterProduction")]
    public class SpeedupMonsterProduction : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData {
        public const int PacketId = 487915345;
        private string idField;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id {
            get {
                return idField;
            }
            set {
                idField = value;
            }
        }
        private Lorsalio.Server.Speedup _speedup;
        /// <summary>
        /// Required field 2. Its bytes on the wire depend on how Speedup is declared, as a nested
        /// message or an enum.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"speedup", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Lorsalio.Server.Speedup speedup {
            get {
                return _speedup;
            }
            set {
                _speedup = value;
            }
        }
        private int _amount = 0;
        /// <summary>
        /// amount defaults to 0 and uses the plain varint form. At 0 nothing is sent, 10 takes one
        /// byte and a negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int amount {
            get {
                return _amount;
            }
            set {
                _amount = value;
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public int GetPacketId()
        {
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            // Serializes the whole message, including the Speedup value and any stored extension
            // fields, to the given stream.
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static SpeedupMonsterProduction ReadFromStream(Stream stream)
        {
            return (SpeedupMonsterProduction)Dispatch.Serializer.Deserialize(stream, null, typeof(SpeedupMonsterProduction));
        }
  
  }
    
}
