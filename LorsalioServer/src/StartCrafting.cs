/*
 * Defines a message carrying a required recipe amount, a list of material amounts, an optional
 * catalyst string and an instant flag, sent and read through Dispatch.Serializer under its own
 * packet ID. The CraftingState type, held on Player, has a currentJob of the same ResourceAmount
 * type.
 */
using System;
using System.IO;
using System.Collections.Generic;
using ProtoBuf;
using Lorsalio.Websocket;
using System.ComponentModel;

namespace Lorsalio.Server {

    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"StartCrafting")]
    public class StartCrafting : global::ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public StartCrafting() {}
        

        /// <summary>
        /// Required with no initializer, so a new instance holds null here until the caller sets
        /// it.
        /// </summary>
        private ResourceAmount _recipe;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"recipe", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ResourceAmount recipe
        {
            get => _recipe;
            set { _recipe = value; }
        }
        /// <summary>
        /// Amounts are appended in wire order, so repeated ResourceAmount entries stay separate.
        /// Nothing here merges or checks them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ResourceAmount> _materials = new global::System.Collections.Generic.List<ResourceAmount>();
        [global::ProtoBuf.ProtoMember(2, Name=@"materials", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ResourceAmount> materials
        {
            get => _materials;
        }

        /// <summary>
        /// An empty catalyst is the default and is not written. The receiver therefore sees "" both
        /// when no catalyst was given and when it was explicitly empty.
        /// </summary>
        private string _catalyst = @"";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"catalyst", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string catalyst
        {
            get => _catalyst;
            set { _catalyst = value; }
        }

        /// <summary>
        /// false is not written, so only a true flag adds bytes to the message.
        /// </summary>
        private bool _instant = false;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"instant", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool instant
        {
            get => _instant;
            set { _instant = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        // PROTOBUF REQUIREMENTS

        public int GetPacketId() => PacketId;
        public const int PacketId = -1658365916;

        public void WriteToStream(Stream stream)
            => Dispatch.Serializer.Serialize(stream, this);

        public static StartCrafting ReadFromStream(Stream stream)
            => Dispatch.Serializer.Deserialize(stream, null, typeof(StartCrafting)) as StartCrafting;
    }
}
