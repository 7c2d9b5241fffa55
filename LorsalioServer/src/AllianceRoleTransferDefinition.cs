/*
 * Records a role change in an alliance: the player id, an end time and a target role. All three
 * are required protobuf-net fields, so each is written even at 0 or an empty value.
 */
using System;
using ProtoBuf;

namespace Lorsalio.Server
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceRoleTransferDefinition")]
    public class AllianceRoleTransferDefinition : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts null because it has no initializer and no DefaultValue, unlike the optional
        /// strings in the request type.
        /// </summary>
        private string _playerId;
        private long _endTime;
        private int _targetRole;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        /// <summary>
        /// Uses ZigZag, so a negative role such as -2 is encoded as 3 and costs one byte instead of
        /// ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"targetRole", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int targetRole
        {
            get { return _targetRole; }
            set { _targetRole = value; }
        }

        /// <summary>
        /// Keeps fields with undeclared tags so they survive a read followed by a write.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
