/*
 * Pairs an alliance definition with the time a merge was requested. Both are required protobuf-net
 * members, so each is written even when it holds its default.
 */
using System;
using ProtoBuf;

namespace Lorsalio.Server
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceMergeRequestDefinition")]
    public class AllianceMergeRequestDefinition : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts null. Once set, the alliance is written as a nested, length-delimited message
        /// under tag 1.
        /// </summary>
        private AllianceDefinition _alliance;
        private long _timeOfRequest;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"alliance", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public AllianceDefinition alliance
        {
            get { return _alliance; }
            set { _alliance = value; }
        }

        /// <summary>
        /// Required, so a time of 0 is still sent, unlike the optional timeOfRequest in the member
        /// request type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"timeOfRequest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long timeOfRequest
        {
            get { return _timeOfRequest; }
            set { _timeOfRequest = value; }
        }

        /// <summary>
        /// Keeps fields with undeclared tags through a read followed by a write. The store is
        /// created only on request.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
