/*
 * Defines a request packet of three optional flags, city, ownedTiles and objectives, serialized
 * through Dispatch.Serializer under its own packet id.
 */
using ProtoBuf;
using System.ComponentModel;
using Lorsalio.Websocket;
using System.IO;

namespace Lorsalio.Server
{
    [System.Serializable, ProtoContract(Name = @"TileListRequest")]
    public class TileListRequest : IExtensible, IProtocolBufferData, IStreamableData
    {
        private bool _city = default(bool);
        private bool _ownedTiles = default(bool);
        private bool _objectives = default(bool);
        private IExtension extensionObject;
        public const int PacketId = 2141569123;

        /// <summary>
        /// Each flag is written only when true. Example: with only ownedTiles set the body is two
        /// bytes, 0x10 0x01; with all three false it is empty, and a reader gets false for each.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"city", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool city
        {
            get { return _city; }
            set { _city = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"ownedTiles", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool ownedTiles
        {
            get { return _ownedTiles; }
            set { _ownedTiles = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"objectives", DataFormat = DataFormat.Default)]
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
        /// Static, so the caller chooses the type before reading; the cast throws
        /// InvalidCastException if the serializer returns an object of another type.
        /// </summary>
        public static TileListRequest ReadFromStream(Stream stream)
        {
            return (TileListRequest)Dispatch.Serializer.Deserialize(stream, null, typeof(TileListRequest));
        }
    }
}
