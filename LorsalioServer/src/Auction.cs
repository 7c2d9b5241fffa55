/*
 * Describes one auction listing as a protobuf-net record: id, reserve, start and end times, bid
 * count, the player's own bid, a buyout flag, and the card on offer with its level, id, xp and
 * skills. Every scalar field is marked required, so zero and false values are still written. It
 * has no packet id of its own and is sent inside the auctions list of AuctionResult.
 */
using System;
using Dispatch = Lorsalio.Server.Dispatch;
using Lorsalio.Websocket;
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Auction")]
  public class Auction : global::ProtoBuf.IExtensible
  {
    public Auction() {}
    private string idField;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
        get { return idField; }
        set { idField = value; }
    }
    private int _reserve;
    /// <summary>
    /// Reserve, bids and playerBid are TwosComplement varints: 5 takes one byte, but any negative
    /// value takes ten, unlike the ZigZag card fields below.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"reserve", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int reserve
    {
      get { return _reserve; }
      set { _reserve = value; }
    }
    private long _startTime;
    /// <summary>
    /// Start and end times are 64-bit, so values past the int range survive the round trip.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long startTime
    {
      get { return _startTime; }
      set { _startTime = value; }
    }
    private long _endTime;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long endTime
    {
      get { return _endTime; }
      set { _endTime = value; }
    }
    private int _bids;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"bids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bids
    {
      get { return _bids; }
      set { _bids = value; }
    }
    private int _playerBid;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"playerBid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int playerBid
    {
      get { return _playerBid; }
      set { _playerBid = value; }
    }
    private int _cardLevel;
    /// <summary>
    /// The card fields switch to ZigZag, where -1 is encoded as 1 and -2 as 3, each in a single
    /// byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"cardLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int cardLevel
    {
      get { return _cardLevel; }
      set { _cardLevel = value; }
    }
    private int _cardId;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"cardId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int cardId
    {
      get { return _cardId; }
      set { _cardId = value; }
    }
    private int _cardXp;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"cardXp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int cardXp
    {
      get { return _cardXp; }
      set { _cardXp = value; }
    }
    /// <summary>
    /// The list is created once and has no setter, so protobuf-net adds decoded skills into this
    /// same list, and an empty list writes nothing under tag 10.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BattleSkill> _skills = new global::System.Collections.Generic.List<BattleSkill>();
    [global::ProtoBuf.ProtoMember(10, Name=@"skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleSkill> skills
    {
      get { return _skills; }
    }
  
    private bool _isBuyout;
    /// <summary>
    /// Required, so false is still written rather than dropped as a default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"isBuyout", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isBuyout
    {
      get { return _isBuyout; }
      set { _isBuyout = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
