/*
 * Maps one tile state number to a Color as a protobuf-net message, keeping unknown tags in the
 * extension object.
 */
namespace Lorsalio.Server
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TileStates")]
    public class TileStates : global::ProtoBuf.IExtensible
    {
        private int _tileState;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"tileState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tileState
        {
            get { return _tileState; }
            set { _tileState = value; }
        }
        /// <summary>
        /// A reference to a nested Color message, written under tag 2 with its r, g and b inside.
        /// It starts as null until it is assigned or read.
        /// </summary>
        private Color _rgb;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"rgb", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Color rgb
        {
            get { return _rgb; }
            set { _rgb = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
