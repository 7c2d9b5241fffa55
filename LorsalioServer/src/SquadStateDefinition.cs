/*
 * Maps one squad state number to its Label entries as a protobuf-net message, keeping unknown tags
 * in the extension object.
 */
namespace Lorsalio.Server
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SquadStateDefinition")]
    public class SquadStateDefinition : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required and TwosComplement, so squadState is always written, 0 included, and a negative
        /// state would take ten bytes.
        /// </summary>
        private int _squadState;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"squadState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int squadState
        {
            get { return _squadState; }
            set { _squadState = value; }
        }
        private readonly global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
        [global::ProtoBuf.ProtoMember(2, Name = @"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Label> label
        { get { return _label; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
