/*
 * Holds one page of toast log entries as a protobuf-net message. It carries the required start,
 * count and totalRecords numbers and a repeated list of ToastRecord entries, each with its Toast
 * and timestamp. Every number uses two's complement varints, which keep non-negative values
 * compact. The object moves to and from a stream through the shared Dispatch.Serializer.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.Websocket;
using System.IO;


namespace Lorsalio.Server
{
    [global::System.Serializable, ProtoContract(Name = @"ToastLogResult")]
    public class ToastLogResult : IExtensible, IProtocolBufferData, IStreamableData
    {
        private int _start;
        private int _count;
        private int _totalRecords;
        /// <summary>
        /// The records list is readonly and never null, and a read appends each decoded ToastRecord
        /// to it.
        /// </summary>
        private readonly List<ToastRecord> _records = new List<ToastRecord>();
        public const int PacketId = -281991622;

    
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
        /// The three integer fields are carried exactly as the sender set them. Nothing in this
        /// class checks that records.Count equals count, or that count stays within totalRecords.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"totalRecords", DataFormat = DataFormat.TwosComplement)]
        public int totalRecords
        {
            get { return _totalRecords; }
            set { _totalRecords = value; }
        }
        /// <summary>
        /// Each record is written as a length-prefixed submessage under tag 4, and that submessage
        /// in turn holds its nested Toast.
        /// </summary>
        [ProtoMember(4, Name = @"records", DataFormat = DataFormat.Default)]
        public List<ToastRecord> records
        {
            get { return _records; }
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

        public static ToastLogResult ReadFromStream(Stream stream)
        {
            return (ToastLogResult) Dispatch.Serializer.Deserialize(stream, null, typeof(ToastLogResult));
        }
    }
}
