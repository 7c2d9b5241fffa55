/*
 * Reports inventory changes as two repeated fields: full Card messages that were added and string
 * ids that were removed. It is a protobuf-net message with its own PacketId, read and written
 * through Dispatch.Serializer. Both lists are filled in place, and an empty list sends nothing.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Lorsalio.Websocket;
namespace Lorsalio.Server {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateInventoryState")]
    public class UpdateInventoryState : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData {
        public const int PacketId = -1477584418;
        /// <summary>
        /// Each Card is written as a length-delimited nested message that includes its own skills
        /// and stats lists.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Lorsalio.Server.Card> _cardsAdded = new global::System.Collections.Generic.List<Lorsalio.Server.Card>();
        [global::ProtoBuf.ProtoMember(1, Name=@"cardsAdded", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Lorsalio.Server.Card> cardsAdded {
            get {
                return _cardsAdded;
            }
        }

        /// <summary>
        /// Removals carry only string ids, not Card objects. Each id is written as a separate entry
        /// of field 2.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _cardsRemoved = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(2, Name=@"cardsRemoved", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> cardsRemoved {
            get {
                return _cardsRemoved;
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

        public static UpdateInventoryState ReadFromStream(Stream stream)
        {
            // The result is cast to UpdateInventoryState, so a serializer that returned any other
            // type would throw InvalidCastException.
            return (UpdateInventoryState)Dispatch.Serializer.Deserialize(stream, null, typeof(UpdateInventoryState));
        }
  
  }
    
}
