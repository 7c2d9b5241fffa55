/*
 * Carries a change to interstitial state as two repeated fields: Interstitial messages under tag 1
 * and strings under tag 2. It is written and read through Dispatch.Serializer in the same way as
 * UpdateGameDefinitions. PacketId is returned by GetPacketId, unknown fields are kept in
 * extensionObject, and both lists start empty and are filled in place.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Lorsalio.Server {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateInterstitialState")]
  public class UpdateInterstitialState : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    public UpdateInterstitialState() {}
    
    /// <summary>
    /// The value is negative but fits in an int. As a const it is copied into calling code at
    /// compile time, so changing it requires rebuilding those callers.
    /// </summary>
    public const int PacketId = -1804832036;
    private readonly global::System.Collections.Generic.List<Interstitial> _added = new global::System.Collections.Generic.List<Interstitial>();
    [global::ProtoBuf.ProtoMember(1, Name=@"added", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Interstitial> added
    {
      get { return _added; }
    }
      
    /// <summary>
    /// Strings are written as length-delimited UTF-8 records under tag 2, one per entry in list
    /// order. An empty list sends nothing and reads back empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _removed = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"removed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> removed
    {
      get { return _removed; }
    }
      
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    

    public int GetPacketId() { return PacketId; }

    public void WriteToStream(System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static UpdateInterstitialState ReadFromStream(System.IO.Stream stream) {
      // The as cast yields null rather than throwing when the result is not an
      // UpdateInterstitialState.
      return Dispatch.Serializer.Deserialize(stream, null, typeof(UpdateInterstitialState)) as UpdateInterstitialState;
    }
  }
}
