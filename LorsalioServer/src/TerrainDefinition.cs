/*
 * Describes one terrain type: its variant count, a float chance and travel cost, a level, whether
 * it is traversable and contiguous, its reign cost, and lists of images, sounds, labels, per-level
 * data and loot. Only the type is required. Every other scalar is written only when it differs
 * from zero or false, and reads back as that default when absent. The levels hold TerrainLevel
 * messages that each carry EffectDefinition entries, and the loot list holds Loot messages, so one
 * definition can nest several layers of contracts.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Lorsalio.Server
{
  [Serializable, ProtoContract(Name = @"TerrainDefinition")]
  public class TerrainDefinition : IExtensible
  {
    private int _type;
    private int _variants = default;
    /// <summary>
    /// Chance and travel cost are floats stored as four fixed bytes when non-zero; this class only
    /// stores them and checks no range.
    /// </summary>
    private float _chance = default;
    private float _travelCost = default;
    private int _level = default;
    /// <summary>
    /// A bool defaulting to false is omitted when false, so terrain never marked traversable reads
    /// back as not traversable.
    /// </summary>
    private bool _traversable = default;
    private bool _contiguous = default;
    private int _reignCost = default;

    private readonly List<Image> _image = new List<Image>();

    private readonly List<Sfx> _sfx = new List<Sfx>();

    private readonly List<Label> _label = new List<Label>();

    /// <summary>
    /// Each TerrainLevel carries its own level number and effects; this list is neither sorted nor
    /// checked for duplicate levels here.
    /// </summary>
    private readonly List<TerrainLevel> _levels = new List<TerrainLevel>();

    /// <summary>
    /// Loot is a list here and may be empty, unlike the single required loot in EntityLoot and
    /// StoreBundleLoot.
    /// </summary>
    private readonly List<Loot> _loot = new List<Loot>();

    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.ZigZag)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name = @"variants", DataFormat = DataFormat.TwosComplement)]
    public int variants
    {
      get { return _variants; }
      set { _variants = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(float))]
    [ProtoMember(3, IsRequired = false, Name = @"chance", DataFormat = DataFormat.FixedSize)]
    public float chance
    {
      get { return _chance; }
      set { _chance = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(float))]
    [ProtoMember(4, IsRequired = false, Name = @"travelCost", DataFormat = DataFormat.FixedSize)]
    public float travelCost
    {
      get { return _travelCost; }
      set { _travelCost = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(5, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(bool))]
    [ProtoMember(6, IsRequired = false, Name = @"traversable", DataFormat = DataFormat.Default)]
    public bool traversable
    {
      get { return _traversable; }
      set { _traversable = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(bool))]
    [ProtoMember(7, IsRequired = false, Name = @"contiguous", DataFormat = DataFormat.Default)]
    public bool contiguous
    {
      get { return _contiguous; }
      set { _contiguous = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(8, IsRequired = false, Name = @"reignCost", DataFormat = DataFormat.TwosComplement)]
    public int reignCost
    {
      get { return _reignCost; }
      set { _reignCost = value; }
    }

    [ProtoMember(9, Name = @"image", DataFormat = DataFormat.Default)]
    public List<Image> image
    {
      get { return _image; }
    }

    [ProtoMember(10, Name = @"sfx", DataFormat = DataFormat.Default)]
    public List<Sfx> sfx
    {
      get { return _sfx; }
    }

    [ProtoMember(11, Name = @"label", DataFormat = DataFormat.Default)]
    public List<Label> label
    {
      get { return _label; }
    }

    [ProtoMember(12, Name = @"levels", DataFormat = DataFormat.Default)]
    public List<TerrainLevel> levels
    {
      get { return _levels; }
    }

    [ProtoMember(13, Name = @"loot", DataFormat = DataFormat.Default)]
    public List<Loot> loot
    {
      get { return _loot; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
