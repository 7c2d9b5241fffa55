#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Lorsalio.Server
{

    /// <summary>
    /// A message with no fields. Its packet number is the whole signal, and it serializes to
    /// nothing apart from extension data.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"NotifyAllianceHelpRequestsChecked")]
    [global::System.Serializable]
    public class NotifyAllianceHelpRequestsChecked: global::ProtoBuf.IExtensible, global::Lorsalio.Websocket.IProtocolBufferData, global::Lorsalio.Websocket.IStreamableData
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public int GetPacketId()
        {
            return PacketId;
        }

        /// <summary>
        /// This number has to be different from the one used by NotifyAllianceRequestsChecked,
        /// because the packet number is the only thing that tells the two empty messages apart.
        /// </summary>
        public const int PacketId = -1044612382;
        public void WriteToStream(global::System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static NotifyAllianceHelpRequestsChecked ReadFromStream(global::System.IO.Stream stream)
        {
            return (NotifyAllianceHelpRequestsChecked)Dispatch.Serializer.Deserialize(stream, null, typeof(NotifyAllianceHelpRequestsChecked));
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
