/*
 * Carries a list of chunk coordinates as a protobuf-net packet with its own id. WriteToStream and
 * ReadFromStream pass it through Dispatch.Serializer, and fields with tags it doesn't declare are
 * kept in the extension object so they are written back out.
 */
using System;
using Lorsalio.Websocket;
using ProtoBuf;
using System.Collections.Generic;
using System.IO;

namespace Lorsalio.Server
{
    [Serializable, ProtoContract(Name = @"MapChunksDirty")]
    public class MapChunksDirty : IExtensible, IProtocolBufferData, IStreamableData
    {
        
        /// <summary>
        /// Readonly and reached only through the getter, so deserialization adds to this list; with
        /// no coordinates it is empty, never null.
        /// </summary>
        private readonly List<Coord> _chunks = new List<Coord>();
        private IExtension extensionObject;
        public const int PacketId = 758381808;

        [ProtoMember(1, Name = @"chunks", DataFormat = DataFormat.Default)]
        public List<Coord> chunks
        {
            get { return _chunks; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public int GetPacketId()
        {
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static MapChunksDirty ReadFromStream(Stream stream){
            return (MapChunksDirty) Dispatch.Serializer.Deserialize(stream, null, typeof(MapChunksDirty));
        }
    }
}
