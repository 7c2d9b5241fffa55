/*
 * Asks for one inventory item to be added to or taken off favourites. It is a protobuf-net message
 * with its own PacketId, read and written through Dispatch.Serializer.
 */
using System;
using System.IO;
using Lorsalio.Websocket;
namespace Lorsalio.Server {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FavouriteCard")]
    public class FavouriteCard : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData {
        public const int PacketId = 855786297;
        private string _inventoryId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"inventoryId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string inventoryId {
            get {
                return _inventoryId;
            }
            set {
                _inventoryId = value;
            }
        }
        private bool _addToFavourites;
        /// <summary>
        /// Being required, the field is written for false as well as for true. A bool is a one-byte
        /// varint holding 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"addToFavourites", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool addToFavourites {
            get {
                return _addToFavourites;
            }
            set {
                _addToFavourites = value;
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Keeps fields with undeclared numbers so they are written back out. The store is created
        /// lazily when createIfMissing is true.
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

        public static FavouriteCard ReadFromStream(Stream stream)
        {
            return (FavouriteCard)Dispatch.Serializer.Deserialize(stream, null, typeof(FavouriteCard));
        }
  
  }
    
}
