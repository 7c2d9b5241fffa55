/*
 * Packet carrying a set of store changes. The storeBundlesUpdated list holds full
 * StoreBundleDefinition messages for bundles added or changed, and storeBundlesRemoved lists
 * ZigZag ids of removed bundles. Both lists are readonly and never null, and reading appends into
 * them. An empty list writes nothing, so a packet with neither list filled has an empty body.
 * Conversion goes through Dispatch.Serializer.
 */
using System;
using Lorsalio.Websocket;
using System.Collections.Generic;
using ProtoBuf;

namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateStoreBundles")]
  public class UpdateStoreBundles : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    // Unique identifier for the packet
    public const int PacketId = 2142327705;

    private readonly global::System.Collections.Generic.List<StoreBundleDefinition> _storeBundlesUpdated = new global::System.Collections.Generic.List<StoreBundleDefinition>();
    /// <summary>
    /// Each entry is written as a whole nested StoreBundleDefinition under field 1, in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"storeBundlesUpdated")]
    public global::System.Collections.Generic.List<StoreBundleDefinition> storeBundlesUpdated
    {
      get { return _storeBundlesUpdated; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _storeBundlesRemoved = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Unpacked: each removed id gets its own field-2 entry. Nothing here keeps an id from
    /// appearing in both lists.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"storeBundlesRemoved", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public global::System.Collections.Generic.List<int> storeBundlesRemoved
    {
      get { return _storeBundlesRemoved; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// Returns the constant, the same however many bundles the lists hold.
    /// </summary>
    public int GetPacketId() => UpdateStoreBundles.PacketId; // Return unique identifier

    // Helper methods for converting instances of this protocol buffer to and from binary 
    public void WriteToStream(System.IO.Stream stream) { Dispatch.Serializer.Serialize(stream, this); }
    public static UpdateStoreBundles ReadFromStream(System.IO.Stream stream)
    {
      // Passes null and this type to Dispatch.Serializer, then casts the result back to this
      // class.
      return (UpdateStoreBundles)Dispatch.Serializer.Deserialize(stream, null, typeof(UpdateStoreBundles));
    }
  }
}
