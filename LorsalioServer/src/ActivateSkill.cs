/*
 * Carries a request naming a card, one of its skills and an activation slot as a protobuf-net
 * message with its own PacketId. WriteToStream and ReadFromStream are the two ends of one round
 * trip through Dispatch.Serializer. The field numbers 1 to 3 in the ProtoMember attributes fix the
 * wire layout, so the writer and the reader must agree on them. All three fields are required, so
 * each is written even when it holds its default value.
 */
using System;
using System.IO;
using Lorsalio.Websocket;
namespace Lorsalio.Server {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivateSkill")]
    public class ActivateSkill : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData {
        public const int PacketId = -1878698754;
        private string _cardId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cardId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string cardId {
            get {
                return _cardId;
            }
            set {
                _cardId = value;
            }
        }
        private string _skillId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string skillId {
            get {
                return _skillId;
            }
            set {
                _skillId = value;
            }
        }
        private int _activationSlot;
        /// <summary>
        /// ZigZag keeps negative slots short on the wire. For example, -1 is encoded as 1 and takes
        /// one byte, where the plain varint form would take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"activationSlot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int activationSlot {
            get {
                return _activationSlot;
            }
            set {
                _activationSlot = value;
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Stores fields whose numbers this class does not declare, so they survive a read followed
        /// by a write. The store is created only when createIfMissing is true.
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

        public static ActivateSkill ReadFromStream(Stream stream)
        {
            // The cast assumes the serializer returns an ActivateSkill for the requested type. Any
            // other result type would throw InvalidCastException.
            return (ActivateSkill)Dispatch.Serializer.Deserialize(stream, null, typeof(ActivateSkill));
        }
  
  }
    
}
