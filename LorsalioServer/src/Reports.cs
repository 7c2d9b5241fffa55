/*
 * Defines the protobuf-net message contracts that carry reports between client and server. Each
 * message class has a constant packet id and writes and reads itself through the shared
 * Dispatch.Serializer, so framing code can handle any of them through IStreamableData. They form
 * request and reply pairs: a request names a player, map tile, base, alliance or arena contest
 * plus a page, and the reply returns a list of Report entries and a page total. Report and
 * BaseReport have no packet id and only travel inside those lists. The wire format rests on the
 * ProtoMember tag numbers, so changing a tag or data format breaks peers built against the current
 * contract.
 */
using System.Collections.Generic;
using Lorsalio.Websocket;
using ProtoBuf;

namespace Lorsalio.Server {

/// <summary>
/// Requests a player's reports as a window of entries given by start and count, filtered by
/// reportType and by optional battle report fields.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestPlayerReports")]
public class RequestPlayerReports : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
{
    /// <summary>
    /// Identifies this message type on the wire so the receiver can choose the class to decode.
    /// Each class here has its own value, and both ends must agree on it.
    /// </summary>
    public const int PacketId = -1145974417;

    /// <summary>
    /// Exposes the constant through an instance method, so code that holds only the interface can
    /// read the id without knowing the concrete type.
    /// </summary>
    public int GetPacketId() => PacketId;

    public void WriteToStream(global::System.IO.Stream stream)
    {
        // Writes only the message body. Any packet id or length framing is left to the caller.
        Dispatch.Serializer.Serialize(stream, this);
    }

    public static RequestPlayerReports ReadFromStream(global::System.IO.Stream stream)
    {
        // Reads a new instance from the stream. The cast assumes the serializer returns the type
        // it was asked for, and the stream must hold exactly one message body.
        return (RequestPlayerReports)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestPlayerReports));
    }

    private int _start;
    /// <summary>
    /// Required fields are always written, even when 0. TwosComplement varints store a negative
    /// value such as -1 in ten bytes, so start and count are cheapest when non-negative.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int start
    {
        get { return _start; }
        set { _start = value; }
    }
    private int _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
        get { return _count; }
        set { _count = value; }
    }
    private int _reportType;
    /// <summary>
    /// ZigZag keeps small negative codes short: -1 is encoded as 1 and 1 as 2, each taking one
    /// byte, where TwosComplement would spend ten bytes on -1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"reportType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int reportType
    {
        get { return _reportType; }
        set { _reportType = value; }
    }
    private int _battleReportType = default(int);
    /// <summary>
    /// Optional with a default of 0, so the field is left out of the encoding when it is 0. A
    /// reader cannot tell "not set" apart from an explicit 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"battleReportType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleReportType
    {
        get { return _battleReportType; }
        set { _battleReportType = value; }
    }
    private int _battleReportContextType = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"battleReportContextType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleReportContextType
    {
        get { return _battleReportContextType; }
        set { _battleReportContextType = value; }
    }
    /// <summary>
    /// The field initializer matches the declared DefaultValue, so a new instance writes nothing
    /// for this field until a non-empty name is set.
    /// </summary>
    private string _battleReportPlayerName = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"battleReportPlayerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string battleReportPlayerName
    {
        get { return _battleReportPlayerName; }
        set { _battleReportPlayerName = value; }
    }
    /// <summary>
    /// A null Coord means the field is absent from the encoding. The reader gets null back when the
    /// sender did not set it.
    /// </summary>
    private Coord _battleReportLocation = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"battleReportLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Coord battleReportLocation
    {
        get { return _battleReportLocation; }
        set { _battleReportLocation = value; }
    }
    /// <summary>
    /// Holds fields the reader did not recognize, so a message decoded and encoded again keeps data
    /// from a newer peer instead of dropping it.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Requests one page of the reports tied to a map location. The reply is MapTileReports.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestMapTileReports")]
public class RequestMapTileReports : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
{
    public const int PacketId = -786755452;

    public int GetPacketId() => PacketId;

    public void WriteToStream(global::System.IO.Stream stream)
    {
        Dispatch.Serializer.Serialize(stream, this);
    }

    public static RequestMapTileReports ReadFromStream(global::System.IO.Stream stream)
    {
        return (RequestMapTileReports)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestMapTileReports));
    }

    /// <summary>
    /// Optional even though it is the only filter. A request sent without a location reaches the
    /// receiver with this property null.
    /// </summary>
    private Coord _location = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Coord location
    {
        get { return _location; }
        set { _location = value; }
    }
    private int _page;
    /// <summary>
    /// Required, so page 0 is still sent explicitly. Whether paging starts at 0 or 1 depends on the
    /// handler.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int page
    {
        get { return _page; }
        set { _page = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Reply to RequestMapTileReports. It carries back the location, one page of reports and the number
/// of pages available.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapTileReports")]
public class MapTileReports : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
{
    public const int PacketId = -412486571;

    public int GetPacketId() => PacketId;

    public void WriteToStream(global::System.IO.Stream stream)
    {
        Dispatch.Serializer.Serialize(stream, this);
    }

    public static MapTileReports ReadFromStream(global::System.IO.Stream stream)
    {
        return (MapTileReports)Dispatch.Serializer.Deserialize(stream, null, typeof(MapTileReports));
    }

    private Coord _location = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Coord location
    {
        get { return _location; }
        set { _location = value; }
    }
    /// <summary>
    /// The list is readonly and has only a getter, so protobuf-net fills it by adding entries to
    /// this instance rather than replacing it. Callers populate it with Add and never assign it. An
    /// empty list writes no entries at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Report> _reports = new global::System.Collections.Generic.List<Report>();
    [global::ProtoBuf.ProtoMember(2, Name=@"reports", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Report> reports
    {
        get { return _reports; }
    }

    private int _pageTotal;
    /// <summary>
    /// Required, so a reply with no reports still states its page count, which may be 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pageTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pageTotal
    {
        get { return _pageTotal; }
        set { _pageTotal = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Requests one page of reports for the player given by playerId.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestBaseReports")]
public class RequestBaseReports : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
{
    public const int PacketId = 1478121407;

    public int GetPacketId() => PacketId;

    public void WriteToStream(global::System.IO.Stream stream)
    {
        Dispatch.Serializer.Serialize(stream, this);
    }

    public static RequestBaseReports ReadFromStream(global::System.IO.Stream stream)
    {
        return (RequestBaseReports)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestBaseReports));
    }

    /// <summary>
    /// Unlike the optional strings in this file, this required string has no initializer and starts
    /// as null, so callers must set it before writing.
    /// </summary>
    private string _playerId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerId
    {
        get { return _playerId; }
        set { _playerId = value; }
    }
    private int _page;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int page
    {
        get { return _page; }
        set { _page = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Requests one page of alliance reports. Page is its only field, so the alliance is not named in
/// the message.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestAllianceReports")]
public class RequestAllianceReports : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
{
    public const int PacketId = -2032670951;

    public int GetPacketId() => PacketId;

    public void WriteToStream(global::System.IO.Stream stream)
    {
        Dispatch.Serializer.Serialize(stream, this);
    }

    public static RequestAllianceReports ReadFromStream(global::System.IO.Stream stream)
    {
        return (RequestAllianceReports)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestAllianceReports));
    }

    private int _page;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int page
    {
        get { return _page; }
        set { _page = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Reply to RequestAllianceReports. It holds no field that names the request it answers, so the
/// receiver must match it to the request itself.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceReports")]
public class AllianceReports : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
{
    public const int PacketId = 979729768;

    public int GetPacketId() => PacketId;

    public void WriteToStream(global::System.IO.Stream stream)
    {
        Dispatch.Serializer.Serialize(stream, this);
    }

    public static AllianceReports ReadFromStream(global::System.IO.Stream stream)
    {
        return (AllianceReports)Dispatch.Serializer.Deserialize(stream, null, typeof(AllianceReports));
    }

    private readonly global::System.Collections.Generic.List<Report> _reports = new global::System.Collections.Generic.List<Report>();
    [global::ProtoBuf.ProtoMember(1, Name=@"reports", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Report> reports
    {
        get { return _reports; }
    }

    private int _pageTotal;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pageTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pageTotal
    {
        get { return _pageTotal; }
        set { _pageTotal = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Requests one page of reports for the arena contest given by contestId.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestArenaContestReports")]
public class RequestArenaContestReports : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
{
    public const int PacketId = 569064963;

    public int GetPacketId() => PacketId;

    public void WriteToStream(global::System.IO.Stream stream)
    {
        Dispatch.Serializer.Serialize(stream, this);
    }

    public static RequestArenaContestReports ReadFromStream(global::System.IO.Stream stream)
    {
        return (RequestArenaContestReports)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestArenaContestReports));
    }

    /// <summary>
    /// Optional with an empty default. An empty id is omitted from the encoding and is read back as
    /// empty, not null.
    /// </summary>
    private string _contestId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"contestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string contestId
    {
        get { return _contestId; }
        set { _contestId = value; }
    }
    private int _page;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int page
    {
        get { return _page; }
        set { _page = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Reply for an arena contest. It repeats contestId, so the receiver can tell which contest a page
/// belongs to.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaContestReports")]
public class ArenaContestReports : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
{
    public const int PacketId = -1927867182;

    public int GetPacketId() => PacketId;

    public void WriteToStream(global::System.IO.Stream stream)
    {
        Dispatch.Serializer.Serialize(stream, this);
    }

    public static ArenaContestReports ReadFromStream(global::System.IO.Stream stream)
    {
        return (ArenaContestReports)Dispatch.Serializer.Deserialize(stream, null, typeof(ArenaContestReports));
    }

    private string _contestId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"contestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string contestId
    {
        get { return _contestId; }
        set { _contestId = value; }
    }
    private readonly global::System.Collections.Generic.List<Report> _reports = new global::System.Collections.Generic.List<Report>();
    [global::ProtoBuf.ProtoMember(2, Name=@"reports", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Report> reports
    {
        get { return _reports; }
    }

    private int _pageTotal;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pageTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pageTotal
    {
        get { return _pageTotal; }
        set { _pageTotal = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Carries a batch of player reports along with counters. Its start, type and requested fields let
/// the receiver place the batch in a list and tell what kind of update it is.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdatePlayerReports")]
public class UpdatePlayerReports : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
{
    public const int PacketId = 653298997;

    public int GetPacketId() => PacketId;

    public void WriteToStream(global::System.IO.Stream stream)
    {
        Dispatch.Serializer.Serialize(stream, this);
    }

    public static UpdatePlayerReports ReadFromStream(global::System.IO.Stream stream)
    {
        return (UpdatePlayerReports)Dispatch.Serializer.Deserialize(stream, null, typeof(UpdatePlayerReports));
    }

    private readonly global::System.Collections.Generic.List<Report> _reports = new global::System.Collections.Generic.List<Report>();
    [global::ProtoBuf.ProtoMember(1, Name=@"reports", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Report> reports
    {
        get { return _reports; }
    }

    private int _newCount;
    /// <summary>
    /// Both counters are required and sent on every update, even when they are 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"newCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int newCount
    {
        get { return _newCount; }
        set { _newCount = value; }
    }
    private int _totalCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"totalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalCount
    {
        get { return _totalCount; }
        set { _totalCount = value; }
    }
    private int _start;
    /// <summary>
    /// Required, so an offset of 0 is written explicitly rather than omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int start
    {
        get { return _start; }
        set { _start = value; }
    }
    private int _type = default(int);
    /// <summary>
    /// Optional ZigZag code. 0 is the default and is omitted, so receivers see a missing type as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
        get { return _type; }
        set { _type = value; }
    }
    /// <summary>
    /// Optional flag that is only written when true. A false value and an absent field decode the
    /// same way.
    /// </summary>
    private bool _requested = default(bool);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"requested", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool requested
    {
        get { return _requested; }
        set { _requested = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// A single report entry, nested inside the reply lists. It implements only IExtensible, so it has
/// no packet id and cannot be framed as a message on its own.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Report")]
public class Report : global::ProtoBuf.IExtensible
{
    private string _reportId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reportId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string reportId
    {
        get { return _reportId; }
        set { _reportId = value; }
    }
    private int _type;
    /// <summary>
    /// Required and ZigZag encoded, so negative type codes stay short on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int type
    {
        get { return _type; }
        set { _type = value; }
    }
    /// <summary>
    /// Declared between tags 2 and 4 but numbered 6. Only tag numbers identify fields on the wire,
    /// so moving declarations is harmless while renumbering is not.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Label> _labels = new global::System.Collections.Generic.List<Label>();
    [global::ProtoBuf.ProtoMember(6, Name=@"labels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Label> labels
    {
        get { return _labels; }
    }

    private long _timeStamp;
    /// <summary>
    /// Required 64-bit value, always written. The class does not fix its unit or epoch.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"timeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long timeStamp
    {
        get { return _timeStamp; }
        set { _timeStamp = value; }
    }
    private bool _read;
    /// <summary>
    /// Required, so false is written explicitly rather than left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"read", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool read
    {
        get { return _read; }
        set { _read = value; }
    }
    /// <summary>
    /// Both detail fields are optional and null by default. Nothing in this class limits a report
    /// to one of them, so readers should check each for null.
    /// </summary>
    private BattleLogReport _battleLogReport = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"battleLogReport", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleLogReport battleLogReport
    {
        get { return _battleLogReport; }
        set { _battleLogReport = value; }
    }
    private BaseReport _baseReport = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"baseReport", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BaseReport baseReport
    {
        get { return _baseReport; }
        set { _baseReport = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Describes a base by map location, tile id and base id. It is nested inside Report.baseReport.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BaseReport")]
public class BaseReport : global::ProtoBuf.IExtensible
{
    private Coord _location;
    /// <summary>
    /// All three fields are required and start as null, so every one must be set before a Report
    /// holding this object is written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Coord location
    {
        get { return _location; }
        set { _location = value; }
    }
    private string _tileId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tileId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string tileId
    {
        get { return _tileId; }
        set { _tileId = value; }
    }
    private string _baseId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"baseId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string baseId
    {
        get { return _baseId; }
        set { _baseId = value; }
    }
    /// <summary>
    /// Keeps unrecognized fields from the wire, as in the other messages, so they survive a decode
    /// and re-encode.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
