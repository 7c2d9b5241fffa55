/*
 * Defines a protobuf message that may carry one AllianceDefinition and has a fixed packet id. The
 * whole object is written to or read from a stream through Dispatch.Serializer.
 */
using System;
using System.ComponentModel;
using System.IO;
using Lorsalio.Websocket;


namespace Lorsalio.Server
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"AllianceResult")]
    public class AllianceResult : ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = 724435796;
        
        public AllianceResult() {}
        
        private AllianceDefinition _alliance = null;
        /// <summary>
        /// This member is optional with a null default. A null alliance is left out of the
        /// encoding, and a message read without field 1 keeps alliance null, so callers must check
        /// for null before using it.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"alliance", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AllianceDefinition alliance
        {
            get { return _alliance;}
            set { _alliance = value; }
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

        public static AllianceResult ReadFromStream(Stream stream)
        {
            return (AllianceResult)Dispatch.Serializer.Deserialize(stream,null,typeof(AllianceResult));
        }
        
    }
}
