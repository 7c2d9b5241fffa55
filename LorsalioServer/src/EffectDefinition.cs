/*
 * Describes one effect as a protobuf-net contract: an effect type and a signed delta, plus five
 * optional integer qualifiers and repeated Label and Image entries. EntityUpgradeDefinition and
 * TerrainLevel both hold lists of these. The two required integers are written on every
 * serialization, even when zero. The optional qualifiers are written only when non-zero and read
 * back as zero when absent. Fields the contract does not know are kept in the extension object, so
 * a read-then-write round trip does not drop them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Lorsalio.Server
{
  [Serializable, ProtoContract(Name = @"EffectDefinition")]
  public class EffectDefinition : IExtensible
  {
    private int _type;
    private int _delta;

    private int _resourceType = default;

    private int _monsterType = default;

    private int _entityType = default;

    private int _settingType = default;

    private int _monsterRace = default;

    private readonly List<Label> _label = new List<Label>();

    private readonly List<Image> _image = new List<Image>();

    private IExtension extensionObject;

    /// <summary>
    /// ZigZag encoding keeps small negative type values short; changing the tag number or data
    /// format breaks compatibility with bytes already encoded with this contract.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.ZigZag)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Uses plain varint encoding, so a negative delta such as -1 takes ten bytes on the wire while
    /// a delta of 1 takes one.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name = @"delta", DataFormat = DataFormat.TwosComplement)]
    public int delta
    {
      get { return _delta; }
      set { _delta = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name = @"resourceType", DataFormat = DataFormat.ZigZag)]
    public int resourceType
    {
      get { return _resourceType; }
      set { _resourceType = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name = @"monsterType", DataFormat = DataFormat.ZigZag)]
    public int monsterType
    {
      get { return _monsterType; }
      set { _monsterType = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(5, IsRequired = false, Name = @"entityType", DataFormat = DataFormat.ZigZag)]
    public int entityType
    {
      get { return _entityType; }
      set { _entityType = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(6, IsRequired = false, Name = @"settingType", DataFormat = DataFormat.ZigZag)]
    public int settingType
    {
      get { return _settingType; }
      set { _settingType = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(7, IsRequired = false, Name = @"monsterRace", DataFormat = DataFormat.ZigZag)]
    public int monsterRace
    {
      get { return _monsterRace; }
      set { _monsterRace = value; }
    }

    /// <summary>
    /// Read-only and never null: deserialization appends each repeated entry to this same list, so
    /// callers add entries rather than replacing the list.
    /// </summary>
    [ProtoMember(8, Name = @"label", DataFormat = DataFormat.Default)]
    public List<Label> label
    {
      get { return _label; }
    }

    [ProtoMember(9, Name = @"image", DataFormat = DataFormat.Default)]
    public List<Image> image
    {
      get { return _image; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
