/*
 * Describes one squad inside a map building: its level and sub type with images, sound effects and
 * labels. It is serialized as a protobuf-net contract nested in MapBuildingDefinition.squads. Both
 * integers are optional and omitted when zero. The three lists are readonly, start empty and gain
 * entries in place on read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Lorsalio.Server
{
  [Serializable, ProtoContract(Name = @"MapBuildingSquadDefinition")]
  public class MapBuildingSquadDefinition : IExtensible
  {
    private int _level = default;
    /// <summary>
    /// Plain varint encoding: negative values take ten bytes, and the format must stay as it is to
    /// read bytes already encoded with this contract.
    /// </summary>
    private int _subType = default;

    private readonly List<Image> _image = new List<Image>();

    private readonly List<Sfx> _sfx = new List<Sfx>();

    private readonly List<Label> _label = new List<Label>();

    private IExtension extensionObject;

    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name = @"subType", DataFormat = DataFormat.TwosComplement)]
    public int subType
    {
      get { return _subType; }
      set { _subType = value; }
    }

    [ProtoMember(3, Name = @"image", DataFormat = DataFormat.Default)]
    public List<Image> image
    {
      get { return _image; }
    }

    [ProtoMember(4, Name = @"sfx", DataFormat = DataFormat.Default)]
    public List<Sfx> sfx
    {
      get { return _sfx; }
    }

    [ProtoMember(5, Name = @"label", DataFormat = DataFormat.Default)]
    public List<Label> label
    {
      get { return _label; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
