/*
 * Carries a required start and count plus a repeated list of category numbers, as a protobuf-net
 * message with its own PacketId. It differs from ToastLogRequest by holding any number of
 * categories instead of one optional value. Both stream methods delegate to the shared
 * Dispatch.Serializer.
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
    [global::System.Serializable, ProtoContract(Name = @"ToastLogRequestFiltered")]
    public class ToastLogRequestFiltered : IExtensible, IProtocolBufferData, IStreamableData
    {
        private int _start;
        private int _count;
        /// <summary>
        /// The filterCategory list is never null. An empty list writes nothing under tag 3, and
        /// each decoded int is appended on read. Entries use two's complement rather than the
        /// ZigZag encoding of ToastLogRequest.category, so a negative entry costs ten bytes instead
        /// of one.
        /// </summary>
        private readonly List<int> _filterCategory = new List<int>();
        public const int PacketId = -72522679;

    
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
        [ProtoMember(3, Name = @"filterCategory", DataFormat = DataFormat.TwosComplement)]
        public List<int> filterCategory
        {
            get { return _filterCategory; }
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

        public static ToastLogRequestFiltered ReadFromStream(Stream stream)
        {
            return (ToastLogRequestFiltered) Dispatch.Serializer.Deserialize(stream, null, typeof(ToastLogRequestFiltered));
        }
    }
}
