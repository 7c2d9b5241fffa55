/*
 * Checks that chat messages written by the chat server's own serializer hold the same fields as
 * protobuf-net's contract model, and that packets are routed by the dispatch tables. Fields gives
 * reference bytes from the contract model, so two object graphs compare as byte arrays. Written
 * gives a rewound stream of a message's own output. The tests cover every named enum value,
 * unnamed values and unknown fields, and every typemap entry routed through a recording proxy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Lorsalio;
using Lorsalio.ChatServer;
using Lorsalio.Websocket;
using ProtoBuf;
using ProtoBuf.Meta;
using Xunit;

namespace MileRa.Tests
{
    using Player = Lorsalio.ChatServer.Player;

    public class ChatProtocolTests
    {
        // protobuf-net's own reflection model of the contract attributes: equal bytes from it mean every field is equal.
        static readonly RuntimeTypeModel Contracts = RuntimeTypeModel.Create();

        /// <summary>
        /// xUnit builds a new instance for each test, so the static Dispatch.Serializer is set
        /// again before every test body; the enum test calls it directly.
        /// </summary>
        public ChatProtocolTests() { Dispatch.Serializer = new ChatServerSerializer(); }

        static byte[] Fields(object message) { var ms = new MemoryStream(); Contracts.Serialize(ms, message); return ms.ToArray(); }

        /// <summary>
        /// Position is reset to 0 so a reader starts at the first byte rather than at the end of
        /// what was just written.
        /// </summary>
        static MemoryStream Written(IStreamableData message) { var ms = new MemoryStream(); message.WriteToStream(ms); ms.Position = 0; return ms; }

        [Fact]
        public void InitResponseReadsBackWithEveryFieldEqual()
        {
            // Negative numbers and lists nested three levels deep are used so that a dropped or
            // misread field changes the reference bytes.
            var sent = new InitResponse { error = ConnectionError.BAD_VERSION,
                player = new Player { playerId = "p1", playerName = "Ann", playerIsOnline = PlayerStatus.OFFLINE, lastOnlineTime = 1500, kingdomId = "k7", isMuted = true },
                chatSettings = new ChatSettings { message = new InputFilter { min = -1, max = 300 } } };
            sent.player.roomIds.AddRange(new[] { "r1", "r2" });
            var room = new Room { roomId = "r1", roomName = "Hall", roomType = RoomType.STREAM, roomScope = RoomScope.ALLIANCE, roomAccess = RoomAccess.REQUEST, unreadMessageCount = 3 };
            room.players.Add(new Role { playerId = "p1", playerRole = PlayerRole.MODERATOR });
            var message = new Message { messageId = "m1", playerId = "p1", time = 42, bookmark = new ChatBookmark { name = "b", data = "x", dataType = -2 } };
            message.translations.Add(new Translation { language = "de", content = "Hallo" });
            room.messages.Add(message);
            sent.rooms.Add(room);
            sent.players.Add(new Player { playerId = "p2", playerName = "Bo", playerIsOnline = PlayerStatus.ONLINE });
            sent.mutedPlayerIds.Add("p9");

            // Reads through the type's own static reader, not the contract model, so the
            // hand-written path is checked against the reference encoding.
            var got = InitResponse.ReadFromStream(Written(sent));

            Assert.Equal(Fields(sent), Fields(got));
            // The byte comparison already covers these; the spot checks give a readable failure
            // for the enum fields.
            Assert.Equal(PlayerStatus.OFFLINE, got.player.playerIsOnline);
            Assert.Equal(PlayerRole.MODERATOR, got.rooms[0].players[0].playerRole);
        }

        // Written by ChatServerSerializer, read by it and by the contract model: the same fields both ways.
        static void AssertSurvives(IStreamableData sent, Func<Stream, object> read)
        {
            Assert.Equal(Fields(sent), Fields(read(Written(sent))));
            // Reading the same bytes with the contract model shows the written form also decodes
            // in protobuf-net, not only in the type's own reader.
            Assert.Equal(Fields(sent), Fields(Contracts.Deserialize(Written(sent), null, sent.GetType())));
        }

        [Fact]
        public void EveryEnumValueKeepsItsContractWireValue()
        {
            // Each value must serialize to the contract model's bytes and deserialize back to an
            // equal boxed value, with null as the existing instance and the enum type as the
            // target.
            foreach (var type in new[] { typeof(ConnectionError), typeof(PlayerRole), typeof(PlayerStatus), typeof(RoomAccess), typeof(RoomScope), typeof(RoomType) })
                foreach (var value in Enum.GetValues(type))
                {
                    var ms = new MemoryStream();
                    Dispatch.Serializer.Serialize(ms, value);
                    Assert.Equal(Fields(value), ms.ToArray());
                    ms.Position = 0;
                    Assert.Equal(value, Dispatch.Serializer.Deserialize(ms, null, type));
                }
            var roles = (PlayerRole[])Enum.GetValues(typeof(PlayerRole));
            for (int i = 0; i < roles.Length; i++)
            {
                PlayerRole role = roles[i];
                // j cycles 0, 1, 2 and the error index cycles 0 to 4; for example, i = 4 gives j =
                // 1 and error 4, inside four different message types.
                int j = i % 3;
                var room = new Room { roomId = "r", roomName = "n", roomType = (RoomType)j, roomScope = (RoomScope)j, roomAccess = (RoomAccess)j };
                room.players.Add(new Role { playerId = "p", playerRole = role });
                var init = new InitResponse { error = (ConnectionError)(i % 5), player = new Player { playerId = "p", playerName = "n", playerIsOnline = (PlayerStatus)j } };
                init.rooms.Add(room);
                AssertSurvives(init, InitResponse.ReadFromStream);
                AssertSurvives(new CreateRoomRequest { roomName = "n", roomScope = (RoomScope)j, roomAccess = (RoomAccess)j }, CreateRoomRequest.ReadFromStream);
                AssertSurvives(new NotifyPlayerRole { playerId = "p", roomId = "r", newRole = role, oldRole = role }, NotifyPlayerRole.ReadFromStream);
                AssertSurvives(new RequestPlayerRoleChange { playerId = "p", roomId = "r", newRole = role }, RequestPlayerRoleChange.ReadFromStream);
            }
        }

        [Fact]
        public void UnnamedEnumNumbersFailButUnknownFieldsAreKept()
        {
            // field 3 (newRole) = 30, which PlayerRole does not name
            Assert.Throws<ProtoException>(() => NotifyPlayerRole.ReadFromStream(new MemoryStream(new byte[] { 0x18, 30 })));
            // Writing an unnamed role throws ProtoException as well.
            Assert.Throws<ProtoException>(() => new RequestPlayerRoleChange { playerId = "p", roomId = "r", newRole = (PlayerRole)30 }.WriteToStream(new MemoryStream()));
            // roomId "r", then a field 9 varint that JoinRoom does not know
            var bytes = new byte[] { 0x0A, 1, (byte)'r', 0x48, 5 };
            // Identical bytes after a read and rewrite show the unknown field 9 is kept and
            // written back, not dropped.
            Assert.Equal(bytes, Written(JoinRoom.ReadFromStream(new MemoryStream(bytes))).ToArray());
        }

        // Records each IDispatchReceiver call (chat or game server) as (method name, message id, data).
        public class Receiver : DispatchProxy
        {
            public readonly List<Tuple<string, int, object>> Calls = new List<Tuple<string, int, object>>();
            /// <summary>
            /// Expects args as (message id, data, completion callback), and invokes the callback at
            /// once with null to report success.
            /// </summary>
            protected override object Invoke(MethodInfo method, object[] args)
            {
                Calls.Add(Tuple.Create(method.Name, (int)args[0], args[1]));
                ((DispatchComplete)args[2])(null);
                return null;
            }
        }

        [Fact]
        public void DispatchTableRoutesEachPacketIdToItsReceiverMethod()
        {
            // The proxy is an instance of a generated subclass of Receiver, which is why the casts
            // through object to Receiver below succeed.
            var receiver = DispatchProxy.Create<IDispatchReceiver, Receiver>();
            var table = Dispatch.CreateDispatchTable(receiver);
            var types = Dispatch.CreateTypemapTable();
            // Both tables must cover the same packet ids; sorting removes any dependence on
            // dictionary order.
            Assert.Equal(types.Keys.OrderBy(k => k), table.Keys.OrderBy(k => k));
            foreach (var entry in types)
            {
                var message = (IProtocolBufferData)Activator.CreateInstance(entry.Value);
                Assert.Equal(entry.Key, message.GetPacketId());
                table[entry.Key](7, Written(message), err => Assert.Null(err));
                var call = ((Receiver)(object)receiver).Calls.Last();
                // The receiver method must be named On followed by the message type name.
                Assert.Equal("On" + entry.Value.Name, call.Item1);
                Assert.Equal(7, call.Item2);
                Assert.IsType(entry.Value, call.Item3);
            }
            // Default instances can't show that the payload was parsed, so a JoinRoom with a set
            // roomId checks that the data comes from the stream.
            table[JoinRoom.PacketId](8, Written(new JoinRoom { roomId = "r5" }), err => { });
            Assert.Equal("r5", ((JoinRoom)((Receiver)(object)receiver).Calls.Last().Item3).roomId);
        }
    }
}
