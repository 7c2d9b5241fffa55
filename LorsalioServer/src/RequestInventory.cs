/*
 * Carries a request whose only field is a required int named temp, as a protobuf-net message with
 * its own PacketId read and written through Dispatch.Serializer.
 */
using System;
using System.IO;
using ProtoBuf;
using Lorsalio.Websocket;
namespace Lorsalio.Server {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestInventory")]
    public class RequestInventory : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData {
        public const int PacketId = 86899629;
        private int _temp;
        /// <summary>
        /// Because the field is required, it is written even at 0. At 0 it costs two bytes: one for
        /// the tag of field 1 and one for the value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"temp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int temp {
            get {
                return _temp;
            }
            set {
                _temp = value;
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public int GetPacketId()
        {
            // The value comes from the PacketId constant and does not depend on temp.
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static RequestInventory ReadFromStream(Stream stream)
        {
            return (RequestInventory)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestInventory));
        }
  
  }
    
}
