/*
 * Defines Protocol Buffers messages through protobuf-net attributes, tying each property to a
 * fixed field number and an integer encoding. Entity is the central record: it nests a list of
 * EntityUpgrade items, an optional InterceptionTimers and an optional EntityOversight.
 * UpdateEntityState carries a list of these records, and RequestEntityOversight carries a single
 * one. Types that also implement IProtocolBufferData and IStreamableData expose a constant
 * PacketId through GetPacketId, and read and write themselves by handing the stream to the one
 * shared Dispatch.Serializer. Every type keeps fields it does not declare in its own extension
 * object, so they survive a read followed by a rewrite.
 */
using Lorsalio.Websocket;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace Lorsalio.Server {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InterceptionTimers")]
	public partial class InterceptionTimers : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Four optional 64-bit times. A field still equal to 0 matches its DefaultValue and is
		/// left out of the output, so an all-zero instance encodes to no bytes. When a field is
		/// absent on reading, it stays at the 0 set here.
		/// </summary>
		private long _startTime = default(long);
		/// <summary>
		/// TwosComplement writes a standard varint: values from 0 to 127 fit in one byte, while any
		/// negative value takes the full ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long startTime {
			get { return _startTime; }
			set { _startTime = value; }
		}
		private long _endTime = default(long);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long endTime {
			get { return _endTime; }
			set { _endTime = value; }
		}
		private long _cooldownStartTime = default(long);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"cooldownStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long cooldownStartTime {
			get { return _cooldownStartTime; }
			set { _cooldownStartTime = value; }
		}
		private long _cooldownEndTime = default(long);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"cooldownEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long cooldownEndTime {
			get { return _cooldownEndTime; }
			set { _cooldownEndTime = value; }
		}
		/// <summary>
		/// Holds fields this contract does not declare. GetExtensionObject creates it lazily, only
		/// when createIfMissing is true, so a message with no unknown fields carries no extra
		/// storage; every type in this namespace follows the same pattern.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Entity")]
	public partial class Entity : global::ProtoBuf.IExtensible {
		/// <summary>
		/// These initial values must agree with the DefaultValue attributes below. A field equal to
		/// its DefaultValue is not written, and on reading an absent field keeps its initial value,
		/// so a mismatch would turn an omitted value into a different one after a round trip.
		/// </summary>
		private string idField = @"";
		private int _type = default(int);
		/// <summary>
		/// Level starts at -1 rather than 0, matching DefaultValue(-1) on the property. A level of
		/// 0 is therefore written explicitly, while -1 is omitted and restored from this
		/// initializer on the reading side.
		/// </summary>
		private int _level = -1;
		/// <summary>
		/// Both lists are created once and never replaced, and their properties have no setters.
		/// Deserialization therefore adds into these same instances, and code that reuses an Entity
		/// must clear them first or entries pile up.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _location = new global::System.Collections.Generic.List<int>();
		private readonly global::System.Collections.Generic.List<EntityUpgrade> _upgrades = new global::System.Collections.Generic.List<EntityUpgrade>();
		private int _squadType = default(int);
		/// <summary>
		/// Null means the nested message is absent: DefaultValue(null) keeps it out of the output,
		/// and a read with no field 7 leaves it null. Code reading interceptionTimers has to check
		/// for null before touching its times.
		/// </summary>
		private InterceptionTimers _interceptionTimers = null;
		private long _lastClearTime = default(long);
		private bool _closed = false;
		/// <summary>
		/// Follows the same null-means-absent rule as _interceptionTimers. EntityOversight is also
		/// a standalone packet, so the same type appears both nested here as field 10 and at top
		/// level.
		/// </summary>
		private EntityOversight _oversight = null;

		[global::System.Diagnostics.DebuggerNonUserCode]
		public Entity() { }

		/// <summary>
		/// The empty string is the default and is not written, so the receiver gets an empty id
		/// back and cannot tell an empty id from a missing one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id {
			get { return idField; }
			set { idField = value; }
		}
		/// <summary>
		/// ZigZag maps signed values to small unsigned ones before the varint: -1 becomes 1 and 1
		/// becomes 2, so small negative types take one byte each.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type {
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// Level uses TwosComplement, so writing its default of -1 would cost ten bytes. Because -1
		/// equals the DefaultValue it is skipped, and only levels other than -1 reach the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(-1)]
		public int level {
			get { return _level; }
			set { _level = value; }
		}
		/// <summary>
		/// Repeated but not packed: each coordinate gets its own tag plus a ZigZag varint. For
		/// example, a location of [3, -2] becomes two separate field-4 entries holding 6 and 3, in
		/// list order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name = @"location", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public global::System.Collections.Generic.List<int> location => _location;
		/// <summary>
		/// Each upgrade is written as a nested, length-delimited EntityUpgrade message in list
		/// order; an empty list writes nothing at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name = @"upgrades", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<EntityUpgrade> upgrades => _upgrades;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"squadType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int squadType {
			get { return _squadType; }
			set { _squadType = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"interceptionTimers", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public InterceptionTimers interceptionTimers {
			get { return _interceptionTimers; }
			set { _interceptionTimers = value; }
		}
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"lastClearTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long lastClearTime {
			get { return _lastClearTime; }
			set { _lastClearTime = value; }
		}
		/// <summary>
		/// False is the default and is omitted, so only a closed entity writes field 9.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"closed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool closed {
			get { return _closed; }
			set { _closed = value; }
		}
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"oversight", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public EntityOversight oversight {
			get { return _oversight; }
			set { _oversight = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EntityUpgrade")]
	public partial class EntityUpgrade : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Follows the same initializer rules as Entity: an empty id, a level of -1, times of 0 and
		/// excludeFromQueue false are all omitted when written and restored from these initializers
		/// when absent.
		/// </summary>
		private string idField = @"";
		private long _startTime = default(long);
		private long _endTime = default(long);
		private int _level = -1;
		private bool _excludeFromQueue = false;

		[global::System.Diagnostics.DebuggerNonUserCode]
		public EntityUpgrade() { }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id {
			get { return idField; }
			set { idField = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long startTime {
			get { return _startTime; }
			set { _startTime = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long endTime {
			get { return _endTime; }
			set { _endTime = value; }
		}
		/// <summary>
		/// As with Entity.level, -1 is skipped, so TwosComplement's ten-byte cost for negatives
		/// never applies to the default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(-1)]
		public int level {
			get { return _level; }
			set { _level = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"excludeFromQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool excludeFromQueue {
			get { return _excludeFromQueue; }
			set { _excludeFromQueue = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BuffLimitationDefinition")]
	public partial class BuffLimitationDefinition : global::ProtoBuf.IExtensible {
		/// <summary>
		/// _type has no initializer and its property is IsRequired, so it is written every time,
		/// even when it is 0. The other three members are optional. The type has no PacketId or
		/// stream methods of its own.
		/// </summary>
		private int _type;
		private bool _isVirtual = false;
		/// <summary>
		/// childBuffs and blockedBy are packed: all values go into one length-delimited block after
		/// a single tag. For example, [1, -1] ZigZag-encodes to the bytes 2 and 1 behind a length
		/// of 2, instead of one tag per value as in Entity.location.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _childBuffs = new global::System.Collections.Generic.List<int>();
		private readonly global::System.Collections.Generic.List<int> _blockedBy = new global::System.Collections.Generic.List<int>();

		[global::System.Diagnostics.DebuggerNonUserCode]
		public BuffLimitationDefinition() { }

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int type {
			get => _type;
			set => _type = value;
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"isVirtual", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool isVirtual {
			get { return _isVirtual; }
			set { _isVirtual = value; }
		}
		[global::ProtoBuf.ProtoMember(3, Name = @"childBuffs", DataFormat = global::ProtoBuf.DataFormat.ZigZag, Options = MemberSerializationOptions.Packed)]
		public global::System.Collections.Generic.List<int> childBuffs => _childBuffs;

		[global::ProtoBuf.ProtoMember(4, Name = @"blockedBy", DataFormat = global::ProtoBuf.DataFormat.ZigZag, Options = MemberSerializationOptions.Packed)]
		public global::System.Collections.Generic.List<int> blockedBy => _blockedBy;

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EntityOversight")]
	public partial class EntityOversight : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData {
		/// <summary>
		/// Two optional times, each omitted while it is 0.
		/// </summary>
		private long _endTime = default(long);
		private long _cooldownEndTime = default(long);

		[global::System.Diagnostics.DebuggerNonUserCode]
		public EntityOversight() { }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long endTime {
			get { return _endTime; }
			set { _endTime = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"cooldownEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long cooldownEndTime {
			get { return _cooldownEndTime; }
			set { _cooldownEndTime = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		/// <summary>
		/// Instance accessor for the type's constant, so code holding only an object can read the
		/// identifier.
		/// </summary>
		public int GetPacketId() => PacketId;
		/// <summary>
		/// Keep this distinct from the other PacketId constants in this namespace, which all differ
		/// from one another.
		/// </summary>
		public const int PacketId = -1177541498;
		/// <summary>
		/// Writes only the message body through Dispatch.Serializer. Nothing here writes PacketId
		/// or a length, so this method puts no type marker into the stream.
		/// </summary>
		public void WriteToStream(System.IO.Stream stream) {
			Dispatch.Serializer.Serialize(stream, this);
		}
		/// <summary>
		/// Asks the serializer for exactly EntityOversight, with null as the second argument, and
		/// casts the result. Because the target type is fixed, the caller must already know which
		/// message the stream holds.
		/// </summary>
		public static EntityOversight ReadFromStream(System.IO.Stream stream) {
			return (EntityOversight)Dispatch.Serializer.Deserialize(stream, null, typeof(EntityOversight));
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RequestEntityState")]
	public partial class RequestEntityState : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData {
		/// <summary>
		/// Carries only an entity id. An empty id is the default and is not written, so a request
		/// for the empty id encodes to no bytes.
		/// </summary>
		private string idField = @"";

		[global::System.Diagnostics.DebuggerNonUserCode]
		public RequestEntityState() { }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id {
			get { return idField; }
			set { idField = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		public int GetPacketId() => PacketId;
		public const int PacketId = -647333761;
		public void WriteToStream(System.IO.Stream stream) {
			Dispatch.Serializer.Serialize(stream, this);
		}
		public static RequestEntityState ReadFromStream(System.IO.Stream stream) {
			// Uses the same fixed-type read as every other message here; the cast matches the type
			// passed in.
			return (RequestEntityState)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestEntityState));
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UpdateEntityState")]
	public partial class UpdateEntityState : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData {
		/// <summary>
		/// Entities are sent as repeated nested messages in list order. An empty list produces an
		/// empty body, and a read fills this same readonly list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Entity> _entities = new global::System.Collections.Generic.List<Entity>();

		[global::System.Diagnostics.DebuggerNonUserCode]
		public UpdateEntityState() { }

		[global::ProtoBuf.ProtoMember(1, Name = @"entities", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Entity> entities => _entities;

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		public int GetPacketId() => PacketId;
		public const int PacketId = -225350203;
		public void WriteToStream(System.IO.Stream stream) {
			Dispatch.Serializer.Serialize(stream, this);
		}
		public static UpdateEntityState ReadFromStream(System.IO.Stream stream) {
			return (UpdateEntityState)Dispatch.Serializer.Deserialize(stream, null, typeof(UpdateEntityState));
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RequestEntityUpgrade")]
	public partial class RequestEntityUpgrade : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData {
		/// <summary>
		/// Mixes optional and required fields. id and instant are omitted at their defaults, while
		/// type and level are IsRequired and always written. Unlike Entity.level, level here starts
		/// at 0, not -1.
		/// </summary>
		private string idField = @"";
		private int _type;
		private int _level;
		private readonly global::System.Collections.Generic.List<int> _location = new global::System.Collections.Generic.List<int>();
		private bool _instant = false;

		[global::System.Diagnostics.DebuggerNonUserCode]
		public RequestEntityUpgrade() { }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id {
			get { return idField; }
			set { idField = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int type {
			get => _type;
			set => _type = value;
		}
		/// <summary>
		/// Because level is required and uses TwosComplement, a negative level is always written
		/// and costs ten bytes; no default exists to skip it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level {
			get => _level;
			set => _level = value;
		}
		/// <summary>
		/// Location uses the same unpacked ZigZag encoding as Entity.location, so each coordinate
		/// is written the same way in both lists.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name = @"location", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public global::System.Collections.Generic.List<int> location => _location;

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"instant", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool instant {
			get { return _instant; }
			set { _instant = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		public int GetPacketId() => PacketId;
		public const int PacketId = -1946482038;
		public void WriteToStream(System.IO.Stream stream) {
			Dispatch.Serializer.Serialize(stream, this);
		}
		public static RequestEntityUpgrade ReadFromStream(System.IO.Stream stream) {
			return (RequestEntityUpgrade)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestEntityUpgrade));
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RequestEntityCancelUpgrade")]
	public partial class RequestEntityCancelUpgrade : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData {
		/// <summary>
		/// Starts null, unlike the optional id fields elsewhere, which start empty. It is
		/// IsRequired with no DefaultValue, so it has no omitted case to fall back on.
		/// </summary>
		private string _entityId;

		[global::System.Diagnostics.DebuggerNonUserCode]
		public RequestEntityCancelUpgrade() { }

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"entityId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string entityId {
			get => _entityId;
			set => _entityId = value;
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		public int GetPacketId() => PacketId;
		public const int PacketId = 1983024176;
		public void WriteToStream(System.IO.Stream stream) {
			Dispatch.Serializer.Serialize(stream, this);
		}
		public static RequestEntityCancelUpgrade ReadFromStream(System.IO.Stream stream) {
			return (RequestEntityCancelUpgrade)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestEntityCancelUpgrade));
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RequestEntitySpeedup")]
	public partial class RequestEntitySpeedup : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData {
		/// <summary>
		/// id and speedupType are required and start unset, as null and 0. amount is optional, and
		/// an amount of 0 is left out, so a receiver cannot tell zero from absent.
		/// </summary>
		private string idField;
		private int _speedupType;
		private int _amount = default(int);

		[global::System.Diagnostics.DebuggerNonUserCode]
		public RequestEntitySpeedup() { }

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string id {
			get => idField;
			set => idField = value;
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"speedupType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int speedupType {
			get => _speedupType;
			set => _speedupType = value;
		}
		/// <summary>
		/// amount uses TwosComplement while speedupType uses ZigZag, so a negative amount takes ten
		/// bytes where a small negative speedupType takes one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int amount {
			get { return _amount; }
			set { _amount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		public int GetPacketId() => PacketId;
		public const int PacketId = 571246992;
		public void WriteToStream(System.IO.Stream stream) {
			Dispatch.Serializer.Serialize(stream, this);
		}
		public static RequestEntitySpeedup ReadFromStream(System.IO.Stream stream) {
			return (RequestEntitySpeedup)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestEntitySpeedup));
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RequestVipTimeExtension")]
	public partial class RequestVipTimeExtension : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData {
		/// <summary>
		/// Wraps a single required VipTimeExtension, nested as field 1. The field starts null.
		/// </summary>
		private VipTimeExtension _extension;

		[global::System.Diagnostics.DebuggerNonUserCode]
		public RequestVipTimeExtension() { }

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"extension", DataFormat = global::ProtoBuf.DataFormat.Default)]

		public VipTimeExtension extension {
			get { return _extension; }
			set { _extension = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		public int GetPacketId() => PacketId;
		public const int PacketId = 956698468;
		public void WriteToStream(System.IO.Stream stream) {
			Dispatch.Serializer.Serialize(stream, this);
		}
		public static RequestVipTimeExtension ReadFromStream(System.IO.Stream stream) {
			return (RequestVipTimeExtension)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestVipTimeExtension));
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RequestVipXpIncrease")]
	public partial class RequestVipXpIncrease : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData {
		/// <summary>
		/// Same shape as RequestVipTimeExtension, with a VipXpIncrease payload that starts null.
		/// </summary>
		private VipXpIncrease _increase;

		[global::System.Diagnostics.DebuggerNonUserCode]
		public RequestVipXpIncrease() { }

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"increase", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public VipXpIncrease increase {
			get { return _increase; }
			set { _increase = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		public int GetPacketId() => PacketId;
		public const int PacketId = -111497432;
		public void WriteToStream(System.IO.Stream stream) {
			Dispatch.Serializer.Serialize(stream, this);
		}
		public static RequestVipXpIncrease ReadFromStream(System.IO.Stream stream) {
			return (RequestVipXpIncrease)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestVipXpIncrease));
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RequestVipRewardsCollect")]
	public partial class RequestVipRewardsCollect : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData {
		/// <summary>
		/// upToLevel is required and ZigZag-encoded, so it is always written, including 0, and
		/// small negatives stay short: -2 encodes as 3.
		/// </summary>
		private int _upToLevel;

		[global::System.Diagnostics.DebuggerNonUserCode]
		public RequestVipRewardsCollect() { }

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"upToLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int upToLevel {
			get => _upToLevel;
			set => _upToLevel = value;
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		public int GetPacketId() => PacketId;
		public const int PacketId = 1371566132;
		public void WriteToStream(System.IO.Stream stream) {
			Dispatch.Serializer.Serialize(stream, this);
		}
		public static RequestVipRewardsCollect ReadFromStream(System.IO.Stream stream) {
			return (RequestVipRewardsCollect)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestVipRewardsCollect));
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RequestEntityRemoval")]
	public partial class RequestEntityRemoval : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData {
		/// <summary>
		/// Both fields are required. id starts null and instant starts false, and instant is
		/// written even when false because IsRequired overrides omission of defaults.
		/// </summary>
		private string idField;
		private bool _instant;

		[global::System.Diagnostics.DebuggerNonUserCode]
		public RequestEntityRemoval() { }

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string id {
			get => idField;
			set => idField = value;
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"instant", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool instant {
			get => _instant;
			set => _instant = value;
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		public int GetPacketId() => PacketId;
		public const int PacketId = -623474598;
		public void WriteToStream(System.IO.Stream stream) {
			Dispatch.Serializer.Serialize(stream, this);
		}
		public static RequestEntityRemoval ReadFromStream(System.IO.Stream stream) {
			return (RequestEntityRemoval)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestEntityRemoval));
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RequestEntityOversight")]
	public partial class RequestEntityOversight : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData {
		/// <summary>
		/// Carries a whole Entity as a length-delimited nested message, so every Entity rule
		/// applies inside it, including omitted defaults and possibly null nested timers and
		/// oversight.
		/// </summary>
		private Entity _entity;

		[global::System.Diagnostics.DebuggerNonUserCode]
		public RequestEntityOversight() { }

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"entity", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public Entity entity {
			get => _entity;
			set => _entity = value;
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		public int GetPacketId() => PacketId;
		public const int PacketId = 105025079;
		public void WriteToStream(System.IO.Stream stream) {
			Dispatch.Serializer.Serialize(stream, this);
		}
		public static RequestEntityOversight ReadFromStream(System.IO.Stream stream) {
			return (RequestEntityOversight)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestEntityOversight));
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RequestResetHeroResearch")]
	public partial class RequestResetHeroResearch : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData {
		/// <summary>
		/// Declares no fields. Unless unknown fields were retained, the body WriteToStream produces
		/// is empty, and the message is told apart only by its type and PacketId.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public RequestResetHeroResearch() { }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		public int GetPacketId() => PacketId;
		public const int PacketId = 1164333045;
		public void WriteToStream(System.IO.Stream stream) {
			Dispatch.Serializer.Serialize(stream, this);
		}
		public static RequestResetHeroResearch ReadFromStream(System.IO.Stream stream) {
			return (RequestResetHeroResearch)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestResetHeroResearch));
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RequestGameDefinitions")]
	public partial class RequestGameDefinitions : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData {
		/// <summary>
		/// Also has no fields, like RequestResetHeroResearch, so its empty body carries no
		/// arguments.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public RequestGameDefinitions() { }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		public int GetPacketId() => PacketId;
		public const int PacketId = 1966958527;
		public void WriteToStream(System.IO.Stream stream) {
			Dispatch.Serializer.Serialize(stream, this);
		}
		public static RequestGameDefinitions ReadFromStream(System.IO.Stream stream) {
			return (RequestGameDefinitions)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestGameDefinitions));
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NotifyGameDefinitionsReloaded")]
	public partial class NotifyGameDefinitionsReloaded : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData {
		/// <summary>
		/// Also has no fields. A field added later would need a new number, and a reader built from
		/// this contract would keep that field in extensionObject rather than fail.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public NotifyGameDefinitionsReloaded() { }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		public int GetPacketId() => PacketId;
		public const int PacketId = 671725213;
		public void WriteToStream(System.IO.Stream stream) {
			Dispatch.Serializer.Serialize(stream, this);
		}
		public static NotifyGameDefinitionsReloaded ReadFromStream(System.IO.Stream stream) {
			return (NotifyGameDefinitionsReloaded)Dispatch.Serializer.Deserialize(stream, null, typeof(NotifyGameDefinitionsReloaded));
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ClaimGift")]
	public partial class ClaimGift : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData {
		/// <summary>
		/// Unlike the other types, declares no explicit constructor and relies on the implicit
		/// parameterless one. giftId starts null and is IsRequired.
		/// </summary>
		private string _giftId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"giftId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string giftId {
			get => _giftId;
			set => _giftId = value;
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		public int GetPacketId() => PacketId;
		public const int PacketId = 1702045548;
		public void WriteToStream(System.IO.Stream stream) {
			Dispatch.Serializer.Serialize(stream, this);
		}
		/// <summary>
		/// The cast succeeds because the serializer is asked for exactly ClaimGift.
		/// </summary>
		public static ClaimGift ReadFromStream(System.IO.Stream stream) {
			return (ClaimGift)Dispatch.Serializer.Deserialize(stream, null, typeof(ClaimGift));
		}
	}
}
