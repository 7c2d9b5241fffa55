/*
 * Defines a protobuf message that lists zero or more AllianceDefinition entries under a fixed
 * packet id. The whole object is written and read through Dispatch.Serializer.
 */
using System;
using System.IO;
using Lorsalio.Websocket;


namespace Lorsalio.Server
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"PlayerAllianceResult")]
    public class PlayerAllianceResult : ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = -277564267;
        
        public PlayerAllianceResult() {}
        
        /// <summary>
        /// The list is created once and the field is readonly, so alliances is never null. Callers
        /// add to the list rather than replace it, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AllianceDefinition> _alliances = new global::System.Collections.Generic.List<AllianceDefinition>();
        /// <summary>
        /// As a repeated field, each entry is written under number 1 in list order, and
        /// deserialization appends to this same list.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, Name=@"alliances", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AllianceDefinition> alliances
        {
            get { return _alliances; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public int GetPacketId()
        {
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream,this);
        }

        public static PlayerAllianceResult ReadFromStream(Stream stream)
        {
            return (PlayerAllianceResult)Dispatch.Serializer.Deserialize(stream,null,typeof(PlayerAllianceResult));
        }
        
    }
}
