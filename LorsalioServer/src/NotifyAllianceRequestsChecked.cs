#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Lorsalio.Server
{

    /// <summary>
    /// A message with no fields, like NotifyAllianceHelpRequestsChecked. Only the packet number
    /// separates the two on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"NotifyAllianceRequestsChecked")]
    [global::System.Serializable]
    public class NotifyAllianceRequestsChecked: global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public int GetPacketId()
        {
            return PacketId;
        }

        /// <summary>
        /// Since the message has no body, receivers can only recognise it by this number, so it
        /// must not collide with any other packet number.
        /// </summary>
        public const int PacketId = -1780306845;
        public void WriteToStream(global::System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static NotifyAllianceRequestsChecked ReadFromStream(global::System.IO.Stream stream)
        {
            return (NotifyAllianceRequestsChecked)Dispatch.Serializer.Deserialize(stream, null, typeof(NotifyAllianceRequestsChecked));
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
