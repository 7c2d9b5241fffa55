using System;
using System.ComponentModel;
using Lorsalio.Websocket;
using ProtoBuf;

namespace Lorsalio.Server
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StatDefinition")]
    public partial class StatDefinition : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Field numbers and data formats are part of the wire contract; changing the number or the
        /// ZigZag encoding breaks decoding of messages already written by the other side.
        /// </summary>
        private int _type;
        /// <summary>
        /// Integer type that represents this statistic. Keep it high for mods to reduce the chance of collision with client statistics.
        ///Server statistics may be declared on a range of [1100000, 1199999].
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// ZigZag keeps small negative values short on the wire; a plain varint would spend ten
        /// bytes on any negative int.
        /// </summary>
        private int _privacy = default(int);
        /// <summary>
        /// Tells clients what they can access about this stat. The value is a mask of PrivacyFlags.
        ///See Lorsalio.StatPrivacy
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"privacy", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int privacy
        {
            get { return _privacy; }
            set { _privacy = value; }
        }
        /// <summary>
        /// Left at false, the value equals the declared default, so protobuf-net omits the field
        /// and readers see false without it being sent.
        /// </summary>
        private bool _push = default(bool);
        /// <summary>
        /// Tells the server where this stat will be delivered. True indicates the statistic will be sent to clients, False indicates it will only be returned to client requests.
        ///Having this enabled has no effect if the privacy is sent to Hidden
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"push", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool push
        {
            get { return _push; }
            set { _push = value; }
        }
        /// <summary>
        /// Holds fields this build does not know, so they survive a read and rewrite instead of
        /// being dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
