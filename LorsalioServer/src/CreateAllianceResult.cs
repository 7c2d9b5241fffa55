/*
 * Defines a protobuf message that returns one AllianceDefinition as a required field under a fixed
 * packet id. The whole object is written and read through Dispatch.Serializer.
 */
using System;
using System.IO;
using Lorsalio.Websocket;


namespace Lorsalio.Server
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"CreateAllianceResult")]
    public class CreateAllianceResult : ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = 670920560;
        
        public CreateAllianceResult() {}
        
        private AllianceDefinition _alliance;
        /// <summary>
        /// The nested AllianceDefinition is encoded under field number 1 using the layout that
        /// AllianceDefinition itself declares. It starts null on a new instance.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"alliance", DataFormat = ProtoBuf.DataFormat.Default)]
        public AllianceDefinition alliance
        {
            get { return _alliance;}
            set { _alliance = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// Returns the class constant, so code that holds only an instance can still read the
        /// packet id.
        /// </summary>
        public int GetPacketId()
        {
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream,this);
        }

        public static CreateAllianceResult ReadFromStream(Stream stream)
        {
            return (CreateAllianceResult)Dispatch.Serializer.Deserialize(stream,null,typeof(CreateAllianceResult));
        }
        
    }
}
