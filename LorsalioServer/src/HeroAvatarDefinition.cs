/*
 * Describes one selectable hero avatar as a protobuf-net message: a required avatarId, an optional
 * sortOrder and canSelect flag, and three Avatar lists for the main image, thumbnail and
 * background under tags 2, 4 and 5. The three lists share one element type, so only the tag number
 * tells them apart on the wire. Unknown tags are kept in the extension object for round trips.
 */
namespace Lorsalio.Server
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HeroAvatarDefinition")]
    public class HeroAvatarDefinition : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required and ZigZag-encoded, so avatarId is written even when 0, and an id of -1 takes
        /// one byte, encoded as 1.
        /// </summary>
        private int _avatarId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"avatarId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int avatarId
        {
            get { return _avatarId; }
            set { _avatarId = value; }
        }
        private readonly global::System.Collections.Generic.List<Avatar> _avatar = new global::System.Collections.Generic.List<Avatar>();
        [global::ProtoBuf.ProtoMember(2, Name = @"avatar", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Avatar> avatar
        { get { return _avatar; } }

        private int _sortOrder = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"sortOrder", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; }
        }
        /// <summary>
        /// Tag 4 holds the thumbnail entries. Swapping this tag with 2 or 5 would put data into the
        /// wrong list without any error, since all three carry Avatar messages.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Avatar> _avatarThumb = new global::System.Collections.Generic.List<Avatar>();
        [global::ProtoBuf.ProtoMember(4, Name = @"avatarThumb", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Avatar> avatarThumb
        { get { return _avatarThumb; } }

        private readonly global::System.Collections.Generic.List<Avatar> _avatarBackground = new global::System.Collections.Generic.List<Avatar>();
        [global::ProtoBuf.ProtoMember(5, Name = @"avatarBackground", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Avatar> avatarBackground
        { get { return _avatarBackground; } }

        /// <summary>
        /// False is the default and is omitted when writing, so only a true canSelect appears on
        /// the wire, and a message without tag 6 reads as false.
        /// </summary>
        private bool _canSelect = default(bool);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"canSelect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool canSelect
        {
            get { return _canSelect; }
            set { _canSelect = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
