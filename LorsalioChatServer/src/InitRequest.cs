/*
 * Holds the first request of a session as a protobuf-net message: a required access token and
 * protoHash string, and an optional language code. It serializes and deserializes through
 * Dispatch.Serializer and is routed by its PacketId to OnInitRequest.
 */
using System;
using Lorsalio.Websocket;
using System.IO;
using System.ComponentModel;
using ProtoBuf;

namespace Lorsalio.ChatServer{
	[System.Serializable, ProtoContract(Name=@"InitRequest")]
	public class InitRequest : ProtoBuf.IExtensible, IStreamableData, IProtocolBufferData{
		public const int PacketId = -211354817;
		private string _accessToken;
		[ProtoMember(1, IsRequired = true, Name=@"accessToken", DataFormat = ProtoBuf.DataFormat.Default)]
		public string accessToken{
			get { return _accessToken; }
			set { _accessToken = value; }
		}

		private string _protoHash;
		[ProtoMember(2, IsRequired = true, Name=@"protoHash", DataFormat = ProtoBuf.DataFormat.Default)]
		public string protoHash{
			get { return _protoHash; }
			set { _protoHash = value; }
		}

		private string _languageCode = "";
		[ProtoMember(3, IsRequired = false, Name=@"languageCode", DataFormat = ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string languageCode{
			get { return _languageCode; }
			set { _languageCode = value; }
		}

		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// protobuf-net calls this to store fields whose tag numbers are not declared here, so they
		/// survive a read and a later write; the holder is created only when createIfMissing is
		/// true.
		/// </summary>
		ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing){
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		public int GetPacketId(){return PacketId;}
		public void WriteToStream(Stream stream){
			Dispatch.Serializer.Serialize(stream, this);
		}
		public static InitRequest ReadFromStream(Stream stream){
			return (InitRequest)Dispatch.Serializer.Deserialize(stream, null, typeof(InitRequest));
		}
	}
}
