/*
 * Carries a card id and an optional premium flag as a protobuf-net message with its own PacketId,
 * read and written through Dispatch.Serializer. Only the card id is required.
 */
using System;
using System.IO;
using Lorsalio.Websocket;
namespace Lorsalio.Server {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResetStatPoints")]
    public class ResetStatPoints : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData {
        public const int PacketId = -794567962;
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
        private bool _spendPremium = false;
        /// <summary>
        /// This spendPremium is optional with default false, unlike the required spendPremium in
        /// Synthesis. Here a false value sends nothing, and a reader sees false whether or not the
        /// field was present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"spendPremium", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool spendPremium {
            get {
                return _spendPremium;
            }
            set {
                _spendPremium = value;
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

        public static ResetStatPoints ReadFromStream(Stream stream)
        {
            // The result is cast to ResetStatPoints, so a serializer that returned any other type
            // would throw InvalidCastException.
            return (ResetStatPoints)Dispatch.Serializer.Deserialize(stream, null, typeof(ResetStatPoints));
        }
  
  }
    
}
