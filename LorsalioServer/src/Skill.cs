/*
 * Describes one skill as a nested protobuf-net message made of a required string id and an
 * optional slot. Card.skills holds a list of them, and the type has no PacketId of its own.
 */
using System;
using ProtoBuf;
using Lorsalio.Websocket;
namespace Lorsalio.Server {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Skill")]
    public class Skill : global::ProtoBuf.IExtensible {
        private string idField;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id {
            get {
                return idField;
            }
            set {
                idField = value;
            }
        }
        private int _activeSlot = 0;
        /// <summary>
        /// activeSlot uses ZigZag and defaults to 0, so slot 0 is never written. A negative slot
        /// such as -2 encodes as 3 in one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"activeSlot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int activeSlot {
            get {
                return _activeSlot;
            }
            set {
                _activeSlot = value;
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
