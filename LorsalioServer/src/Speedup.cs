/*
 * Wraps one required integer type as a protobuf-net contract with no packet id or stream methods
 * of its own.
 */
namespace Lorsalio.Server 
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Speedup")]
    public class Speedup : global::ProtoBuf.IExtensible
    {
        private int _type;

        private global::ProtoBuf.IExtension extensionObject;
        
        public Speedup() 
        {
        }

        /// <summary>
        /// ZigZag and required, so 0 is written and small negative types stay one byte, for example
        /// -1 becomes 1.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
