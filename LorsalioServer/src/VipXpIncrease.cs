/*
 * Same field layout as VipTimeExtension, a required ZigZag type and a required TwosComplement
 * amount, so equal values give identical bytes and only the type the reader asks for decides which
 * one a message is.
 */
namespace Lorsalio.Server 
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VipXpIncrease")]
    public class VipXpIncrease : global::ProtoBuf.IExtensible
    {
        private int _type;

        private int _amount;

        private global::ProtoBuf.IExtension extensionObject;
        
        public VipXpIncrease() 
        {
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        
        /// <summary>
        /// Required, so an amount of 0 is still written; a negative amount costs ten bytes in
        /// TwosComplement.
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
