/*
 * Holds the numbers tied to one rarity value as a protobuf-net message: the required rarity key
 * and acquireCostMultiplier; the optional rarityIndex, discardValue, skillUpgradeMultiplier and
 * retryBoost; and lists of Stat, Label and enhance cost floats. Floats use FixedSize at four bytes
 * each, and the ints other than the key use ZigZag. The class only stores these numbers; none of
 * them is applied here.
 */
namespace Lorsalio.Server
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Rarity")]
    public class Rarity : global::ProtoBuf.IExtensible
    {
        private int _rarity;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"rarity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rarity
        {
            get { return _rarity; }
            set { _rarity = value; }
        }
        private readonly global::System.Collections.Generic.List<Stat> _stat = new global::System.Collections.Generic.List<Stat>();
        [global::ProtoBuf.ProtoMember(2, Name = @"stat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Stat> stat
        { get { return _stat; } }

        private readonly global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
        [global::ProtoBuf.ProtoMember(3, Name = @"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Label> label
        { get { return _label; } }

        /// <summary>
        /// Defaults to 0.0f and is omitted when equal to it, so an unset multiplier reads back as
        /// 0, not 1. Multiplying by it for a message without tag 4 therefore gives 0.
        /// </summary>
        private float _skillUpgradeMultiplier = default(float);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"skillUpgradeMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float skillUpgradeMultiplier
        {
            get { return _skillUpgradeMultiplier; }
            set { _skillUpgradeMultiplier = value; }
        }
        private int _rarityIndex = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"rarityIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rarityIndex
        {
            get { return _rarityIndex; }
            set { _rarityIndex = value; }
        }
        /// <summary>
        /// Follows the same omission rule as skillUpgradeMultiplier: 0.0f is not written, and a
        /// missing tag 6 reads back as 0.
        /// </summary>
        private float _retryBoost = default(float);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"retryBoost", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float retryBoost
        {
            get { return _retryBoost; }
            set { _retryBoost = value; }
        }
        /// <summary>
        /// Required, so it is written even when 0.0f. Unlike the other multipliers, it has no
        /// DefaultValue.
        /// </summary>
        private float _acquireCostMultiplier;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"acquireCostMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float acquireCostMultiplier
        {
            get { return _acquireCostMultiplier; }
            set { _acquireCostMultiplier = value; }
        }
        /// <summary>
        /// A non-packed repeated float, so each entry is written as a separate four-byte tag-8
        /// value. For example, 1.0, 1.5 and 2.0 take fifteen bytes (three one-byte keys and twelve
        /// data bytes) and keep their order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<float> _enhanceCostMultiplier = new global::System.Collections.Generic.List<float>();
        [global::ProtoBuf.ProtoMember(8, Name = @"enhanceCostMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public global::System.Collections.Generic.List<float> enhanceCostMultiplier
        { get { return _enhanceCostMultiplier; } }

        /// <summary>
        /// An optional ZigZag int: 0 is omitted, and a negative value such as -10 is written as 19
        /// in one byte.
        /// </summary>
        private int _discardValue = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"discardValue", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int discardValue
        {
            get { return _discardValue; }
            set { _discardValue = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
