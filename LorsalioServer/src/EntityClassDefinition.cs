/*
 * Pairs an entity class type with an optional sort order and lets the pair travel as a standalone
 * packet. It reports a fixed packet id and writes or reads itself through the shared
 * Dispatch.Serializer. A sort order of zero is left off the wire and reads back as zero.
 */
using System;
using System.IO;
using ProtoBuf;
using Lorsalio.Websocket;

namespace Lorsalio.Server
{
  [Serializable, ProtoContract(Name = @"EntityClassDefinition")]
  public class EntityClassDefinition : IExtensible, IProtocolBufferData, IStreamableData
  {
    private int _type;

    private int _sortOrder = default;

    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.ZigZag)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name = @"sortOrder", DataFormat = DataFormat.ZigZag)]
    public int sortOrder
    {
      get { return _sortOrder; }
      set { _sortOrder = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Constant returned by GetPacketId, so every instance of this class reports the same id.
    /// </summary>
    public const int PacketId = -1472149912;

    public int GetPacketId() {
      return PacketId;
    }

    public void WriteToStream(Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    /// <summary>
    /// Casts whatever the serializer returns, so a non-null object of another type throws
    /// InvalidCastException.
    /// </summary>
    public static EntityClassDefinition ReadFromStream(Stream stream) {
      return (EntityClassDefinition)Dispatch.Serializer.Deserialize(stream, null, typeof(EntityClassDefinition));
    }
  }
}
