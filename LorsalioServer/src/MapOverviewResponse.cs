/*
 * Defines a response packet whose chunkData is a list of MapChunkOverview entries, each with
 * required x and y and a packed list of ints, plus an optional messageId. Only MapOverviewResponse
 * has a packet id and stream methods, so MapChunkOverview is serialized only nested inside it.
 * Both lists are readonly and filled through their getters when read.
 */
using System;
using Lorsalio.Websocket;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Lorsalio.Server
{
    [Serializable, ProtoContract(Name = @"MapChunkOverview")]
    public class MapChunkOverview : IExtensible
    {
        public MapChunkOverview() {}
        
        private int _x;
        /// <summary>
        /// FixedSize: x and y take four bytes each whatever their sign, and being required they are
        /// written even when zero.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"x", DataFormat = DataFormat.FixedSize)]
        public int x
        {
            get { return _x; }
            set { _x = value; }
        }
        private int _y;
        [ProtoMember(2, IsRequired = true, Name = @"y", DataFormat = DataFormat.FixedSize)]
        public int y
        {
            get { return _y; }
            set { _y = value; }
        }
        private readonly List<int> _data = new List<int>();
        /// <summary>
        /// Packed: all values go into one length-prefixed field. Example: [1, 300] is written as
        /// tag byte 0x1A, length 3, then 0x01 and 0xAC 0x02; each negative value would take ten
        /// bytes.
        /// </summary>
        [ProtoMember(3, Name = @"data", DataFormat = DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<int> data
        {
            get { return _data; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"MapOverviewResponse")]
    public class MapOverviewResponse : IExtensible, IProtocolBufferData, IStreamableData
    {
        
        private readonly List<MapChunkOverview> _chunkData = new List<MapChunkOverview>();
        private int _messageId = default(int);
        private IExtension extensionObject;
        public const int PacketId = -706652618;

        [ProtoMember(1, Name = @"chunkData", DataFormat = DataFormat.Default)]
        public List<MapChunkOverview> chunkData
        {
            get { return _chunkData; }
        }

        /// <summary>
        /// Optional with default 0: a zero messageId is not written and a missing one reads back as
        /// 0, so zero and absent look the same to a reader.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"messageId", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(int))]
        public int messageId
        {
            get { return _messageId; }
            set { _messageId = value; }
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

        public static MapOverviewResponse ReadFromStream(Stream stream){
            return (MapOverviewResponse) Dispatch.Serializer.Deserialize(stream, null, typeof(MapOverviewResponse));
        }
    }
}
