/*
 * Pairs a ResourceAmount with an integer loot importance; EntityLoot, StoreBundleLoot and
 * TerrainDefinition embed it. Both fields are required, so importance is written even when zero.
 */
using System;
using ProtoBuf;

namespace Lorsalio.Server
{
  [Serializable, ProtoContract(Name = @"Loot")]
  public class Loot : IExtensible
  {
    private ResourceAmount _resourceAmount;

    private int _lootImportance;

    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name = @"resourceAmount", DataFormat = DataFormat.Default)]
    public ResourceAmount resourceAmount
    {
      get { return _resourceAmount; }
      set { _resourceAmount = value; }
    }

    /// <summary>
    /// Plain varint encoding, so a negative importance takes ten bytes on the wire.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name = @"lootImportance", DataFormat = DataFormat.TwosComplement)]
    public int lootImportance
    {
      get { return _lootImportance; }
      set { _lootImportance = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
