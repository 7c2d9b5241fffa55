/*
 * Carries a list of Prerequisite entries as a protocol-buffer message with a fixed packet tag,
 * serialized through Dispatch.Serializer.
 */
using System;
using System.Collections.Generic;
using global::ProtoBuf;

namespace Lorsalio.Server
{
    [ProtoContract(Name=@"SetAllianceJoinPrerequisites")]
    [Serializable]
    public class SetAllianceJoinPrerequisites : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// Each element is written as its own field 1 entry, in list order; the list has no setter,
        /// so callers add to it, and an empty list writes nothing and reads back empty rather than
        /// null.
        /// </summary>
        private readonly List<Prerequisite> _joinPrerequisites = new List<Prerequisite>();
        [ProtoMember(1, Name=@"joinPrerequisites", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Prerequisite> joinPrerequisites
        {
            get { return _joinPrerequisites; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public const int PacketId = 181375450;
        public int GetPacketId()
        {
            return 181375450;
        }

        public void WriteToStream(System.IO.Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static SetAllianceJoinPrerequisites ReadFromStream(System.IO.Stream stream)
        {
            return (SetAllianceJoinPrerequisites)Dispatch.Serializer.Deserialize(stream, null, typeof(SetAllianceJoinPrerequisites));
        }
    }
}
