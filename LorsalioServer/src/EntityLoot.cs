/*
 * Ties a Loot entry to the entity level and loot event type it applies to, with an optional sub
 * type, all serialized with protobuf-net. The three required fields are always written, even when
 * zero. The sub type is written only when non-zero. Unknown fields survive in the extension
 * object.
 */
using System;
using ProtoBuf;

namespace Lorsalio.Server
{
  [Serializable, ProtoContract(Name = @"EntityLoot")]
  public class EntityLoot : IExtensible
  {
    private Loot _loot;

    private int _entityLevel;

    private int _lootEventType;

    private int _subType = default;

    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name = @"loot", DataFormat = DataFormat.Default)]
    public Loot loot
    {
      get { return _loot; }
      set { _loot = value; }
    }

    /// <summary>
    /// Plain varint encoding: a negative level would cost ten bytes, unlike the ZigZag-encoded
    /// lootEventType below.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name = @"entityLevel", DataFormat = DataFormat.TwosComplement)]
    public int entityLevel
    {
      get { return _entityLevel; }
      set { _entityLevel = value; }
    }

    [ProtoMember(3, IsRequired = true, Name = @"lootEventType", DataFormat = DataFormat.ZigZag)]
    public int lootEventType
    {
      get { return _lootEventType; }
      set { _lootEventType = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name = @"subType", DataFormat = DataFormat.TwosComplement)]
    public int subType
    {
      get { return _subType; }
      set { _subType = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
