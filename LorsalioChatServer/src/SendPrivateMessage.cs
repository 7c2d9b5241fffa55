/*
 * Addresses a text to one player by a required playerId, with the text in an optional message
 * field, and is routed to OnSendPrivateMessage by its PacketId.
 */
using System;
using Lorsalio.Websocket;
using System.IO;
using System.ComponentModel;
using ProtoBuf;

namespace Lorsalio.ChatServer{
	[System.Serializable, ProtoContract(Name=@"SendPrivateMessage")]
	public class SendPrivateMessage : ProtoBuf.IExtensible, IStreamableData, IProtocolBufferData{
		/// <summary>
		/// Same value as the SendPrivateMessage key in both Dispatch tables.
		/// </summary>
		public const int PacketId = -2139925812;
		private string _playerId;
		[ProtoMember(1, IsRequired = true, Name=@"playerId", DataFormat = ProtoBuf.DataFormat.Default)]
		public string playerId{
			get { return _playerId; }
			set { _playerId = value; }
		}

		/// <summary>
		/// An empty text equals the DefaultValue and is left off the wire, so receivers see ""
		/// rather than null when field 2 is missing.
		/// </summary>
		private string _message = "";
		[ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string message{
			get { return _message; }
			set { _message = value; }
		}

		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing){
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		public int GetPacketId(){return PacketId;}
		public void WriteToStream(Stream stream){
			Dispatch.Serializer.Serialize(stream, this);
		}
		public static SendPrivateMessage ReadFromStream(Stream stream){
			return (SendPrivateMessage)Dispatch.Serializer.Deserialize(stream, null, typeof(SendPrivateMessage));
		}
	}
}
