/*
 * Sends a list of chunks as a protobuf-net packet, serialized through Dispatch.Serializer under
 * its own packet id, with any unknown incoming fields kept in the extension object.
 */
using System;
using Lorsalio.Websocket;
using ProtoBuf;
using System.Collections.Generic;
using System.IO;

namespace Lorsalio.Server
{
    [Serializable, ProtoContract(Name = @"MapOverviewRequest")]
    public class MapOverviewRequest : IExtensible, IProtocolBufferData, IStreamableData
    {
        /// <summary>
        /// The getter-only list is filled in place when read, so an instance always has a list,
        /// empty when the message carries none.
        /// </summary>
        private readonly List<Chunk> _chunkList = new List<Chunk>();
        private IExtension extensionObject;
        /// <summary>
        /// GetPacketId returns this constant for every instance, so it identifies the message type,
        /// not one message.
        /// </summary>
        public const int PacketId = -24502790;

        [ProtoMember(1, Name = @"chunkList", DataFormat = DataFormat.Default)]
        public List<Chunk> chunkList
        {
            get { return _chunkList; }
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

        public static MapOverviewRequest ReadFromStream(Stream stream){
            return (MapOverviewRequest) Dispatch.Serializer.Deserialize(stream, null, typeof(MapOverviewRequest));
        }
    }
}
