/*
 * Holds one alliance member level entry as a protobuf-net message: the scalar fields type,
 * sortOrder, allianceLevelReq and isUnique, plus repeated Label, Flag and Image children. The
 * serializer reads and writes each property by its ProtoMember tag number, so tags 1 to 7 fix the
 * wire layout. Data written under one set of numbers will not read back correctly if a tag is
 * renumbered. Unknown tags are kept in the extension object and written back out.
 */
namespace Lorsalio.Server
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AllianceMemberLevelDefinition")]
    public class AllianceMemberLevelDefinition : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// With IsRequired false and DefaultValue 0, a type of 0 is left off the wire, and a
        /// missing tag reads back as 0, so absent and zero can't be told apart. TwosComplement
        /// writes a plain varint: 5 takes one byte, but any negative value takes ten.
        /// </summary>
        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// The list is getter-only and readonly, so it is never null. The serializer adds decoded
        /// items to this same instance, so deserializing into an object that already holds labels
        /// appends to them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
        [global::ProtoBuf.ProtoMember(2, Name = @"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Label> label
        { get { return _label; } }

        private int _sortOrder = default(int);
        /// <summary>
        /// ZigZag encoding keeps small negatives short: -1 is written as 1, 1 as 2 and -2 as 3,
        /// each in one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"sortOrder", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; }
        }
        private readonly global::System.Collections.Generic.List<Flag> _flag = new global::System.Collections.Generic.List<Flag>();
        [global::ProtoBuf.ProtoMember(4, Name = @"flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Flag> flag
        { get { return _flag; } }

        private int _allianceLevelReq = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"allianceLevelReq", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int allianceLevelReq
        {
            get { return _allianceLevelReq; }
            set { _allianceLevelReq = value; }
        }
        private bool _isUnique = default(bool);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"isUnique", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isUnique
        {
            get { return _isUnique; }
            set { _isUnique = value; }
        }
        private readonly global::System.Collections.Generic.List<Image> _image = new global::System.Collections.Generic.List<Image>();
        [global::ProtoBuf.ProtoMember(7, Name = @"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Image> image
        { get { return _image; } }

        /// <summary>
        /// Storage for fields whose tag is not declared above. Extensible.GetExtensionObject fills
        /// it lazily when createIfMissing is true; otherwise it stays null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
