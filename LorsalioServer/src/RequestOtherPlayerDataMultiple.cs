/*
 * Request packet naming several players at once in the repeated playerIds field. It has the same
 * constant packet id method and the same Dispatch.Serializer stream helpers as the other request
 * packets.
 */
using System;
using Lorsalio.Websocket;
using System.Collections.Generic;
using ProtoBuf;

namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestOtherPlayerDataMultiple")]
  public class RequestOtherPlayerDataMultiple : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
  {
    // Unique identifier for the packet
    public const int PacketId = 2030169372;

    /// <summary>
    /// The list is readonly and created with the object, so it is never null. Ids are added to it,
    /// not assigned. Each id is written as its own field-1 entry in list order, and an empty list
    /// writes nothing. Nothing here removes duplicates, so ["a","a"] is written and read back as
    /// two entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _playerIds = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"playerIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> playerIds
    {
      get { return _playerIds; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// PacketId is constant, so the id does not depend on how many player ids the list holds.
    /// </summary>
    public int GetPacketId() => RequestOtherPlayerDataMultiple.PacketId; // Return unique identifier

    // Helper methods for converting instances of this protocol buffer to and from binary 
    public void WriteToStream(System.IO.Stream stream) { Dispatch.Serializer.Serialize(stream, this); }
    public static RequestOtherPlayerDataMultiple ReadFromStream(System.IO.Stream stream)
    {
      // Reading appends the decoded ids into the new instance's list, keeping their order.
      return (RequestOtherPlayerDataMultiple)Dispatch.Serializer.Deserialize(stream, null, typeof(RequestOtherPlayerDataMultiple));
    }
  }
}
