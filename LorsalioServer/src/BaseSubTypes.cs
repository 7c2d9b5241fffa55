/*
 * Defines a nested protobuf-net message of two required ints, always written even when zero. It
 * has no packet id or stream methods of its own, so it travels only inside another message.
 */
using ProtoBuf;
using Lorsalio.Websocket;
using System;

namespace Lorsalio.Server
{ 
    [Serializable, ProtoContract(Name = @"BaseSubTypes")]
    public class BaseSubTypes : IExtensible
    {
        public BaseSubTypes() { }
        
        private int _uniqueId;
        [ProtoMember(1, IsRequired = true, Name = @"uniqueId", DataFormat = DataFormat.FixedSize)]
        public int uniqueId
        {
            get { return _uniqueId; }
            set { _uniqueId = value; }
        }

        private int _value;
        /// <summary>
        /// Varint encoding: small non-negative values take one byte, but any negative value takes
        /// ten.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = DataFormat.TwosComplement)]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
