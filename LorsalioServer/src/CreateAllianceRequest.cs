/*
 * Defines a protobuf message that carries one required alliance name string under a fixed packet
 * id. The whole object is serialized through Dispatch.Serializer.
 */
using System;
using System.IO;
using Lorsalio.Websocket;


namespace Lorsalio.Server
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"CreateAllianceRequest")]
    public class CreateAllianceRequest : ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = -678152804;
        
        public CreateAllianceRequest() {}
        
        private string _allianceName;
        /// <summary>
        /// The name travels as field 1. Readers match on that number, so it must stay fixed even if
        /// the property is renamed.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"allianceName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string allianceName
        {
            get { return _allianceName;}
            set { _allianceName = value; }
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

        public static CreateAllianceRequest ReadFromStream(Stream stream)
        {
            // The deserializer is told the target type through a Type argument rather than
            // generically, so the returned object is cast back to this class.
            return (CreateAllianceRequest)Dispatch.Serializer.Deserialize(stream,null,typeof(CreateAllianceRequest));
        }
        
    }
}
