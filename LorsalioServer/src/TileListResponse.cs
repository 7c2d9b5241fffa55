/*
 * Defines a packet that carries a required map region and three optional flags named as in
 * TileListRequest. It has its own packet id and stream methods through Dispatch.Serializer, and
 * keeps unknown incoming fields in the extension object.
 */
using System;
using Lorsalio.Websocket;
using ProtoBuf;
using System.ComponentModel;
using System.IO;

namespace Lorsalio.Server
{
    [Serializable, ProtoContract(Name = @"TileListResponse")]
    public class TileListResponse : IExtensible, IProtocolBufferData, IStreamableData
    {
        private MapDataRegion _mapRegion;
        private bool _city = default(bool);
        private bool _ownedTiles = default(bool);
        private bool _objectives = default(bool);
        private IExtension extensionObject;
        public const int PacketId = 2017067245;

        [ProtoMember(1, IsRequired = true, Name = @"mapRegion", DataFormat = DataFormat.Default)]
        public MapDataRegion mapRegion
        {
            get { return _mapRegion; }
            set { _mapRegion = value; }
        }

        /// <summary>
        /// These flags sit at tags 2 to 4 but at 1 to 3 in TileListRequest, so bytes of one message
        /// can't be read as the other: the request's city flag at tag 1 would clash with mapRegion
        /// here.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"city", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool city
        {
            get { return _city; }
            set { _city = value; }
        }

        /// <summary>
        /// Like city, written only when true and read back as false when missing.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"ownedTiles", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool ownedTiles
        {
            get { return _ownedTiles; }
            set { _ownedTiles = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"objectives", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool objectives
        {
            get { return _objectives; }
            set { _objectives = value; }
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

        /// <summary>
        /// The cast throws InvalidCastException if the serializer returns an object that isn't a
        /// TileListResponse.
        /// </summary>
        public static TileListResponse ReadFromStream(Stream stream){
            return (TileListResponse) Dispatch.Serializer.Deserialize(stream, null, typeof(TileListResponse));
        }
    }
}
