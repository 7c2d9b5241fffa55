/*
 * Defines the protobuf-net message contracts for resource amounts, hero equipment and its slots,
 * entity definitions, and the asset references they carry: images, sounds and colours. Each class
 * keeps private backing fields behind properties. Their ProtoMember attributes give the wire field
 * number and the integer encoding. protobuf-net reads and writes by those numbers, so renumbering
 * a member breaks compatibility with bytes already written. Three classes also implement the
 * Lorsalio.Websocket interfaces, exposing a packet id and WriteToStream/ReadFromStream, both of
 * which go through the shared Dispatch.Serializer. The remaining classes have no packet id of
 * their own. Every class holds an extension object, so fields it does not declare survive a read
 * followed by a rewrite.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using ProtoBuf;
using Lorsalio.Websocket;
using global::System.ComponentModel;
namespace Lorsalio.Server
{
    /// <summary>
    /// Pairs a resource type with a 64-bit amount and a level. All three members are optional, so a
    /// zero value is left off the wire and reads back as zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResourceAmount")]
    public class ResourceAmount : global::ProtoBuf.IExtensible
    {
        public ResourceAmount() {}
        /// <summary>
        /// Stays null until Extensible.GetExtensionObject is asked to create it. Once created, it
        /// buffers any fields whose numbers this class does not declare, so they are written back
        /// out instead of being dropped.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The explicit interface implementation keeps the method off the public surface;
        /// protobuf-net reaches it through IExtensible. The field is passed by ref so the helper
        /// can store a newly created extension back into it.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// The initializer must agree with the DefaultValue attribute. protobuf-net skips writing a
        /// member that equals its DefaultValue, and a field missing on read keeps the initializer's
        /// value, so the two must match for a round trip to give the same object.
        /// </summary>
        private int _type = default(int);
        /// <summary>
        /// ZigZag maps signed values before varint encoding: 0→0, -1→1, 1→2, -2→3. A negative type
        /// therefore costs one byte, where TwosComplement would spend ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private long _amount = default(long);
        /// <summary>
        /// Plain varint encoding: an amount of 300 is written as the two bytes 0xAC 0x02, but any
        /// negative amount takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
    }

    /// <summary>
    /// Holds a resource type, a 32-bit amount, two timing values, and a list of levels. This amount
    /// is an int, while ResourceAmount.amount is a long, so copying a value above 2,147,483,647
    /// from that class into this one overflows.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResourceInventoryInfo")]
    public class ResourceInventoryInfo : global::ProtoBuf.IExtensible
    {
        public ResourceInventoryInfo() {}
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _amount = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        private int _msUntilNextTick = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"msUntilNextTick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int msUntilNextTick
        {
            get { return _msUntilNextTick; }
            set { _msUntilNextTick = value; }
        }
        private long _lastUpdate = default(long);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lastUpdate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long lastUpdate
        {
            get { return _lastUpdate; }
            set { _lastUpdate = value; }
        }
        /// <summary>
        /// The list is created once and has no setter. protobuf-net fills it by adding entries
        /// during deserialization, so it is never null and starts empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _levels = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Packed writes all entries as one length-delimited block instead of one tag per value.
        /// For example, levels [1,2,3] take a tag byte, a length byte and three data bytes (five
        /// bytes), where the unpacked form would take six.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"levels", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<int> levels
        {
            get { return _levels; }
        }

    }

    /// <summary>
    /// Links one equipment id to one slot. The slot is required, so it is written even when it is
    /// 0, while an empty equipmentId is omitted.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquippedHeroEquipment")]
    public class EquippedHeroEquipment : global::ProtoBuf.IExtensible
    {
        public EquippedHeroEquipment() {}
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Starts as an empty string, matching its DefaultValue. An unset id is therefore not
        /// written, and a missing field reads back as empty rather than null.
        /// </summary>
        private string _equipmentId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"equipmentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string equipmentId
        {
            get { return _equipmentId; }
            set { _equipmentId = value; }
        }
        private int _slot;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int slot
        {
            get { return _slot; }
            set { _slot = value; }
        }
    }

    //  -469255543
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateEquippedState")]
    public class UpdateEquippedState : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// UpdateEquippedState carries the equipped items as repeated field 1, one nested
        /// EquippedHeroEquipment per entry in list order. With no entries, nothing is written for
        /// that field and the body is empty.
        /// </summary>
        public UpdateEquippedState() {}
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Read-only reference: callers add or clear entries on this list rather than assigning a
        /// new one, and deserialization appends into it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EquippedHeroEquipment> _equippedItems = new global::System.Collections.Generic.List<EquippedHeroEquipment>();
        [global::ProtoBuf.ProtoMember(1, Name=@"equippedItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EquippedHeroEquipment> equippedItems
        {
            get { return _equippedItems; }
        }

        /// <summary>
        /// This is the same value as the comment above the class. GetPacketId returns it, so code
        /// that holds only the interface can tell the message types apart. The three packet classes
        /// in this file each use a different value.
        /// </summary>
        public const int PacketId = -469255543;
        public int GetPacketId() => PacketId;

        /// <summary>
        /// Writes only the ProtoMember fields of this object. PacketId is a const rather than a
        /// member, so it never appears in this output.
        /// </summary>
        public void WriteToStream(Stream stream)
            => Dispatch.Serializer.Serialize(stream, this);

        /// <summary>
        /// The static counterpart of WriteToStream: it passes no existing instance (null) plus the
        /// target type, then casts the result. protobuf reads fields until the stream ends, so the
        /// stream should hold just this message's bytes.
        /// </summary>
        public static UpdateEquippedState ReadFromStream(Stream stream)
            => (UpdateEquippedState)Dispatch.Serializer.Deserialize(stream, null, typeof(UpdateEquippedState));
    }

    //  -895191596
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ModifyEquipment")]
    public class ModifyEquipment : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// Names one equipment id and one slot. Its members mirror EquippedHeroEquipment exactly,
        /// with the same numbers, defaults and encodings, so the bytes of one parse as the other.
        /// </summary>
        public ModifyEquipment() {}
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private string _equipmentId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"equipmentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string equipmentId
        {
            get { return _equipmentId; }
            set { _equipmentId = value; }
        }
        private int _slot;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int slot
        {
            get { return _slot; }
            set { _slot = value; }
        }

        public const int PacketId = -895191596;
        public int GetPacketId() => PacketId;

        /// <summary>
        /// Same pattern as the other packet classes: only the two members are serialized, never
        /// PacketId.
        /// </summary>
        public void WriteToStream(Stream stream)
            => Dispatch.Serializer.Serialize(stream, this);

        public static ModifyEquipment ReadFromStream(Stream stream)
            => (ModifyEquipment)Dispatch.Serializer.Deserialize(stream, null, typeof(ModifyEquipment));
    }

    /// <summary>
    /// Describes an equipment slot type with a sort value and lists of labels and images. Both type
    /// and sort are required and always written, while the lists are repeated and start empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipmentSlotDefinition")]
    public class EquipmentSlotDefinition : global::ProtoBuf.IExtensible
    {
        public EquipmentSlotDefinition() {}
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _sort;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sort", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int sort
        {
            get { return _sort; }
            set { _sort = value; }
        }
        private readonly global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
        [global::ProtoBuf.ProtoMember(3, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Label> label
        {
            get { return _label; }
        }

        private readonly global::System.Collections.Generic.List<Image> _image = new global::System.Collections.Generic.List<Image>();
        [global::ProtoBuf.ProtoMember(4, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Image> image
        {
            get { return _image; }
        }

    }

    /// <summary>
    /// One owned equipment item: id, level, type, float stat deltas and an expiry value. The first
    /// three members are required, so they are written on every serialization, including a level of
    /// 0 and a type of 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroEquipment")]
    public class HeroEquipment : global::ProtoBuf.IExtensible
    {
        public HeroEquipment() {}
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Unlike the other equipmentId fields in this file, this one has no initializer, so it
        /// starts null until assigned.
        /// </summary>
        private string _equipmentId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equipmentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string equipmentId
        {
            get { return _equipmentId; }
            set { _equipmentId = value; }
        }
        private int _level;
        /// <summary>
        /// level uses plain varint while type uses ZigZag, and a reader must use the same format.
        /// For example, a type of -2 is written as 3, and decoding it as plain varint would give 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private readonly global::System.Collections.Generic.List<float> _statDeltas = new global::System.Collections.Generic.List<float>();
        /// <summary>
        /// Each float takes four fixed bytes after its tag. The list is not marked Packed, so every
        /// entry carries its own one-byte tag, and three deltas cost 15 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"statDeltas", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public global::System.Collections.Generic.List<float> statDeltas
        {
            get { return _statDeltas; }
        }

        /// <summary>
        /// Optional with a default of 0, so 0 is not written. A reader cannot tell an item whose
        /// expiry was set to 0 from one that never had it set.
        /// </summary>
        private long _expiryTime = default(long);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"expiryTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long expiryTime
        {
            get { return _expiryTime; }
            set { _expiryTime = value; }
        }
    }

    //  665312492
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateEquipmentState")]
    public class UpdateEquipmentState : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// UpdateEquipmentState carries added items as full HeroEquipment records and removed items
        /// as plain id strings. Either list may be empty, and an empty list writes nothing for its
        /// field.
        /// </summary>
        public UpdateEquipmentState() {}
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private readonly global::System.Collections.Generic.List<HeroEquipment> _equipmentAdded = new global::System.Collections.Generic.List<HeroEquipment>();
        [global::ProtoBuf.ProtoMember(1, Name=@"equipmentAdded", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<HeroEquipment> equipmentAdded
        {
            get { return _equipmentAdded; }
        }

        /// <summary>
        /// Each id is written as length-prefixed UTF-8 with its own tag; protobuf does not pack
        /// repeated strings.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _equipmentRemoved = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(2, Name=@"equipmentRemoved", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> equipmentRemoved
        {
            get { return _equipmentRemoved; }
        }

        public const int PacketId = 665312492;
        public int GetPacketId() => PacketId;

        public void WriteToStream(Stream stream)
            => Dispatch.Serializer.Serialize(stream, this);

        public static UpdateEquipmentState ReadFromStream(Stream stream)
            => (UpdateEquipmentState)Dispatch.Serializer.Deserialize(stream, null, typeof(UpdateEquipmentState));
    }

    /// <summary>
    /// A stat type with a float value. The type is required, while a value of 0.0 is optional and
    /// left off the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Stat")]
    public class Stat : global::ProtoBuf.IExtensible
    {
        public Stat() {}
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private float _value = default(float);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float value
        {
            get { return _value; }
            set { _value = value; }
        }
    }

    /// <summary>
    /// References an asset by a type number and an int named crc. Both are required and
    /// ZigZag-encoded, so both are written even when zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Image")]
    public class Image : global::ProtoBuf.IExtensible
    {
        public Image() {}
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _crc;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"crc", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int crc
        {
            get { return _crc; }
            set { _crc = value; }
        }
    }

    /// <summary>
    /// Declares the same two members as Image, with the same numbers, requiredness and encodings,
    /// so the bytes of one parse as the other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Sfx")]
    public class Sfx : global::ProtoBuf.IExtensible
    {
        public Sfx() {}
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _crc;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"crc", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int crc
        {
            get { return _crc; }
            set { _crc = value; }
        }
    }

    /// <summary>
    /// Pairs a skillState with a nested Color message. The rgb member is required and is written
    /// length-prefixed as its own submessage.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ColourMap")]
    public class ColourMap : global::ProtoBuf.IExtensible
    {
        public ColourMap() {}
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private int _skillState;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skillState", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int skillState
        {
            get { return _skillState; }
            set { _skillState = value; }
        }
        private Color _rgb;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rgb", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Color rgb
        {
            get { return _rgb; }
            set { _rgb = value; }
        }
    }

    /// <summary>
    /// Pairs a type with a required bool. A bool is written as a one-byte varint, 0 or 1, and
    /// because it is required it is written even when false.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SquadGrid")]
    public class SquadGrid : global::ProtoBuf.IExtensible
    {
        public SquadGrid() {}
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private bool _value;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool value
        {
            get { return _value; }
            set { _value = value; }
        }
    }

    /// <summary>
    /// Declares the same layout as Image and Sfx (type and crc, both required and ZigZag). This
    /// type is separate from the Color used by ColourMap.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Colour")]
    public class Colour : global::ProtoBuf.IExtensible
    {
        public Colour() {}
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _crc;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"crc", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int crc
        {
            get { return _crc; }
            set { _crc = value; }
        }
    }

    /// <summary>
    /// Holds one entity type's static data in 31 members, numbered 1 through 31 without gaps. Only
    /// type is required: every other scalar is optional with a zero or false default, and every
    /// list starts empty. A definition that sets only type, say 5, therefore serializes to the two
    /// bytes 0x08 0x0A (the tag, then ZigZag 5 = 10).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EntityDefinition")]
    public class EntityDefinition : global::ProtoBuf.IExtensible
    {
        public EntityDefinition() {}
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// A repeated nested message; each Label is written as its own length-delimited entry under
        /// field 2, and the order of entries is kept.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
        [global::ProtoBuf.ProtoMember(2, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Label> label
        {
            get { return _label; }
        }

        /// <summary>
        /// Upgrade definitions read back in the order they were written, which matters if callers
        /// index them by position.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EntityUpgradeDefinition> _upgrades = new global::System.Collections.Generic.List<EntityUpgradeDefinition>();
        [global::ProtoBuf.ProtoMember(3, Name=@"upgrades", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EntityUpgradeDefinition> upgrades
        {
            get { return _upgrades; }
        }

        private int _variants = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"variants", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int variants
        {
            get { return _variants; }
            set { _variants = value; }
        }
        private int _category = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"category", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int category
        {
            get { return _category; }
            set { _category = value; }
        }
        private int _placement = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"placement", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int placement
        {
            get { return _placement; }
            set { _placement = value; }
        }
        /// <summary>
        /// Optional with a default of 0, so a maxInstances of 0 and a missing maxInstances read
        /// back identically.
        /// </summary>
        private int _maxInstances = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"maxInstances", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxInstances
        {
            get { return _maxInstances; }
            set { _maxInstances = value; }
        }
        private int _researchCategory = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"researchCategory", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int researchCategory
        {
            get { return _researchCategory; }
            set { _researchCategory = value; }
        }
        private readonly global::System.Collections.Generic.List<Image> _image = new global::System.Collections.Generic.List<Image>();
        [global::ProtoBuf.ProtoMember(9, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Image> image
        {
            get { return _image; }
        }

        /// <summary>
        /// Like the other bool members here, this defaults to false and is written only when true.
        /// </summary>
        private bool _canDelete = default(bool);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"canDelete", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool canDelete
        {
            get { return _canDelete; }
            set { _canDelete = value; }
        }
        private bool _startLocked = default(bool);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"startLocked", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool startLocked
        {
            get { return _startLocked; }
            set { _startLocked = value; }
        }
        private int _secondaryType = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"secondaryType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int secondaryType
        {
            get { return _secondaryType; }
            set { _secondaryType = value; }
        }
        /// <summary>
        /// The C# keyword class needs the @ prefix to serve as a property name. The wire Name stays
        /// "class", so name-based schemas see the plain word.
        /// </summary>
        private int _class = default(int);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"class", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int @class
        {
            get { return _class; }
            set { _class = value; }
        }
        private int _sortOrder = default(int);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"sortOrder", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; }
        }
        private int _fieldHPBoost = default(int);
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"fieldHPBoost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fieldHPBoost
        {
            get { return _fieldHPBoost; }
            set { _fieldHPBoost = value; }
        }
        private bool _allowAttackLandOnly = default(bool);
        /// <summary>
        /// From field 16 onward, each tag takes two bytes instead of one, because field numbers
        /// above 15 no longer fit in a single tag byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"allowAttackLandOnly", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool allowAttackLandOnly
        {
            get { return _allowAttackLandOnly; }
            set { _allowAttackLandOnly = value; }
        }
        private int _row = default(int);
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"row", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int row
        {
            get { return _row; }
            set { _row = value; }
        }
        private int _tier = default(int);
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"tier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tier
        {
            get { return _tier; }
            set { _tier = value; }
        }
        private int _skillType = default(int);
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"skillType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skillType
        {
            get { return _skillType; }
            set { _skillType = value; }
        }
        private readonly global::System.Collections.Generic.List<int> _skillSubTypes = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// ZigZag but not packed: each sub-type gets its own two-byte tag. For example, [-1, 1] is
        /// written as tag,1,tag,2, six bytes in all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, Name=@"skillSubTypes", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public global::System.Collections.Generic.List<int> skillSubTypes
        {
            get { return _skillSubTypes; }
        }

        /// <summary>
        /// Each EntityLoot entry is written as a separate length-delimited submessage under field
        /// 21 and is appended in stream order on read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EntityLoot> _loot = new global::System.Collections.Generic.List<EntityLoot>();
        [global::ProtoBuf.ProtoMember(21, Name=@"loot", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EntityLoot> loot
        {
            get { return _loot; }
        }

        private bool _preventInstant = default(bool);
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"preventInstant", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool preventInstant
        {
            get { return _preventInstant; }
            set { _preventInstant = value; }
        }
        private readonly global::System.Collections.Generic.List<MapBuildingDefinition> _mapBuildings = new global::System.Collections.Generic.List<MapBuildingDefinition>();
        [global::ProtoBuf.ProtoMember(23, Name=@"mapBuildings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MapBuildingDefinition> mapBuildings
        {
            get { return _mapBuildings; }
        }

        /// <summary>
        /// Written as four fixed bytes when non-zero. A value of 0.0 is omitted, like the other
        /// optional members.
        /// </summary>
        private float _fieldHPRecoveryPerHour = default(float);
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"fieldHPRecoveryPerHour", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float fieldHPRecoveryPerHour
        {
            get { return _fieldHPRecoveryPerHour; }
            set { _fieldHPRecoveryPerHour = value; }
        }
        /// <summary>
        /// Has the same encoding and default as fieldHPRecoveryPerHour, so an unset multiplier
        /// reads back as 0.0, not 1.0.
        /// </summary>
        private float _fieldHPRecoveryLevelMultiplier = default(float);
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"fieldHPRecoveryLevelMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float fieldHPRecoveryLevelMultiplier
        {
            get { return _fieldHPRecoveryLevelMultiplier; }
            set { _fieldHPRecoveryLevelMultiplier = value; }
        }
        private int _tag = default(int);
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        private bool _canOversight = default(bool);
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"canOversight", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool canOversight
        {
            get { return _canOversight; }
            set { _canOversight = value; }
        }
        private bool _isMonsterNest = default(bool);
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"isMonsterNest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isMonsterNest
        {
            get { return _isMonsterNest; }
            set { _isMonsterNest = value; }
        }
        /// <summary>
        /// Holds Colour entries (type and crc pairs), which are not the Color type used inside
        /// ColourMap.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Colour> _colour = new global::System.Collections.Generic.List<Colour>();
        [global::ProtoBuf.ProtoMember(29, Name=@"colour", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Colour> colour
        {
            get { return _colour; }
        }

        private int _monsterNestLevel = default(int);
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"monsterNestLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int monsterNestLevel
        {
            get { return _monsterNestLevel; }
            set { _monsterNestLevel = value; }
        }
        /// <summary>
        /// The last member, at field 31. A new member needs a number not used above, or existing
        /// bytes would decode into the wrong property.
        /// </summary>
        private bool _alwaysShowLabel = default(bool);
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"alwaysShowLabel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool alwaysShowLabel
        {
            get { return _alwaysShowLabel; }
            set { _alwaysShowLabel = value; }
        }
    }
}
