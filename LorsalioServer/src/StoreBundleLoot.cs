/*
 * Wraps a Loot entry in a store bundle with a flag for whether it goes to the alliance. The loot
 * is required, while the flag is written only when true and reads back false when absent.
 */
using System;
using ProtoBuf;

namespace Lorsalio.Server
{
  [Serializable, ProtoContract(Name = @"StoreBundleLoot")]
  public class StoreBundleLoot : IExtensible
  {
    private Loot _loot;

    /// <summary>
    /// Encoded on the wire as a varint 0 or 1.
    /// </summary>
    private bool _forAlliance = default;

    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name = @"loot", DataFormat = DataFormat.Default)]
    public Loot loot
    {
      get { return _loot; }
      set { _loot = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(bool))]
    [ProtoMember(2, IsRequired = false, Name = @"forAlliance", DataFormat = DataFormat.Default)]
    public bool forAlliance
    {
      get { return _forAlliance; }
      set { _forAlliance = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
