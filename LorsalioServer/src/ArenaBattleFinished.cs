/*
 * Declares a single protobuf-net packet, `ArenaBattleFinished`. It carries a contest id, a list of
 * battle log ids, a player id and a win flag. Its stream methods pass it to `Dispatch.Serializer`,
 * and `GetPacketId` returns its constant id.
 */
using Lorsalio.Websocket;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.IO;

namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ArenaBattleFinished")]
  public class ArenaBattleFinished : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    public const int PacketId = -2052015087;
    public int GetPacketId() => PacketId;

    private string _arenaContestId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="arenaContestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string arenaContestId
    {
      get { return _arenaContestId; }
      set { _arenaContestId = value; }
    }

    /// <summary>
    /// Read-only and initialised, so it is never null. Each id is written as its own tag-2 entry,
    /// and an empty list adds nothing to the message. Decoding appends the received ids in wire
    /// order to this existing list.
    /// </summary>
    private readonly List<string> _battleLogIds = new List<string>();
    [global::ProtoBuf.ProtoMember(2, Name="battleLogIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> battleLogIds
    {
      get { return _battleLogIds; }
    }

    private string _playerId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }

    private bool _playerWon;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="playerWon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool playerWon
    {
      get { return _playerWon; }
      set { _playerWon = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    public void WriteToStream(Stream stream)
      => Dispatch.Serializer.Serialize(stream, this);
    public static ArenaBattleFinished ReadFromStream(Stream stream)
      => (ArenaBattleFinished)Dispatch.Serializer.Deserialize(stream, null, typeof(ArenaBattleFinished));
  }
}
