/*
 * Holds a required OptionallyLocalisedString reason and a required isSatisfied flag, plus an
 * optional ruleType sent only when non-zero. It has no packet id or stream methods;
 * ValidateTeleportResponse carries these in its validationList.
 */
namespace Lorsalio.Server 
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ValidationReason")]
    public class ValidationReason : global::ProtoBuf.IExtensible
    {
        private OptionallyLocalisedString _reason;

        private bool _isSatisfied;

        private int _ruleType = default(int);

        private global::ProtoBuf.IExtension extensionObject;

        public ValidationReason() 
        {
        }
        
        /// <summary>
        /// Nested message, written length-prefixed on every call because it is required.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public OptionallyLocalisedString reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"isSatisfied", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isSatisfied
        {
            get { return _isSatisfied; }
            set { _isSatisfied = value; }
        }
        
        /// <summary>
        /// ZigZag with DefaultValue 0: omitted while 0, and an absent field reads back as 0, the
        /// same as an explicit 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"ruleType", DataFormat = global::ProtoBuf.DataFormat.ZigZag), global::System.ComponentModel.DefaultValue(default(int))]
        public int ruleType
        {
            get { return _ruleType; }
            set { _ruleType = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
