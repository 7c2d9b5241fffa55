/*
 * Request packet with a required long startTime, a required ZigZag resourceType, and an optional
 * completesTutorial flag. It is converted through Dispatch.Serializer and identified by its
 * constant PacketId.
 */
using System;
using Lorsalio.Websocket;
using ProtoBuf;

namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestScheduledHolidayShield")]
  public class RequestScheduledHolidayShield : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    // Unique identifier for the packet
    public const int PacketId = -551326845;

    private long _startTime;
    /// <summary>
    /// Plain varint: a negative startTime costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long startTime
    {
      get { return _startTime; }
      set { _startTime = value; }
    }
    private int _resourceType;
    /// <summary>
    /// ZigZag keeps a small negative resource code to one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"resourceType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int resourceType
    {
      get { return _resourceType; }
      set { _resourceType = value; }
    }
    private bool _completesTutorial = default(bool);
    /// <summary>
    /// Default false: false is never written, so a message without field 3 and one built with the
    /// flag false read back the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"completesTutorial", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool completesTutorial
    {
      get { return _completesTutorial; }
      set { _completesTutorial = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// Returns the constant, the same whatever the field values.
    /// </summary>
    public int GetPacketId() => RequestScheduledHolidayShield.PacketId; // Return unique identifier

    // Helper methods for converting instances of this protocol buffer to and from binary 
    public void WriteToStream(System.IO.Stream stream) { Dispatch.Serializer.Serialize(stream, this); }
    public static RequestScheduledHolidayShield ReadFromStream(System.IO.Stream stream)
    {
      // Passes null and this type to Dispatch.Serializer, then casts the result back to this
      // class.
      return (RequestScheduledHolidayShield)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestScheduledHolidayShield));
    }
  }
}
