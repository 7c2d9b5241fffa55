/*
 * Carries one request to join an alliance, with the player and a member level. The invitation flag
 * and the invitedById and invitedByName strings hold the extra data when the request is an
 * invitation. player and memberLevel are required tags 1 and 2 and are always written. The other
 * five members are optional, and the serializer skips each one while it equals its DefaultValue.
 * The fields start at those same defaults, so a new instance writes only what a caller has set.
 */
using System;
using ProtoBuf;

namespace Lorsalio.Server
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceMemberRequestDefinition")]
    public class AllianceMemberRequestDefinition : global::ProtoBuf.IExtensible
    {
        private Player _player;
        private int _memberLevel;
        /// <summary>
        /// Starting at an empty string rather than null keeps the initial value equal to the
        /// declared default, so an untouched request omits tag 3.
        /// </summary>
        private string _requestText = "";
        private long _timeOfRequest = default(long);
        private bool _invitation = default(bool);
        /// <summary>
        /// Both inviter strings start empty, like requestText, so a plain application sends no
        /// inviter data.
        /// </summary>
        private string _invitedById = "";
        private string _invitedByName = "";
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Player player
        {
            get { return _player; }
            set { _player = value; }
        }

        /// <summary>
        /// With TwosComplement a negative level is written as a ten-byte varint, while a level from
        /// 0 to 127 takes one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"memberLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int memberLevel
        {
            get { return _memberLevel; }
            set { _memberLevel = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"requestText", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string requestText
        {
            get { return _requestText; }
            set { _requestText = value; }
        }
        /// <summary>
        /// A stored 0 cannot be told apart on the wire from a time that was never set, because 0
        /// equals the default and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"timeOfRequest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long timeOfRequest
        {
            get { return _timeOfRequest; }
            set { _timeOfRequest = value; }
        }
        /// <summary>
        /// Tag 5 is written only when the flag is true, and then it costs two bytes: one for the
        /// key and one for the value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"invitation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool invitation
        {
            get { return _invitation; }
            set { _invitation = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"invitedById", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string invitedById
        {
            get { return _invitedById; }
            set { _invitedById = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"invitedByName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string invitedByName
        {
            get { return _invitedByName; }
            set { _invitedByName = value; }
        }

        /// <summary>
        /// Keeps fields with undeclared tags so they survive a read followed by a write. The store
        /// is created only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
