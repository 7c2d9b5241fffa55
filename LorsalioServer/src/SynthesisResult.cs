/*
 * Carries an int result together with a destination card id, a source card id and a skill id, as a
 * protobuf-net message with its own PacketId read and written through Dispatch.Serializer. All
 * four fields are required and always written.
 */
using System;
using System.IO;
using Lorsalio.Websocket;
namespace Lorsalio.Server {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SynthesisResult")]
    public class SynthesisResult : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData {
        public const int PacketId = 1172197553;
        private int _result;
        /// <summary>
        /// result uses the plain varint form, so small values that are not negative take one byte
        /// while a negative code would take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result {
            get {
                return _result;
            }
            set {
                _result = value;
            }
        }
        private string _destinationCardId;
        /// <summary>
        /// The card ids here are fields 2 and 3, while in Synthesis they are fields 1 and 2. Each
        /// message must be decoded with its own class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"destinationCardId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string destinationCardId {
            get {
                return _destinationCardId;
            }
            set {
                _destinationCardId = value;
            }
        }
        private string _sourceCardId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sourceCardId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sourceCardId {
            get {
                return _sourceCardId;
            }
            set {
                _sourceCardId = value;
            }
        }
        private string _skillId;
        /// <summary>
        /// skillId is field 4 here but field 3 in Synthesis, matching the shift caused by result
        /// taking field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string skillId {
            get {
                return _skillId;
            }
            set {
                _skillId = value;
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
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static SynthesisResult ReadFromStream(Stream stream)
        {
            // The result is cast to SynthesisResult, so a serializer that returned any other type
            // would throw InvalidCastException.
            return (SynthesisResult)Dispatch.Serializer.Deserialize(stream, null, typeof(SynthesisResult));
        }
  
  }
    
}
