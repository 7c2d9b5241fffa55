/*
 * Pairs a category number with two receive flags, one for online and one for offline, as a
 * protobuf-net message. WriteToStream and ReadFromStream send it through the shared
 * Dispatch.Serializer. All three members are required, so a false flag is written explicitly
 * rather than omitted.
 */
using System;
using ProtoBuf;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.Websocket;
using System.IO;


namespace Lorsalio.Server
{
    [global::System.Serializable, ProtoContract(Name = @"NotificationSetting")]
    public class NotificationSetting : IExtensible, IProtocolBufferData, IStreamableData
    {
        private int _category;
        private bool _receiveOnline;
        private bool _receiveOffline;
        public const int PacketId = -14936379;

    
        /// <summary>
        /// ZigZag encoding keeps small negative category numbers to one byte, as in
        /// NotificationCategory and NotificationDefinition: -2 is written as 3.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"category", DataFormat = DataFormat.ZigZag)]
        public int category
        {
            get { return _category; }
            set { _category = value; }
        }
        /// <summary>
        /// Both flags are plain bools with no initializer, so a newly constructed setting reads
        /// false for each until it is set.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"receiveOnline", DataFormat = DataFormat.Default)]
        public bool receiveOnline
        {
            get { return _receiveOnline; }
            set { _receiveOnline = value; }
        }
        [ProtoMember(3, IsRequired = true, Name = @"receiveOffline", DataFormat = DataFormat.Default)]
        public bool receiveOffline
        {
            get { return _receiveOffline; }
            set { _receiveOffline = value; }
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

        public static NotificationSetting ReadFromStream(Stream stream)
        {
            return (NotificationSetting) Dispatch.Serializer.Deserialize(stream, null, typeof(NotificationSetting));
        }
    }
}
