/*
 * Holds one toast as a protobuf-net message. It has a required signed type and title, an optional
 * message, a list of ResourceAmount entries and an optional Bookmark. Required members are always
 * written. The two optional members default to null and are left out while null, so a reader sees
 * the same null after a round trip. The object goes to and from a stream through the shared
 * Dispatch.Serializer, and ToastRecord nests it as a submessage.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.Server;
using System.ComponentModel;
using Lorsalio.Websocket;
using System.IO;


namespace Lorsalio.Server
{
    [global::System.Serializable, ProtoContract(Name = @"Toast")]
    public class Toast : IExtensible, IProtocolBufferData, IStreamableData
    {
        private int _type;
        private OptionallyLocalisedString _title;
        private readonly List<ResourceAmount> _resources = new List<ResourceAmount>();
        public const int PacketId = 80979463;

    
        /// <summary>
        /// ZigZag keeps small negative type values to one byte: -1 is written as 1.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.ZigZag)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// The title is an OptionallyLocalisedString written as a nested message under tag 2.
        /// Because it is required, it is part of every serialized toast.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"title", DataFormat = DataFormat.Default)]
        public OptionallyLocalisedString title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// The message is optional: with IsRequired false and DefaultValue null, a null message is
        /// omitted from the output, and a stream without tag 3 leaves it null.
        /// </summary>
        private OptionallyLocalisedString _message = null;
        [ProtoMember(3, IsRequired = false, Name = @"message", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public OptionallyLocalisedString message
        {
            get { return _message; }
            set { _message = value; }
        }
        /// <summary>
        /// The resources list is readonly and never null. An empty list writes no tag-4 entries,
        /// and a read appends each decoded ResourceAmount to the existing list.
        /// </summary>
        [ProtoMember(4, Name = @"resources", DataFormat = DataFormat.Default)]
        public List<ResourceAmount> resources
        {
            get { return _resources; }
        }
        /// <summary>
        /// The bookmark follows the same optional pattern as message under tag 5: null is not
        /// written, and a missing tag leaves it null.
        /// </summary>
        private Bookmark _bookmark = null;
        [ProtoMember(5, IsRequired = false, Name = @"bookmark", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public Bookmark bookmark
        {
            get { return _bookmark; }
            set { _bookmark = value; }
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

        public static Toast ReadFromStream(Stream stream)
        {
            return (Toast) Dispatch.Serializer.Deserialize(stream, null, typeof(Toast));
        }
    }
}
