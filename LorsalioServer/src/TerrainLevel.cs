/*
 * Holds the effects granted at one terrain level and can travel as a standalone packet. It returns
 * a fixed packet id and serializes itself through the shared Dispatch.Serializer. A level of zero
 * is omitted on the wire. The effect list starts empty, is never null, and each nested
 * EffectDefinition is appended in order on read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using Lorsalio.Websocket;

namespace Lorsalio.Server
{
  [Serializable, ProtoContract(Name = @"TerrainLevel")]
  public class TerrainLevel : IExtensible, IProtocolBufferData, IStreamableData
  {
    private int _level = default;

    private readonly List<EffectDefinition> _effects = new List<EffectDefinition>();

    private IExtension extensionObject;

    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    [ProtoMember(2, Name = @"effects", DataFormat = DataFormat.Default)]
    public List<EffectDefinition> effects
    {
      get { return _effects; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    public const int PacketId = -494492305;

    public int GetPacketId() {
      return PacketId;
    }

    public void WriteToStream(Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    /// <summary>
    /// Casts what the serializer returns to TerrainLevel, so a non-null object of any other type
    /// throws InvalidCastException.
    /// </summary>
    public static TerrainLevel ReadFromStream(Stream stream) {
      return (TerrainLevel)Dispatch.Serializer.Deserialize(stream, null, typeof(TerrainLevel));
    }
  }
}
