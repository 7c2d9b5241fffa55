/*
 * Defines a protobuf message that holds four required signed integers, xMin, yMin, xMax and yMax,
 * under a fixed packet id. The whole object is written and read through Dispatch.Serializer.
 */
using System;
using System.IO;
using Lorsalio.Websocket;


namespace Lorsalio.Server
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"SnapshotRegion")]
    public class SnapshotRegion : ProtoBuf.IExtensible, IProtocolBufferData, IStreamableData
    {
        public const int PacketId = 1392529912;
        
        public SnapshotRegion() {}
        
        private int _xMin;
        /// <summary>
        /// Each coordinate uses ZigZag so negative values stay short. For example, 0 encodes as 0,
        /// -1 as 1, 1 as 2 and -64 as 127, all in one byte, whereas a plain int32 varint spends ten
        /// bytes on any negative.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"xMin", DataFormat = ProtoBuf.DataFormat.ZigZag)]
        public int xMin
        {
            get { return _xMin;}
            set { _xMin = value; }
        }

        private int _yMin;
        /// <summary>
        /// The four values take fields 1 to 4 in the order xMin, yMin, xMax, yMax. The class stores
        /// them as given and does not compare a minimum with its maximum.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"yMin", DataFormat = ProtoBuf.DataFormat.ZigZag)]
        public int yMin
        {
            get { return _yMin;}
            set { _yMin = value; }
        }

        private int _xMax;
        [ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"xMax", DataFormat = ProtoBuf.DataFormat.ZigZag)]
        public int xMax
        {
            get { return _xMax;}
            set { _xMax = value; }
        }

        private int _yMax;
        /// <summary>
        /// IsRequired makes a zero coordinate be written explicitly rather than left out as a
        /// default.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"yMax", DataFormat = ProtoBuf.DataFormat.ZigZag)]
        public int yMax
        {
            get { return _yMax;}
            set { _yMax = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public int GetPacketId()
        {
            return PacketId;
        }

        public void WriteToStream(Stream stream)
        {
            Dispatch.Serializer.Serialize(stream,this);
        }

        public static SnapshotRegion ReadFromStream(Stream stream)
        {
            return (SnapshotRegion)Dispatch.Serializer.Deserialize(stream,null,typeof(SnapshotRegion));
        }
        
    }
}
