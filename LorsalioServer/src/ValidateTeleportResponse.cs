/*
 * Packet answering a teleport check: the teleport type and an isValid result are always sent, an
 * optional target Coord and pre-validation flag are sent only when set, and a list of
 * ValidationReason entries rides along. The list is created once and has no setter, so it is
 * filled with Add before WriteToStream and appended to by ReadFromStream. GetPacketId returns
 * PacketId.
 */
namespace Lorsalio.Server 
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ValidateTeleportResponse")]
    public class ValidateTeleportResponse : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// Starts null, and with DefaultValue(null) an absent field leaves it null, so readers must
        /// check toLocation before use.
        /// </summary>
        private Coord _toLocation = null;

        private int _teleportType;

        private bool _isValid;

        /// <summary>
        /// readonly, so the list is never null; an empty list adds nothing to the message.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ValidationReason> _validationList = new global::System.Collections.Generic.List<ValidationReason>();

        /// <summary>
        /// Sent only when true; an absent field reads back false.
        /// </summary>
        private bool _isPreValidation = default(bool);

        private global::ProtoBuf.IExtension extensionObject;
        
        public const int PacketId = -1388795422;

        public ValidateTeleportResponse() 
        {
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"toLocation", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public Coord toLocation
        {
            get { return _toLocation; }
            set { _toLocation = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"teleportType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int teleportType
        {
            get { return _teleportType; }
            set { _teleportType = value; }
        }
        
        /// <summary>
        /// Required, so false is still written as a 0 byte.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"isValid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isValid
        {
            get { return _isValid; }
            set { _isValid = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"validationList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ValidationReason> validationList
        {
            get { return _validationList; }
        }
  
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"isPreValidation", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isPreValidation
        {
            get { return _isPreValidation; }
            set { _isPreValidation = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        
        public int GetPacketId() 
        {
            return PacketId;
        }
        
        public void WriteToStream(global::System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }
        
        /// <summary>
        /// Null on a type mismatch, so callers should test the result.
        /// </summary>
        public static ValidateTeleportResponse ReadFromStream(global::System.IO.Stream stream)
        {
            return Dispatch.Serializer.Deserialize(stream, null, typeof(ValidateTeleportResponse)) as ValidateTeleportResponse;
        }
    }
}
