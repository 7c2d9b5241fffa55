// Stands in for the game and chat servers' socket sessions. Each binary frame is one packet:
// packet id (int32), message id (int32), body; packet id 0 is an ack whose body is the int32
// status (0 success). Integers are little-endian. Every packet the client sends is decoded with
// the project's own Dispatch table and acked once its handler completes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.WebSockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Lorsalio.Websocket;

namespace MileRa.StandIn
{
    /// <summary>
    /// Answers a decoded packet; a thrown exception acks it with failure (an AckStatusException
    /// with its own status).
    /// </summary>
    public delegate void PacketHandler(int messageId, object data);

    /// <summary>
    /// Refuses a request: its ack carries Status instead of success.
    /// </summary>
    public class AckStatusException : Exception
    {
        public int Status { get; private set; }

        public AckStatusException(int status, string message) : base(message)
        {
            Status = status;
        }
    }

    /// <summary>
    /// Turns every receiver method the Dispatch table calls (OnXxx(messageId, data, done)) into one
    /// PacketHandler call followed by done.
    /// </summary>
    public class ReceiverProxy : DispatchProxy
    {
        PacketHandler handler;

        public static T Create<T>(PacketHandler handler)
        {
            T receiver = DispatchProxy.Create<T, ReceiverProxy>();
            ((ReceiverProxy)(object)receiver).handler = handler;
            return receiver;
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            var done = (DispatchComplete)args[2];
            try
            {
                handler((int)args[0], args[1]);
            }
            catch (Exception e)
            {
                done(e);
                return null;
            }
            done(null);
            return null;
        }
    }

    public abstract class PacketSocket
    {
        const int AckPacketId = 0;

        readonly WebSocket socket;
        readonly SemaphoreSlim sendLock = new SemaphoreSlim(1, 1);
        int nextMessageId = 1;

        protected readonly StandInServers Servers;
        protected Dictionary<int, DispatchHandler> DispatchTable;

        protected PacketSocket(StandInServers servers, WebSocket socket)
        {
            Servers = servers;
            this.socket = socket;
        }

        public async Task Run(CancellationToken stopping)
        {
            var buffer = new byte[64 * 1024];
            while (socket.State == WebSocketState.Open)
            {
                var packet = new MemoryStream();
                WebSocketReceiveResult result;
                do
                {
                    result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), stopping);
                    packet.Write(buffer, 0, result.Count);
                }
                while (!result.EndOfMessage);

                if (result.MessageType == WebSocketMessageType.Close)
                {
                    await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "Closed", CancellationToken.None);
                    return;
                }
                if (result.MessageType == WebSocketMessageType.Binary)
                {
                    Receive(packet.ToArray());
                }
            }
        }

        void Receive(byte[] packet)
        {
            var reader = new BinaryReader(new MemoryStream(packet));
            int packetId = reader.ReadInt32();
            int messageId = reader.ReadInt32();

            DispatchHandler handler;
            if (!DispatchTable.TryGetValue(packetId, out handler))
            {
                Console.WriteLine("stand-in: unknown packet id " + packetId);
                Ack(messageId, 1);
                return;
            }
            try
            {
                handler(messageId, new MemoryStream(packet, 8, packet.Length - 8), error =>
                {
                    if (error != null)
                    {
                        Console.WriteLine("stand-in: packet " + packetId + " refused: " + error.Message);
                    }
                    Ack(messageId, error == null ? 0 : error is AckStatusException ? ((AckStatusException)error).Status : 1);
                });
            }
            catch (Exception e)
            {
                Console.WriteLine("stand-in: packet " + packetId + " did not decode: " + e.Message);
                Ack(messageId, 1);
            }
        }

        public void Send(IProtocolBufferData data)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write(data.GetPacketId());
            writer.Write(Interlocked.Increment(ref nextMessageId));
            data.WriteToStream(stream);
            Write(stream.ToArray());
        }

        void Ack(int messageId, int status)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write(AckPacketId);
            writer.Write(messageId);
            writer.Write(status);
            Write(stream.ToArray());
        }

        void Write(byte[] packet)
        {
            sendLock.Wait();
            try
            {
                if (socket.State == WebSocketState.Open)
                {
                    socket.SendAsync(new ArraySegment<byte>(packet), WebSocketMessageType.Binary, true, CancellationToken.None).GetAwaiter().GetResult();
                }
            }
            finally
            {
                sendLock.Release();
            }
        }

        protected void Close(int code, string reason)
        {
            socket.CloseOutputAsync((WebSocketCloseStatus)code, reason, CancellationToken.None).GetAwaiter().GetResult();
        }
    }

    /// <summary>
    /// The game server's side of the login sequence. Every other request goes to the feature
    /// groups (City.cs, Map.cs, Alliance.cs, Economy.cs, Progression.cs); one that none of them
    /// answers is only acked. Requests of all sessions are answered one at a time, so the state
    /// they share needs no other lock.
    /// </summary>
    public partial class GameSession : PacketSocket
    {
        Account account;

        public GameSession(StandInServers servers, WebSocket socket) : base(servers, socket)
        {
            DispatchTable = Lorsalio.Server.Dispatch.CreateDispatchTable(ReceiverProxy.Create<Lorsalio.Server.IDispatchReceiver>(OnPacket));
        }

        /// <summary>
        /// The signed-in account, null before AuthRequest.
        /// </summary>
        public Account Account
        {
            get { return account; }
        }

        void OnPacket(int messageId, object data)
        {
            Servers.Received.Enqueue(data);

            lock (Servers.GameState)
            {
                Answer(messageId, data);
            }
        }

        void Answer(int messageId, object data)
        {
            if (data is Lorsalio.Server.AuthRequest)
            {
                var request = (Lorsalio.Server.AuthRequest)data;
                account = Servers.AccountForToken(request.AccessToken);
                if (request.ProtoHash != Lorsalio.Server.Dispatch.ProtoHash)
                {
                    Close((int)Lorsalio.Server.CloseReason.IncompatibleVersion, "Protocol mismatch");
                }
                else if (account == null)
                {
                    Close((int)Lorsalio.Server.CloseReason.Unauthorized, "Unauthorized");
                }
                else
                {
                    Send(new Lorsalio.Server.AuthResponse { status = (int)Lorsalio.Server.StatusCode.Ok, sessionId = Guid.NewGuid().ToString("N"), accountType = account.AccountType });
                }
            }
            else if (account == null)
            {
                throw new InvalidOperationException("Not authorised");
            }
            else if (data is Lorsalio.Server.AssetListRequest)
            {
                Send(Servers.Data.AssetList());
            }
            else if (data is Lorsalio.Server.SyncClocks)
            {
                Send(new Lorsalio.Server.SyncClocks { clientTime = ((Lorsalio.Server.SyncClocks)data).clientTime, serverTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() });
            }
            else if (data is Lorsalio.Server.RequestInitialData)
            {
                if (account.State == null)
                {
                    account.State = Servers.Data.LoginMessages(account.PlayerId, account.Username);
                    StartTutorial();
                }
                foreach (IProtocolBufferData message in account.State)
                {
                    Send(message);
                }
            }
            else if (City(messageId, data) || Map(messageId, data) || Alliance(messageId, data) || Economy(messageId, data) || Progression(messageId, data))
            {
            }
        }

        /// <summary>
        /// The account's state message of type T (its copy of the data file's login message,
        /// changed by its requests since); one the data file doesn't send starts empty.
        /// </summary>
        public T State<T>() where T : class, IProtocolBufferData, new()
        {
            T state = account.State.Find(m => m is T) as T;
            if (state == null)
            {
                state = new T();
                account.State.Add(state);
            }
            return state;
        }

        /// <summary>
        /// True when the account holds every amount of the cost.
        /// </summary>
        public bool CanAfford(IEnumerable<Lorsalio.Server.ResourceAmount> cost)
        {
            foreach (Lorsalio.Server.ResourceAmount amount in cost)
            {
                Lorsalio.Server.ResourceInventoryInfo held = State<Lorsalio.Server.UpdatePlayerResources>().resources.Find(r => r.type == amount.type);
                if (amount.amount > 0 && (held == null || held.amount < amount.amount))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Adds each amount (negative to spend) to the account's resources and sends them
        /// (UpdatePlayerResources).
        /// </summary>
        public void ChangeResources(IEnumerable<Lorsalio.Server.ResourceAmount> amounts, int sign)
        {
            Lorsalio.Server.UpdatePlayerResources resources = State<Lorsalio.Server.UpdatePlayerResources>();
            resources.playerId = account.PlayerId;
            foreach (Lorsalio.Server.ResourceAmount amount in amounts)
            {
                Lorsalio.Server.ResourceInventoryInfo held = resources.resources.Find(r => r.type == amount.type);
                if (held == null)
                {
                    held = new Lorsalio.Server.ResourceInventoryInfo { type = amount.type };
                    resources.resources.Add(held);
                }
                held.amount += (int)(sign * amount.amount);
            }
            Send(resources);
        }

        /// <summary>
        /// Spends the cost, or refuses the request (nothing spent) when the account can't afford it.
        /// </summary>
        public void Spend(IEnumerable<Lorsalio.Server.ResourceAmount> cost)
        {
            if (!CanAfford(cost))
            {
                throw new AckStatusException((int)Lorsalio.Server.StatusCode.InvalidRequest, "Cannot afford");
            }
            ChangeResources(cost, -1);
        }

        /// <summary>
        /// Sends the message to every signed-in game session of the account.
        /// </summary>
        public void SendTo(Account other, IProtocolBufferData message)
        {
            foreach (GameSession session in Servers.GameSessions)
            {
                if (session.account == other)
                {
                    session.Send(message);
                }
            }
        }
    }

    /// <summary>
    /// The chat server: InitRequest gets the account's rooms, and the chat requests are answered in
    /// Alliance.cs; other requests are only acked.
    /// </summary>
    public partial class ChatSession : PacketSocket
    {
        Account account;
        string languageCode;

        public ChatSession(StandInServers servers, WebSocket socket) : base(servers, socket)
        {
            DispatchTable = Lorsalio.ChatServer.Dispatch.CreateDispatchTable(ReceiverProxy.Create<Lorsalio.ChatServer.IDispatchReceiver>(OnPacket));
        }

        void OnPacket(int messageId, object data)
        {
            Servers.Received.Enqueue(data);

            if (data is Lorsalio.ChatServer.InitRequest)
            {
                var request = (Lorsalio.ChatServer.InitRequest)data;
                account = Servers.AccountForToken(request.accessToken);
                if (account == null || request.protoHash != Lorsalio.ChatServer.Dispatch.ProtoHash)
                {
                    throw new InvalidOperationException(account == null ? "Unknown access token" : "Protocol mismatch");
                }
                languageCode = request.languageCode;
                Send(ChatInit());
            }
            else if (account == null)
            {
                throw new InvalidOperationException("Not signed in");
            }
            else if (Chat(messageId, data))
            {
            }
        }
    }
}
