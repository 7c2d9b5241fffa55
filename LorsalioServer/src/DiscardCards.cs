/*
 * Carries a list of inventory ids as a protobuf-net message with its own PacketId, read and
 * written through Dispatch.Serializer.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Lorsalio.Websocket;
namespace Lorsalio.Server {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DiscardCards")]
    public class DiscardCards : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData {
        public const int PacketId = -909314683;
        /// <summary>
        /// Repeated field 1 has no setter, so fill it through the getter before calling
        /// WriteToStream. An empty list puts nothing on the wire, and reading such a message gives
        /// an empty list, not null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _inventoryIds = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name=@"inventoryIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> inventoryIds {
            get {
                return _inventoryIds;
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

        public static DiscardCards ReadFromStream(Stream stream)
        {
            // The result is cast to DiscardCards, so a serializer that returned any other type
            // would throw InvalidCastException.
            return (DiscardCards)Dispatch.Serializer.Deserialize(stream, null, typeof(DiscardCards));
        }
  
  }
    
}
