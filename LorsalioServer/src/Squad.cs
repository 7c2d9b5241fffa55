/*
 * Defines protobuf-net message contracts for commander, string table, asset list and squad
 * traffic. Each packet type holds a constant PacketId that GetPacketId returns, and it reads or
 * writes itself through the shared Dispatch.Serializer. The other types have no id; they only
 * travel inside a packet's fields or lists, as nested, length-prefixed sub-messages. The numbers
 * in the ProtoMember attributes, not the property names, pick the field on the wire, so renaming a
 * property keeps compatibility while changing a number breaks it. Every type also keeps an
 * extension object, so fields with unknown tag numbers survive a decode followed by an encode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using ProtoBuf;
using Lorsalio.Websocket;

namespace Lorsalio.Server
{
    /// <summary>
    /// Packet with one field, cardId. ProtoContract Name sets the message name used in schemas; it
    /// does not change the encoded bytes.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"HireCommander")]
    public class HireCommander : IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// A const, so callers that read HireCommander.PacketId compile the value into their own
        /// code; GetPacketId returns the same value through the interface.
        /// </summary>
        public const int PacketId = 161826948;

        private int _cardId;
        /// <summary>
        /// IsRequired makes the serializer write the value even when it is 0. ZigZag maps signed
        /// values to small unsigned varints, for example 0→0, -1→1, 1→2, -3→5, so any value from
        /// -64 to 63 fits in one byte.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"cardId", DataFormat = DataFormat.ZigZag)]
        public int cardId
        {
            get { return _cardId; }
            set { _cardId = value; }
        }


        public int GetPacketId()
        {
            return PacketId;
        }

        /// <summary>
        /// Hands this object to the shared Dispatch.Serializer; the packet id is not passed in this
        /// call.
        /// </summary>
        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }


        /// <summary>
        ///     Deserializer that reads from an incoming data stream.
        /// </summary>
        /// <param name="stream">The data stream to read from.</param>
        /// <returns>An instance of the packet.</returns>
        public static HireCommander ReadFromStream(Stream stream)
        {
            // The null second argument asks the serializer for a fresh instance rather than
            // merging into an existing one; the cast throws InvalidCastException if anything other
            // than a HireCommander comes back.
            return (HireCommander)Dispatch.Serializer.Deserialize(stream, null, typeof(HireCommander));
        }


        /// <summary>
        /// Holds any fields read from the stream whose tag numbers this contract does not declare,
        /// so they can be written out again; it stays null until the serializer asks for it with
        /// createIfMissing set.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is only reachable through an IExtensible reference; with
        /// createIfMissing false, Extensible.GetExtensionObject leaves the field as it is rather
        /// than creating one.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Has the same field layout as HireCommander, so the encoded body of one can be decoded as the
    /// other; only the PacketId tells the two apart.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"ReleaseCommander")]
    public class ReleaseCommander : IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        public const int PacketId = 1672452369;

        private int _cardId;
        /// <summary>
        /// Tag 1 with ZigZag, as in HireCommander; a negative cardId such as -2 is encoded as 3.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"cardId", DataFormat = DataFormat.ZigZag)]
        public int cardId
        {
            get { return _cardId; }
            set { _cardId = value; }
        }


        public int GetPacketId()
        {
            return PacketId;
        }

        /// <summary>
        /// Uses the same Dispatch.Serializer instance as every other packet in this namespace.
        /// </summary>
        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }


        /// <summary>
        ///     Deserializer that reads from an incoming data stream.
        /// </summary>
        /// <param name="stream">The data stream to read from.</param>
        /// <returns>An instance of the packet.</returns>
        public static ReleaseCommander ReadFromStream(Stream stream)
        {
            // Creates a new ReleaseCommander from the stream; the cast ties the result to the
            // requested type.
            return (ReleaseCommander)Dispatch.Serializer.Deserialize(stream, null, typeof(ReleaseCommander));
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Third packet with the single ZigZag cardId at tag 1; its body is byte-for-byte the same as
    /// the two packets above for equal cardId values.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"QuickReleaseCommander")]
    public class QuickReleaseCommander : IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// Compile-time constant returned by GetPacketId below.
        /// </summary>
        public const int PacketId = 1398314206;

        private int _cardId;
        [ProtoMember(1, IsRequired = true, Name = @"cardId", DataFormat = DataFormat.ZigZag)]
        public int cardId
        {
            get { return _cardId; }
            set { _cardId = value; }
        }


        public int GetPacketId()
        {
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }


        /// <summary>
        ///     Deserializer that reads from an incoming data stream.
        /// </summary>
        /// <param name="stream">The data stream to read from.</param>
        /// <returns>An instance of the packet.</returns>
        public static QuickReleaseCommander ReadFromStream(Stream stream)
        {
            // Same pattern as the other readers: no existing instance is given, so the serializer
            // builds one.
            return (QuickReleaseCommander)Dispatch.Serializer.Deserialize(stream, null, typeof(QuickReleaseCommander));
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Not a packet: it has no PacketId and is only encoded as an element of StringTable.strings.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"LocalisedString")]
    public class LocalisedString : IExtensible
    {
        private string idField;
        /// <summary>
        /// Required string at tag 1, so an empty id is still written as a zero-length field rather
        /// than omitted.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.Default)]
        public string id
        {
            get { return idField; }
            set { idField = value; }
        }

        private string _content;
        /// <summary>
        /// Tag 2, encoded as length-prefixed UTF-8 like every string with DataFormat.Default.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"content", DataFormat = DataFormat.Default)]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Message with two required ZigZag integers and no packet id of its own.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"Label")]
    public class Label : IExtensible
    {
        private int _type;
        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private int idField;
        /// <summary>
        /// Tag 2; a value of 0 is still written because IsRequired is set.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"id", DataFormat = DataFormat.ZigZag)]
        public int id
        {
            get { return idField; }
            set { idField = value; }
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Packet carrying a language code, a list of LocalisedString entries and an optional hash
    /// string.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"StringTable")]
    public class StringTable : IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        public const int PacketId = 146798109;

        private int _language;
        /// <summary>
        /// Tag 1 with ZigZag, the same tag and encoding as StringsRequest.language.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"language", DataFormat = DataFormat.ZigZag)]
        public int language
        {
            get { return _language; }
            set { _language = value; }
        }

        /// <summary>
        /// No setter: while decoding, the serializer adds entries to this existing list, and
        /// callers fill it in place. An empty list writes nothing, and entries keep their order on
        /// the wire.
        /// </summary>
        private readonly List<LocalisedString> _strings = new List<LocalisedString>();
        [ProtoMember(2, Name = @"strings", DataFormat = DataFormat.Default)]
        public List<LocalisedString> strings
        {
            get { return _strings; }
        }

        /// <summary>
        /// The field initializer and DefaultValue must stay equal. A hash of "" is skipped when
        /// writing, and when the field is absent on read the initializer's "" remains, so both
        /// sides agree.
        /// </summary>
        private string _hash = "";
        [ProtoMember(3, IsRequired = false, Name = @"hash", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string hash
        {
            get { return _hash; }
            set { _hash = value; }
        }

        public int GetPacketId()
        {
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }


        /// <summary>
        ///     Deserializer that reads from an incoming data stream.
        /// </summary>
        /// <param name="stream">The data stream to read from.</param>
        /// <returns>An instance of the packet.</returns>
        public static StringTable ReadFromStream(Stream stream)
        {
            // Builds a new StringTable; every LocalisedString in the stream is appended to strings
            // in order.
            return (StringTable)Dispatch.Serializer.Deserialize(stream, null, typeof(StringTable));
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Packet whose only field is a required ZigZag language code at tag 1.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"StringsRequest")]
    public class StringsRequest : IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        public const int PacketId = -1158267443;

        private int _language;
        [ProtoMember(1, IsRequired = true, Name = @"language", DataFormat = DataFormat.ZigZag)]
        public int language
        {
            get { return _language; }
            set { _language = value; }
        }


        public int GetPacketId()
        {
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            // Serializes through the shared Dispatch.Serializer like the other packets.
            Dispatch.Serializer.Serialize(stream, this);
        }


        /// <summary>
        ///     Deserializer that reads from an incoming data stream.
        /// </summary>
        /// <param name="stream">The data stream to read from.</param>
        /// <returns>An instance of the packet.</returns>
        public static StringsRequest ReadFromStream(Stream stream)
        {
            return (StringsRequest)Dispatch.Serializer.Deserialize(stream, null, typeof(StringsRequest));
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Packet that lists bundles, assets and files plus two optional strings; all three lists are
    /// getter-only and filled in place.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"AssetList")]
    public class AssetList : IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        public const int PacketId = -975947890;

        /// <summary>
        /// Tag 1; each BundleInfo becomes a length-prefixed sub-message, repeated once per entry.
        /// </summary>
        private readonly List<BundleInfo> _bundles = new List<BundleInfo>();
        [ProtoMember(1, Name = @"bundles", DataFormat = DataFormat.Default)]
        public List<BundleInfo> bundles
        {
            get { return _bundles; }
        }

        /// <summary>
        /// Tag 2; elements use the AssetInfo contract.
        /// </summary>
        private readonly List<AssetInfo> _assets = new List<AssetInfo>();
        [ProtoMember(2, Name = @"assets", DataFormat = DataFormat.Default)]
        public List<AssetInfo> assets
        {
            get { return _assets; }
        }

        /// <summary>
        /// Inside this namespace FileInfo resolves to Lorsalio.Server.FileInfo, not
        /// System.IO.FileInfo. Members of the enclosing namespace are looked up before the
        /// file-level using directives.
        /// </summary>
        private readonly List<FileInfo> _files = new List<FileInfo>();
        [ProtoMember(3, Name = @"files", DataFormat = DataFormat.Default)]
        public List<FileInfo> files
        {
            get { return _files; }
        }

        /// <summary>
        /// Empty by default; "" is not written, and reading a message without tag 4 leaves "" in
        /// place.
        /// </summary>
        private string _downloadPath = "";
        [ProtoMember(4, IsRequired = false, Name = @"downloadPath", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string downloadPath
        {
            get { return _downloadPath; }
            set { _downloadPath = value; }
        }

        /// <summary>
        /// Tag 5, with the same empty-string default rule as downloadPath.
        /// </summary>
        private string _hash = "";
        [ProtoMember(5, IsRequired = false, Name = @"hash", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string hash
        {
            get { return _hash; }
            set { _hash = value; }
        }

        public int GetPacketId()
        {
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }


        /// <summary>
        ///     Deserializer that reads from an incoming data stream.
        /// </summary>
        /// <param name="stream">The data stream to read from.</param>
        /// <returns>An instance of the packet.</returns>
        public static AssetList ReadFromStream(Stream stream)
        {
            // Creates an AssetList; the three lists start empty and collect entries in stream
            // order.
            return (AssetList)Dispatch.Serializer.Deserialize(stream, null, typeof(AssetList));
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Packet with a required platform string and two optional strings, subPlatform and hash.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"AssetListRequest")]
    public class AssetListRequest : IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        public const int PacketId = 1740527393;

        /// <summary>
        /// No initializer, so this is null until set; the other two strings start as "".
        /// </summary>
        private string _platform;
        [ProtoMember(1, IsRequired = true, Name = @"platform", DataFormat = DataFormat.Default)]
        public string platform
        {
            get { return _platform; }
            set { _platform = value; }
        }

        /// <summary>
        /// "" matches DefaultValue, so it is omitted on write and restored by the initializer on
        /// read.
        /// </summary>
        private string _subPlatform = "";
        [ProtoMember(2, IsRequired = false, Name = @"subPlatform", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string subPlatform
        {
            get { return _subPlatform; }
            set { _subPlatform = value; }
        }

        private string _hash = "";
        [ProtoMember(3, IsRequired = false, Name = @"hash", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string hash
        {
            get { return _hash; }
            set { _hash = value; }
        }

        public int GetPacketId()
        {
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }


        /// <summary>
        ///     Deserializer that reads from an incoming data stream.
        /// </summary>
        /// <param name="stream">The data stream to read from.</param>
        /// <returns>An instance of the packet.</returns>
        public static AssetListRequest ReadFromStream(Stream stream)
        {
            // Creates a fresh AssetListRequest from the stream.
            return (AssetListRequest)Dispatch.Serializer.Deserialize(stream, null, typeof(AssetListRequest));
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Slot entry used by both SquadConfiguration.cards and Squad.cards; it has no packet id.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"SquadSlot")]
    public class SquadSlot : IExtensible
    {
        private int _squadGridType;
        /// <summary>
        /// Required ZigZag int at tag 1; 0 is still written.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"squadGridType", DataFormat = DataFormat.ZigZag)]
        public int squadGridType
        {
            get { return _squadGridType; }
            set { _squadGridType = value; }
        }

        private string _inventoryId;
        /// <summary>
        /// Required string at tag 2; a null value is not given a default here.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"inventoryId", DataFormat = DataFormat.Default)]
        public string inventoryId
        {
            get { return _inventoryId; }
            set { _inventoryId = value; }
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Inside this namespace, Task refers to this message class.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"Task")]
    public class Task : IExtensible
    {
        /// <summary>
        /// Optional with default 0, so a type of 0 is not written and reads back as 0 from the
        /// initializer.
        /// </summary>
        private int _type = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// The start uses FloatCoord while the end uses Coord, so the two locations have different
        /// contracts. A null location is omitted.
        /// </summary>
        private FloatCoord _startLocation = null;
        [ProtoMember(2, IsRequired = false, Name = @"startLocation", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public FloatCoord startLocation
        {
            get { return _startLocation; }
            set { _startLocation = value; }
        }

        private Coord _endLocation = null;
        [ProtoMember(3, IsRequired = false, Name = @"endLocation", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Coord endLocation
        {
            get { return _endLocation; }
            set { _endLocation = value; }
        }

        private long _startTime = default(long);
        /// <summary>
        /// TwosComplement sends a plain varint: values from 0 to 127 take one byte, but any
        /// negative long takes ten bytes. 0 is omitted as the default.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"startTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long startTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        private long _endTime = default(long);
        /// <summary>
        /// Same encoding and default as startTime, at tag 5.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"endTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        /// <summary>
        /// Empty by default and skipped on write when still "".
        /// </summary>
        private string _taskId = "";
        [ProtoMember(6, IsRequired = false, Name = @"taskId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string taskId
        {
            get { return _taskId; }
            set { _taskId = value; }
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Message holding a required squadId, a list of slots and a required name. It shares tags 1
    /// and 2 with Squad, but its name sits at tag 3 while Squad puts task at tag 3 and name at tag
    /// 9.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"SquadConfiguration")]
    public class SquadConfiguration : IExtensible
    {
        private string _squadId;
        [ProtoMember(1, IsRequired = true, Name = @"squadId", DataFormat = DataFormat.Default)]
        public string squadId
        {
            get { return _squadId; }
            set { _squadId = value; }
        }

        /// <summary>
        /// Getter-only list at tag 2, filled in place while decoding; an empty list writes nothing.
        /// </summary>
        private readonly List<SquadSlot> _cards = new List<SquadSlot>();
        [ProtoMember(2, Name = @"cards", DataFormat = DataFormat.Default)]
        public List<SquadSlot> cards
        {
            get { return _cards; }
        }

        private string _name;
        /// <summary>
        /// Required name at tag 3; "" is still written.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Message where every scalar field is optional with a default, so a Squad left at its defaults
    /// encodes only its cards.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"Squad")]
    public class Squad : IExtensible
    {
        private string _squadId = "";
        [ProtoMember(1, IsRequired = false, Name = @"squadId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string squadId
        {
            get { return _squadId; }
            set { _squadId = value; }
        }

        private readonly List<SquadSlot> _cards = new List<SquadSlot>();
        [ProtoMember(2, Name = @"cards", DataFormat = DataFormat.Default)]
        public List<SquadSlot> cards
        {
            get { return _cards; }
        }

        /// <summary>
        /// A nested Task at tag 3; null is the default and is omitted, so an absent task reads back
        /// as null.
        /// </summary>
        private Task _task = null;
        [ProtoMember(3, IsRequired = false, Name = @"task", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Task task
        {
            get { return _task; }
            set { _task = value; }
        }

        /// <summary>
        /// FloatCoord sub-message; null when absent.
        /// </summary>
        private FloatCoord _location = null;
        [ProtoMember(4, IsRequired = false, Name = @"location", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public FloatCoord location
        {
            get { return _location; }
            set { _location = value; }
        }

        private string _baseId = "";
        [ProtoMember(5, IsRequired = false, Name = @"baseId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string baseId
        {
            get { return _baseId; }
            set { _baseId = value; }
        }

        private int _state = default(int);
        /// <summary>
        /// ZigZag with default 0: 0 is skipped, and -1 is sent as 1.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"state", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        private string _playerId = "";
        [ProtoMember(7, IsRequired = false, Name = @"playerId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }

        /// <summary>
        /// The default is -1, and it matches the initializer, so -1 is not written and an absent
        /// tag 8 reads back as -1. Any other value is written with TwosComplement: 0 takes one
        /// byte, but -2 takes ten bytes.
        /// </summary>
        private int _squadIndex = -1;
        [ProtoMember(8, IsRequired = false, Name = @"squadIndex", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1)]
        public int squadIndex
        {
            get { return _squadIndex; }
            set { _squadIndex = value; }
        }

        private string _name = "";
        [ProtoMember(9, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private bool _isInArena = default(bool);
        /// <summary>
        /// Booleans encode as varint 0 or 1; false matches the default, so only true is written.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name = @"isInArena", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool isInArena
        {
            get { return _isInArena; }
            set { _isInArena = value; }
        }

        private bool _isSpecialArenaSquad = default(bool);
        /// <summary>
        /// Tag 11, with the same rule as isInArena: only true reaches the stream.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name = @"isSpecialArenaSquad", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool isSpecialArenaSquad
        {
            get { return _isSpecialArenaSquad; }
            set { _isSpecialArenaSquad = value; }
        }

        private string _stationedBaseId = "";
        /// <summary>
        /// Empty by default and omitted while "".
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name = @"stationedBaseId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string stationedBaseId
        {
            get { return _stationedBaseId; }
            set { _stationedBaseId = value; }
        }

        private int _stationedBaseType = default(int);
        /// <summary>
        /// ZigZag int with default 0 at tag 13.
        /// </summary>
        [ProtoMember(13, IsRequired = false, Name = @"stationedBaseType", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        public int stationedBaseType
        {
            get { return _stationedBaseType; }
            set { _stationedBaseType = value; }
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Entry of AssetList.bundles with a required name and hash; the other four fields are
    /// optional.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"BundleInfo")]
    public class BundleInfo : IExtensible
    {
        private string _bundleName;
        [ProtoMember(1, IsRequired = true, Name = @"bundleName", DataFormat = DataFormat.Default)]
        public string bundleName
        {
            get { return _bundleName; }
            set { _bundleName = value; }
        }

        private string _bundleHash;
        [ProtoMember(2, IsRequired = true, Name = @"bundleHash", DataFormat = DataFormat.Default)]
        public string bundleHash
        {
            get { return _bundleHash; }
            set { _bundleHash = value; }
        }

        private int _bundlePriority = default(int);
        /// <summary>
        /// ZigZag, so a negative priority such as -1 still takes one byte; 0 is omitted.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"bundlePriority", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        public int bundlePriority
        {
            get { return _bundlePriority; }
            set { _bundlePriority = value; }
        }

        private bool _isDynamic = default(bool);
        /// <summary>
        /// Only true is written; false is the default.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"isDynamic", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool isDynamic
        {
            get { return _isDynamic; }
            set { _isDynamic = value; }
        }

        private bool _doNotUnloadAssets = default(bool);
        [ProtoMember(5, IsRequired = false, Name = @"doNotUnloadAssets", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool doNotUnloadAssets
        {
            get { return _doNotUnloadAssets; }
            set { _doNotUnloadAssets = value; }
        }

        private int _sizeInBytes = default(int);
        /// <summary>
        /// A signed 32-bit count read as a plain varint, so it can hold at most 2,147,483,647
        /// bytes. Negative values cost ten bytes, and 0 is omitted.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"sizeInBytes", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int sizeInBytes
        {
            get { return _sizeInBytes; }
            set { _sizeInBytes = value; }
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Entry of AssetList.files with a required name and hash and an optional size.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"FileInfo")]
    public class FileInfo : IExtensible
    {
        private string _fileName;
        [ProtoMember(1, IsRequired = true, Name = @"fileName", DataFormat = DataFormat.Default)]
        public string fileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        private string _fileHash;
        [ProtoMember(2, IsRequired = true, Name = @"fileHash", DataFormat = DataFormat.Default)]
        public string fileHash
        {
            get { return _fileHash; }
            set { _fileHash = value; }
        }

        private int _sizeInBytes = default(int);
        /// <summary>
        /// Same int range and encoding as BundleInfo.sizeInBytes; 0 is not written.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"sizeInBytes", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int sizeInBytes
        {
            get { return _sizeInBytes; }
            set { _sizeInBytes = value; }
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Packet whose only content is a list of SquadConfiguration entries at tag 1.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"ConfigureSquads")]
    public class ConfigureSquads : IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        public const int PacketId = -730261025;

        /// <summary>
        /// Filled in place on decode; a packet with no squads encodes to an empty body.
        /// </summary>
        private readonly List<SquadConfiguration> _squads = new List<SquadConfiguration>();
        [ProtoMember(1, Name = @"squads", DataFormat = DataFormat.Default)]
        public List<SquadConfiguration> squads
        {
            get { return _squads; }
        }

        public int GetPacketId()
        {
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }


        /// <summary>
        ///     Deserializer that reads from an incoming data stream.
        /// </summary>
        /// <param name="stream">The data stream to read from.</param>
        /// <returns>An instance of the packet.</returns>
        public static ConfigureSquads ReadFromStream(Stream stream)
        {
            // Returns a new ConfigureSquads whose squads list holds the decoded configurations in
            // stream order.
            return (ConfigureSquads)Dispatch.Serializer.Deserialize(stream, null, typeof(ConfigureSquads));
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Packet naming two squads by id. Both ids are required strings, so even "" is written for
    /// each.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"RequestSwapSquads")]
    public class RequestSwapSquads : IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        public const int PacketId = -200736069;

        private string _firstSquadId;
        /// <summary>
        /// Tag 1, the first squad id in the request.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"firstSquadId", DataFormat = DataFormat.Default)]
        public string firstSquadId
        {
            get { return _firstSquadId; }
            set { _firstSquadId = value; }
        }

        private string _secondSquadId;
        /// <summary>
        /// Tag 2; nothing here stops it from being equal to firstSquadId.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"secondSquadId", DataFormat = DataFormat.Default)]
        public string secondSquadId
        {
            get { return _secondSquadId; }
            set { _secondSquadId = value; }
        }


        public int GetPacketId()
        {
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }


        /// <summary>
        ///     Deserializer that reads from an incoming data stream.
        /// </summary>
        /// <param name="stream">The data stream to read from.</param>
        /// <returns>An instance of the packet.</returns>
        public static RequestSwapSquads ReadFromStream(Stream stream)
        {
            // Creates a fresh RequestSwapSquads; the cast fails with InvalidCastException if the
            // serializer returns another type.
            return (RequestSwapSquads)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestSwapSquads));
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
