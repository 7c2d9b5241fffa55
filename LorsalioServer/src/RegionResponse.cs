/*
 * Defines a response packet carrying a map region, a list of ark movements, a required long
 * lastUpdate and an optional broadcast flag. It is serialized through Dispatch.Serializer under
 * its own packet id, and incoming fields it doesn't declare are kept in the extension object.
 */
using System;
using Lorsalio.Websocket;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Lorsalio.Server
{
    [Serializable, ProtoContract(Name = @"RegionResponse")]
    public class RegionResponse : IExtensible, IProtocolBufferData, IStreamableData
    {
        
        private MapDataRegion _mapRegion;
        /// <summary>
        /// Readonly list that deserialization appends to through the getter; it is empty, not null,
        /// when no arks are sent.
        /// </summary>
        private readonly List<ArkMapMovement> _arks = new List<ArkMapMovement>();
        private long _lastUpdate;
        private bool _isBroadcast = default(bool);
        private IExtension extensionObject;
        public const int PacketId = 768882549;
          
        [ProtoMember(1, IsRequired = true, Name=@"mapRegion", DataFormat = DataFormat.Default)]
        public MapDataRegion mapRegion
        {
            get { return _mapRegion; }
            set { _mapRegion = value; }
        }

        [ProtoMember(2, Name=@"arks", DataFormat = DataFormat.Default)]
        public List<ArkMapMovement> arks
        {
            get { return _arks; }
        }
        
        /// <summary>
        /// Varint and required, so it is always written; a positive value such as 2^40 takes six
        /// bytes, a negative one ten.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"lastUpdate", DataFormat = DataFormat.TwosComplement)]
        public long lastUpdate
        {
            get { return _lastUpdate; }
            set { _lastUpdate = value; }
        }
        
        /// <summary>
        /// Written only when true; a message without this field reads back as false.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"isBroadcast", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool isBroadcast
        {
            get { return _isBroadcast; }
            set { _isBroadcast = value; }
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

        public static RegionResponse ReadFromStream(Stream stream){
            return (RegionResponse) Dispatch.Serializer.Deserialize(stream, null, typeof(RegionResponse));
        }
    }
}
