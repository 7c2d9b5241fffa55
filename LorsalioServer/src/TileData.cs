/*
 * Defines protobuf-net message contracts for map tiles, for the packets that request and return
 * them, and for the regions and chunks they cover. Data contracts nest inside others:
 * MapDataRegion holds TileData entries, UpdateDetailedTileInfo holds DetailedTileData entries,
 * UpdateTileSquadDataForOwnedTiles wraps one TileSquadDataForOwnedTiles, and RegionRequest lists
 * Chunk entries. Each packet class also has a constant PacketId and hands its own encoding and
 * parsing to Dispatch.Serializer through WriteToStream and a static ReadFromStream. Every contract
 * keeps an extension object, so fields whose tag numbers are not mapped here are kept across a
 * read and a later write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Lorsalio.Websocket;
using ProtoBuf;

namespace Lorsalio.Server {
	/// <summary>
	/// Summary state of one tile, listed in MapDataRegion.fullTiles. Every member is optional, so a
	/// property still at its default costs nothing on the wire. Tags start at 2, so a field 1 sent
	/// by a peer is not mapped and goes into the extension object.
	/// </summary>
	[System.Serializable, ProtoContract(Name=@"TileData")]
	public class TileData : IExtensible
	{
	

		/// <summary>
		/// Coord is a reference type here: its DefaultValue is null, and a null position is left
		/// out when writing.
		/// </summary>
		private Coord _position;
		[ProtoMember(2, IsRequired = false, Name=@"position", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Coord position
		{
			get { return _position; }
			set { _position = value; }
		}

		private int _terrainType = default(int);
		/// <summary>
		/// ZigZag encoding keeps small negative values short, so -1 is sent as 1 in one byte. The
		/// TwosComplement members below need ten bytes for any negative value. Changing a member's
		/// DataFormat makes it unreadable by peers that keep the old one.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"terrainType", DataFormat = DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int terrainType
		{
			get { return _terrainType; }
			set { _terrainType = value; }
		}

		private int _playerIdIndex = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"playerIdIndex", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int playerIdIndex
		{
			get { return _playerIdIndex; }
			set { _playerIdIndex = value; }
		}

		/// <summary>
		/// Read-only and never null, so readers can add items without checking. The deserializer
		/// appends to this list through the getter, and an empty list writes no entries.
		/// </summary>
		private readonly List<BaseTileData> _bases = new List<BaseTileData>();
		[ProtoMember(5, Name=@"bases", DataFormat = DataFormat.Default)]
		public List<BaseTileData> bases
		{
			get { return _bases; }
		}

		/// <summary>
		/// Starts as the empty string, matching its DefaultValue, so an untouched instance does not
		/// write this field, and a reader that finds it absent sees "" rather than null.
		/// </summary>
		private string _extra = "";
		[ProtoMember(6, IsRequired = false, Name=@"extra", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string extra
		{
			get { return _extra; }
			set { _extra = value; }
		}

		private bool _isProtected = default(bool);
		[ProtoMember(7, IsRequired = false, Name=@"isProtected", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool isProtected
		{
			get { return _isProtected; }
			set { _isProtected = value; }
		}

		private int _degradationLevel = default(int);
		[ProtoMember(8, IsRequired = false, Name=@"degradationLevel", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int degradationLevel
		{
			get { return _degradationLevel; }
			set { _degradationLevel = value; }
		}

		/// <summary>
		/// The long members in these contracts use TwosComplement varints: a non-negative value
		/// takes one to ten bytes depending on its size, and any negative value takes ten.
		/// </summary>
		private long _buildingTimeEnd = default(long);
		[ProtoMember(9, IsRequired = false, Name=@"buildingTimeEnd", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long buildingTimeEnd
		{
			get { return _buildingTimeEnd; }
			set { _buildingTimeEnd = value; }
		}

		private bool _teleportingTo = default(bool);
		[ProtoMember(10, IsRequired = false, Name=@"teleportingTo", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool teleportingTo
		{
			get { return _teleportingTo; }
			set { _teleportingTo = value; }
		}
		private bool _teleportingFrom = default(bool);
		[ProtoMember(11, IsRequired = false, Name=@"teleportingFrom", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool teleportingFrom
		{
			get { return _teleportingFrom; }
			set { _teleportingFrom = value; }
		}
		private bool _isLargeBuilding = default(bool);
		[ProtoMember(12, IsRequired = false, Name=@"isLargeBuilding", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool isLargeBuilding
		{
			get { return _isLargeBuilding; }
			set { _isLargeBuilding = value; }
		}
		private long _teleportTimeEnd = default(long);
		[ProtoMember(13, IsRequired = false, Name=@"teleportTimeEnd", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long teleportTimeEnd
		{
			get { return _teleportTimeEnd; }
			set { _teleportTimeEnd = value; }
		}
		/// <summary>
		/// Optional like position; a null value is not written.
		/// </summary>
		private Coord _largeBuildingPosition;
		[ProtoMember(14, IsRequired = false, Name=@"largeBuildingPosition", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Coord largeBuildingPosition
		{
			get { return _largeBuildingPosition; }
			set { _largeBuildingPosition = value; }
		}
		private long _releaseTimerEnd = default(long);
		[ProtoMember(15, IsRequired = false, Name=@"releaseTimerEnd", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long releaseTimerEnd
		{
			get { return _releaseTimerEnd; }
			set { _releaseTimerEnd = value; }
		}
		private bool _isBeingReleased = default(bool);
		[ProtoMember(16, IsRequired = false, Name=@"isBeingReleased", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool isBeingReleased
		{
			get { return _isBeingReleased; }
			set { _isBeingReleased = value; }
		}
		private bool _isDemolishingBuilding = default(bool);
		[ProtoMember(17, IsRequired = false, Name=@"isDemolishingBuilding", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool isDemolishingBuilding
		{
			get { return _isDemolishingBuilding; }
			set { _isDemolishingBuilding = value; }
		}
		/// <summary>
		/// This tile copy of fieldHP is optional. The one in DetailedTileData is required and is
		/// always written, even at zero.
		/// </summary>
		private int _fieldHP = default(int);
		[ProtoMember(18, IsRequired = false, Name=@"fieldHP", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fieldHP
		{
			get { return _fieldHP; }
			set { _fieldHP = value; }
		}
		private long _lastHPUpdateTime = default(long);
		[ProtoMember(19, IsRequired = false, Name=@"lastHPUpdateTime", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long lastHPUpdateTime
		{
			get { return _lastHPUpdateTime; }
			set { _lastHPUpdateTime = value; }
		}
		private long _captureDate = default(long);
		[ProtoMember(20, IsRequired = false, Name=@"captureDate", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long captureDate
		{
			get { return _captureDate; }
			set { _captureDate = value; }
		}
		private string _protectionPrivacyId = "";
		[ProtoMember(21, IsRequired = false, Name=@"protectionPrivacyId", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string protectionPrivacyId
		{
			get { return _protectionPrivacyId; }
			set { _protectionPrivacyId = value; }
		}
		private bool _canTeleportTo = default(bool);
		[ProtoMember(22, IsRequired = false, Name=@"canTeleportTo", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool canTeleportTo
		{
			get { return _canTeleportTo; }
			set { _canTeleportTo = value; }
		}
		/// <summary>
		/// Holds fields with tags not mapped in this class. It is created on demand by
		/// GetExtensionObject and stays null until something needs it.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// Explicit interface implementation, so the extension storage is not visible on the public
		/// surface of the class. protobuf-net calls it with createIfMissing true only when it has
		/// unknown data to store.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Full state of a single tile, returned in UpdateDetailedTileInfo.tiles. Its scalar members
	/// are required, so they are written even when they hold 0. Tag 4 is not mapped and would land
	/// in the extension object.
	/// </summary>
	[System.Serializable, ProtoContract(Name=@"DetailedTileData")]
	public class DetailedTileData : IExtensible
	{
		private Coord _position;
		/// <summary>
		/// Required and a reference type: set it before serializing a DetailedTileData.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"position", DataFormat = DataFormat.Default)]
		public Coord position
		{
			get { return _position; }
			set { _position = value; }
		}

		private int _fieldHP;
		[ProtoMember(2, IsRequired = true, Name=@"fieldHP", DataFormat = DataFormat.TwosComplement)]
		public int fieldHP
		{
			get { return _fieldHP; }
			set { _fieldHP = value; }
		}

		private long _lastBattleTime;
		[ProtoMember(3, IsRequired = true, Name=@"lastBattleTime", DataFormat = DataFormat.TwosComplement)]
		public long lastBattleTime
		{
			get { return _lastBattleTime; }
			set { _lastBattleTime = value; }
		}

		/// <summary>
		/// The three squad lists use tags 5 to 7 here but 1 to 3 in TileSquadDataForOwnedTiles.
		/// They hold the same element type, yet the two messages cannot read each other's bytes.
		/// </summary>
		private readonly List<DetailedTileSquad> _reinforcements = new List<DetailedTileSquad>();
		[ProtoMember(5, Name=@"reinforcements", DataFormat = DataFormat.Default)]
		public List<DetailedTileSquad> reinforcements
		{
			get { return _reinforcements; }
		}

		private readonly List<DetailedTileSquad> _incomingAttacks = new List<DetailedTileSquad>();
		[ProtoMember(6, Name=@"incomingAttacks", DataFormat = DataFormat.Default)]
		public List<DetailedTileSquad> incomingAttacks
		{
			get { return _incomingAttacks; }
		}

		private readonly List<DetailedTileSquad> _incomingReinforcements = new List<DetailedTileSquad>();
		[ProtoMember(7, Name=@"incomingReinforcements", DataFormat = DataFormat.Default)]
		public List<DetailedTileSquad> incomingReinforcements
		{
			get { return _incomingReinforcements; }
		}

		private int _reignCost;
		[ProtoMember(8, IsRequired = true, Name=@"reignCost", DataFormat = DataFormat.TwosComplement)]
		public int reignCost
		{
			get { return _reignCost; }
			set { _reignCost = value; }
		}

		private long _protectionTimeEnd;
		[ProtoMember(9, IsRequired = true, Name=@"protectionTimeEnd", DataFormat = DataFormat.TwosComplement)]
		public long protectionTimeEnd
		{
			get { return _protectionTimeEnd; }
			set { _protectionTimeEnd = value; }
		}

		private long _lastHPUpdateTime;
		[ProtoMember(10, IsRequired = true, Name=@"lastHPUpdateTime", DataFormat = DataFormat.TwosComplement)]
		public long lastHPUpdateTime
		{
			get { return _lastHPUpdateTime; }
			set { _lastHPUpdateTime = value; }
		}

		private long _degradationTimeEnd;
		[ProtoMember(11, IsRequired = true, Name=@"degradationTimeEnd", DataFormat = DataFormat.TwosComplement)]
		public long degradationTimeEnd
		{
			get { return _degradationTimeEnd; }
			set { _degradationTimeEnd = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Request for a rectangle of tiles, bounded by xMin..xMax and yMin..yMax. All four bounds are
	/// required and are sent even when 0.
	/// </summary>
	[System.Serializable, ProtoContract(Name=@"RequestDetailedTileInfo")]
	public class RequestDetailedTileInfo : IExtensible, IProtocolBufferData, IStreamableData
	{
		/// <summary>
		/// Fixed identifier returned by GetPacketId. Peers on both sides must use the same value.
		/// </summary>
		public const int PacketId = 581647835;

		private int _xMin;
		/// <summary>
		/// The tag order here is xMin, xMax, yMin, yMax. UpdateDetailedTileInfo numbers the same
		/// names xMin, yMin, xMax, yMax, so tag numbers cannot be copied between the two classes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"xMin", DataFormat = DataFormat.TwosComplement)]
		public int xMin
		{
			get { return _xMin; }
			set { _xMin = value; }
		}

		private int _xMax;
		[ProtoMember(2, IsRequired = true, Name=@"xMax", DataFormat = DataFormat.TwosComplement)]
		public int xMax
		{
			get { return _xMax; }
			set { _xMax = value; }
		}

		private int _yMin;
		[ProtoMember(3, IsRequired = true, Name=@"yMin", DataFormat = DataFormat.TwosComplement)]
		public int yMin
		{
			get { return _yMin; }
			set { _yMin = value; }
		}

		private int _yMax;
		[ProtoMember(4, IsRequired = true, Name=@"yMax", DataFormat = DataFormat.TwosComplement)]
		public int yMax
		{
			get { return _yMax; }
			set { _yMax = value; }
		}

		
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		/// <summary>
		/// Lets code that only holds the interface read the constant without knowing the concrete
		/// type.
		/// </summary>
		public int GetPacketId() => PacketId;

		/// <summary>
		/// Writes this object's fields as a protobuf message through Dispatch.Serializer. No packet
		/// id is written by this method.
		/// </summary>
		public void WriteToStream(Stream stream)
		{
			Dispatch.Serializer.Serialize(stream, this);
		}

		/// <summary>
		/// Passes null as the existing instance, so the serializer builds a new object, and the
		/// cast fixes the static return type. A caller gets this packet type only by naming it, for
		/// example after reading its PacketId.
		/// </summary>
		public static RequestDetailedTileInfo ReadFromStream(Stream stream)
		{
			return (RequestDetailedTileInfo)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestDetailedTileInfo));
		}
	}

	/// <summary>
	/// Response carrying the requested bounds back together with the detailed tiles found in them.
	/// </summary>
	[System.Serializable, ProtoContract(Name=@"UpdateDetailedTileInfo")]
	public class UpdateDetailedTileInfo : IExtensible, IProtocolBufferData, IStreamableData
	{
		public const int PacketId = 1544070229;

		private int _xMin;
		/// <summary>
		/// Tags follow xMin=1, yMin=2, xMax=3, yMax=4. This is a different layout from
		/// RequestDetailedTileInfo.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"xMin", DataFormat = DataFormat.TwosComplement)]
		public int xMin
		{
			get { return _xMin; }
			set { _xMin = value; }
		}

		private int _yMin;
		[ProtoMember(2, IsRequired = true, Name=@"yMin", DataFormat = DataFormat.TwosComplement)]
		public int yMin
		{
			get { return _yMin; }
			set { _yMin = value; }
		}

		private int _xMax;
		[ProtoMember(3, IsRequired = true, Name=@"xMax", DataFormat = DataFormat.TwosComplement)]
		public int xMax
		{
			get { return _xMax; }
			set { _xMax = value; }
		}

		private int _yMax;
		[ProtoMember(4, IsRequired = true, Name=@"yMax", DataFormat = DataFormat.TwosComplement)]
		public int yMax
		{
			get { return _yMax; }
			set { _yMax = value; }
		}

		/// <summary>
		/// Zero or more DetailedTileData entries, written as repeated tag 5. Nothing in this class
		/// links them to the bounds above.
		/// </summary>
		private readonly List<DetailedTileData> _tiles = new List<DetailedTileData>();
		[ProtoMember(5, Name=@"tiles", DataFormat = DataFormat.Default)]
		public List<DetailedTileData> tiles
		{
			get { return _tiles; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		public int GetPacketId() => PacketId;

		public void WriteToStream(Stream stream)
		{
			Dispatch.Serializer.Serialize(stream, this);
		}

		public static UpdateDetailedTileInfo ReadFromStream(Stream stream)
		{
			return (UpdateDetailedTileInfo)Dispatch.Serializer.Deserialize(stream, null, typeof(UpdateDetailedTileInfo));
		}
	}

	/// <summary>
	/// Squad lists with no position of their own. They reach the wire only inside
	/// UpdateTileSquadDataForOwnedTiles.tileSquadData.
	/// </summary>
	[System.Serializable, ProtoContract(Name=@"TileSquadDataForOwnedTiles")]
	public class TileSquadDataForOwnedTiles : IExtensible
	{

		private readonly List<DetailedTileSquad> _reinforcements = new List<DetailedTileSquad>();
		[ProtoMember(1, Name=@"reinforcements", DataFormat = DataFormat.Default)]
		public List<DetailedTileSquad> reinforcements
		{
			get { return _reinforcements; }
		}

		private readonly List<DetailedTileSquad> _incomingAttacks = new List<DetailedTileSquad>();
		[ProtoMember(2, Name=@"incomingAttacks", DataFormat = DataFormat.Default)]
		public List<DetailedTileSquad> incomingAttacks
		{
			get { return _incomingAttacks; }
		}

		private readonly List<DetailedTileSquad> _incomingReinforcements = new List<DetailedTileSquad>();
		[ProtoMember(3, Name=@"incomingReinforcements", DataFormat = DataFormat.Default)]
		public List<DetailedTileSquad> incomingReinforcements
		{
			get { return _incomingReinforcements; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Has no fields, so its encoded body holds only whatever sits in the extension object. Its
	/// type and PacketId are all it conveys.
	/// </summary>
	[System.Serializable, ProtoContract(Name=@"RequestTileSquadDataForOwnedTiles")]
	public class RequestTileSquadDataForOwnedTiles : IExtensible, IProtocolBufferData, IStreamableData
	{
		/// <summary>
		/// Negative packet ids are valid here because PacketId is a plain int.
		/// </summary>
		public const int PacketId = -1111383294;

		
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		public int GetPacketId() => PacketId;

		public void WriteToStream(Stream stream)
		{
			Dispatch.Serializer.Serialize(stream, this);
		}

		public static RequestTileSquadDataForOwnedTiles ReadFromStream(Stream stream)
		{
			return (RequestTileSquadDataForOwnedTiles)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestTileSquadDataForOwnedTiles));
		}
	}

	/// <summary>
	/// Packet wrapper around a single TileSquadDataForOwnedTiles.
	/// </summary>
	[System.Serializable, ProtoContract(Name=@"UpdateTileSquadDataForOwnedTiles")]
	public class UpdateTileSquadDataForOwnedTiles : IExtensible, IProtocolBufferData, IStreamableData
	{
		public const int PacketId = -1156269828;

		/// <summary>
		/// Required and a reference type, with no initializer: assign it before WriteToStream. The
		/// nested message is written as a length-delimited tag 1.
		/// </summary>
		private TileSquadDataForOwnedTiles _tileSquadData;
		[ProtoMember(1, IsRequired = true, Name=@"tileSquadData", DataFormat = DataFormat.Default)]
		public TileSquadDataForOwnedTiles tileSquadData
		{
			get { return _tileSquadData; }
			set { _tileSquadData = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		public int GetPacketId() => PacketId;

		public void WriteToStream(Stream stream)
		{
			Dispatch.Serializer.Serialize(stream, this);
		}

		public static UpdateTileSquadDataForOwnedTiles ReadFromStream(Stream stream)
		{
			return (UpdateTileSquadDataForOwnedTiles)Dispatch.Serializer.Deserialize(stream, null, typeof(UpdateTileSquadDataForOwnedTiles));
		}
	}

	/// <summary>
	/// Request naming a point, a bounding box and the chunks the sender already holds. All int
	/// members use ZigZag, so negative coordinates stay short on the wire.
	/// </summary>
	[System.Serializable, ProtoContract(Name=@"RegionRequest")]
	public class RegionRequest : IExtensible, IProtocolBufferData, IStreamableData
	{
		public const int PacketId = 438737115;

		/// <summary>
		/// With ZigZag, x = -3 is sent as 5 and x = 3 as 6, so a value of either sign near zero
		/// takes one byte.
		/// </summary>
		private int _x;
		[ProtoMember(1, IsRequired = true, Name=@"x", DataFormat = DataFormat.ZigZag)]
		public int x
		{
			get { return _x; }
			set { _x = value; }
		}

		private int _y;
		[ProtoMember(2, IsRequired = true, Name=@"y", DataFormat = DataFormat.ZigZag)]
		public int y
		{
			get { return _y; }
			set { _y = value; }
		}

		private int _xMin;
		[ProtoMember(3, IsRequired = true, Name=@"xMin", DataFormat = DataFormat.ZigZag)]
		public int xMin
		{
			get { return _xMin; }
			set { _xMin = value; }
		}

		private int _yMin;
		[ProtoMember(4, IsRequired = true, Name=@"yMin", DataFormat = DataFormat.ZigZag)]
		public int yMin
		{
			get { return _yMin; }
			set { _yMin = value; }
		}

		private int _xMax;
		[ProtoMember(5, IsRequired = true, Name=@"xMax", DataFormat = DataFormat.ZigZag)]
		public int xMax
		{
			get { return _xMax; }
			set { _xMax = value; }
		}

		private int _yMax;
		[ProtoMember(6, IsRequired = true, Name=@"yMax", DataFormat = DataFormat.ZigZag)]
		public int yMax
		{
			get { return _yMax; }
			set { _yMax = value; }
		}

		/// <summary>
		/// Chunk entries supplied by the sender. Each one carries its own lastUpdate value, and an
		/// empty list writes no tag 7.
		/// </summary>
		private readonly List<Chunk> _chunkList = new List<Chunk>();
		[ProtoMember(7, Name=@"chunkList", DataFormat = DataFormat.Default)]
		public List<Chunk> chunkList
		{
			get { return _chunkList; }
		}

		/// <summary>
		/// Required, so false is written explicitly instead of being left out.
		/// </summary>
		private bool _monitorChunks;
		[ProtoMember(8, IsRequired = true, Name=@"monitorChunks", DataFormat = DataFormat.Default)]
		public bool monitorChunks
		{
			get { return _monitorChunks; }
			set { _monitorChunks = value; }
		}

		/// <summary>
		/// The only optional member in this class: when it is 0 it is not written, and a reader
		/// that finds it absent gets 0.
		/// </summary>
		private int _validateTeleportType = default(int);
		[ProtoMember(9, IsRequired = false, Name=@"validateTeleportType", DataFormat = DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int validateTeleportType
		{
			get { return _validateTeleportType; }
			set { _validateTeleportType = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		public int GetPacketId() => PacketId;

		public void WriteToStream(Stream stream)
		{
			Dispatch.Serializer.Serialize(stream, this);
		}

		public static RegionRequest ReadFromStream(Stream stream)
		{
			return (RegionRequest)Dispatch.Serializer.Deserialize(stream, null, typeof(RegionRequest));
		}
	}

	/// <summary>
	/// One chunk coordinate together with a lastUpdate value. All three fields are required.
	/// </summary>
	[System.Serializable, ProtoContract(Name=@"Chunk")]
	public class Chunk : IExtensible
	{

		private int _x;
		[ProtoMember(1, IsRequired = true, Name=@"x", DataFormat = DataFormat.ZigZag)]
		public int x
		{
			get { return _x; }
			set { _x = value; }
		}

		private int _y;
		[ProtoMember(2, IsRequired = true, Name=@"y", DataFormat = DataFormat.ZigZag)]
		public int y
		{
			get { return _y; }
			set { _y = value; }
		}

		/// <summary>
		/// Unlike x and y, this long uses TwosComplement, so a negative lastUpdate costs ten bytes.
		/// </summary>
		private long _lastUpdate;
		[ProtoMember(3, IsRequired = true, Name=@"lastUpdate", DataFormat = DataFormat.TwosComplement)]
		public long lastUpdate
		{
			get { return _lastUpdate; }
			set { _lastUpdate = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Bare rectangle of four required ZigZag bounds. Its tag layout matches the first four tags of
	/// MapDataRegion.
	/// </summary>
	[System.Serializable, ProtoContract(Name=@"Region")]
	public class Region : IExtensible
	{

		private int _xMin;
		[ProtoMember(1, IsRequired = true, Name=@"xMin", DataFormat = DataFormat.ZigZag)]
		public int xMin
		{
			get { return _xMin; }
			set { _xMin = value; }
		}

		private int _yMin;
		[ProtoMember(2, IsRequired = true, Name=@"yMin", DataFormat = DataFormat.ZigZag)]
		public int yMin
		{
			get { return _yMin; }
			set { _yMin = value; }
		}

		private int _xMax;
		[ProtoMember(3, IsRequired = true, Name=@"xMax", DataFormat = DataFormat.ZigZag)]
		public int xMax
		{
			get { return _xMax; }
			set { _xMax = value; }
		}

		private int _yMax;
		[ProtoMember(4, IsRequired = true, Name=@"yMax", DataFormat = DataFormat.ZigZag)]
		public int yMax
		{
			get { return _yMax; }
			set { _yMax = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Tile contents of a rectangle, sent in two forms at once: packed ints and full TileData
	/// entries, plus a table of player id strings.
	/// </summary>
	[System.Serializable, ProtoContract(Name=@"MapDataRegion")]
	public class MapDataRegion : IExtensible
	{

		private int _xMin;
		[ProtoMember(1, IsRequired = true, Name=@"xMin", DataFormat = DataFormat.ZigZag)]
		public int xMin
		{
			get { return _xMin; }
			set { _xMin = value; }
		}

		private int _yMin;
		[ProtoMember(2, IsRequired = true, Name=@"yMin", DataFormat = DataFormat.ZigZag)]
		public int yMin
		{
			get { return _yMin; }
			set { _yMin = value; }
		}

		private int _xMax;
		[ProtoMember(3, IsRequired = true, Name=@"xMax", DataFormat = DataFormat.ZigZag)]
		public int xMax
		{
			get { return _xMax; }
			set { _xMax = value; }
		}

		private int _yMax;
		[ProtoMember(4, IsRequired = true, Name=@"yMax", DataFormat = DataFormat.ZigZag)]
		public int yMax
		{
			get { return _yMax; }
			set { _yMax = value; }
		}

		private readonly List<int> _packedTiles = new List<int>();
		/// <summary>
		/// Packed option: all ints travel in one length-delimited block under tag 5 instead of one
		/// tag per value, so 1000 small values take roughly 1000 bytes plus a short header rather
		/// than about 2000. A reader expecting unpacked ints must also accept the packed form.
		/// </summary>
		[ProtoMember(5, Name=@"packedTiles", DataFormat = DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
		public List<int> packedTiles
		{
			get { return _packedTiles; }
		}

		/// <summary>
		/// Repeated TileData messages, each written under its own tag 6. TileData leaves out
		/// default-valued members, so sparse tiles stay small.
		/// </summary>
		private readonly List<TileData> _fullTiles = new List<TileData>();
		[ProtoMember(6, Name=@"fullTiles", DataFormat = DataFormat.Default)]
		public List<TileData> fullTiles
		{
			get { return _fullTiles; }
		}

		/// <summary>
		/// Ordered list of strings written as repeated tag 7. The order of entries is kept on the
		/// wire.
		/// </summary>
		private readonly List<string> _playerIdTable = new List<string>();
		[ProtoMember(7, Name=@"playerIdTable", DataFormat = DataFormat.Default)]
		public List<string> playerIdTable
		{
			get { return _playerIdTable; }
		}
		/// <summary>
		/// Same extension storage as the other contracts. It lets a reader keep and re-emit tags
		/// beyond 7 that this class does not map.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
