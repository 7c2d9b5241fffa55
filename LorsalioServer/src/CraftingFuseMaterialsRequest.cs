using System;
using System.ComponentModel;
using Lorsalio.Websocket;
using ProtoBuf;

namespace Lorsalio.Server
{
    /// <summary>
    /// Requests the server fuse copies of resources of a given level into one more powerful resource.
    ///Returns a CraftingFuseMaterialsResponse on success.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CraftingFuseMaterialsRequest")]
    public partial class CraftingFuseMaterialsRequest : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// The packet id identifies this message on the socket; it must stay unique and unchanged
        /// across client and server.
        /// </summary>
        public const int PacketId = 547216198;
        private int _type;
        /// <summary>
        /// The resource type to lookup fusion for.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// TwosComplement costs ten bytes for a negative level; a negative value still decodes
        /// correctly.
        /// </summary>
        private int _level;
        /// <summary>
        /// The level of the resource to fuse.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Zero is the default and is not written on the wire, so a request for zero copies looks
        /// the same as one that leaves amount out.
        /// </summary>
        private int _amount = default(int);
        /// <summary>
        /// How many copies of the resource to fuse together.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// Reading and writing go through the shared Dispatch serializer, so both ends need the
        /// same contract for this type.
        /// </summary>
        public int GetPacketId() => PacketId;
        public void WriteToStream(System.IO.Stream stream) => Dispatch.Serializer.Serialize(stream, this);
        public static CraftingFuseMaterialsRequest ReadFromStream(System.IO.Stream stream) => (CraftingFuseMaterialsRequest)Dispatch.Serializer.Deserialize(stream, null, typeof(CraftingFuseMaterialsRequest));
    }
    
    /// <summary>
    /// This is returned after fusing materials through CraftingFuseMaterialsRequest.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CraftingFuseMaterialsResponse")]
    public partial class CraftingFuseMaterialsResponse : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
    {
        /// <summary>
        /// A negative id is allowed; only equality with the sender's id matters.
        /// </summary>
        public const int PacketId = -163233174;
        /// <summary>
        /// Required, so a response must carry a value even when nothing was gained; zero is then
        /// written.
        /// </summary>
        private int _numberGained;
        /// <summary>
        /// How many of the fused resource was gained.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"numberGained", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int numberGained
        {
            get { return _numberGained; }
            set { _numberGained = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public int GetPacketId() => PacketId;
        public void WriteToStream(System.IO.Stream stream) => Dispatch.Serializer.Serialize(stream, this);
        public static CraftingFuseMaterialsResponse ReadFromStream(System.IO.Stream stream) => (CraftingFuseMaterialsResponse)Dispatch.Serializer.Deserialize(stream, null, typeof(CraftingFuseMaterialsResponse));
    }
}
