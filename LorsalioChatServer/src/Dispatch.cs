/*
 * Builds the two lookup tables that route incoming packets: one maps each numeric packet id to a
 * handler that decodes the message body and calls the matching method on an IDispatchReceiver, and
 * the other maps the same ids to the message types. It also holds the single protobuf-net
 * TypeModel that every message class uses in WriteToStream and ReadFromStream, so Serializer has
 * to be assigned before any message is read or written. Each id here is the PacketId constant of
 * the class it names, and adding a message means adding it to both tables with that same id.
 */
using System.Collections.Generic;
using System;
using Lorsalio.Websocket;
using System.IO;

namespace Lorsalio.ChatServer{
	/// <summary>
	/// Holds only static members and cannot be instantiated, since its one constructor is private.
	/// </summary>
	public class Dispatch {
		/// <summary>
		/// Shared by every message class; it is null until set, and a read or write before that
		/// fails when the message calls through it.
		/// </summary>
		static ProtoBuf.Meta.TypeModel s_serializer;
		/// <summary>
		/// Getter and setter use the one static field, so a later assignment replaces the model for
		/// all message classes at once.
		/// </summary>
		public static ProtoBuf.Meta.TypeModel Serializer{
			get { return s_serializer; }
			set { s_serializer = value; }
		}
		private Dispatch(){} // static
		/// <summary>
		/// Returns a new dictionary on every call, so each receiver gets its own table whose
		/// delegates capture that receiver. Each handler takes the id, the stream holding the body
		/// and the completion callback. It decodes the body with the listed type's ReadFromStream,
		/// which reads the stream to its end, and passes the id and callback unchanged to the
		/// receiver method. For example, id 2057731704 decodes a CreateRoomRequest and calls
		/// OnCreateRoomRequest with it. The callback is not invoked here, so completing the
		/// dispatch is left to the receiver.
		/// </summary>
		public static Dictionary<int, DispatchHandler> CreateDispatchTable(IDispatchReceiver receiver){
			// The collection initializer calls Add for each pair, so two entries with the same id
			// make this throw ArgumentException when the table is built. An id with no entry has
			// no handler, and indexing the table with it throws KeyNotFoundException.
			return new Dictionary<int, DispatchHandler>{
			{  -211354817, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnInitRequest(messageId, InitRequest.ReadFromStream(stream), dispatchComplete);}},
			{  2090869137, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnInitResponse(messageId, InitResponse.ReadFromStream(stream), dispatchComplete);}},
			{  2057731704, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnCreateRoomRequest(messageId, CreateRoomRequest.ReadFromStream(stream), dispatchComplete);}},
			{  -2139925812, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnSendPrivateMessage(messageId, SendPrivateMessage.ReadFromStream(stream), dispatchComplete);}},
			{  -109157563, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnRoomData(messageId, RoomData.ReadFromStream(stream), dispatchComplete);}},
			{  -1337159355, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnJoinRoom(messageId, JoinRoom.ReadFromStream(stream), dispatchComplete);}},
			{  -1454895359, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnNotifyJoinRoomRequest(messageId, NotifyJoinRoomRequest.ReadFromStream(stream), dispatchComplete);}},
			{  564838104, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnActJoinRoomRequest(messageId, ActJoinRoomRequest.ReadFromStream(stream), dispatchComplete);}},
			{  1021534221, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnNotifyJoinedRoom(messageId, NotifyJoinedRoom.ReadFromStream(stream), dispatchComplete);}},
			{  475042431, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnInviteToRoom(messageId, InviteToRoom.ReadFromStream(stream), dispatchComplete);}},
			{  -1935644865, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnSendMessage(messageId, SendMessage.ReadFromStream(stream), dispatchComplete);}},
			{  -1065453271, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnSendBookmarkMessage(messageId, SendBookmarkMessage.ReadFromStream(stream), dispatchComplete);}},
			{  1955142750, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnNotifyMessage(messageId, NotifyMessage.ReadFromStream(stream), dispatchComplete);}},
			{  -629788654, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnLeaveRoom(messageId, LeaveRoom.ReadFromStream(stream), dispatchComplete);}},
			{  -1634621429, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnNotifyLeftRoom(messageId, NotifyLeftRoom.ReadFromStream(stream), dispatchComplete);}},
			{  2066335731, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnNotifyKickedFromRoom(messageId, NotifyKickedFromRoom.ReadFromStream(stream), dispatchComplete);}},
			{  -1539773380, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnNotifyPlayerStatus(messageId, NotifyPlayerStatus.ReadFromStream(stream), dispatchComplete);}},
			{  1096051696, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnPinRoom(messageId, PinRoom.ReadFromStream(stream), dispatchComplete);}},
			{  -1773650843, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnSearchPlayersRequest(messageId, SearchPlayersRequest.ReadFromStream(stream), dispatchComplete);}},
			{  904332587, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnSearchPlayersResponse(messageId, SearchPlayersResponse.ReadFromStream(stream), dispatchComplete);}},
			{  -1442487713, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnSearchRoomsRequest(messageId, SearchRoomsRequest.ReadFromStream(stream), dispatchComplete);}},
			{  -1714512271, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnSearchRoomsResponse(messageId, SearchRoomsResponse.ReadFromStream(stream), dispatchComplete);}},
			{  1097803584, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnNotifyPlayerRole(messageId, NotifyPlayerRole.ReadFromStream(stream), dispatchComplete);}},
			{  53015062, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnRequestPlayerRoleChange(messageId, RequestPlayerRoleChange.ReadFromStream(stream), dispatchComplete);}},
			{  1398744681, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnDeleteRoomRequest(messageId, DeleteRoomRequest.ReadFromStream(stream), dispatchComplete);}},
			{  766549359, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnNotifyDeleteRoom(messageId, NotifyDeleteRoom.ReadFromStream(stream), dispatchComplete);}},
			{  948457703, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnKickPlayer(messageId, KickPlayer.ReadFromStream(stream), dispatchComplete);}},
			{  -812420809, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnUnbanPlayer(messageId, UnbanPlayer.ReadFromStream(stream), dispatchComplete);}},
			{  -981514326, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnSaveMessage(messageId, SaveMessage.ReadFromStream(stream), dispatchComplete);}},
			{  857568836, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnRemoveSavedMessage(messageId, RemoveSavedMessage.ReadFromStream(stream), dispatchComplete);}},
			{  -1058230588, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnRequestSavedMessages(messageId, RequestSavedMessages.ReadFromStream(stream), dispatchComplete);}},
			{  -105164660, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnRequestSavedMessageResult(messageId, RequestSavedMessageResult.ReadFromStream(stream), dispatchComplete);}},
			{  -1126236550, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnMutePlayer(messageId, MutePlayer.ReadFromStream(stream), dispatchComplete);}},
			{  -2057913898, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnRequestMutedPlayers(messageId, RequestMutedPlayers.ReadFromStream(stream), dispatchComplete);}},
			{  1727946215, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnMutedPlayers(messageId, MutedPlayers.ReadFromStream(stream), dispatchComplete);}},
			{  1129910491, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnRequestMessages(messageId, RequestMessages.ReadFromStream(stream), dispatchComplete);}},
			{  -397449876, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnMessages(messageId, Messages.ReadFromStream(stream), dispatchComplete);}},
			{  -1163978546, delegate(int messageId, Stream stream, DispatchComplete dispatchComplete) {receiver.OnChatBookmark(messageId, ChatBookmark.ReadFromStream(stream), dispatchComplete);}},
			};
		}
		/// <summary>
		/// Pairs the same ids with the same message types as the dispatch table, in the same order,
		/// for callers that need a type for an id without a receiver. The two tables have to be
		/// edited together, or an id would resolve in one and be missing from the other.
		/// </summary>
		public static Dictionary<int, Type> CreateTypemapTable(){
			return new Dictionary<int, Type>{
			{  -211354817, typeof(InitRequest) },
			{  2090869137, typeof(InitResponse) },
			{  2057731704, typeof(CreateRoomRequest) },
			{  -2139925812, typeof(SendPrivateMessage) },
			{  -109157563, typeof(RoomData) },
			{  -1337159355, typeof(JoinRoom) },
			{  -1454895359, typeof(NotifyJoinRoomRequest) },
			{  564838104, typeof(ActJoinRoomRequest) },
			{  1021534221, typeof(NotifyJoinedRoom) },
			{  475042431, typeof(InviteToRoom) },
			{  -1935644865, typeof(SendMessage) },
			{  -1065453271, typeof(SendBookmarkMessage) },
			{  1955142750, typeof(NotifyMessage) },
			{  -629788654, typeof(LeaveRoom) },
			{  -1634621429, typeof(NotifyLeftRoom) },
			{  2066335731, typeof(NotifyKickedFromRoom) },
			{  -1539773380, typeof(NotifyPlayerStatus) },
			{  1096051696, typeof(PinRoom) },
			{  -1773650843, typeof(SearchPlayersRequest) },
			{  904332587, typeof(SearchPlayersResponse) },
			{  -1442487713, typeof(SearchRoomsRequest) },
			{  -1714512271, typeof(SearchRoomsResponse) },
			{  1097803584, typeof(NotifyPlayerRole) },
			{  53015062, typeof(RequestPlayerRoleChange) },
			{  1398744681, typeof(DeleteRoomRequest) },
			{  766549359, typeof(NotifyDeleteRoom) },
			{  948457703, typeof(KickPlayer) },
			{  -812420809, typeof(UnbanPlayer) },
			{  -981514326, typeof(SaveMessage) },
			{  857568836, typeof(RemoveSavedMessage) },
			{  -1058230588, typeof(RequestSavedMessages) },
			{  -105164660, typeof(RequestSavedMessageResult) },
			{  -1126236550, typeof(MutePlayer) },
			{  -2057913898, typeof(RequestMutedPlayers) },
			{  1727946215, typeof(MutedPlayers) },
			{  1129910491, typeof(RequestMessages) },
			{  -397449876, typeof(Messages) },
			{  -1163978546, typeof(ChatBookmark) },
			};
		}
		/// <summary>
		/// Fixed string stored beside the tables, while InitRequest carries a protoHash field of
		/// its own; as a public static field rather than a constant, it can be reassigned at run
		/// time.
		/// </summary>
		public static string ProtoHash = "f4d94575a43ff34011785703809a9f46";
	}
}
