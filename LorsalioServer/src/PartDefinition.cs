/*
 * Describes one part with its part number, category and name code, a resource cost list and six
 * float stats: travel cost, two terrain speeds, strength, weight and power. The three integers are
 * required and written even when zero. Each float is optional: it is written as four fixed bytes
 * only when non-zero and reads back as 0 when missing. Tag 4 is not used by this contract, so an
 * incoming field 4 is kept only in the extension object. Unknown fields survive a read-then-write
 * through that object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Lorsalio.Server
{
  [Serializable, ProtoContract(Name = @"PartDefinition")]
  public class PartDefinition : IExtensible
  {
    private int _part;
    private int _category;
    private int _name;

    private readonly List<ResourceAmount> _cost = new List<ResourceAmount>();

    private float _travelCost = default;

    private float _flatTerrainSpeed = default;

    private float _roughTerrainSpeed = default;

    private float _strength = default;

    private float _weight = default;

    private float _power = default;

    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name = @"part", DataFormat = DataFormat.TwosComplement)]
    public int part
    {
      get { return _part; }
      set { _part = value; }
    }

    [ProtoMember(2, IsRequired = true, Name = @"category", DataFormat = DataFormat.TwosComplement)]
    public int category
    {
      get { return _category; }
      set { _category = value; }
    }

    /// <summary>
    /// An integer, not a string, written as a plain varint.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name = @"name", DataFormat = DataFormat.TwosComplement)]
    public int name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// Repeated ResourceAmount messages, appended in place on read; an empty list writes no bytes.
    /// </summary>
    [ProtoMember(5, Name = @"cost", DataFormat = DataFormat.Default)]
    public List<ResourceAmount> cost
    {
      get { return _cost; }
    }

    [global::System.ComponentModel.DefaultValue(default(float))]
    [ProtoMember(6, IsRequired = false, Name = @"travelCost", DataFormat = DataFormat.FixedSize)]
    public float travelCost
    {
      get { return _travelCost; }
      set { _travelCost = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(float))]
    [ProtoMember(7, IsRequired = false, Name = @"flatTerrainSpeed", DataFormat = DataFormat.FixedSize)]
    public float flatTerrainSpeed
    {
      get { return _flatTerrainSpeed; }
      set { _flatTerrainSpeed = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(float))]
    [ProtoMember(8, IsRequired = false, Name = @"roughTerrainSpeed", DataFormat = DataFormat.FixedSize)]
    public float roughTerrainSpeed
    {
      get { return _roughTerrainSpeed; }
      set { _roughTerrainSpeed = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(float))]
    [ProtoMember(9, IsRequired = false, Name = @"strength", DataFormat = DataFormat.FixedSize)]
    public float strength
    {
      get { return _strength; }
      set { _strength = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(float))]
    [ProtoMember(10, IsRequired = false, Name = @"weight", DataFormat = DataFormat.FixedSize)]
    public float weight
    {
      get { return _weight; }
      set { _weight = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(float))]
    [ProtoMember(11, IsRequired = false, Name = @"power", DataFormat = DataFormat.FixedSize)]
    public float power
    {
      get { return _power; }
      set { _power = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
