/*
 * Pairs a Toast with a required long timestamp as a protobuf-net message, and ToastLogResult
 * carries a list of these. Writing and reading go through the shared Dispatch.Serializer, with the
 * toast nested under tag 1 and the timestamp under tag 2.
 */
using System;
using ProtoBuf;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.Websocket;
using System.IO;


namespace Lorsalio.Server
{
    [global::System.Serializable, ProtoContract(Name = @"ToastRecord")]
    public class ToastRecord : IExtensible, IProtocolBufferData, IStreamableData
    {
        /// <summary>
        /// The toast is required and starts null. It is encoded as a length-prefixed nested
        /// message, so its own optional members follow the rules set in Toast.
        /// </summary>
        private Toast _toast;
        private long _timestamp;
        public const int PacketId = 687217976;

    
        [ProtoMember(1, IsRequired = true, Name = @"toast", DataFormat = DataFormat.Default)]
        public Toast toast
        {
            get { return _toast; }
            set { _toast = value; }
        }
        /// <summary>
        /// The timestamp is a long written as a two's complement varint, so any non-negative value
        /// up to 2^63-1 fits, and a negative value takes ten bytes. This class does not fix its
        /// unit.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"timestamp", DataFormat = DataFormat.TwosComplement)]
        public long timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public int GetPacketId()
        {
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static ToastRecord ReadFromStream(Stream stream)
        {
            return (ToastRecord) Dispatch.Serializer.Deserialize(stream, null, typeof(ToastRecord));
        }
    }
}
