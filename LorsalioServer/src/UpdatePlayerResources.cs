/*
 * Defines three protobuf-net contracts: a resources update carrying a list of
 * ResourceInventoryInfo and a playerId, the VipState record held by Player.vipState, and the
 * CraftingState record held by Player.craftingState. UpdatePlayerResources and CraftingState each
 * expose a packet ID constant through GetPacketId and read or write themselves through the shared
 * Dispatch.Serializer. VipState has no such members and travels nested. Optional scalars follow
 * the same rule as in Player: each field initializer equals its DefaultValue, so an omitted value
 * reads back unchanged, and unknown tags are kept in each instance's extension object.
 */
using System;
using System.IO;
using System.Collections.Generic;
using ProtoBuf;
using Lorsalio.Websocket;
using System.ComponentModel;

namespace Lorsalio.Server {

    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"UpdatePlayerResources")]
    public class UpdatePlayerResources : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {

        /// <summary>
        /// The serializer fills this read-only list in place. An update with no entries writes no
        /// resources field, so a receiver cannot tell an empty update from one that omitted the
        /// list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ResourceInventoryInfo> _resources = new global::System.Collections.Generic.List<ResourceInventoryInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"resources", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ResourceInventoryInfo> resources
        {
            get => _resources;
        }

        /// <summary>
        /// Defaults to empty and is omitted when empty, so a message built without setting it reads
        /// back with "". This class does not check what the value names.
        /// </summary>
        private string _playerId = @"";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string playerId
        {
            get => _playerId;
            set { _playerId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Declared after the fields, but member order in the class has no effect on the wire,
        /// which follows ascending tag numbers.
        /// </summary>
        public UpdatePlayerResources() {}

        // PROTOBUF REQUIREMENTS

        public int GetPacketId() => PacketId;
        /// <summary>
        /// Returned by GetPacketId. Each packet class here declares a different constant.
        /// </summary>
        public const int PacketId = -874646501;

        public void WriteToStream(Stream stream)
            => Dispatch.Serializer.Serialize(stream, this);

        /// <summary>
        /// Deserialize is given no existing instance, so a new object is created. The as cast
        /// yields null rather than throwing if the result is not this type.
        /// </summary>
        public static UpdatePlayerResources ReadFromStream(Stream stream)
            => Dispatch.Serializer.Deserialize(stream, null, typeof(UpdatePlayerResources)) as UpdatePlayerResources;
    }



    /// <summary>
    /// Has no packet ID and is written as part of Player, under tag 17.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"VipState")]
    public class VipState : global::ProtoBuf.IExtensible
    {
        public VipState() {}
        


        /// <summary>
        /// lastLoginDate, endDate and startDate are stored independently. Nothing here checks that
        /// startDate comes before endDate or derives one from another.
        /// </summary>
        private long _lastLoginDate = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lastLoginDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long lastLoginDate
        {
            get => _lastLoginDate;
            set { _lastLoginDate = value; }
        }

        private long _endDate = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"endDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long endDate
        {
            get => _endDate;
            set { _endDate = value; }
        }

        private long _startDate = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"startDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long startDate
        {
            get => _startDate;
            set { _startDate = value; }
        }

        private int _xp;
        /// <summary>
        /// xp is the only required field here, so it is written even at 0, and with no initializer
        /// it starts at 0. ZigZag keeps it short: 300 encodes as 600, which takes two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"xp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int xp
        {
            get => _xp;
            set { _xp = value; }
        }

        private int _xpLevel = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"xpLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int xpLevel
        {
            get => _xpLevel;
            set { _xpLevel = value; }
        }

        private int _loginChainLevel = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"loginChainLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int loginChainLevel
        {
            get => _loginChainLevel;
            set { _loginChainLevel = value; }
        }

        private int _loginChainProtection = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"loginChainProtection", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int loginChainProtection
        {
            get => _loginChainProtection;
            set { _loginChainProtection = value; }
        }

        private float _effectStrength = default(float);
        /// <summary>
        /// FixedSize writes the float as four raw bytes whatever its value. A value of 0.0 matches
        /// DefaultValue and is skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"effectStrength", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float effectStrength
        {
            get => _effectStrength;
            set { _effectStrength = value; }
        }

        /// <summary>
        /// Available and collected reward levels are separate ints, and this class does not enforce
        /// that collected is at most available.
        /// </summary>
        private int _rewardLevelAvailable = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"rewardLevelAvailable", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rewardLevelAvailable
        {
            get => _rewardLevelAvailable;
            set { _rewardLevelAvailable = value; }
        }

        private int _rewardLevelCollected = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"rewardLevelCollected", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rewardLevelCollected
        {
            get => _rewardLevelCollected;
            set { _rewardLevelCollected = value; }
        }

        /// <summary>
        /// Separate from Player.isVip, and these classes do not keep the two in step.
        /// </summary>
        private bool _isVip = false;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"isVip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isVip
        {
            get => _isVip;
            set { _isVip = value; }
        }

        private bool _isNewLevel = default(bool);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"isNewLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isNewLevel
        {
            get => _isNewLevel;
            set { _isNewLevel = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// Unlike VipState, it carries a packet ID and stream methods, so it can be sent as its own
    /// packet as well as nested in Player at tag 42. When nested, only its fields are written.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"CraftingState")]
    public class CraftingState : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public CraftingState() {}

        /// <summary>
        /// Null when no job is set, and a null currentJob is not written.
        /// </summary>
        private ResourceAmount _currentJob = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"currentJob", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ResourceAmount currentJob
        {
            get => _currentJob;
            set { _currentJob = value; }
        }

        /// <summary>
        /// startDate, endDate and duration are three independent fields. Nothing here computes
        /// endDate from startDate plus duration, so a sender sets each one. All three use
        /// TwosComplement, so a negative value costs ten bytes.
        /// </summary>
        private long _startDate = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"startDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long startDate
        {
            get => _startDate;
            set { _startDate = value; }
        }

        private long _endDate = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"endDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long endDate
        {
            get => _endDate;
            set { _endDate = value; }
        }

        private long _duration = default(long);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long duration
        {
            get => _duration;
            set { _duration = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    
            /// <summary>
            /// Returns the PacketId constant declared at the end of the class. C# lets a member use
            /// a constant before its declaration.
            /// </summary>
            public int GetPacketId() => PacketId;
    
            public void WriteToStream(Stream stream)
                => Dispatch.Serializer.Serialize(stream, this);
    
            /// <summary>
            /// Works like the other ReadFromStream methods: it builds a new instance from the
            /// stream, or returns null if the cast fails.
            /// </summary>
            public static CraftingState ReadFromStream(Stream stream)
                => Dispatch.Serializer.Deserialize(stream, null, typeof(CraftingState)) as CraftingState;
    
            public const int PacketId = -752399409;
    }
}
