/*
 * Carries a request that names an enhance card, a sacrifice card and a skill, together with an
 * acquire flag, a premium flag and a retry attempt count. It is a protobuf-net message with its
 * own PacketId, read and written through Dispatch.Serializer. All six fields are required, so each
 * WriteToStream puts every one on the wire, including false flags and a zero retry count. The
 * reply type SynthesisResult carries card and skill ids under different field numbers.
 */
using System;
using System.IO;
using ProtoBuf;
using Lorsalio.Websocket;
namespace Lorsalio.Server {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Synthesis")]
    public class Synthesis : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData {
        public const int PacketId = -1301871756;
        private string _enhanceCardId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"enhanceCardId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string enhanceCardId {
            get {
                return _enhanceCardId;
            }
            set {
                _enhanceCardId = value;
            }
        }
        private string _sacrificeCardId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sacrificeCardId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sacrificeCardId {
            get {
                return _sacrificeCardId;
            }
            set {
                _sacrificeCardId = value;
            }
        }
        private string _skillId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string skillId {
            get {
                return _skillId;
            }
            set {
                _skillId = value;
            }
        }
        private bool _acquire;
        /// <summary>
        /// A bool is a one-byte varint. Because the field is required, false is still written as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"acquire", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool acquire {
            get {
                return _acquire;
            }
            set {
                _acquire = value;
            }
        }
        private bool _spendPremium;
        /// <summary>
        /// This spendPremium is required, unlike the optional one in ResetStatPoints, so false is
        /// sent explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"spendPremium", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool spendPremium {
            get {
                return _spendPremium;
            }
            set {
                _spendPremium = value;
            }
        }
        private int _retryAttempt;
        /// <summary>
        /// retryAttempt uses the plain varint form. A value of 0 costs one tag byte and one value
        /// byte, and a negative value would take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"retryAttempt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int retryAttempt {
            get {
                return _retryAttempt;
            }
            set {
                _retryAttempt = value;
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Keeps fields with undeclared numbers so they are written back out. The store is created
        /// only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public int GetPacketId()
        {
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static Synthesis ReadFromStream(Stream stream)
        {
            // The result is cast to Synthesis, so a serializer that returned any other type would
            // throw InvalidCastException.
            return (Synthesis)Dispatch.Serializer.Deserialize(stream, null, typeof(Synthesis));
        }
  
  }
    
}
