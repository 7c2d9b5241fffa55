/*
 * Request packet with a single required long startTime. It is converted through
 * Dispatch.Serializer and identified by its constant PacketId.
 */
using System;
using Lorsalio.Websocket;
using ProtoBuf;

namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestScheduledDailyEntrenchment")]
  public class RequestScheduledDailyEntrenchment : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    // Unique identifier for the packet
    public const int PacketId = 1230396526;

    private long _startTime;
    /// <summary>
    /// Required, so a startTime of 0 is still written. As plain varint, a negative value takes ten
    /// bytes, while 0 to 127 take one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long startTime
    {
      get { return _startTime; }
      set { _startTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// Returns the constant, independent of startTime.
    /// </summary>
    public int GetPacketId() => RequestScheduledDailyEntrenchment.PacketId; // Return unique identifier

    // Helper methods for converting instances of this protocol buffer to and from binary 
    public void WriteToStream(System.IO.Stream stream) { Dispatch.Serializer.Serialize(stream, this); }
    public static RequestScheduledDailyEntrenchment ReadFromStream(System.IO.Stream stream)
    {
      // Passes null and this type to Dispatch.Serializer, then casts the result back to this
      // class.
      return (RequestScheduledDailyEntrenchment)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestScheduledDailyEntrenchment));
    }
  }
}
