/*
 * Answers an InitRequest as a protobuf-net message with an optional player, optional chat
 * settings, an error code and four repeated lists: rooms, players, muted player ids and saved
 * message ids. Every field is optional, so a reply may carry only an error, only data, or both.
 * Reading and writing go through Dispatch.Serializer.
 */
using System;
using System.Collections.Generic;
using Lorsalio.Websocket;
using System.IO;
using System.ComponentModel;
using ProtoBuf;

namespace Lorsalio.ChatServer{
	[System.Serializable, ProtoContract(Name=@"InitResponse")]
	public class InitResponse : ProtoBuf.IExtensible, IStreamableData, IProtocolBufferData{
		public const int PacketId = 2090869137;
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Left null when field 1 is absent, since null is both the initializer and the
		/// DefaultValue, and a null player is not written.
		/// </summary>
		private Player _player = null;
		[ProtoMember(1, IsRequired = false, Name=@"player", DataFormat = ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public Player player{
			get { return _player; }
			set { _player = value; }
		}

		private ChatSettings _chatSettings = null;
		[ProtoMember(2, IsRequired = false, Name=@"chatSettings", DataFormat = ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public ChatSettings chatSettings{
			get { return _chatSettings; }
			set { _chatSettings = value; }
		}

		/// <summary>
		/// Defaults to ConnectionError.NONE, which is not written on send, so a reply whose field 3
		/// is absent reads back as NONE.
		/// </summary>
		private ConnectionError _error = ConnectionError.NONE;
		[ProtoMember(3, IsRequired = false, Name=@"error", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(ConnectionError.NONE)]
		public ConnectionError error{
			get { return _error; }
			set { _error = value; }
		}

		/// <summary>
		/// Repeated message fields are appended to these readonly lists on read; with no entries
		/// nothing is written and the list stays empty.
		/// </summary>
		private readonly List<Room> _rooms = new List<Room>();
		[ProtoMember(4, Name=@"rooms", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<Room> rooms{
			get { return _rooms; }
		}

		private readonly List<Player> _players = new List<Player>();
		[ProtoMember(5, Name=@"players", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<Player> players{
			get { return _players; }
		}

		private readonly List<string> _mutedPlayerIds = new List<string>();
		[ProtoMember(6, Name=@"mutedPlayerIds", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<string> mutedPlayerIds{
			get { return _mutedPlayerIds; }
		}

		private readonly List<string> _savedMessageIds = new List<string>();
		[ProtoMember(7, Name=@"savedMessageIds", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<string> savedMessageIds{
			get { return _savedMessageIds; }
		}

		ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing){
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		public int GetPacketId(){return PacketId;}
		public void WriteToStream(Stream stream){
			Dispatch.Serializer.Serialize(stream, this);
		}
		public static InitResponse ReadFromStream(Stream stream){
			return (InitResponse)Dispatch.Serializer.Deserialize(stream, null, typeof(InitResponse));
		}
	}
}
