using System;
using System.ComponentModel;
using Lorsalio.Websocket;
using ProtoBuf;

namespace Lorsalio.Server
{
    // <summary>
    // Describes the player's state on the server at the time of request. This is sent to the user in many scenarios.
    // </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerTeleport")]
    public partial class PlayerTeleport : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Defaults to false and is then not written, so an idle player's message can encode to
        /// zero bytes.
        /// </summary>
        private bool _teleporting = default(bool);
        /// <summary>
        /// If true, the player is teleporting or is in the cooldown state after teleporting. If false, this message will not have any further data in it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teleporting", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool teleporting
        {
            get { return _teleporting; }
            set { _teleporting = value; }
        }
        /// <summary>
        /// Zero is the instantaneous type and also the default, so an instantaneous teleport sends
        /// no type field.
        /// </summary>
        private int _teleportType = default(int);
        /// <summary>
        /// The teleport type. 0 is instantaneous. 1 is a normal teleport where there's a preparation and cooldown phase.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"teleportType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int teleportType
        {
            get { return _teleportType; }
            set { _teleportType = value; }
        }
        /// <summary>
        /// The three times are server-clock milliseconds and should run start, preparation end,
        /// cooldown end; clients compare them with the server clock, not their own. For example
        /// 1000, 4000 and 9000 give three seconds of preparation and five of cooldown.
        /// </summary>
        private long _preparationStartTime = default(long);
        /// <summary>
        /// The time (in milliseconds, from the server clock) that the player started the prepare state of teleporting.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"preparationStartTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long preparationStartTime
        {
            get { return _preparationStartTime; }
            set { _preparationStartTime = value; }
        }
        private long _preparationEndTime = default(long);
        /// <summary>
        /// The time (in milliseconds, from the server clock) that marks the end of the preparation state and start of the cooldown state.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"preparationEndTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long preparationEndTime
        {
            get { return _preparationEndTime; }
            set { _preparationEndTime = value; }
        }
        private long _cooldownEndTime = default(long);
        /// <summary>
        /// The time (in milliseconds, from the server clock) that marks the completion of the teleport.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cooldownEndTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long cooldownEndTime
        {
            get { return _cooldownEndTime; }
            set { _cooldownEndTime = value; }
        }
        /// <summary>
        /// Null by default and then omitted, so readers must handle a missing destination.
        /// </summary>
        private Coord _toLocation = null;
        /// <summary>
        /// Optionally tells the client where the player is teleporting to. Please keep in mind this information may be out-of-date by the time the client receives it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"toLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Coord toLocation
        {
            get { return _toLocation; }
            set { _toLocation = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
