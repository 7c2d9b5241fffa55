/*
 * Carries a card id and a list of Stat entries as a protobuf-net message with its own PacketId,
 * read and written through Dispatch.Serializer. The element type is the same Stat used by
 * Card.stats.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Lorsalio.Websocket;
namespace Lorsalio.Server {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpendStatPoints")]
    public class SpendStatPoints : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData {
        public const int PacketId = -892323787;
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
        /// <summary>
        /// The list has no setter, so entries are added through the getter. They are written in
        /// list order as repeated field 2, an empty list writes nothing, and a reader gets an empty
        /// list rather than null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Lorsalio.Server.Stat> _stats = new global::System.Collections.Generic.List<Lorsalio.Server.Stat>();
        [global::ProtoBuf.ProtoMember(2, Name=@"stats", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Lorsalio.Server.Stat> stats {
            get {
                return _stats;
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

        public static SpendStatPoints ReadFromStream(Stream stream)
        {
            // The result is cast to SpendStatPoints, so a serializer that returned any other type
            // would throw InvalidCastException.
            return (SpendStatPoints)Dispatch.Serializer.Deserialize(stream, null, typeof(SpendStatPoints));
        }
  
  }
    
}
