/*
 * Carries an entity type together with a list of city location integers as a standalone packet
 * with its own fixed packet id. It is written and read through the shared Dispatch.Serializer. The
 * type is always written; the location list is written element by element and may be empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using Lorsalio.Websocket;

namespace Lorsalio.Server
{
  [Serializable, ProtoContract(Name = @"EntityPreExistingDefinition")]
  public class EntityPreExistingDefinition : IExtensible, IProtocolBufferData, IStreamableData
  {
    private int _type;

    private readonly List<int> _cityLocation = new List<int>();

    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.ZigZag)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Not packed, so each integer carries its own tag; reading appends to this list, which is
    /// readonly and never null.
    /// </summary>
    [ProtoMember(2, Name = @"cityLocation", DataFormat = DataFormat.ZigZag)]
    public List<int> cityLocation
    {
      get { return _cityLocation; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    public const int PacketId = 953086206;

    public int GetPacketId() {
      return PacketId;
    }

    public void WriteToStream(Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    public static EntityPreExistingDefinition ReadFromStream(Stream stream) {
      return (EntityPreExistingDefinition)Dispatch.Serializer.Deserialize(stream, null, typeof(EntityPreExistingDefinition));
    }
  }
}
