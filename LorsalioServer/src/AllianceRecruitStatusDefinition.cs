/*
 * Describes one alliance recruit status as a protobuf-net message with an optional type (tag 1),
 * repeated Label entries (tag 2) and an optional sortOrder (tag 3). Unknown tags are kept in the
 * extension object, so they survive a read-write round trip.
 */
namespace Lorsalio.Server
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AllianceRecruitStatusDefinition")]
    public class AllianceRecruitStatusDefinition : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A type of 0 equals the declared default and is not written, so a reader sees the same 0
        /// whether or not the tag was sent.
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

        /// <summary>
        /// This field uses ZigZag, unlike type's TwosComplement, so a negative sortOrder such as -3
        /// costs one byte (encoded as 5) rather than ten.
        /// </summary>
        private int _sortOrder = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"sortOrder", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
