/*
 * Reports a phase type, a step index and optional step text as one protobuf-net message with its
 * own PacketId, read and written through Dispatch.Serializer. The two required ints use different
 * varint encodings, and the text is optional with an empty-string default. Changing an encoding
 * changes the bytes on the wire, so both ends must use the same setting.
 */
using System;
using System.IO;
using Lorsalio.Websocket;
namespace Lorsalio.Server {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FTUEStepIncremented")]
    public class FTUEStepIncremented : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData {
        public const int PacketId = -413906396;
        private int _ftuePhaseType;
        /// <summary>
        /// ZigZag encoding means a negative phase type costs one byte for small values. For
        /// example, -1 is encoded as 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ftuePhaseType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int ftuePhaseType {
            get {
                return _ftuePhaseType;
            }
            set {
                _ftuePhaseType = value;
            }
        }
        private int _stepIndex;
        /// <summary>
        /// TwosComplement is compact only for values that are not negative. A step index of 5 takes
        /// one byte, while -1 would take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"stepIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stepIndex {
            get {
                return _stepIndex;
            }
            set {
                _stepIndex = value;
            }
        }
        private string _stepContent = "";
        /// <summary>
        /// Empty text is the default, so it is left off the wire and read back as "" rather than
        /// null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stepContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string stepContent {
            get {
                return _stepContent;
            }
            set {
                _stepContent = value;
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public int GetPacketId()
        {
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream, this);
        }

        public static FTUEStepIncremented ReadFromStream(Stream stream)
        {
            return (FTUEStepIncremented)Dispatch.Serializer.Deserialize(stream, null, typeof(FTUEStepIncremented));
        }
  
  }
    
}
