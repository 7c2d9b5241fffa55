/*
 * Carries a start and a count, both required, plus an optional category number, as a protobuf-net
 * message with its own PacketId. ToastLogResult echoes start and count in its reply. Both stream
 * methods go through the shared Dispatch.Serializer.
 */
using System;
using ProtoBuf;
using Lorsalio;
using Lorsalio.Server;
using System.ComponentModel;
using Lorsalio.Websocket;
using System.IO;


namespace Lorsalio.Server
{
    [global::System.Serializable, ProtoContract(Name = @"ToastLogRequest")]
    public class ToastLogRequest : IExtensible, IProtocolBufferData, IStreamableData
    {
        private int _start;
        private int _count;
        /// <summary>
        /// Initialised to 0 to match DefaultValue(0). A category of 0 is left out when written, and
        /// a stream without tag 3 leaves the field at 0, so sender and reader end up with the same
        /// value.
        /// </summary>
        private int _category = 0;
        public const int PacketId = -153659374;

    
        /// <summary>
        /// Start and count use two's complement varints, which are compact for non-negative
        /// numbers: 20 takes one byte, while a negative value would take ten.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"start", DataFormat = DataFormat.TwosComplement)]
        public int start
        {
            get { return _start; }
            set { _start = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// The category here uses ZigZag like the other category fields, so a negative number stays
        /// short.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"category", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(0)]
        public int category
        {
            get { return _category; }
            set { _category = value; }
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

        public static ToastLogRequest ReadFromStream(Stream stream)
        {
            return (ToastLogRequest) Dispatch.Serializer.Deserialize(stream, null, typeof(ToastLogRequest));
        }
    }
}
