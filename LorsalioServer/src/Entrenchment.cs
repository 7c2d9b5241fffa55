/*
 * Defines two protocol-buffer messages: EntrenchmentPhase, with a required type and endTime, and
 * Entrenchment, whose required type comes with optional members. The optional members are a
 * duration, a resource type, a start time and a nested phase. Those optional members carry
 * DefaultValue attributes, so protobuf-net leaves them out while they equal their defaults. A
 * message lacking them reads back with those defaults. The phase travels as a whole sub-message
 * under field 4 of Entrenchment.
 */
using System;
using ProtoBuf;

namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EntrenchmentPhase")]
  public class EntrenchmentPhase : global::ProtoBuf.IExtensible
  {
    private int _type;
    /// <summary>
    /// ZigZag keeps small negative type codes as short as small positive ones, for example -2
    /// encodes as 3, one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private long _endTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long endTime
    {
      get { return _endTime; }
      set { _endTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Only type is required; the other four members may be absent from a message and then keep their
  /// initial values.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Entrenchment")]
  public class Entrenchment : global::ProtoBuf.IExtensible
  {
    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private long _resourceDuration = default(long);
    /// <summary>
    /// A duration of 0 is never written, so on read a zero duration and a missing one look the
    /// same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"resourceDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long resourceDuration
    {
      get { return _resourceDuration; }
      set { _resourceDuration = value; }
    }
    private int _resourceType = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"resourceType", DataFormat = global::ProtoBuf.DataFormat.ZigZag), global::System.ComponentModel.DefaultValue(default(int))]
    public int resourceType
    {
      get { return _resourceType; }
      set { _resourceType = value; }
    }
    private EntrenchmentPhase _phase = default(EntrenchmentPhase);
    /// <summary>
    /// The default is null, so with no phase assigned, field 4 is omitted. Reading a message
    /// without it leaves phase null, so phase.type cannot be read without a null check.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"phase", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(EntrenchmentPhase))]
    public EntrenchmentPhase phase
    {
      get { return _phase; }
      set { _phase = value; }
    }
    private long _startTime = default(long);
    /// <summary>
    /// Unlike EntrenchmentPhase.endTime, this time is optional, and 0 stands for both "zero" and
    /// "not sent".
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long startTime
    {
      get { return _startTime; }
      set { _startTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
