/*
 * Describes one monster as a protobuf-net message: required uniqueId, rarity and type ints,
 * repeated Label, Stat and Image children, and two int lists, skill and skillUnlock, under tags 7
 * and 8. All three scalar ints are required, so each is written even when 0. Unknown tags are kept
 * in the extension object and written back out.
 */
namespace Lorsalio.Server
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MonsterDefinition")]
    public class MonsterDefinition : global::ProtoBuf.IExtensible
    {
        private int _uniqueId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uniqueId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int uniqueId
        {
            get { return _uniqueId; }
            set { _uniqueId = value; }
        }
        private readonly global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
        [global::ProtoBuf.ProtoMember(2, Name = @"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Label> label
        { get { return _label; } }

        private int _rarity;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"rarity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rarity
        {
            get { return _rarity; }
            set { _rarity = value; }
        }
        /// <summary>
        /// Required, unlike the optional type in the alliance and research definitions, so a type
        /// of 0 is still written as tag 4.
        /// </summary>
        private int _type;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private readonly global::System.Collections.Generic.List<Stat> _stat = new global::System.Collections.Generic.List<Stat>();
        [global::ProtoBuf.ProtoMember(5, Name = @"stat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Stat> stat
        { get { return _stat; } }

        private readonly global::System.Collections.Generic.List<Image> _image = new global::System.Collections.Generic.List<Image>();
        [global::ProtoBuf.ProtoMember(6, Name = @"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Image> image
        { get { return _image; } }

        /// <summary>
        /// The list is not packed, so each int is written as its own tag-7 varint in TwosComplement
        /// form. For example, three skills 10, 20 and 30 produce three tag-7 entries, which read
        /// back in the same order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _skill = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(7, Name = @"skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> skill
        { get { return _skill; } }

        /// <summary>
        /// Nothing here ties the length or order of skillUnlock to skill; the two lists are filled
        /// and read independently.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _skillUnlock = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(8, Name = @"skillUnlock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> skillUnlock
        { get { return _skillUnlock; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
