/*
 * Holds one alliance member as a protobuf-net message: the player, a member level, an optional
 * trade flag and three repeated lists. The ProtoMember tag numbers, not the property order, fix
 * the wire layout, so memberLevel is tag 2 even though it is declared after tags 3 and 4. The
 * lists are created with the instance and exposed without setters, so the serializer fills them by
 * adding entries to the existing list.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace Lorsalio.Server
{
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceMemberDefinition")]
    public class AllianceMemberDefinition : global::ProtoBuf.IExtensible
    {
        private Player _player;
        /// <summary>
        /// Readonly and never null. Because the property has no setter, deserialized entries are
        /// appended to whatever the list already holds.
        /// </summary>
        private readonly List<Label> _labels = new List<Label>();
        private readonly List<Stat> _stats = new List<Stat>();
        /// <summary>
        /// Required tag 2, so even a level of 0 is written.
        /// </summary>
        private int _memberLevel;
        /// <summary>
        /// Starts at false to match its DefaultValue, so a member that cannot trade writes nothing
        /// for tag 5.
        /// </summary>
        private bool _canTrade = default(bool);
        private readonly List<int> _requestedResources = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Player player
        {
            get { return _player; }
            set { _player = value; }
        }
        [global::ProtoBuf.ProtoMember(3, Name=@"labels", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Label> labels
        {
            get { return _labels; }
        }

        [global::ProtoBuf.ProtoMember(4, Name=@"stats", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Stat> stats
        {
            get { return _stats; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"memberLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int memberLevel
        {
            get { return _memberLevel; }
            set { _memberLevel = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"canTrade", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool canTrade
        {
            get { return _canTrade; }
            set { _canTrade = value; }
        }
        /// <summary>
        /// ZigZag keeps negative ids short: -1 encodes as 1 and 1 encodes as 2, one byte each.
        /// IsPacked is not set, so each entry is written with its own key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"requestedResources", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public List<int> requestedResources
        {
            get { return _requestedResources; }
        }

        /// <summary>
        /// Gives protobuf-net a place to keep fields whose tags this class does not declare, so
        /// they survive a read followed by a write. The store is created only when createIfMissing
        /// is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
