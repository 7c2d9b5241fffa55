/*
 * Carries a room id, two repeated lists (one of player id strings and one of Player messages) and
 * a rejected flag, as a protobuf-net message routed to OnNotifyJoinRoomRequest.
 */
using System;
using System.Collections.Generic;
using Lorsalio.Websocket;
using System.IO;
using System.ComponentModel;
using ProtoBuf;

namespace Lorsalio.ChatServer{
	[System.Serializable, ProtoContract(Name=@"NotifyJoinRoomRequest")]
	public class NotifyJoinRoomRequest : ProtoBuf.IExtensible, IStreamableData, IProtocolBufferData{
		public const int PacketId = -1454895359;
		private string _roomId;
		[ProtoMember(1, IsRequired = true, Name=@"roomId", DataFormat = ProtoBuf.DataFormat.Default)]
		public string roomId{
			get { return _roomId; }
			set { _roomId = value; }
		}

		/// <summary>
		/// Despite the singular names, playerId and player are repeated fields. Each is a readonly
		/// list filled by appending on read, and this class does not tie their lengths together.
		/// </summary>
		private readonly List<string> _playerId = new List<string>();
		[ProtoMember(2, Name=@"playerId", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<string> playerId{
			get { return _playerId; }
		}

		private readonly List<Player> _player = new List<Player>();
		[ProtoMember(3, Name=@"player", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<Player> player{
			get { return _player; }
		}

		/// <summary>
		/// False is the default and is not written, so only a true value puts field 4 on the wire,
		/// and a missing field reads as false.
		/// </summary>
		private bool _rejected = false;
		[ProtoMember(4, IsRequired = false, Name=@"rejected", DataFormat = ProtoBuf.DataFormat.Default)]
		[DefaultValue(false)]
		public bool rejected{
			get { return _rejected; }
			set { _rejected = value; }
		}

		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing){
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		public int GetPacketId(){return PacketId;}
		public void WriteToStream(Stream stream){
			Dispatch.Serializer.Serialize(stream, this);
		}
		public static NotifyJoinRoomRequest ReadFromStream(Stream stream){
			return (NotifyJoinRoomRequest)Dispatch.Serializer.Deserialize(stream, null, typeof(NotifyJoinRoomRequest));
		}
	}
}
