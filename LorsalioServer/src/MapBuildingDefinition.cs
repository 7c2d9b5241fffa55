/*
 * Describes a building placed on the map: level, reign cost, hit points and a field hit point
 * boost, plus images, sound effects, labels and the squads it holds. Each squad is a nested
 * MapBuildingSquadDefinition. All four integers are optional and written only when non-zero, so
 * zero hit points look the same on the wire as hit points never set. The lists are readonly, begin
 * empty and are filled in place when reading. Unknown tags are preserved through the extension
 * object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Lorsalio.Server
{
  [Serializable, ProtoContract(Name = @"MapBuildingDefinition")]
  public class MapBuildingDefinition : IExtensible
  {
    private int _level = default;
    private int _reignCost = default;
    private int _hitPoints = default;
    /// <summary>
    /// All four integers use plain varint encoding, so any negative value costs ten bytes on the
    /// wire.
    /// </summary>
    private int _fieldHPBoost = default;

    private readonly List<Image> _image = new List<Image>();

    private readonly List<Sfx> _sfx = new List<Sfx>();

    private readonly List<Label> _label = new List<Label>();

    private readonly List<MapBuildingSquadDefinition> _squads = new List<MapBuildingSquadDefinition>();

    private IExtension extensionObject;

    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name = @"reignCost", DataFormat = DataFormat.TwosComplement)]
    public int reignCost
    {
      get { return _reignCost; }
      set { _reignCost = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name = @"hitPoints", DataFormat = DataFormat.TwosComplement)]
    public int hitPoints
    {
      get { return _hitPoints; }
      set { _hitPoints = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name = @"fieldHPBoost", DataFormat = DataFormat.TwosComplement)]
    public int fieldHPBoost
    {
      get { return _fieldHPBoost; }
      set { _fieldHPBoost = value; }
    }

    [ProtoMember(5, Name = @"image", DataFormat = DataFormat.Default)]
    public List<Image> image
    {
      get { return _image; }
    }

    [ProtoMember(6, Name = @"sfx", DataFormat = DataFormat.Default)]
    public List<Sfx> sfx
    {
      get { return _sfx; }
    }

    [ProtoMember(7, Name = @"label", DataFormat = DataFormat.Default)]
    public List<Label> label
    {
      get { return _label; }
    }

    /// <summary>
    /// Each squad is written as a length-delimited nested message in list order, and reading
    /// appends them in that same order.
    /// </summary>
    [ProtoMember(8, Name = @"squads", DataFormat = DataFormat.Default)]
    public List<MapBuildingSquadDefinition> squads
    {
      get { return _squads; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
