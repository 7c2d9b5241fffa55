/*
 * Describes an auction search: a required page number, two repeated integer filter lists, optional
 * sort, rarity and race values, and three flags. The optional fields carry DefaultValue
 * attributes, so a value of 0 or false is left off the wire, and a reader cannot tell it apart
 * from a field that was never set. The message writes itself to and reads itself from a stream
 * through Dispatch.Serializer.
 */
using System;
using Dispatch = Lorsalio.Server.Dispatch;
using Lorsalio.Websocket;
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestAuctionSearch")]
  public class RequestAuctionSearch : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
		public const int PacketId = 786531228;
    /// <summary>
    /// The backing lists are declared above page but serialize under tags 2 and 3; the wire follows
    /// tag numbers, not the order of declaration.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _monsterTypeFilters = new global::System.Collections.Generic.List<int>();
    private readonly global::System.Collections.Generic.List<int> _skillTypeFilters = new global::System.Collections.Generic.List<int>();
    private int _page;
    /// <summary>
    /// page is required, so page 0 is still written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int page
    {
      get { return _page; }
      set { _page = value; }
    }
    /// <summary>
    /// Each filter is ZigZag encoded and written as its own entry because IsPacked is not set; for
    /// example [1, -1] becomes two tag-2 entries with payloads 2 and 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"monsterTypeFilters", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public global::System.Collections.Generic.List<int> monsterTypeFilters
    {
      get { return _monsterTypeFilters; }
    }
  
    /// <summary>
    /// Same encoding as monsterTypeFilters, under tag 3; an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"skillTypeFilters", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public global::System.Collections.Generic.List<int> skillTypeFilters
    {
      get { return _skillTypeFilters; }
    }
  
    private int _sortCategory = default(int);
    /// <summary>
    /// Sort, rarity and race all default to 0, so setting any of them to 0 looks on the wire
    /// exactly like never setting it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sortCategory", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sortCategory
    {
      get { return _sortCategory; }
      set { _sortCategory = value; }
    }
    private int _rarityFilter = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rarityFilter", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rarityFilter
    {
      get { return _rarityFilter; }
      set { _rarityFilter = value; }
    }
    private int _raceFilter = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"raceFilter", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int raceFilter
    {
      get { return _raceFilter; }
      set { _raceFilter = value; }
    }
    private bool _playersListings = default(bool);
    /// <summary>
    /// The three flags default to false and are written only when true.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"playersListings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool playersListings
    {
      get { return _playersListings; }
      set { _playersListings = value; }
    }
    private bool _playersBids = default(bool);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"playersBids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool playersBids
    {
      get { return _playersBids; }
      set { _playersBids = value; }
    }
    private bool _specific = default(bool);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"specific", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool specific
    {
      get { return _specific; }
      set { _specific = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	public int GetPacketId()
	{
		return PacketId;
	}

	public void WriteToStream(System.IO.Stream stream)
	{
		Dispatch.Serializer.Serialize(stream, this);
	}
	
	/// <summary>
	/// Deserializes from the stream and casts the result to RequestAuctionSearch.
	/// </summary>
	public static RequestAuctionSearch ReadFromStream(System.IO.Stream stream)
	{
		return (RequestAuctionSearch)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestAuctionSearch));
	}
  }
  
}
