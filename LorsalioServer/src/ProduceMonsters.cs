/*
 * Carries an id, a count and an optional converted count as a protobuf-net message with its own
 * PacketId, read and written through Dispatch.Serializer. The id and count are required and always
 * sent. convertedCount is optional, so it travels only when it is nonzero.
 */
using System;
using System.IO;
using ProtoBuf;
using Lorsalio.Websocket;
namespace Lorsalio.Server {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProduceMonsters")]
    public class ProduceMonsters : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData {
        public const int PacketId = 172211385;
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
        private int _count;
        /// <summary>
        /// count uses the plain varint form, so a count of 3 takes one byte while a negative count
        /// would take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int count {
            get {
                return _count;
            }
            set {
                _count = value;
            }
        }
        private int _convertedCount = 0;
        /// <summary>
        /// At 0 nothing is written, and a reader gets 0 back from the initializer. An explicit 0
        /// and an absent field therefore look the same to the receiver.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"convertedCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int convertedCount {
            get {
                return _convertedCount;
            }
            set {
                _convertedCount = value;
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

        public static ProduceMonsters ReadFromStream(Stream stream)
        {
            // The result is cast to ProduceMonsters, so a serializer that returned any other type
            // would throw InvalidCastException.
            return (ProduceMonsters)Dispatch.Serializer.Deserialize(stream, null, typeof(ProduceMonsters));
        }
  
  }
    
}
