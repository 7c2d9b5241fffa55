/*
 * Describes one research category as a protobuf-net message: optional type, sortOrder and
 * heroResearch values, and repeated Label, Image and Prerequisite entries under tags 2, 4 and 6.
 * Tags 1 to 3 carry type, label and sortOrder, as in the alliance definitions, and the category
 * fields follow from tag 4 on. Unknown tags are kept in the extension object.
 */
namespace Lorsalio.Server
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResearchCategoryDefinition")]
    public class ResearchCategoryDefinition : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Optional with DefaultValue 0, so a category whose type is 0 sends no tag 1, and readers
        /// cannot tell it from one that left type unset.
        /// </summary>
        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private readonly global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
        [global::ProtoBuf.ProtoMember(2, Name = @"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Label> label
        { get { return _label; } }

        private int _sortOrder = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"sortOrder", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; }
        }
        private readonly global::System.Collections.Generic.List<Image> _image = new global::System.Collections.Generic.List<Image>();
        [global::ProtoBuf.ProtoMember(4, Name = @"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Image> image
        { get { return _image; } }

        /// <summary>
        /// Only true is written. False is the default and is omitted, so a message without tag 5
        /// reads as false.
        /// </summary>
        private bool _heroResearch = default(bool);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"heroResearch", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool heroResearch
        {
            get { return _heroResearch; }
            set { _heroResearch = value; }
        }
        /// <summary>
        /// Prerequisite entries are appended to this readonly list on read, so reading into an
        /// already filled instance adds to the existing entries rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Prerequisite> _prerequisites = new global::System.Collections.Generic.List<Prerequisite>();
        [global::ProtoBuf.ProtoMember(6, Name = @"prerequisites", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Prerequisite> prerequisites
        { get { return _prerequisites; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
