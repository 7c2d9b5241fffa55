using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading;
using Lorsalio.Websocket;
using MileRa.StandIn;
using Xunit;

namespace MileRa.Tests.Client
{
    /// <summary>
    /// A second signed-in account beside the booted client: another device's guest on the
    /// project's own websocket Client, signed in to the game server as the client's GameSequence
    /// does, keeping every message the server sends it.
    /// </summary>
    public class OtherPlayer : IWebsocketReceiver, IDisposable
    {
        readonly Lorsalio.Websocket.Client client;
        string token;
        readonly ConcurrentDictionary<(Lorsalio.Websocket.Client, int), int> acks = new ConcurrentDictionary<(Lorsalio.Websocket.Client, int), int>();

        public ConcurrentQueue<object> Received { get; } = new ConcurrentQueue<object>();

        public string PlayerId { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// The chat server socket, once signed in to chat.
        /// </summary>
        public Lorsalio.Websocket.Client Chat { get; private set; }

        OtherPlayer(StandInServers servers)
        {
            client = new Lorsalio.Websocket.Client(ServerURL.MakeWebSocketUri(servers.GameUrl), this, false);
            client.RegisterDispatchTable(Lorsalio.Server.Dispatch.CreateDispatchTable(ReceiverProxy.Create<Lorsalio.Server.IDispatchReceiver>((messageId, data) => Received.Enqueue(data))));
        }

        /// <summary>
        /// Signs the device's guest in and waits for its login data.
        /// </summary>
        public static OtherPlayer SignIn(StandInServers servers, string deviceId)
        {
            string token;
            using (var http = new HttpClient())
            {
                string body = System.Text.Json.JsonSerializer.Serialize(new { grantType = "guest", deviceId = deviceId });
                string answer = http.PostAsync(servers.ServerRoot + "/auth/token", new StringContent(body, Encoding.UTF8, "application/json")).Result.Content.ReadAsStringAsync().Result;
                token = JsonDocument.Parse(answer).RootElement.GetProperty("accessToken").GetString();
            }

            var player = new OtherPlayer(servers) { token = token };
            player.client.Connect();
            Assert.True(Until(() => player.client.IsConnected), "the other player's socket did not open");
            player.Send(new Lorsalio.Server.AuthRequest { AccessToken = token, ProtoHash = Lorsalio.Server.Dispatch.ProtoHash, platform = "Android" });
            player.WaitFor<Lorsalio.Server.AuthResponse>();
            player.Send(new Lorsalio.Server.RequestInitialData());
            Lorsalio.Server.Player me = player.WaitFor<Lorsalio.Server.UpdatePlayerData>(m => m.players.Any(p => p.isMe)).players.First(p => p.isMe);
            player.PlayerId = me.playerId;
            player.Name = me.name;
            return player;
        }

        /// <summary>
        /// Signs the account in to the chat server too; what the chat server sends joins Received.
        /// </summary>
        public void SignInToChat(StandInServers servers)
        {
            Chat = new Lorsalio.Websocket.Client(ServerURL.MakeWebSocketUri(servers.ChatUrl), this, false);
            Chat.RegisterDispatchTable(Lorsalio.ChatServer.Dispatch.CreateDispatchTable(ReceiverProxy.Create<Lorsalio.ChatServer.IDispatchReceiver>((messageId, data) => Received.Enqueue(data))));
            Chat.Connect();
            Assert.True(Until(() => Chat.IsConnected), "the other player's chat socket did not open");
            Assert.Equal(0, Send(new Lorsalio.ChatServer.InitRequest { accessToken = token, protoHash = Lorsalio.ChatServer.Dispatch.ProtoHash, languageCode = "en" }, Chat));
        }

        /// <summary>
        /// Sends the request (to the game server unless another socket is named) and returns its
        /// ack status.
        /// </summary>
        public int Send(IProtocolBufferData request, Lorsalio.Websocket.Client socket = null)
        {
            int bytesSent;
            socket = socket ?? client;
            int sent = socket.SendPacket(request, out bytesSent, (messageId, status) => acks[(socket, messageId)] = status);
            int status2 = 0;
            Assert.True(Until(() => acks.TryGetValue((socket, sent), out status2)), request.GetType().Name + " was not acked");
            return status2;
        }

        /// <summary>
        /// The first message of type T received that matches, waiting for it.
        /// </summary>
        public T WaitFor<T>(Func<T, bool> match = null)
        {
            T found = default(T);
            Assert.True(Until(() => (found = Received.OfType<T>().FirstOrDefault(m => match == null || match(m))) != null), typeof(T).Name + " did not come");
            return found;
        }

        public void Dispose()
        {
            Chat?.Close();
            client.Close();
        }

        static bool Until(Func<bool> condition)
        {
            var end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Thread.Sleep(2);
            }
            return condition();
        }

        public void OnSocketOpen() { }
        public void OnSocketClose(int code, string reason) { }
        public void OnSocketError(Exception err) { }
        public void OnDispatchError(Exception err, DispatchState dispatchState) { }
        public void OnDispatchSuccess(DispatchState dispatchState) { }
        public void OnSocketTextMessage(string message) { }
    }
}
