/*
 * Holds the details of one ark deployment as a protobuf-net record: a required ark id, optional
 * start and end locations, a state number and an end time. It has no packet id or stream methods,
 * so it travels only inside other messages, such as the deployments list of UpdateArkDeployment.
 */
using System;
using Dispatch = Lorsalio.Server.Dispatch;
using Lorsalio.Websocket;
namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArkDeploymentInfo")]
  public class ArkDeploymentInfo : global::ProtoBuf.IExtensible
  {
    public ArkDeploymentInfo() {}
    
    private string _arkId;
    /// <summary>
    /// Field numbers are the wire tags, so renumbering one breaks any peer that still reads the old
    /// tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"arkId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string arkId
    {
      get { return _arkId; }
      set { _arkId = value; }
    }
    /// <summary>
    /// The start is a FloatCoord but the end is a Coord, so the two values cannot be assigned to
    /// each other.
    /// </summary>
    private FloatCoord _startLocation = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"startLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FloatCoord startLocation
    {
      get { return _startLocation; }
      set { _startLocation = value; }
    }
    private Coord _endLocation = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"endLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Coord endLocation
    {
      get { return _endLocation; }
      set { _endLocation = value; }
    }
    /// <summary>
    /// ZigZag keeps small negative states to one byte: -1 is written as 1, and 1 as 2.
    /// </summary>
    private int _state = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    /// <summary>
    /// Optional with a default of 0, so an endTime of 0 is left off the wire and reads back as 0.
    /// </summary>
    private long _endTime = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long endTime
    {
      get { return _endTime; }
      set { _endTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
