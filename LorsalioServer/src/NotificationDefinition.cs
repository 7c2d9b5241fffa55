/*
 * Describes one notification type as a protobuf-net message. It holds a type and a category
 * number, title and message text, online, offline and persistent flags, a push cooldown in
 * minutes, and a small-toast flag. Every member is marked IsRequired, so zero and false values are
 * still written rather than left out. The object goes to and from a stream through the shared
 * Dispatch.Serializer, keyed by the tag numbers 1 to 9.
 */
using System;
using ProtoBuf;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.Websocket;
using System.IO;


namespace Lorsalio.Server
{
    [global::System.Serializable, ProtoContract(Name = @"NotificationDefinition")]
    public class NotificationDefinition : IExtensible, IProtocolBufferData, IStreamableData
    {
        private int _type;
        private string _title;
        private string _message;
        private bool _sendOnline;
        private bool _sendOffline;
        private bool _persistent;
        private int _category;
        private int _pushCooldownMins;
        private bool _smallToast;
        public const int PacketId = 696540350;

    
        /// <summary>
        /// Type and category use ZigZag, so a small negative value stays one byte: -1 becomes 1 and
        /// -2 becomes 3.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"title", DataFormat = DataFormat.Default)]
        public string title
        {
            // Title and message have no initial value and stay null until a caller assigns them.
            get { return _title; }
            set { _title = value; }
        }
        [ProtoMember(3, IsRequired = true, Name = @"message", DataFormat = DataFormat.Default)]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        [ProtoMember(4, IsRequired = true, Name = @"sendOnline", DataFormat = DataFormat.Default)]
        public bool sendOnline
        {
            get { return _sendOnline; }
            set { _sendOnline = value; }
        }
        [ProtoMember(5, IsRequired = true, Name = @"sendOffline", DataFormat = DataFormat.Default)]
        public bool sendOffline
        {
            get { return _sendOffline; }
            set { _sendOffline = value; }
        }
        [ProtoMember(6, IsRequired = true, Name = @"persistent", DataFormat = DataFormat.Default)]
        public bool persistent
        {
            get { return _persistent; }
            set { _persistent = value; }
        }
        [ProtoMember(7, IsRequired = true, Name = @"category", DataFormat = DataFormat.ZigZag)]
        public int category
        {
            get { return _category; }
            set { _category = value; }
        }
        /// <summary>
        /// Unlike the ZigZag fields, the cooldown uses two's complement varints. A value of 30
        /// takes one byte, but a negative value such as -1 takes ten, so this encoding is compact
        /// only for values of zero or more.
        /// </summary>
        [ProtoMember(8, IsRequired = true, Name = @"pushCooldownMins", DataFormat = DataFormat.TwosComplement)]
        public int pushCooldownMins
        {
            get { return _pushCooldownMins; }
            set { _pushCooldownMins = value; }
        }
        [ProtoMember(9, IsRequired = true, Name = @"smallToast", DataFormat = DataFormat.Default)]
        public bool smallToast
        {
            get { return _smallToast; }
            set { _smallToast = value; }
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

        /// <summary>
        /// The cast turns the untyped object from Dispatch.Serializer into a
        /// NotificationDefinition, and throws InvalidCastException if the object returned is of
        /// another type.
        /// </summary>
        public static NotificationDefinition ReadFromStream(Stream stream)
        {
            return (NotificationDefinition) Dispatch.Serializer.Deserialize(stream, null, typeof(NotificationDefinition));
        }
    }
}
