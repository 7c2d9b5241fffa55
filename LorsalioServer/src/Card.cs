/*
 * Describes one card as a nested protobuf-net message. It has no PacketId or stream methods of its
 * own, and here it appears as the element type of UpdateInventoryState.cardsAdded. A required
 * string id (field 1) and a numeric cardId (field 2) sit beside repeated Skill and Stat entries
 * and optional timing, state and flag fields. Each optional field carries a DefaultValue equal to
 * its initializer. protobuf-net leaves such a field off the wire when it holds that value, and a
 * reader that finds it absent keeps the initializer value.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Lorsalio.Websocket;
namespace Lorsalio.Server {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Card")]
    public class Card : global::ProtoBuf.IExtensible {
        private string idField;
        /// <summary>
        /// Field 1 is a string and is separate from the int cardId in field 2. Being required, it
        /// is written even when it is empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id {
            get {
                return idField;
            }
            set {
                idField = value;
            }
        }
        private int _cardId;
        /// <summary>
        /// ZigZag suits an int that may be negative. For example, -3 encodes as 5 in one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"cardId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int cardId {
            get {
                return _cardId;
            }
            set {
                _cardId = value;
            }
        }
        /// <summary>
        /// The initializer and the DefaultValue are both "". A card with no squad therefore sends
        /// nothing for field 3 and is read back with "" rather than null.
        /// </summary>
        private string _squadId = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"squadId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string squadId {
            get {
                return _squadId;
            }
            set {
                _squadId = value;
            }
        }
        private int _cardType = 0;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cardType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int cardType {
            get {
                return _cardType;
            }
            set {
                _cardType = value;
            }
        }
        /// <summary>
        /// The list is readonly and has no setter, so callers change it with Add or Clear instead
        /// of replacing it. protobuf-net fills it in place when reading. An empty list writes
        /// nothing for field 5.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Lorsalio.Server.Skill> _skills = new global::System.Collections.Generic.List<Lorsalio.Server.Skill>();
        [global::ProtoBuf.ProtoMember(5, Name=@"skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Lorsalio.Server.Skill> skills {
            get {
                return _skills;
            }
        }

        /// <summary>
        /// Follows the same in-place rules as skills. Stat entries are written in list order as
        /// repeated field 6.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Lorsalio.Server.Stat> _stats = new global::System.Collections.Generic.List<Lorsalio.Server.Stat>();
        [global::ProtoBuf.ProtoMember(6, Name=@"stats", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Lorsalio.Server.Stat> stats {
            get {
                return _stats;
            }
        }

        private long _productionEndTime = default(long);
        /// <summary>
        /// TwosComplement on a long is the plain varint form. A value of 0 is omitted because of
        /// DefaultValue, small positive values take a few bytes, and any negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"productionEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long productionEndTime {
            get {
                return _productionEndTime;
            }
            set {
                _productionEndTime = value;
            }
        }
        private long _lastStaminaUpdate = default(long);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"lastStaminaUpdate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long lastStaminaUpdate {
            get {
                return _lastStaminaUpdate;
            }
            set {
                _lastStaminaUpdate = value;
            }
        }
        /// <summary>
        /// ZigZag with default 0, so only a nonzero state reaches the wire.
        /// </summary>
        private int _commanderState = 0;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"commanderState", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int commanderState {
            get {
                return _commanderState;
            }
            set {
                _commanderState = value;
            }
        }
        private string _cardHash = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"cardHash", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string cardHash {
            get {
                return _cardHash;
            }
            set {
                _cardHash = value;
            }
        }
        /// <summary>
        /// Because the default is false, only a true value is written. It takes one tag byte and
        /// one value byte.
        /// </summary>
        private bool _favourite = false;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"favourite", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool favourite {
            get {
                return _favourite;
            }
            set {
                _favourite = value;
            }
        }
        private long _productionStartTime = default(long);
        /// <summary>
        /// Field number 12 identifies this value on the wire, whatever its place in the class.
        /// Numbers 1 to 12 are all in use, so any new field needs a higher number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"productionStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long productionStartTime {
            get {
                return _productionStartTime;
            }
            set {
                _productionStartTime = value;
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown fields read into a Card are kept here and written out again with it.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
