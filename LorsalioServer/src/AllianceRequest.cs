/*
 * Defines a protobuf message that holds a single alliance id string and has a fixed packet id.
 * WriteToStream and ReadFromStream both hand the whole object to Dispatch.Serializer, so one side
 * writes exactly the fields the other side reads back.
 */
using System;
using System.IO;
using Lorsalio.Websocket;


namespace Lorsalio.Server
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"AllianceRequest")]
    public class AllianceRequest : ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = 980819512;
        
        public AllianceRequest() {}
        
        private string _allianceId;
        /// <summary>
        /// Field number 1 identifies this value in the encoded bytes; the property name does not.
        /// Renumbering it breaks compatibility with data written under the old number.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"allianceId", DataFormat = ProtoBuf.DataFormat.Default)]
        public string allianceId
        {
            get { return _allianceId;}
            set { _allianceId = value; }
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

        public static AllianceRequest ReadFromStream(Stream stream)
        {
            return (AllianceRequest)Dispatch.Serializer.Deserialize(stream,null,typeof(AllianceRequest));
        }
        
    }
}
