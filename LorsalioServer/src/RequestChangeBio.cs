/*
 * Carries one required bio string under tag 1 as a protobuf-net message, with a PacketId constant
 * returned by GetPacketId. Both stream methods delegate to the shared Dispatch.Serializer, so the
 * format is the one its contract attributes describe.
 */
using System;
using ProtoBuf;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.Websocket;
using System.IO;


namespace Lorsalio.Server
{
    [global::System.Serializable, ProtoContract(Name = @"RequestChangeBio")]
    public class RequestChangeBio : IExtensible, IProtocolBufferData, IStreamableData
    {
        private string _bio;
        public const int PacketId = -732236407;

    
        /// <summary>
        /// The bio text is held as given. Nothing in this class limits its length or content, and
        /// it stays null until assigned.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"bio", DataFormat = DataFormat.Default)]
        public string bio
        {
            get { return _bio; }
            set { _bio = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public int GetPacketId()
        {
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static RequestChangeBio ReadFromStream(Stream stream)
        {
            return (RequestChangeBio) Dispatch.Serializer.Deserialize(stream, null, typeof(RequestChangeBio));
        }
    }
}
