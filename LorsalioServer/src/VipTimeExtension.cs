/*
 * Pairs a required type with a required amount as a protobuf-net contract; it has no packet id or
 * stream methods of its own.
 */
namespace Lorsalio.Server 
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VipTimeExtension")]
    public class VipTimeExtension : global::ProtoBuf.IExtensible
    {
        private int _type;

        private int _amount;

        private global::ProtoBuf.IExtension extensionObject;
        
        public VipTimeExtension() 
        {
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        
        /// <summary>
        /// amount uses TwosComplement while type uses ZigZag: 100 is one byte either way, but -100
        /// takes ten bytes here against two under ZigZag.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
