/*
 * Carries a room-creation request as a protobuf-net message: a required name, scope and access
 * level, an optional list of player ids and two optional texts. WriteToStream and ReadFromStream
 * both go through the shared Dispatch.Serializer model, so that model must be set before either is
 * called. PacketId is the key under which Dispatch routes an incoming copy of this message to
 * OnCreateRoomRequest.
 */
using System;
using System.Collections.Generic;
using Lorsalio.Websocket;
using System.IO;
using System.ComponentModel;
using ProtoBuf;

namespace Lorsalio.ChatServer{
	[System.Serializable, ProtoContract(Name=@"CreateRoomRequest")]
	public class CreateRoomRequest : ProtoBuf.IExtensible, IStreamableData, IProtocolBufferData{
		/// <summary>
		/// Must equal the key used for this type in both Dispatch tables, and GetPacketId returns
		/// it.
		/// </summary>
		public const int PacketId = 2057731704;
		private string _roomName;
		[ProtoMember(1, IsRequired = true, Name=@"roomName", DataFormat = ProtoBuf.DataFormat.Default)]
		public string roomName{
			get { return _roomName; }
			set { _roomName = value; }
		}

		/// <summary>
		/// Getter-only and never null: on read, protobuf-net appends each repeated entry to this
		/// list, and an empty list writes no field 2 at all.
		/// </summary>
		private readonly List<string> _playerIds = new List<string>();
		[ProtoMember(2, Name=@"playerIds", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<string> playerIds{
			get { return _playerIds; }
		}

		private RoomScope _roomScope;
		[ProtoMember(3, IsRequired = true, Name=@"roomScope", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public RoomScope roomScope{
			get { return _roomScope; }
			set { _roomScope = value; }
		}

		private RoomAccess _roomAccess;
		[ProtoMember(4, IsRequired = true, Name=@"roomAccess", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public RoomAccess roomAccess{
			get { return _roomAccess; }
			set { _roomAccess = value; }
		}

		/// <summary>
		/// The initializer matches DefaultValue, so an empty message is left off the wire on write
		/// and an absent field 5 reads back as "" rather than null.
		/// </summary>
		private string _message = "";
		[ProtoMember(5, IsRequired = false, Name=@"message", DataFormat = ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string message{
			get { return _message; }
			set { _message = value; }
		}

		private string _welcomeMessage = "";
		[ProtoMember(6, IsRequired = false, Name=@"welcomeMessage", DataFormat = ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string welcomeMessage{
			get { return _welcomeMessage; }
			set { _welcomeMessage = value; }
		}

		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing){
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		public int GetPacketId(){return PacketId;}
		public void WriteToStream(Stream stream){
			Dispatch.Serializer.Serialize(stream, this);
		}
		public static CreateRoomRequest ReadFromStream(Stream stream){
			return (CreateRoomRequest)Dispatch.Serializer.Deserialize(stream, null, typeof(CreateRoomRequest));
		}
	}
}
