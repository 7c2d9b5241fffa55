/*
 * Describes one commander as a protobuf-net message: required uniqueId, rarity and skill ints, an
 * optional showIfLocked flag, and repeated Label, Image, SquadGrid, Stat, Prerequisite and
 * RaceAffinity children under tags 2, 4, 5, 6, 7 and 9. Each list is created with the object and
 * exposed read-only, so callers add to it rather than replace it. Unknown tags are held in the
 * extension object and re-emitted on write.
 */
namespace Lorsalio.Server
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CommanderDefinition")]
    public class CommanderDefinition : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required with no DefaultValue, so uniqueId is always written, including 0. The field
        /// starts as 0 until it is set or read.
        /// </summary>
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

        /// <summary>
        /// Stored as a bare TwosComplement int, so it is always written, and a negative rarity
        /// would take ten bytes on the wire.
        /// </summary>
        private int _rarity;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"rarity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rarity
        {
            get { return _rarity; }
            set { _rarity = value; }
        }
        private readonly global::System.Collections.Generic.List<Image> _image = new global::System.Collections.Generic.List<Image>();
        [global::ProtoBuf.ProtoMember(4, Name = @"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Image> image
        { get { return _image; } }

        /// <summary>
        /// Repeated fields are not marked packed, so each SquadGrid is written as its own tag-5
        /// entry in list order, and reading preserves that order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SquadGrid> _squadGrid = new global::System.Collections.Generic.List<SquadGrid>();
        [global::ProtoBuf.ProtoMember(5, Name = @"squadGrid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SquadGrid> squadGrid
        { get { return _squadGrid; } }

        private readonly global::System.Collections.Generic.List<Stat> _stat = new global::System.Collections.Generic.List<Stat>();
        [global::ProtoBuf.ProtoMember(6, Name = @"stat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Stat> stat
        { get { return _stat; } }

        private readonly global::System.Collections.Generic.List<Prerequisite> _prerequisites = new global::System.Collections.Generic.List<Prerequisite>();
        [global::ProtoBuf.ProtoMember(7, Name = @"prerequisites", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Prerequisite> prerequisites
        { get { return _prerequisites; } }

        /// <summary>
        /// A single required int, unlike MonsterDefinition, which carries a list of skill ints
        /// under its own skill tag.
        /// </summary>
        private int _skill;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skill
        {
            get { return _skill; }
            set { _skill = value; }
        }
        private readonly global::System.Collections.Generic.List<RaceAffinity> _affinity = new global::System.Collections.Generic.List<RaceAffinity>();
        [global::ProtoBuf.ProtoMember(9, Name = @"affinity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RaceAffinity> affinity
        { get { return _affinity; } }

        /// <summary>
        /// Initialised to false to match DefaultValue(false). Because the two agree, an object
        /// never serialized behaves the same as one read from a message that omits tag 10. Only
        /// true is written.
        /// </summary>
        private bool _showIfLocked = false;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"showIfLocked", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool showIfLocked
        {
            get { return _showIfLocked; }
            set { _showIfLocked = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
