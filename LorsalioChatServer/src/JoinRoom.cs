/*
 * Asks to join one room, named by a required roomId in field 1, and is decoded for OnJoinRoom
 * under its PacketId through Dispatch.Serializer.
 */
using System;
using Lorsalio.Websocket;
using System.IO;
using ProtoBuf;

namespace Lorsalio.ChatServer{
	[System.Serializable, ProtoContract(Name=@"JoinRoom")]
	public class JoinRoom : ProtoBuf.IExtensible, IStreamableData, IProtocolBufferData{
		public const int PacketId = -1337159355;
		private string _roomId;
		[ProtoMember(1, IsRequired = true, Name=@"roomId", DataFormat = ProtoBuf.DataFormat.Default)]
		public string roomId{
			get { return _roomId; }
			set { _roomId = value; }
		}

		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing){
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		public int GetPacketId(){return PacketId;}
		public void WriteToStream(Stream stream){
			Dispatch.Serializer.Serialize(stream, this);
		}
		public static JoinRoom ReadFromStream(Stream stream){
			// Deserialize with a null instance makes protobuf-net build a new JoinRoom and fill it
			// from the whole stream, and the cast matches the type passed in.
			return (JoinRoom)Dispatch.Serializer.Deserialize(stream, null, typeof(JoinRoom));
		}
	}
}
