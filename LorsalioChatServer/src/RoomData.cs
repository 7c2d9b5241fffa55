/*
 * Bundles one required Room with a repeated list of Player messages for delivery to OnRoomData,
 * serialized through the shared Dispatch.Serializer.
 */
using System;
using System.Collections.Generic;
using Lorsalio.Websocket;
using System.IO;
using ProtoBuf;

namespace Lorsalio.ChatServer{
	[System.Serializable, ProtoContract(Name=@"RoomData")]
	public class RoomData : ProtoBuf.IExtensible, IStreamableData, IProtocolBufferData{
		public const int PacketId = -109157563;
		private Room _room;
		/// <summary>
		/// Field number 1 is the wire key; changing it would stop this class matching messages from
		/// peers that still use 1.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"room", DataFormat = ProtoBuf.DataFormat.Default)]
		public Room room{
			get { return _room; }
			set { _room = value; }
		}

		/// <summary>
		/// Never null: received players are appended in wire order, and an empty list sends no
		/// field 2.
		/// </summary>
		private readonly List<Player> _players = new List<Player>();
		[ProtoMember(2, Name=@"players", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<Player> players{
			get { return _players; }
		}

		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing){
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		public int GetPacketId(){return PacketId;}
		public void WriteToStream(Stream stream){
			Dispatch.Serializer.Serialize(stream, this);
		}
		public static RoomData ReadFromStream(Stream stream){
			return (RoomData)Dispatch.Serializer.Deserialize(stream, null, typeof(RoomData));
		}
	}
}
