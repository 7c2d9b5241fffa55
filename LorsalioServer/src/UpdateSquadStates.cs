/*
 * Packet carrying a list of Squad entries and a reset flag. The list is created once and has no
 * setter, so callers fill it with Add and the serializer appends to it when reading; the flag is
 * sent only when true.
 */
namespace Lorsalio.Server 
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateSquadStates")]
    public class UpdateSquadStates : global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData
    {
        private global::ProtoBuf.IExtension extensionObject;
        
        public const int PacketId = -1145610701;

        public UpdateSquadStates() 
        {
        }
        
        /// <summary>
        /// readonly and initialised inline, so squads is never null; an empty list writes nothing
        /// for field 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Squad> _squads = new global::System.Collections.Generic.List<Squad>();
        /// <summary>
        /// Repeated field: each Squad is written as its own length-prefixed entry under field 1, in
        /// list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"squads", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Squad> squads
        {
            get { return _squads; }
        }
  
        /// <summary>
        /// Defaults to false and is omitted on write while false, so an absent field reads back as
        /// false.
        /// </summary>
        private bool _reset = default(bool);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reset", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
        public bool reset
        {
            get { return _reset; }
            set { _reset = value; }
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
        
        public static UpdateSquadStates ReadFromStream(global::System.IO.Stream stream)
        {
            return Dispatch.Serializer.Deserialize(stream, null, typeof(UpdateSquadStates)) as UpdateSquadStates;
        }
    }
}
