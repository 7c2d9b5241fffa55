/*
 * Holds one setting entry as a protobuf-net message: a required type key and string value, an
 * optional valueType int, and Image and Label lists. The value is kept as text, with valueType
 * beside it as a plain int. No conversion between the two happens in this class, and unknown tags
 * are kept in the extension object.
 */
namespace Lorsalio.Server
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Settings")]
    public class Settings : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Declared first but carries tag 3. protobuf-net matches fields by tag number, not by
        /// position in the class, so moving members around leaves the wire format unchanged, while
        /// changing a tag number does not.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Image> _image = new global::System.Collections.Generic.List<Image>();
        [global::ProtoBuf.ProtoMember(3, Name = @"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Image> image
        { get { return _image; } }

        private readonly global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
        [global::ProtoBuf.ProtoMember(4, Name = @"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Label> label
        { get { return _label; } }

        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Required with no default, so _value starts as null until it is assigned or read.
        /// </summary>
        private string _value;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string value
        {
            get { return _value; }
            // Inside this setter, value names the implicit setter parameter, not the property, so
            // the assignment stores the incoming string.
            set { _value = value; }
        }
        /// <summary>
        /// 0 is the default and is omitted, so a message without tag 5 reads back as valueType 0.
        /// </summary>
        private int _valueType = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"valueType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int valueType
        {
            get { return _valueType; }
            set { _valueType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
