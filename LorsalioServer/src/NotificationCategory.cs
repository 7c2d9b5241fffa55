/*
 * Holds one notification category as a protobuf-net message: a signed category number, lists of
 * Image and Label entries, and two required default-send flags for online and offline.
 * WriteToStream and ReadFromStream both pass the object through the shared Dispatch.Serializer.
 * The layout on the wire comes from the ProtoMember tags 1 to 5, not from the order of the
 * properties.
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
    [global::System.Serializable, ProtoContract(Name = @"NotificationCategory")]
    public class NotificationCategory : IExtensible, IProtocolBufferData, IStreamableData
    {
        private int _category;
        /// <summary>
        /// Both lists are readonly and created here, so image and label are never null. Because
        /// they have no setter, deserialization fills these existing lists and appends each decoded
        /// entry to whatever they already hold.
        /// </summary>
        private readonly List<Image> _image = new List<Image>();
        private readonly List<Label> _label = new List<Label>();
        private bool _defaultSendOnline;
        private bool _defaultSendOffline;
        public const int PacketId = -1847147735;

    
        /// <summary>
        /// ZigZag keeps negative category numbers short on the wire. For example, -1 is encoded as
        /// 1 and 1 as 2, one byte each, where plain two's complement would spend ten bytes on -1.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"category", DataFormat = DataFormat.ZigZag)]
        public int category
        {
            get { return _category; }
            set { _category = value; }
        }
        [ProtoMember(2, Name = @"image", DataFormat = DataFormat.Default)]
        public List<Image> image
        {
            get { return _image; }
        }
        [ProtoMember(3, Name = @"label", DataFormat = DataFormat.Default)]
        public List<Label> label
        {
            get { return _label; }
        }
        [ProtoMember(4, IsRequired = true, Name = @"defaultSendOnline", DataFormat = DataFormat.Default)]
        public bool defaultSendOnline
        {
            get { return _defaultSendOnline; }
            set { _defaultSendOnline = value; }
        }
        [ProtoMember(5, IsRequired = true, Name = @"defaultSendOffline", DataFormat = DataFormat.Default)]
        public bool defaultSendOffline
        {
            get { return _defaultSendOffline; }
            set { _defaultSendOffline = value; }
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

        public static NotificationCategory ReadFromStream(Stream stream)
        {
            return (NotificationCategory) Dispatch.Serializer.Deserialize(stream, null, typeof(NotificationCategory));
        }
    }
}
