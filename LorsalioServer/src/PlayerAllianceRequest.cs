/*
 * Defines a protobuf message with no data fields, so only its fixed packet id tells it apart.
 * Serializing it writes no field bytes unless the extension object holds unknown fields kept from
 * an earlier read.
 */
using System;
using System.IO;
using Lorsalio.Websocket;


namespace Lorsalio.Server
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"PlayerAllianceRequest")]
    public class PlayerAllianceRequest : ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = -16411369;
        
        public PlayerAllianceRequest() {}
        /// <summary>
        /// Holds fields read from the stream that this class does not declare. GetExtensionObject
        /// creates it on demand, and only when createIfMissing is true.
        /// </summary>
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

        public static PlayerAllianceRequest ReadFromStream(Stream stream)
        {
            return (PlayerAllianceRequest)Dispatch.Serializer.Deserialize(stream,null,typeof(PlayerAllianceRequest));
        }
        
    }
}
