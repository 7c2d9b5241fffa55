/*
 * Defines one upgrade step of an entity: its level, duration, resource cost, type, prerequisites,
 * effects, labels, images and construction prefab, as a protobuf-net contract. No field is
 * required: every integer is omitted when zero and reads back as zero. An empty message therefore
 * yields an upgrade with all zeros and empty lists. Each list is readonly, starts empty and
 * receives entries in place during deserialization. Nested EffectDefinition entries are serialized
 * with their own contract inside tag 7.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Lorsalio.Server
{
  [Serializable, ProtoContract(Name = @"EntityUpgradeDefinition")]
  public class EntityUpgradeDefinition : IExtensible
  {
    private int _level = default;
    private int _duration = default;

    /// <summary>
    /// Repeated ResourceAmount messages, written one element per tag in list order; an empty list
    /// writes nothing.
    /// </summary>
    private readonly List<ResourceAmount> _cost = new List<ResourceAmount>();

    private int _type = default;

    private readonly List<Prerequisite> _prerequisites = new List<Prerequisite>();

    private readonly List<Label> _label = new List<Label>();

    private readonly List<EffectDefinition> _effects = new List<EffectDefinition>();

    private readonly List<Image> _image = new List<Image>();

    private int _constructionPrefab = default;

    private IExtension extensionObject;

    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name = @"duration", DataFormat = DataFormat.TwosComplement)]
    public int duration
    {
      get { return _duration; }
      set { _duration = value; }
    }

    [ProtoMember(3, Name = @"cost", DataFormat = DataFormat.Default)]
    public List<ResourceAmount> cost
    {
      get { return _cost; }
    }

    /// <summary>
    /// Type sits at tag 4, after the cost list: tag numbers, not declaration order, define the wire
    /// layout, so existing tags must keep their numbers.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name = @"type", DataFormat = DataFormat.ZigZag)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    [ProtoMember(5, Name = @"prerequisites", DataFormat = DataFormat.Default)]
    public List<Prerequisite> prerequisites
    {
      get { return _prerequisites; }
    }

    [ProtoMember(6, Name = @"label", DataFormat = DataFormat.Default)]
    public List<Label> label
    {
      get { return _label; }
    }

    [ProtoMember(7, Name = @"effects", DataFormat = DataFormat.Default)]
    public List<EffectDefinition> effects
    {
      get { return _effects; }
    }

    [ProtoMember(8, Name = @"image", DataFormat = DataFormat.Default)]
    public List<Image> image
    {
      get { return _image; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(9, IsRequired = false, Name = @"constructionPrefab", DataFormat = DataFormat.ZigZag)]
    public int constructionPrefab
    {
      get { return _constructionPrefab; }
      set { _constructionPrefab = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
