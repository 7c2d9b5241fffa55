/*
 * Describes one report type as a protobuf-net message: a required reportType int with repeated
 * Label and Image entries. An extension object keeps unknown tags for round trips.
 */
namespace Lorsalio.Server
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReportDefinition")]
    public class ReportDefinition : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required and TwosComplement, so reportType is always written as a plain varint, 0
        /// included.
        /// </summary>
        private int _reportType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"reportType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reportType
        {
            get { return _reportType; }
            set { _reportType = value; }
        }
        private readonly global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
        [global::ProtoBuf.ProtoMember(2, Name = @"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Label> label
        { get { return _label; } }

        /// <summary>
        /// Readonly and created with the object, so image is never null, and an empty list writes
        /// nothing for tag 3.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Image> _image = new global::System.Collections.Generic.List<Image>();
        [global::ProtoBuf.ProtoMember(3, Name = @"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Image> image
        { get { return _image; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
