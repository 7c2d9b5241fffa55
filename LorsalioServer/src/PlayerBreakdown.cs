/*
 * Declares protobuf-net contracts for power breakdown lookups. Two requests carry a player id or
 * an alliance id, and two results answer them. `RequestPlayerPowerBreakdownResult` nests a
 * `PlayerPowerBreakdown`, whose five `long` parts are optional and written only when they are
 * non-zero. `RequestAlliancePowerBreakdownResult` reuses `AlliancePower` from the alliance ranking
 * contracts. Each packet type pairs a constant `PacketId` with `WriteToStream` and
 * `ReadFromStream` methods that delegate to `Dispatch.Serializer`.
 */
using Lorsalio.Websocket;
using ProtoBuf;
using System;
using System.ComponentModel;
using System.IO;

namespace Lorsalio.Server
{
  /// <summary>
  /// Carries only a player id under tag 1. The matching result also repeats the id, under tag 2, so
  /// a receiver can tell which player a result belongs to.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="RequestPlayerPowerBreakdown")]
  public class RequestPlayerPowerBreakdown : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public const int PacketId = -353219348;
    public int GetPacketId() => PacketId;

    private string _playerId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    public void WriteToStream(Stream stream)
      => Dispatch.Serializer.Serialize(stream, this);
    public static RequestPlayerPowerBreakdown ReadFromStream(Stream stream)
      => (RequestPlayerPowerBreakdown)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestPlayerPowerBreakdown));
  }

  /// <summary>
  /// Carries only an alliance id under tag 1. `RequestAlliancePowerBreakdownResult` returns that id
  /// under tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="RequestAlliancePowerBreakdown")]
  public class RequestAlliancePowerBreakdown : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public const int PacketId = -582851582;
    public int GetPacketId() => PacketId;

    private string _allianceId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string allianceId
    {
      get { return _allianceId; }
      set { _allianceId = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    public void WriteToStream(Stream stream)
      => Dispatch.Serializer.Serialize(stream, this);
    public static RequestAlliancePowerBreakdown ReadFromStream(Stream stream)
      => (RequestAlliancePowerBreakdown)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestAlliancePowerBreakdown));
  }

  /// <summary>
  /// Unlike the other power types, each field here is optional. Together with `DefaultValue(0)`,
  /// this makes protobuf-net skip any part equal to 0, so a breakdown whose parts are all 0 encodes
  /// as an empty sub-message. Reading a missing field leaves the initialiser's 0 in place.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PlayerPowerBreakdown")]
  public class PlayerPowerBreakdown : global::ProtoBuf.IExtensible
  {
    private long _city = default(long);
    /// <summary>
    /// `IsRequired = false` together with the `DefaultValue` below is what allows the omission. If
    /// one of these changes without the other, zeros are either written again or the declared
    /// default no longer matches what a reader assumes for an absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="city", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long city
    {
      get { return _city; }
      set { _city = value; }
    }

    private long _map = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="map", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long map
    {
      get { return _map; }
      set { _map = value; }
    }

    private long _monsters = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="monsters", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long monsters
    {
      get { return _monsters; }
      set { _monsters = value; }
    }

    private long _research = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="research", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long research
    {
      get { return _research; }
      set { _research = value; }
    }

    private long _hero = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="hero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long hero
    {
      get { return _hero; }
      set { _hero = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Returns a player's breakdown together with the player id under tag 2. The nested `power` is
  /// under tag 1 and is marked `IsRequired`.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="RequestPlayerPowerBreakdownResult")]
  public class RequestPlayerPowerBreakdownResult : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public const int PacketId = 486187049;
    public int GetPacketId() => PacketId;

    private PlayerPowerBreakdown _power;
    /// <summary>
    /// Encoded as a length-delimited sub-message under tag 1. Even when all five parts are 0, the
    /// wrapper can still appear, holding zero bytes, because the inner fields are omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="power", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PlayerPowerBreakdown power
    {
      get { return _power; }
      set { _power = value; }
    }

    private string _playerId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    public void WriteToStream(Stream stream)
      => Dispatch.Serializer.Serialize(stream, this);
    public static RequestPlayerPowerBreakdownResult ReadFromStream(Stream stream)
      => (RequestPlayerPowerBreakdownResult)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestPlayerPowerBreakdownResult));
  }

  /// <summary>
  /// Reuses the ranking's `AlliancePower` type, so its `total`, `dominion` and `combined` fields
  /// here have the same tags, always written, as in the ranking entries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="RequestAlliancePowerBreakdownResult")]
  public class RequestAlliancePowerBreakdownResult : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public const int PacketId = 1315344063;
    public int GetPacketId() => PacketId;

    private AlliancePower _power;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="power", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public AlliancePower power
    {
      get { return _power; }
      set { _power = value; }
    }

    private string _allianceId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string allianceId
    {
      get { return _allianceId; }
      set { _allianceId = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    public void WriteToStream(Stream stream)
      => Dispatch.Serializer.Serialize(stream, this);
    public static RequestAlliancePowerBreakdownResult ReadFromStream(Stream stream)
      => (RequestAlliancePowerBreakdownResult)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestAlliancePowerBreakdownResult));
  }
}
