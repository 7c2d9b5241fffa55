// Stands in for the game's servers: the HTTP auth/registration server, the game (kingdom) server
// and the chat server, all on one port of 127.0.0.1. Paths: POST /auth/token, GET /servers,
// POST /register, POST /password/reset, GET /assets/NAME (the asset bundles the asset list names,
// a few bytes each); websockets /game and /chat.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace MileRa.StandIn
{
    public class Account
    {
        public string PlayerId;
        public string Username;
        public string Email;
        public string Password;
        public string DeviceId;
        public Lorsalio.Server.AccountType AccountType;
        public string VerificationCode;

        /// <summary>
        /// The account's game state: its copies of the data file's login messages, made at its
        /// first game login and changed by its requests since; sent again at each login.
        /// </summary>
        public List<Lorsalio.Websocket.IProtocolBufferData> State;
    }

    public class StandInServers : IDisposable
    {
        readonly TcpListener listener;
        readonly CancellationTokenSource stopping = new CancellationTokenSource();
        readonly object accountsLock = new object();
        readonly List<Account> accounts = new List<Account>();
        readonly Dictionary<string, Account> accessTokens = new Dictionary<string, Account>();
        readonly Dictionary<string, Account> refreshTokens = new Dictionary<string, Account>();
        readonly List<ChatSession> chatSessions = new List<ChatSession>();
        readonly List<GameSession> gameSessions = new List<GameSession>();

        /// <summary>
        /// Held while a game request is answered: the game state of every account and what the
        /// feature groups keep beside it.
        /// </summary>
        public object GameState { get; } = new object();

        public LoginData Data { get; private set; }
        public int Port { get; private set; }
        public string ServerRoot { get { return "http://127.0.0.1:" + Port; } }
        public string GameUrl { get { return "127.0.0.1:" + Port + "/game"; } }
        public string ChatUrl { get { return "127.0.0.1:" + Port + "/chat"; } }

        /// <summary>
        /// Every packet the sockets decoded, in arrival order.
        /// </summary>
        public ConcurrentQueue<object> Received { get; } = new ConcurrentQueue<object>();

        /// <summary>
        /// Email addresses a password reset was sent for.
        /// </summary>
        public ConcurrentQueue<string> PasswordResets { get; } = new ConcurrentQueue<string>();

        /// <summary>
        /// Verification mails sent: the address and the code its link posts to /verify.
        /// </summary>
        public ConcurrentQueue<KeyValuePair<string, string>> Verifications { get; } = new ConcurrentQueue<KeyValuePair<string, string>>();

        StandInServers(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>
        /// Listens on 127.0.0.1:port (0 takes a free port) and answers with the data file's login
        /// messages; without a data file the login-data.json beside the program is used.
        /// </summary>
        public static StandInServers Start(int port = 0, string dataFile = null)
        {
            Lorsalio.Server.Dispatch.Serializer = new Lorsalio.ServerSerializer();
            Lorsalio.ChatServer.Dispatch.Serializer = new Lorsalio.ChatServerSerializer();

            var servers = new StandInServers(port);
            servers.listener.Start();
            servers.Port = ((IPEndPoint)servers.listener.LocalEndpoint).Port;
            servers.Data = LoginData.Load(dataFile ?? Path.Combine(AppContext.BaseDirectory, "login-data.json"), servers.ServerRoot, servers.ChatUrl);
            Task.Run(servers.AcceptLoop);
            return servers;
        }

        public void Dispose()
        {
            stopping.Cancel();
            listener.Stop();
        }

        async Task AcceptLoop()
        {
            while (!stopping.IsCancellationRequested)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync(stopping.Token);
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Serve(client));
            }
        }

        async Task Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    HttpRequest request = HttpRequest.Read(stream);
                    if (request == null)
                    {
                        return;
                    }

                    string upgrade;
                    if (request.Headers.TryGetValue("Upgrade", out upgrade) && upgrade.Equals("websocket", StringComparison.OrdinalIgnoreCase))
                    {
                        await ServeWebSocket(stream, request);
                    }
                    else
                    {
                        ServeHttp(stream, request);
                    }
                }
                catch (Exception e) when (!stopping.IsCancellationRequested)
                {
                    Console.WriteLine("stand-in: connection failed: " + e.Message);
                }
                catch (Exception)
                {
                }
            }
        }

        async Task ServeWebSocket(NetworkStream stream, HttpRequest request)
        {
            if (request.Path != "/game" && request.Path != "/chat")
            {
                HttpRequest.Respond(stream, 404, "{}");
                return;
            }

            string key = request.Headers["Sec-WebSocket-Key"];
            string accept = Convert.ToBase64String(SHA1.HashData(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
            string protocol;
            request.Headers.TryGetValue("Sec-WebSocket-Protocol", out protocol);
            string answer = "HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n"
                + (protocol != null ? "Sec-WebSocket-Protocol: " + protocol + "\r\n" : "") + "\r\n";
            byte[] answerBytes = Encoding.ASCII.GetBytes(answer);
            stream.Write(answerBytes, 0, answerBytes.Length);

            WebSocket socket = WebSocket.CreateFromStream(stream, new WebSocketCreationOptions { IsServer = true, SubProtocol = protocol });
            PacketSocket session;
            if (request.Path == "/game")
            {
                var game = new GameSession(this, socket);
                lock (gameSessions) gameSessions.Add(game);
                session = game;
            }
            else
            {
                var chat = new ChatSession(this, socket);
                lock (chatSessions) chatSessions.Add(chat);
                session = chat;
            }

            try
            {
                await session.Run(stopping.Token);
            }
            finally
            {
                lock (chatSessions) chatSessions.Remove(session as ChatSession);
                lock (gameSessions) gameSessions.Remove(session as GameSession);
            }
        }

        internal List<ChatSession> ChatSessions
        {
            get { lock (chatSessions) return new List<ChatSession>(chatSessions); }
        }

        internal List<GameSession> GameSessions
        {
            get { lock (gameSessions) return new List<GameSession>(gameSessions); }
        }

        /// <summary>
        /// Every account that has signed in to the game server (its state made).
        /// </summary>
        internal List<Account> Players
        {
            get { lock (accountsLock) return accounts.FindAll(a => a.State != null); }
        }

        internal Account AccountForToken(string accessToken)
        {
            lock (accountsLock)
            {
                Account account;
                return accessToken != null && accessTokens.TryGetValue(accessToken, out account) ? account : null;
            }
        }

        void ServeHttp(NetworkStream stream, HttpRequest request)
        {
            Hashtable body = request.Body.Length > 0 ? JsonToTable(request.Body) : new Hashtable();
            string route = request.Method + " " + request.Path;
            if (request.Method == "GET" && request.Path.StartsWith("/assets/"))
            {
                HttpRequest.Respond(stream, 200, "bundle " + request.Path.Substring(8));
                return;
            }
            lock (accountsLock)
            {
                switch (route)
                {
                    case "POST /auth/token":
                        Account account = Grant(body);
                        if (account == null)
                        {
                            HttpRequest.Respond(stream, 401, "{\"result\":\"INVALID_CREDENTIALS\"}");
                            return;
                        }
                        string accessToken = Guid.NewGuid().ToString("N");
                        string refreshToken = Guid.NewGuid().ToString("N");
                        accessTokens[accessToken] = account;
                        refreshTokens[refreshToken] = account;
                        HttpRequest.Respond(stream, 200, JsonSerializer.Serialize(new Dictionary<string, string> { { "result", "SUCCESS" }, { "accessToken", accessToken }, { "refreshToken", refreshToken } }));
                        return;

                    case "GET /servers":
                        string authorization;
                        request.Headers.TryGetValue("Authorization", out authorization);
                        if (authorization == null || !authorization.StartsWith("Bearer ") || !accessTokens.ContainsKey(authorization.Substring(7)))
                        {
                            HttpRequest.Respond(stream, 401, "{\"error\":\"unauthorized\"}");
                            return;
                        }
                        HttpRequest.Respond(stream, 200, JsonSerializer.Serialize(new[] { new Dictionary<string, string> { { "name", Data.ServerName }, { "url", GameUrl } } }));
                        return;

                    case "POST /register":
                        string error = Register(body);
                        HttpRequest.Respond(stream, error == null ? 200 : 400, error == null ? "{}" : "{\"error\":\"" + error + "\"}");
                        return;

                    case "POST /password/reset":
                        string email = body["email"] as string;
                        if (accounts.Exists(a => a.Email != null && a.Email.Equals(email, StringComparison.OrdinalIgnoreCase)))
                        {
                            PasswordResets.Enqueue(email);
                            HttpRequest.Respond(stream, 200, "{}");
                        }
                        else
                        {
                            HttpRequest.Respond(stream, 400, "{\"error\":\"invalid_request\"}");
                        }
                        return;

                    case "POST /verify":
                        Account verified = accounts.Find(a => a.VerificationCode != null && a.VerificationCode == body["code"] as string && a.Email == body["email"] as string);
                        if (verified == null)
                        {
                            HttpRequest.Respond(stream, 400, "{\"error\":\"invalid_request\"}");
                            return;
                        }
                        verified.VerificationCode = null;
                        verified.AccountType = Lorsalio.Server.AccountType.Full;
                        GameSessions.FindAll(g => g.Account == verified).ForEach(g => g.Send(new Lorsalio.Server.AccountVerified { email = verified.Email }));
                        HttpRequest.Respond(stream, 200, "{}");
                        return;

                    default:
                        HttpRequest.Respond(stream, 404, "{\"error\":\"not_found\"}");
                        return;
                }
            }
        }

        /// <summary>
        /// The account a token request names: a guest per device id, a registered account by
        /// username or email and password, or the owner of a refresh token (used once).
        /// </summary>
        Account Grant(Hashtable body)
        {
            switch (body["grantType"] as string)
            {
                case "guest":
                    string deviceId = body["deviceId"] as string;
                    Account guest = accounts.Find(a => a.DeviceId == deviceId && a.AccountType == Lorsalio.Server.AccountType.Guest);
                    if (guest == null && !string.IsNullOrEmpty(deviceId))
                    {
                        guest = NewAccount("Guest" + (accounts.Count + 1), null, null);
                        guest.DeviceId = deviceId;
                        guest.AccountType = Lorsalio.Server.AccountType.Guest;
                    }
                    return guest;

                case "password":
                    string name = body["username"] as string;
                    string password = body["password"] as string;
                    return accounts.Find(a => a.Password != null && a.Password == password
                        && (string.Equals(a.Username, name, StringComparison.OrdinalIgnoreCase) || string.Equals(a.Email, name, StringComparison.OrdinalIgnoreCase)));

                case "refresh":
                    string refreshToken = body["refreshToken"] as string;
                    Account owner;
                    if (refreshToken != null && refreshTokens.TryGetValue(refreshToken, out owner))
                    {
                        refreshTokens.Remove(refreshToken);
                        return owner;
                    }
                    return null;
            }
            return null;
        }

        /// <summary>
        /// Null on success, else the error name the registration page maps to its message.
        /// </summary>
        string Register(Hashtable body)
        {
            string username = body["username"] as string;
            string email = body["email"] as string;
            string password = body["password"] as string;
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(email) || string.IsNullOrEmpty(password))
            {
                return "invalid_request";
            }
            if (accounts.Exists(a => string.Equals(a.Username, username, StringComparison.OrdinalIgnoreCase)))
            {
                return "duplicate_username";
            }
            if (accounts.Exists(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase)))
            {
                return "duplicate_email";
            }
            NewAccount(username, email, password).AccountType = Lorsalio.Server.AccountType.Full;
            return null;
        }

        /// <summary>
        /// Null when the guest becomes an account pending verification of its email (a
        /// verification mail is sent), else the error name.
        /// </summary>
        internal string UpgradeGuest(Account account, string username, string email, string password)
        {
            lock (accountsLock)
            {
                if (account.AccountType != Lorsalio.Server.AccountType.Guest)
                {
                    return "not_guest";
                }
                if (accounts.Exists(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase)))
                {
                    return "duplicate_email";
                }
                if (accounts.Exists(a => a != account && string.Equals(a.Username, username, StringComparison.OrdinalIgnoreCase)))
                {
                    return "duplicate_username";
                }
                account.Username = username;
                account.Email = email;
                account.Password = password;
                account.AccountType = Lorsalio.Server.AccountType.GuestPendingVerfication;
                SendVerification(account);
                return null;
            }
        }

        /// <summary>
        /// Mails a new verification code to an account pending verification; false for any other.
        /// </summary>
        internal bool SendVerification(Account account)
        {
            lock (accountsLock)
            {
                if (account.AccountType != Lorsalio.Server.AccountType.GuestPendingVerfication)
                {
                    return false;
                }
                account.VerificationCode = Guid.NewGuid().ToString("N");
                Verifications.Enqueue(new KeyValuePair<string, string>(account.Email, account.VerificationCode));
                return true;
            }
        }

        /// <summary>
        /// Removes a guest account (verified or not) and its tokens; false for a registered one.
        /// </summary>
        internal bool RemoveGuest(Account account)
        {
            lock (accountsLock)
            {
                if (account.AccountType == Lorsalio.Server.AccountType.Full)
                {
                    return false;
                }
                accounts.Remove(account);
                foreach (var tokens in new[] { accessTokens, refreshTokens })
                {
                    foreach (string token in tokens.Where(t => t.Value == account).Select(t => t.Key).ToList())
                    {
                        tokens.Remove(token);
                    }
                }
                return true;
            }
        }

        Account NewAccount(string username, string email, string password)
        {
            var account = new Account { PlayerId = "player-" + (accounts.Count + 1), Username = username, Email = email, Password = password };
            accounts.Add(account);
            return account;
        }

        static Hashtable JsonToTable(byte[] json)
        {
            var table = new Hashtable();
            try
            {
                using (JsonDocument document = JsonDocument.Parse(json))
                {
                    foreach (JsonProperty property in document.RootElement.EnumerateObject())
                    {
                        table[property.Name] = property.Value.ValueKind == JsonValueKind.String ? property.Value.GetString() : property.Value.ToString();
                    }
                }
            }
            catch (JsonException)
            {
            }
            return table;
        }
    }

    /// <summary>
    /// One HTTP/1.1 request read off a connection: request line, headers, Content-Length body.
    /// </summary>
    class HttpRequest
    {
        public string Method;
        public string Path;
        public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public byte[] Body = new byte[0];

        public static HttpRequest Read(Stream stream)
        {
            string line = ReadLine(stream);
            string[] parts = line == null ? null : line.Split(' ');
            if (parts == null || parts.Length < 2)
            {
                return null;
            }

            var request = new HttpRequest { Method = parts[0], Path = parts[1].Split('?')[0] };
            while (!string.IsNullOrEmpty(line = ReadLine(stream)))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                {
                    request.Headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }
            }

            string length;
            if (request.Headers.TryGetValue("Content-Length", out length))
            {
                request.Body = new byte[int.Parse(length)];
                int read = 0;
                while (read < request.Body.Length)
                {
                    int count = stream.Read(request.Body, read, request.Body.Length - read);
                    if (count == 0) break;
                    read += count;
                }
            }
            return request;
        }

        /// <summary>
        /// Reads up to CR LF one byte at a time, so nothing after the headers is consumed.
        /// </summary>
        static string ReadLine(Stream stream)
        {
            var bytes = new List<byte>();
            int b;
            while ((b = stream.ReadByte()) != -1)
            {
                if (b == '\n')
                {
                    if (bytes.Count > 0 && bytes[bytes.Count - 1] == '\r') bytes.RemoveAt(bytes.Count - 1);
                    return Encoding.UTF8.GetString(bytes.ToArray());
                }
                bytes.Add((byte)b);
            }
            return bytes.Count > 0 ? Encoding.UTF8.GetString(bytes.ToArray()) : null;
        }

        public static void Respond(Stream stream, int status, string json)
        {
            byte[] body = Encoding.UTF8.GetBytes(json);
            string head = "HTTP/1.1 " + status + " " + (status == 200 ? "OK" : "Error") + "\r\nContent-Type: application/json\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
            byte[] headBytes = Encoding.ASCII.GetBytes(head);
            stream.Write(headBytes, 0, headBytes.Length);
            stream.Write(body, 0, body.Length);
            stream.Flush();
        }
    }
}
