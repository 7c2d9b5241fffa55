/*
 * Describes one store entry as a nested protobuf-net message with no PacketId. Three required ints
 * (type, currency and cost) sit around two repeated lists of Label and Image entries. The ints use
 * two different encodings, and each list is filled in place through its getter. An empty list
 * sends nothing on the wire.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Lorsalio.Websocket;
namespace Lorsalio.Server {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StoreItem")]
    public class StoreItem : global::ProtoBuf.IExtensible {
        private int _type;
        /// <summary>
        /// ZigZag, so a negative type value stays short on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type {
            get {
                return _type;
            }
            set {
                _type = value;
            }
        }
        /// <summary>
        /// Repeated field 2. Each Label is written as its own length-delimited entry, in list
        /// order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Lorsalio.Server.Label> _label = new global::System.Collections.Generic.List<Lorsalio.Server.Label>();
        [global::ProtoBuf.ProtoMember(2, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Lorsalio.Server.Label> label {
            get {
                return _label;
            }
        }

        /// <summary>
        /// Repeated field 3 follows the same in-place, in-order rules as label.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Lorsalio.Server.Image> _image = new global::System.Collections.Generic.List<Lorsalio.Server.Image>();
        [global::ProtoBuf.ProtoMember(3, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Lorsalio.Server.Image> image {
            get {
                return _image;
            }
        }

        private int _currency;
        /// <summary>
        /// currency uses ZigZag while cost uses TwosComplement. Both are required and written even
        /// when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"currency", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int currency {
            get {
                return _currency;
            }
            set {
                _currency = value;
            }
        }
        private int _cost;
        /// <summary>
        /// In the plain varint form a cost of 250 takes two bytes, and any negative cost would take
        /// ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cost {
            get {
                return _cost;
            }
            set {
                _cost = value;
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
