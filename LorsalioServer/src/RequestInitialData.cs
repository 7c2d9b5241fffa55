/*
 * Defines two messages: EnumIndexRemap, a pair of required ints with no packet id, and
 * RequestInitialData, a packet with a language, a reconnect flag, two hash strings, an avatar id
 * and a timezone offset in minutes. Required fields are always written; optional ones are dropped
 * when they equal their defaults, so a reader sees the default for anything absent. Fields go onto
 * the wire in tag order, not declaration order.
 */
using System;
using Lorsalio.Websocket;
using ProtoBuf;
using System.ComponentModel;
using System.IO;

namespace Lorsalio.Server
{
    [Serializable, ProtoContract(Name = @"EnumIndexRemap")]
    public class EnumIndexRemap : IExtensible
    {
        public EnumIndexRemap() {}
        
        private int _index;
        /// <summary>
        /// index is a varint and enumValue a fixed four bytes, so a negative index costs ten bytes
        /// while enumValue costs four either way.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"index", DataFormat = DataFormat.TwosComplement)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private int _enumValue;
        [ProtoMember(2, IsRequired = true, Name = @"enumValue", DataFormat = DataFormat.FixedSize)]
        public int enumValue
        {
            get { return _enumValue; }
            set { _enumValue = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [Serializable, ProtoContract(Name = @"RequestInitialData")]
    public class RequestInitialData : IExtensible, IProtocolBufferData, IStreamableData
    {
        private string _definitionsHash = "";
        private string _stringsHash = "";
        private int _language;
        private int _avatarId = default(int);
        private bool _reconnect;
        private int _timezoneOffsetMinutes = default(int);
        private IExtension extensionObject;
        public const int PacketId = -685044961;

        /// <summary>
        /// Tags start at 2, so a field with tag 1 in incoming data matches no member and lands in
        /// the extension object.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"language", DataFormat = DataFormat.FixedSize)]
        public int language
        {
            get { return _language; }
            set { _language = value; }
        }

        /// <summary>
        /// Required, so false is written too and a reader always gets an explicit value.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"reconnect", DataFormat = DataFormat.Default)]
        public bool reconnect
        {
            get { return _reconnect; }
            set { _reconnect = value; }
        }

        /// <summary>
        /// An empty hash equals the default, so it is not sent and reads back empty.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"definitionsHash", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string definitionsHash
        {
            get { return _definitionsHash; }
            set { _definitionsHash = value; }
        }
        [ProtoMember(5, IsRequired = false, Name = @"stringsHash", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string stringsHash
        {
            get { return _stringsHash; }
            set { _stringsHash = value; }
        }
        /// <summary>
        /// Omitted when 0; a reader can't tell an avatarId of 0 from one that was never sent.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"avatarId", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(int))]
        public int avatarId
        {
            get { return _avatarId; }
            set { _avatarId = value; }
        }
        /// <summary>
        /// FixedSize suits negative offsets: -60 takes four bytes here, where varint encoding would
        /// take ten.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"timezoneOffsetMinutes", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(int))]
        public int timezoneOffsetMinutes
        {
            get { return _timezoneOffsetMinutes; }
            set { _timezoneOffsetMinutes = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public int GetPacketId()
        {
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static RequestInitialData ReadFromStream(Stream stream){
            return (RequestInitialData) Dispatch.Serializer.Deserialize(stream, null, typeof(RequestInitialData));
        }
    }
}
