/*
 * Holds a red, green and blue triple as a protobuf-net message, used by TileStates for its rgb
 * field.
 */
namespace Lorsalio.Server
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Color")]
    public class Color : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Marked IsRequired with no DefaultValue, so r is written even when it is 0. Under ZigZag,
        /// 0 writes as 0, 255 as 510 (two varint bytes) and -1 as 1. Any int is accepted, since
        /// nothing here limits the value to a channel range.
        /// </summary>
        private int _r;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"r", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int r
        {
            get { return _r; }
            set { _r = value; }
        }
        private int _g;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"g", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int g
        {
            get { return _g; }
            set { _g = value; }
        }
        private int _b;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"b", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int b
        {
            get { return _b; }
            set { _b = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
