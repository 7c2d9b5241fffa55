#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Lorsalio.Server
{

    /// <summary>
    /// All five members are required, so an empty name, an empty data string or a type of 0 is
    /// still written.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Bookmark")]
    [global::System.Serializable]
    public class Bookmark : global::ProtoBuf.IExtensible
    {
        private string _playerId;
        private string _bookmarkId;
        private string _bookmarkName;
        private int _type;
        /// <summary>
        /// An opaque string: nothing in these classes parses or checks it.
        /// </summary>
        private string _data;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bookmarkId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string bookmarkId
        {
            get { return _bookmarkId; }
            set { _bookmarkId = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"bookmarkName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string bookmarkName
        {
            get { return _bookmarkName; }
            set { _bookmarkName = value; }
        }

        /// <summary>
        /// ZigZag keeps small negative type codes short: -1 encodes as 1 and takes one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string data
        {
            get { return _data; }
            set { _data = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = @"BookmarkDefinition")]
    [global::System.Serializable]
    public class BookmarkDefinition : global::ProtoBuf.IExtensible
    {
        private int _type;
        /// <summary>
        /// Read-only lists that the serializer fills by appending. An empty list writes nothing and
        /// reads back empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
        private readonly global::System.Collections.Generic.List<Image> _image = new global::System.Collections.Generic.List<Image>();
        private bool _hasExtraData;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        [global::ProtoBuf.ProtoMember(2, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Label> label
        {
            get { return _label; }
        }

        [global::ProtoBuf.ProtoMember(3, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Image> image
        {
            get { return _image; }
        }

        /// <summary>
        /// A required bool, so false is written explicitly instead of being omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"hasExtraData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool hasExtraData
        {
            get { return _hasExtraData; }
            set { _hasExtraData = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries the same type, name and data fields as Bookmark but no ids. All three are required.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RequestAddBookmark")]
    [global::System.Serializable]
    public class RequestAddBookmark: global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData
    {
        private int _type;
        private string _bookmarkName;
        private string _data;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bookmarkName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string bookmarkName
        {
            get { return _bookmarkName; }
            set { _bookmarkName = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string data
        {
            get { return _data; }
            set { _data = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Returns the PacketId constant itself, so the method and the constant cannot drift apart.
        /// </summary>
        public int GetPacketId()
        {
            return PacketId;
        }

        /// <summary>
        /// Every packet class in these files has a different PacketId value, so a new message class
        /// needs a value none of the others use.
        /// </summary>
        public const int PacketId = -886840568;
        public void WriteToStream(global::System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        /// <summary>
        /// Static so a reader can build the object from the stream before any instance exists. The
        /// cast assumes the serializer returns this type and throws otherwise.
        /// </summary>
        public static RequestAddBookmark ReadFromStream(global::System.IO.Stream stream)
        {
            return (RequestAddBookmark)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestAddBookmark));
        }
    }

    /// <summary>
    /// Identifies the bookmark by its id alone.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RequestRemoveBookmark")]
    [global::System.Serializable]
    public class RequestRemoveBookmark: global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData
    {
        private string _bookmarkId;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bookmarkId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string bookmarkId
        {
            get { return _bookmarkId; }
            set { _bookmarkId = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public int GetPacketId()
        {
            return PacketId;
        }

        public const int PacketId = -965335511;
        public void WriteToStream(global::System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static RequestRemoveBookmark ReadFromStream(global::System.IO.Stream stream)
        {
            return (RequestRemoveBookmark)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestRemoveBookmark));
        }
    }

    /// <summary>
    /// Pairs an existing id with a new name. Both are required, so an empty name is written as a
    /// zero-length string.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SetBookmarkName")]
    [global::System.Serializable]
    public class SetBookmarkName: global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData
    {
        private string _bookmarkId;
        private string _bookmarkName;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bookmarkId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string bookmarkId
        {
            get { return _bookmarkId; }
            set { _bookmarkId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bookmarkName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string bookmarkName
        {
            get { return _bookmarkName; }
            set { _bookmarkName = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public int GetPacketId()
        {
            return PacketId;
        }

        public const int PacketId = -803647933;
        public void WriteToStream(global::System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static SetBookmarkName ReadFromStream(global::System.IO.Stream stream)
        {
            return (SetBookmarkName)Dispatch.Serializer.Deserialize(stream, null, typeof(SetBookmarkName));
        }
    }

    /// <summary>
    /// Its only member is required, so even temp = 0 is written. That is the tag (1 &lt;&lt; 3) | 0
    /// = 8 followed by the varint 0, two bytes in all, so the body is never empty.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RequestBookmarks")]
    [global::System.Serializable]
    public class RequestBookmarks: global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData
    {
        private int _temp;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// TwosComplement here, so a negative temp takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"temp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int temp
        {
            get { return _temp; }
            set { _temp = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public int GetPacketId()
        {
            return PacketId;
        }

        public const int PacketId = -150281138;
        public void WriteToStream(global::System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static RequestBookmarks ReadFromStream(global::System.IO.Stream stream)
        {
            return (RequestBookmarks)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestBookmarks));
        }
    }

    [global::ProtoBuf.ProtoContract(Name = @"UpdateBookmarkState")]
    [global::System.Serializable]
    public class UpdateBookmarkState: global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// Bookmark records and plain strings travel as two separate repeated fields. Either may be
        /// empty, and an empty one is not written at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Bookmark> _bookmarks = new global::System.Collections.Generic.List<Bookmark>();
        private readonly global::System.Collections.Generic.List<string> _removedBookmarks = new global::System.Collections.Generic.List<string>();
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, Name=@"bookmarks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Bookmark> bookmarks
        {
            get { return _bookmarks; }
        }

        [global::ProtoBuf.ProtoMember(2, Name=@"removedBookmarks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> removedBookmarks
        {
            get { return _removedBookmarks; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public int GetPacketId()
        {
            return PacketId;
        }

        /// <summary>
        /// Positive, unlike the other bookmark packet ids; any int works as long as it stays
        /// distinct.
        /// </summary>
        public const int PacketId = 1559629458;
        public void WriteToStream(global::System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static UpdateBookmarkState ReadFromStream(global::System.IO.Stream stream)
        {
            return (UpdateBookmarkState)Dispatch.Serializer.Deserialize(stream, null, typeof(UpdateBookmarkState));
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
