/*
 * Implements a WebSocket client over TCP or TLS that runs entirely on asynchronous callbacks.
 * Connect or ConnectSecure opens the socket, and the secure path wraps it in an SslStream.
 * BeginHandshake then writes the HTTP upgrade request, and a chain of ReadLine callbacks parses
 * the status line and headers until ValidateHTTPHeaders raises OnOpen. A read loop then runs:
 * small header, extended header, payload, unmasking, then ProcessFrame, which reassembles
 * fragments, raises events and starts the next frame. Outgoing frames are built by BuildPacket and
 * written through Write. All stages share the per-instance header and payload fields, and
 * ClearState resets them and stops the loop by setting the state to Closed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net.Sockets;
using System.Net.Security;
using System.Threading;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using UnityEngine;

namespace RENRONIX {
    /// <summary>
    /// Holds one connection at a time; because ClearState returns the state to Closed and wipes the
    /// parser fields, Connect may be called again after a close.
    /// </summary>
    public class WebSocket {
        #region Constants
        /// <summary>
        /// Bits of the first frame byte: FIN marks the last fragment of a message, and the three
        /// reserved bits must be zero because no extensions are negotiated; the low four bits carry
        /// the opcode.
        /// </summary>
        private const byte BitFin = 0x80;
        private const byte BitRsv1 = 0x40;
        private const byte BitRsv2 = 0x20;
        private const byte BitRsv3 = 0x10;
        /// <summary>
        /// High bit of the second frame byte says the payload is masked; its low seven bits hold
        /// the payload length or the 126/127 escape.
        /// </summary>
        private const byte BitMask = 0x80;
        #endregion

        /// <summary>
        /// Connecting covers the TCP connect, TLS and the HTTP handshake; Closing means a close
        /// frame has been sent and the final close is pending.
        /// </summary>
        public enum State {
            Connecting,
            Connected,
            Closing,
            Closed
        };

        /// <summary>
        /// Values match the four-bit opcode field; Invalid never comes off the wire and marks "no
        /// fragmented message pending" in m_continuationType.
        /// </summary>
        private enum Opcode {
            Invalid = -1,
            Continuation = 0,
            Text = 1,
            Binary = 2,
            Close = 8,
            Ping = 9,
            Pong = 10
        }

        #region Immutables
        /// <summary>
        /// Set once in the constructor from the URL and reused on every Connect.
        /// </summary>
        private readonly bool m_isSecure;
        private readonly string m_host;
        private readonly int m_port;
        private readonly string m_path;
        private readonly string m_protocol;
        #endregion

        #region Connection variables
        private State m_state;
        private TcpClient m_client;
        private AsyncStream m_stream;
        private Timer m_closeTimer;
        /// <summary>
        /// Base64 value the server must return in Sec-WebSocket-Accept; it is computed afresh for
        /// each handshake.
        /// </summary>
        private string m_expectedKey;
        /// <summary>
        /// Response headers, looked up case-insensitively; repeated names are joined with ", ".
        /// </summary>
        private Dictionary<string, string> m_headers;
        #endregion

        #region Header variables
        /// <summary>
        /// Fourteen bytes fits the largest header: 2 fixed bytes, up to 8 bytes of extended length
        /// and 4 mask bytes. Bytes 0–1 are read first and the rest land from offset 2.
        /// </summary>
        private readonly byte[] m_header;
        /// <summary>
        /// Header bytes that follow the first two: 2 or 8 for a 126/127 length escape, plus 4 if
        /// masked, so 0 to 12.
        /// </summary>
        private int m_extendedHeaderLength;
        private bool m_fin;
        private bool m_rsv1;
        private bool m_rsv2;
        private bool m_rsv3;
        private Opcode m_opcode;
        private bool m_mask;
        /// <summary>
        /// Holds the seven-bit length field first, then the decoded length once
        /// ProcessExtendedHeader has run.
        /// </summary>
        private int m_payloadLength;
        private byte m_mask0;
        private byte m_mask1;
        private byte m_mask2;
        private byte m_mask3;
        #endregion

        #region Payload variables
        private byte[] m_payload;
        /// <summary>
        /// Shared empty array for frames with no payload, so a zero-length frame needs no
        /// allocation.
        /// </summary>
        private readonly byte[] m_nullPayload;
        /// <summary>
        /// Opcode of the first frame of an unfinished fragmented message, or Invalid when none is
        /// pending.
        /// </summary>
        private Opcode m_continuationType;
        /// <summary>
        /// Payloads of earlier fragments, kept in arrival order until a frame with FIN set arrives.
        /// </summary>
        private readonly List<byte[]> m_payloads;
        #endregion

        /// <summary>
        /// Source for both the handshake key bytes and the outgoing frame masks.
        /// </summary>
        private readonly System.Random m_random;

        #region Public events
        public event EventHandler OnOpen;
        public event EventHandler<CloseEventArgs> OnClose;
        public event EventHandler<MessageEventArgs> OnMessage;
        public event EventHandler<ErrorEventArgs> OnError;
        public event EventHandler<PingEventArgs> OnPing;
        public event EventHandler<PongEventArgs> OnPong;
        #endregion

        #region Properties
        public State ConnectionState {
            get {
                return m_state;
            }
        }

        /// <summary>
        /// Milliseconds that Close waits for the peer's close frame; it is static, so it applies to
        /// every instance.
        /// </summary>
        private static int _closeTimeout = 5000;
        public static int CloseTimeout {
            get {
                return _closeTimeout;
            }

            set {
                _closeTimeout = value;
            }
        }

        /// <summary>
        /// True while frames should still be read. Every step of the read chain checks it, so the
        /// chain stops once ClearState sets Closed.
        /// </summary>
        private bool IsProcessing {
            get {
                return m_state == State.Connected || m_state == State.Closing;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Only parses the URL; no network activity happens until Connect. A URL with a query
        /// string, or a scheme other than ws or wss, throws ArgumentException.
        /// </summary>
        public WebSocket(string url, string protocol = "chat") {
            Uri uri = new Uri(url);

            if (uri.Query.Length != 0) {
                throw new System.ArgumentException();
            }

            m_host = uri.Host;
            m_port = uri.Port;
            m_path = uri.AbsolutePath;
            m_protocol = protocol;

            switch (uri.Scheme) {
                case "ws":
                    m_isSecure = false;
                    break;
                case "wss":
                    m_isSecure = true;
                    if (m_port == -1) {
                        m_port = 443;
                    }
                    break;
                default:
                    throw new System.ArgumentException();
            }

            if (m_port == -1) {
                m_port = 80;
            }

            m_state = State.Closed;
            m_client = null;
            m_stream = null;
            m_headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            m_header = new byte[14];
            m_extendedHeaderLength = 0;
            m_fin = false;
            m_rsv1 = false;
            m_rsv2 = false;
            m_rsv3 = false;
            m_opcode = Opcode.Invalid;
            m_mask = false;
            m_payloadLength = 0;
            m_mask0 = 0;
            m_mask1 = 0;
            m_mask2 = 0;
            m_mask3 = 0;
            m_payload = null;
            m_nullPayload = new byte[0];
            m_continuationType = Opcode.Invalid;
            m_payloads = new List<byte[]>();
            m_random = new System.Random();
        }
        #endregion

        #region Connection management

        /// <summary>
        /// Returns to Closed, closes the stream and socket, and wipes every frame and fragment
        /// field, so a later Connect starts with a clean parser. It raises no event.
        /// </summary>
        private void ClearState() {
            m_state = State.Closed;
            if (m_stream != null) {
                m_stream.Close();
                m_stream = null;
            }
            if (m_client != null) {
                m_client.Close();
                m_client = null;
            }
            m_extendedHeaderLength = 0;
            m_fin = false;
            m_rsv1 = false;
            m_rsv2 = false;
            m_rsv3 = false;
            m_opcode = Opcode.Invalid;
            m_mask = false;
            m_payloadLength = 0;
            m_mask0 = 0;
            m_mask1 = 0;
            m_mask2 = 0;
            m_mask3 = 0;
            m_payload = null;
            m_continuationType = Opcode.Invalid;
            m_payloads.Clear();
        }

        /// <summary>
        /// Sets Connected before raising OnOpen, so a handler can send at once (Write needs
        /// Connected); handler exceptions are logged and never reach the read chain.
        /// </summary>
        private void ConnectionOpen() {
            m_state = State.Connected;
            if (OnOpen != null) {
                try {
                    OnOpen(this, null);
                } catch (Exception e) {
                    Debug.LogException(e);
                }
            }
        }

        /// <summary>
        /// Clears state before raising OnClose, so handlers already see Closed.
        /// </summary>
        private void ConnectionClose(int reason, string message) {
            ClearState();
            if (OnClose != null) {
                try {
                    OnClose(this, new CloseEventArgs(reason, message));
                } catch (Exception e) {
                    Debug.LogException(e);
                }
            }
        }

        /// <summary>
        /// Raises OnError and then ends the connection. When it was Connected, OnClose follows with
        /// code 1006 and the error name; in Connecting or Closing only the state is cleared, and no
        /// OnClose is raised.
        /// </summary>
        private void ConnectionError(ErrorType type) {
            if (OnError != null) {
                try {
                    OnError(this, new ErrorEventArgs(type));
                } catch (Exception e) {
                    Debug.LogException(e);
                }
            }
            if (m_state == State.Connected) {
                ConnectionClose(1006, type.ToString());
            } else {
                ClearState();
            }
        }

        /// <summary>
        /// Same as the overload above, but the message goes to OnError and also becomes the close
        /// reason.
        /// </summary>
        private void ConnectionError(ErrorType type, string message) {
            if (OnError != null) {
                try {
                    OnError(this, new ErrorEventArgs(type, message));
                } catch (Exception e) {
                    Debug.LogException(e);
                }
            }
            if (m_state == State.Connected) {
                ConnectionClose(1006, message);
            } else {
                ClearState();
            }
        }

        /// <summary>
        /// Handler exceptions are logged, so a failing OnMessage handler cannot stop the read loop.
        /// </summary>
        private void ConnectionMessage(string message) {
            if (OnMessage != null) {
                try {
                    OnMessage(this, new MessageEventArgs(message));
                } catch (Exception e) {
                    Debug.LogException(e);
                }
            }
        }

        private void ConnectionMessage(byte[] message) {
            if (OnMessage != null) {
                try {
                    OnMessage(this, new MessageEventArgs(message));
                } catch (Exception e) {
                    Debug.LogException(e);
                }
            }
        }

        private void ConnectionPing(byte[] payload) {
            if (OnPing != null) {
                try {
                    OnPing(this, new PingEventArgs(payload));
                } catch (Exception e) {
                    Debug.LogException(e);
                }
            }
        }

        private void ConnectionPong(byte[] payload) {
            if (OnPong != null) {
                try {
                    OnPong(this, new PongEventArgs(payload));
                } catch (Exception e) {
                    Debug.LogException(e);
                }
            }
        }
        #endregion

        #region Handshake client side
        /// <summary>
        /// Starts connecting and returns at once; success is reported through OnOpen and failure
        /// through OnError. Throws InvalidOperationException unless the state is Closed. For wss
        /// URLs it hands off to ConnectSecure.
        /// </summary>
        public void Connect() {
            Logger.Trace("<== WebSocket.Connect()");

            if (m_state != State.Closed) {
                throw new System.InvalidOperationException();
            }

            if (m_isSecure) {
                ConnectSecure();
                return;
            }

            m_state = State.Connecting;
            m_client = new TcpClient();

            try {
                Logger.Debug("BeginConnect to {0} port {1}", m_host, m_port);
                m_client.BeginConnect(m_host, m_port, ConnectCallback, this);
            } catch (Exception e) {
                Logger.Error("Failed in BeginConnect ({0})", e);
                ConnectionError(ErrorType.InitialConnect);
            }
        }

        /// <summary>
        /// Same as Connect, except the socket is always wrapped in TLS, whatever the URL scheme.
        /// </summary>
        public void ConnectSecure() {
            Logger.Trace("<== WebSocket.ConnectSecure()");

            if (m_state != State.Closed) {
                throw new System.InvalidOperationException();
            }

            m_state = State.Connecting;
            m_client = new TcpClient();

            try {
                Logger.Debug("BeginConnect to {0} port {1}", m_host, m_port);
                m_client.BeginConnect(m_host, m_port, ConnectSecureCallback, this);
            } catch (Exception e) {
                Logger.Error("Failed in BeginConnect ({0})", e);
                ConnectionError(ErrorType.InitialConnect);
            }
        }

        /// <summary>
        /// Runs when the TCP connect completes; wraps the network stream in AsyncStream and starts
        /// the HTTP upgrade.
        /// </summary>
        private void ConnectCallback(IAsyncResult ar) {
            try {
                m_client.EndConnect(ar);
                Logger.Trace("Connected to socket");
            } catch (Exception e) {
                Logger.Error("Failed in EndConnect ({0})", e);
                ConnectionError(ErrorType.InitialConnect);
                return;
            }

            m_stream = new AsyncStream(m_client.GetStream());

            BeginHandshake();
        }

        /// <summary>
        /// After the TCP connect, starts a TLS client handshake with the URL host as server name;
        /// the SslStream is passed as async state so the callback can finish it.
        /// </summary>
        private void ConnectSecureCallback(IAsyncResult ar) {
            try {
                m_client.EndConnect(ar);
                Logger.Trace("Connected to socket");
            } catch (Exception) {
                ConnectionError(ErrorType.InitialConnect);
                return;
            }

            SslStream ssl = new SslStream(m_client.GetStream(), false, ValidateServerCertificate, null);
            try {
                Logger.Debug("BeginAuthenticateAsClient to {0}", m_host);
                ssl.BeginAuthenticateAsClient(m_host, SslAuthenticateCallback, ssl);
            } catch (Exception e) {
                Logger.Error("Failed in BeginAuthenticateAsClient ({0})", e);
                ConnectionError(ErrorType.InitialConnect);
            }
        }

        /// <summary>
        /// The SslStream is handed to AsyncStream only after the TLS handshake completes, so all
        /// later reads and writes go through it.
        /// </summary>
        private void SslAuthenticateCallback(IAsyncResult ar) {
            SslStream ssl = ar.AsyncState as SslStream;

            try {
                ssl.EndAuthenticateAsClient(ar);
                Logger.Trace("Authenticate as client");
            } catch (Exception e) {
                Logger.Error("Failed in EndAuthenticateAsClient ({0})", e);
                ConnectionError(ErrorType.SllHandshake);
                return;
            }

            m_stream = new AsyncStream(ssl);

            BeginHandshake();
        }

        /// <summary>
        /// Returns true when there are no policy errors, and false for any error other than chain
        /// errors. With chain errors, each chain status other than OfflineRevocation causes the
        /// chain to be rebuilt, using offline revocation over the whole chain and ignoring unknown
        /// revocation status. Any failed rebuild makes the result false; otherwise it is true.
        /// </summary>
        private bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) {
            bool retVal = true;
            if (sslPolicyErrors != SslPolicyErrors.None) {
                if ((sslPolicyErrors & ~SslPolicyErrors.RemoteCertificateChainErrors) != SslPolicyErrors.None) {
                    return false;
                }
                for (int i = 0; i < chain.ChainStatus.Length; i++) {
                    if (chain.ChainStatus[i].Status != X509ChainStatusFlags.OfflineRevocation) {
                        chain.ChainPolicy.RevocationFlag = X509RevocationFlag.EntireChain;
                        chain.ChainPolicy.RevocationMode = X509RevocationMode.Offline;
                        chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 1, 0);
                        chain.ChainPolicy.VerificationFlags = X509VerificationFlags.IgnoreEndRevocationUnknown |
                                                              X509VerificationFlags.IgnoreCtlSignerRevocationUnknown |
                                                              X509VerificationFlags.IgnoreCertificateAuthorityRevocationUnknown |
                                                              X509VerificationFlags.IgnoreRootRevocationUnknown;

                        // Build runs on a new X509Certificate2 made from the server certificate's
                        // raw bytes, under the policy set just above.
                        bool chainIsValid = chain.Build(new X509Certificate2(certificate.GetRawCertData()));
                        if (!chainIsValid) {
                            retVal = false;
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// The key is 16 random bytes in Base64 (24 characters). The accept value the server must
        /// return is the Base64 SHA-1 of that key joined with the fixed GUID from the WebSocket
        /// standard.
        /// </summary>
        private void BeginHandshake() {
            m_headers.Clear();
            byte[] keyAsBytes = new byte[16];
            m_random.NextBytes(keyAsBytes);
            string key = Convert.ToBase64String(keyAsBytes);
            SHA1 sha1 = SHA1.Create();
            m_expectedKey = Convert.ToBase64String(
                sha1.ComputeHash(
                    Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")
                )
            );

            StringBuilder handshake = new StringBuilder();
            handshake.Append(string.Format("GET {0} HTTP/1.1\r\n", m_path));
            handshake.Append(string.Format("Host: {0}\r\n", m_host));
            handshake.Append("Upgrade: websocket\r\n");
            handshake.Append("Connection: Upgrade\r\n");
            handshake.Append(string.Format("Sec-WebSocket-Key: {0}\r\n", key));
            handshake.Append(string.Format("Origin: http://{0}\r\n", m_host));
            handshake.Append(string.Format("Sec-WebSocket-Protocol: {0}\r\n", m_protocol));
            handshake.Append("Sec-WebSocket-Version: 13\r\n");
            handshake.Append("\r\n");

            byte[] handshakeAsBytes = Encoding.ASCII.GetBytes(handshake.ToString());
            // Reading starts only after the request write succeeds, so the response is parsed in
            // order: status line first, then headers.
            m_stream.Write(handshakeAsBytes, 0, handshakeAsBytes.Length, (bool success) => {
                if (!success) {
                    ConnectionError(ErrorType.HandshakeWrite);
                    return;
                }
                Logger.Debug("Reading HTTP status line");
                m_stream.ReadLine(OnReadHTTPStatus);
            });
        }

        /// <summary>
        /// Expects a line such as "HTTP/1.1 101 Switching Protocols", which splits on spaces into
        /// "HTTP/1.1" and "101". A null line or another version is BadHTTPStatus; any status other
        /// than 101 is NotSupported.
        /// </summary>
        private void OnReadHTTPStatus(string status) {
            if (status == null) {
                ConnectionError(ErrorType.BadHTTPStatus);
                return;
            }

            string[] pieces = status.Split(' ');
            if (pieces.Length < 2) {
                ConnectionError(ErrorType.BadHTTPStatus);
                return;
            }

            if (pieces[0] != "HTTP/1.1") {
                ConnectionError(ErrorType.BadHTTPStatus);
                return;
            }

            if (pieces[1] != "101") {
                ConnectionError(ErrorType.NotSupported);
                return;
            }

            Logger.Debug("Reading first HTTP header line");
            m_stream.ReadLine(OnReadHTTPHeader);
        }

        /// <summary>
        /// Called once per header line and re-armed until the empty line that ends the headers.
        /// Example: "Upgrade: websocket" stores key "Upgrade" with value "websocket"; a second
        /// Upgrade line would append ", " and its value.
        /// </summary>
        private void OnReadHTTPHeader(string header) {
            if (header == null) {
                ConnectionError(ErrorType.BadHTTPHeader);
                return;
            }

            if (header.Length == 0) {
                ValidateHTTPHeaders();
                return;
            }

            int colonPos = header.IndexOf(':');
            if (colonPos == -1) {
                ConnectionError(ErrorType.BadHTTPHeader);
                return;
            }

            string left = header.Substring(0, colonPos);
            if (left.Length == 0) {
                ConnectionError(ErrorType.BadHTTPHeader);
                return;
            }

            // Only the value is trimmed; the name is kept as sent, and lookups ignore case through
            // the dictionary comparer.
            string right = header.Substring(colonPos + 1).Trim();
            if (m_headers.ContainsKey(left)) {
                m_headers[left] = string.Format("{0}, {1}", m_headers[left], right);
            } else {
                m_headers[left] = right;
            }

            Logger.Debug("Reading next HTTP header line");
            m_stream.ReadLine(OnReadHTTPHeader);
        }

        /// <summary>
        /// Each check compares the whole stored value, so a header sent twice, such as "keep-alive,
        /// Upgrade", fails. Connection and Upgrade ignore case, while the accept key and the
        /// protocol must match exactly.
        /// </summary>
        private void ValidateHTTPHeaders() {
            if (!m_headers.ContainsKey("Connection") || !string.Equals(m_headers["Connection"], "Upgrade", StringComparison.OrdinalIgnoreCase)) {
                ConnectionError(ErrorType.BadHTTPHeader);
                return;
            }
            if (!m_headers.ContainsKey("Upgrade") || !string.Equals(m_headers["Upgrade"], "websocket", StringComparison.OrdinalIgnoreCase)) {
                ConnectionError(ErrorType.BadHTTPHeader);
                return;
            }
            if (!m_headers.ContainsKey("Sec-WebSocket-Accept") || m_headers["Sec-WebSocket-Accept"] != m_expectedKey) {
                ConnectionError(ErrorType.BadHTTPHeader);
                return;
            }
            if (!m_headers.ContainsKey("Sec-WebSocket-Protocol") || m_headers["Sec-WebSocket-Protocol"] != m_protocol) {
                ConnectionError(ErrorType.BadHTTPHeader);
                return;
            }

            // OnOpen fires before the first frame read is queued.
            ConnectionOpen();
            ReadSmallHeader();
        }
        #endregion

        #region Packet receiving
        /// <summary>
        /// Starts each frame by reading the two fixed header bytes into m_header[0..1].
        /// </summary>
        private void ReadSmallHeader() {
            if (!IsProcessing) {
                return;
            }

            Logger.Debug("-----");
            Logger.Debug("Reading small header");
            m_stream.Read(m_header, 0, 2, OnReadSmallHeader);
        }

        /// <summary>
        /// Zero bytes with no fragmented message pending is taken as the peer closing the socket:
        /// OnClose with 1006 if Connected, or a quiet return if Closing. A short read, or a close
        /// in the middle of a message, is a frame error.
        /// </summary>
        private void OnReadSmallHeader(int bytesRead) {
            if (!IsProcessing) {
                return;
            }

            if (bytesRead < 2) {
                if (bytesRead == 0 && m_continuationType == Opcode.Invalid) {
                    if (m_state == State.Connected) {
                        Logger.Debug("Socket was closed reading small header");
                        ConnectionClose(1006, "Closed");
                    }
                    return;
                }
                Logger.Error("Failed reading small header");
                ConnectionError(ErrorType.BadFrame);
                return;
            }

            Logger.Debug("Read small header successfully");

            ProcessSmallHeader();
        }

        /// <summary>
        /// Decodes the fixed header, rejects frames the client does not handle, then decides how
        /// much more to read. Example: bytes 0x81 0x05 give FIN set, opcode Text, unmasked, length
        /// 5, so the extended header is skipped and 5 payload bytes are read.
        /// </summary>
        private void ProcessSmallHeader() {
            if (!IsProcessing) {
                return;
            }

            m_fin = (m_header[0] & BitFin) != 0;
            m_rsv1 = (m_header[0] & BitRsv1) != 0;
            m_rsv2 = (m_header[0] & BitRsv2) != 0;
            m_rsv3 = (m_header[0] & BitRsv3) != 0;
            m_opcode = (Opcode)(m_header[0] & 0x0f);

            m_mask = (m_header[1] & BitMask) != 0;
            m_payloadLength = m_header[1] & 0x7f;

            if (m_rsv1 || m_rsv2 || m_rsv3) {
                ConnectionError(ErrorType.BadFrame);
                return;
            }

            // Opcodes 3–7 and 11–15 are unassigned; the four-bit mask yields 0–15, so Invalid
            // cannot occur here.
            if ((m_opcode > Opcode.Binary && m_opcode < Opcode.Close) ||
                (m_opcode > Opcode.Pong)) {
                ConnectionError(ErrorType.BadFrame);
                return;
            }

            // A one-byte close payload cannot hold the two-byte status code.
            if (m_opcode == Opcode.Close && m_payloadLength == 1) {
                ConnectionError(ErrorType.BadFrame);
                return;
            }

            // Control frames (Close, Ping, Pong) must arrive unfragmented.
            if (!m_fin && m_opcode >= Opcode.Close) {
                ConnectionError(ErrorType.BadFrame);
                return;
            }

            // A Continuation frame is only valid after a first fragment has set
            // m_continuationType.
            if (m_opcode == Opcode.Continuation && m_continuationType == Opcode.Invalid) {
                ConnectionError(ErrorType.BadFrame);
                return;
            }

            // Example: length field 126 with the mask bit set needs 2 + 4 = 6 more bytes; 127
            // without a mask needs 8.
            m_extendedHeaderLength = 0;
            if (m_payloadLength == 126) {
                m_extendedHeaderLength += 2;
            } else if (m_payloadLength == 127) {
                m_extendedHeaderLength += 8;
            }
            if (m_mask) {
                m_extendedHeaderLength += 4;
            }

            if (m_extendedHeaderLength > 0) {
                Logger.Debug("Reading extended header");
                m_stream.Read(m_header, 2, m_extendedHeaderLength, OnReadExtendedHeader);
            } else if (m_payloadLength > 0) {
                ReadPayload();
            } else {
                // A zero-length unmasked frame goes straight to ProcessFrame with the shared empty
                // array.
                m_payload = m_nullPayload;
                ProcessFrame();
            }
        }

        private void OnReadExtendedHeader(int bytesRead) {
            if (!IsProcessing) {
                return;
            }

            // Fewer bytes than requested is treated as a broken frame.
            if (bytesRead < m_extendedHeaderLength) {
                ConnectionError(ErrorType.BadFrame);
                return;
            }

            ProcessExtendedHeader();
        }

        /// <summary>
        /// Replaces the 126/127 escape with the real length and finds where the mask key starts:
        /// offset 4 after a 16-bit length, 10 after a 64-bit one, otherwise 2. Example: escape 126
        /// with bytes 0x01 0x2C gives length 300 and the mask at m_header[4..7].
        /// </summary>
        private void ProcessExtendedHeader() {
            if (!IsProcessing) {
                return;
            }

            int pos = 2;

            if (m_payloadLength == 126) {
                m_payloadLength = (m_header[2] << 8) |
                                  (m_header[3]);
                pos = 4;
            } else if (m_payloadLength == 127) {
                ulong actualPayloadLength = unchecked((ulong)(
                    (m_header[2] << 56) |
                    (m_header[3] << 48) |
                    (m_header[4] << 40) |
                    (m_header[5] << 32) |

                    (m_header[6] << 24) |
                    (m_header[7] << 16) |
                    (m_header[8] << 8) |
                    (m_header[9])
                ));
                // Longer lengths are rejected because the length and the payload buffer size are
                // held as int.
                if (actualPayloadLength > 0x7fffffff) {
                    ConnectionError(ErrorType.BadFrame);
                    return;
                }
                m_payloadLength = (int)actualPayloadLength;
                pos = 10;
            }

            if (m_mask) {
                m_mask0 = m_header[pos + 0];
                m_mask1 = m_header[pos + 1];
                m_mask2 = m_header[pos + 2];
                m_mask3 = m_header[pos + 3];
            }

            if (m_payloadLength > 0) {
                ReadPayload();
            } else {
                ProcessFrame();
            }
        }

        /// <summary>
        /// Allocates a fresh buffer for each frame, so a finished payload kept in m_payloads or
        /// handed to handlers is not overwritten by the next read.
        /// </summary>
        private void ReadPayload() {
            if (!IsProcessing) {
                return;
            }

            m_payload = new byte[m_payloadLength];

            Logger.Debug("Reading payload");
            m_stream.Read(m_payload, 0, m_payloadLength, OnReadPayload);
        }

        /// <summary>
        /// Checks only for Closed; ProcessPayload's own IsProcessing check still stops the chain in
        /// other states.
        /// </summary>
        private void OnReadPayload(int bytesRead) {
            if (m_state == State.Closed) {
                return;
            }

            if (bytesRead < m_payloadLength) {
                m_payload = null;
                ConnectionError(ErrorType.BadFrame);
                return;
            }

            ProcessPayload();
        }

        /// <summary>
        /// Unmasks in place by XORing each byte with mask byte (index mod 4). Example: 6 bytes run
        /// the four-byte loop once, leaving 2 bytes that get mask0 and mask1.
        /// </summary>
        private void ProcessPayload() {
            if (!IsProcessing) {
                return;
            }

            if (m_mask) {
                long left = m_payloadLength;
                long si = 0;
                while (left >= 4) {
                    m_payload[si++] ^= m_mask0;
                    m_payload[si++] ^= m_mask1;
                    m_payload[si++] ^= m_mask2;
                    m_payload[si++] ^= m_mask3;
                    left -= 4;
                }

                if (left > 0) m_payload[si++] ^= m_mask0;
                if (left > 1) m_payload[si++] ^= m_mask1;
                if (left > 2) m_payload[si++] ^= m_mask2;
            }

            ProcessFrame();
        }

        /// <summary>
        /// Stores non-final fragments and, when FIN is set with a message pending, joins them.
        /// Example: Text "Hel" with FIN clear, then Continuation "lo" with FIN set, gives
        /// m_payloads = ["Hel"] and then a 5-byte "Hello" dispatched as Text.
        /// </summary>
        private void ProcessFrame() {
            if (!IsProcessing) {
                return;
            }

            if (!m_fin) {
                // Only the first fragment's opcode is kept; continuation frames inherit it.
                if (m_opcode != Opcode.Continuation) {
                    m_continuationType = m_opcode;
                }
                m_payloads.Add(m_payload);
                ReadSmallHeader();
                return;
            }

            if (m_continuationType != Opcode.Invalid) {
                // We have to iterate through the list twice, once to calculate the
                // total length of the payload and then once to actually composite the
                // payloads all together. Costs more CPU that way, but saves us memory.
                int payloadLength = m_payload.Length;
                foreach (byte[] payload in m_payloads) {
                    payloadLength += payload.Length;
                }

                byte[] compositePayload = new byte[payloadLength];
                int pos = 0;
                foreach (byte[] payload in m_payloads) {
                    System.Array.Copy(payload, 0, compositePayload, pos, payload.Length);
                    pos += payload.Length;
                }
                m_payloads.Clear();

                System.Array.Copy(m_payload, 0, compositePayload, pos, m_payload.Length);
                m_payload = compositePayload;
                // The joined message takes the first fragment's type, and the pending marker is
                // reset for the next message.
                m_opcode = m_continuationType;
                m_continuationType = Opcode.Invalid;
            }

            DispatchPacket();
            // The buffer reference is dropped after dispatch; ReadSmallHeader then starts the next
            // frame unless a close has cleared the state.
            m_payload = null;

            ReadSmallHeader();
        }

        /// <summary>
        /// Routes a complete message or control frame to its event; Text payloads are decoded as
        /// UTF-8.
        /// </summary>
        private void DispatchPacket() {
            if (!IsProcessing) {
                return;
            }

            switch (m_opcode) {
                case Opcode.Text:
                    ConnectionMessage(Encoding.UTF8.GetString(m_payload));
                    break;
                case Opcode.Binary:
                    ConnectionMessage(m_payload);
                    break;
                case Opcode.Close:
                    // Any incoming close cancels the timer armed by Close, since the peer has
                    // answered.
                    if (m_closeTimer != null) {
                        m_closeTimer.Dispose();
                        m_closeTimer = null;
                    }
                    if (m_state == State.Connected || m_state == State.Closing) {
                        // Status defaults to 1000 for an empty payload. Otherwise the first two
                        // bytes are big-endian (0x03 0xE8 gives 1000), and any further bytes are a
                        // UTF-8 reason.
                        int code = 1000;
                        string reason = null;
                        if (m_payload.Length > 0) {
                            code = m_payload[0] << 8 | m_payload[1];
                            if (m_payload.Length > 2) {
                                reason = Encoding.UTF8.GetString(m_payload, 2, m_payload.Length - 2);
                            }
                        }
                        // If the peer started the close, its payload is echoed back and OnClose
                        // fires once that write finishes, whatever the result. If this side
                        // already sent its close, OnClose fires now.
                        if (m_state == State.Connected) {
                            m_state = State.Closing;
                            SendClose(m_payload, (bool success) => {
                                ConnectionClose(code, reason);
                            });
                        } else {
                            ConnectionClose(code, reason);
                        }
                    } else {
                        ClearState();
                    }
                    break;
                case Opcode.Ping:
                    // Answers with a pong that carries the same payload before OnPing is raised.
                    SendPong(m_payload, (bool success) => { });
                    ConnectionPing(m_payload);
                    break;
                case Opcode.Pong:
                    ConnectionPong(m_payload);
                    break;
            }
        }
        #endregion

        #region Packet sending (using BeginWrite)
        /// <summary>
        /// Builds a masked frame with no payload, six bytes long: FIN plus opcode, then 0x80 (mask
        /// bit, length 0), then four mask bytes. Only Text, Binary, Close, Ping and Pong pass the
        /// checks.
        /// </summary>
        private byte[] BuildPacket(Opcode opcode) {
            if (opcode < Opcode.Text || opcode > Opcode.Pong) {
                throw new System.ArgumentException();
            }

            if (opcode > Opcode.Binary && opcode < Opcode.Close) {
                throw new System.ArgumentException();
            }

            // The four mask bytes are taken low byte first from one random int.
            int mask = m_random.Next();
            byte[] header = new byte[6];
            
            int headerByte = BitFin | (byte)opcode;
            byte lengthMask = BitMask;

            header[0] = (byte)headerByte;
            header[1] = lengthMask;
            header[2] = (byte)((mask >> 0) & 0xff);
            header[3] = (byte)((mask >> 8) & 0xff);
            header[4] = (byte)((mask >> 16) & 0xff);
            header[5] = (byte)((mask >> 24) & 0xff);

            return header;
        }
        
        /// <summary>
        /// Builds one complete masked frame with FIN set, so every outgoing message is
        /// unfragmented. A null payload falls back to the empty form.
        /// </summary>
        private byte[] BuildPacket(Opcode opcode, byte[] payload) {
            if (payload == null) {
                return BuildPacket(opcode);
            }

            if (opcode < Opcode.Text || opcode > Opcode.Pong) {
                throw new System.ArgumentException();
            }

            if (opcode > Opcode.Binary && opcode < Opcode.Close) {
                throw new System.ArgumentException();
            }

            long headerSize;
            long payloadLength = payload.Length;
            // Header size is 6 bytes below 126, 8 bytes up to 65535, and 14 bytes above. Example:
            // 300 bytes gives 8, so the packet is 308 bytes, with second byte 0xFE followed by
            // 0x01 0x2C.
            if (payloadLength >= 65536) {
                headerSize = 2 + 8 + 4;
            } else if (payload.Length >= 126) {
                headerSize = 2 + 2 + 4;
            } else {
                headerSize = 2 + 0 + 4;
            }

            int mask = m_random.Next();
            byte mask0 = (byte)((mask >> 0) & 0xff);
            byte mask1 = (byte)((mask >> 8) & 0xff);
            byte mask2 = (byte)((mask >> 16) & 0xff);
            byte mask3 = (byte)((mask >> 24) & 0xff);

            byte[] packet = new byte[headerSize + payloadLength];
            int pos = 0;

            int headerByte = BitFin | (byte)opcode;
            packet[pos++] = (byte)headerByte;

            byte lengthMask = BitMask;
            // Length escapes mirror the read side: 127 followed by 8 big-endian bytes, or 126
            // followed by 2; smaller lengths go straight into the low seven bits.
            if (payloadLength >= 65536) {
                lengthMask |= 0x7f;
                packet[pos++] = lengthMask;
                packet[pos++] = (byte)(payloadLength >> 56);
                packet[pos++] = (byte)(payloadLength >> 48);
                packet[pos++] = (byte)(payloadLength >> 40);
                packet[pos++] = (byte)(payloadLength >> 32);
                packet[pos++] = (byte)(payloadLength >> 24);
                packet[pos++] = (byte)(payloadLength >> 16);
                packet[pos++] = (byte)(payloadLength >> 8);
                packet[pos++] = (byte)(payloadLength >> 0);
            } else if (payloadLength >= 126) {
                lengthMask |= 0x7e;
                packet[pos++] = lengthMask;
                packet[pos++] = (byte)(payloadLength >> 8);
                packet[pos++] = (byte)(payloadLength >> 0);
            } else {
                lengthMask |= (byte)payloadLength;
                packet[pos++] = lengthMask;
            }

            packet[pos++] = mask0;
            packet[pos++] = mask1;
            packet[pos++] = mask2;
            packet[pos++] = mask3;

            // Masks while copying into the packet, so the caller's array is left unchanged.
            int ti = 0;
            long left = payloadLength;
            while (left >= 4) {
                packet[pos++] = (byte)(payload[ti++] ^ mask0);
                packet[pos++] = (byte)(payload[ti++] ^ mask1);
                packet[pos++] = (byte)(payload[ti++] ^ mask2);
                packet[pos++] = (byte)(payload[ti++] ^ mask3);
                left -= 4;
            }

            // Handles the last 0–3 bytes left by the four-byte loop; payloadLength is never
            // negative, so the remainder is always in range.
            long remainder = payloadLength % 4;
            if (remainder >= 0 && remainder <= 3) {
                switch (remainder) {
                    case 0:
                        break;
                    case 1:
                        packet[pos++] = (byte)(payload[ti++] ^ mask0);
                        break;
                    case 2:
                        packet[pos++] = (byte)(payload[ti++] ^ mask0);
                        packet[pos++] = (byte)(payload[ti++] ^ mask1);
                        break;
                    case 3:
                        packet[pos++] = (byte)(payload[ti++] ^ mask0);
                        packet[pos++] = (byte)(payload[ti++] ^ mask1);
                        packet[pos++] = (byte)(payload[ti++] ^ mask2);
                        break;
                }
            }

            return packet;
        }
        
        /// <summary>
        /// Writes only while Connected or Closing; otherwise the callback receives false on a
        /// thread-pool thread rather than on the caller's stack. A failed write raises OnError
        /// before the callback runs, and callback exceptions are logged.
        /// </summary>
        private void Write(byte[] buffer, int offset, int length, Action<bool> callback) {
            if (m_state != State.Connected && m_state != State.Closing) {
                ThreadPool.QueueUserWorkItem(state => callback(false));
                return;
            }

            m_stream.Write(buffer, offset, length, delegate(bool success) {
                if (!success) {
                    ConnectionError(ErrorType.CantWrite);
                }
                try {
                    if (callback != null) {
                        callback(success);
                    }
                } catch (Exception e) {
                    Logger.Error("Failed in callback", e);
                }
            });
        }

        /// <summary>
        /// Sends an empty close frame, six bytes long, with no status code.
        /// </summary>
        public void SendClose(Action<bool> callback) {
            byte[] packet = BuildPacket(Opcode.Close);
            Logger.Debug("+++++");
            Logger.Debug("Sending close packet (length {0})", packet.Length);
            Write(packet, 0, packet.Length, callback);
        }

        /// <summary>
        /// The payload is the status code big-endian, so 1000 becomes 0x03 0xE8.
        /// </summary>
        public void SendClose(short code, Action<bool> callback) {
            if (callback == null) {
                throw new System.ArgumentNullException();
            }

            byte[] payload = new byte[2];
            payload[0] = (byte)(code >> 8);
            payload[1] = (byte)(code);

            byte[] packet = BuildPacket(Opcode.Close, payload);
            Logger.Debug("+++++");
            Logger.Debug("Sending close packet (length {0})", packet.Length);
            Write(packet, 0, packet.Length, callback);
        }

        /// <summary>
        /// The payload is the two code bytes followed by the UTF-8 reason.
        /// </summary>
        public void SendClose(short code, string reason, Action<bool> callback) {
            if (reason == null || callback == null) {
                throw new System.ArgumentNullException();
            }

            byte[] reasonBytes = Encoding.UTF8.GetBytes(reason);

            byte[] payload = new byte[2 + reasonBytes.Length];
            payload[0] = (byte)(code >> 8);
            payload[1] = (byte)(code);
            System.Array.Copy(reasonBytes, 0, payload, 2, reasonBytes.Length);

            byte[] packet = BuildPacket(Opcode.Close, payload);
            Logger.Debug("+++++");
            Logger.Debug("Sending close packet (length {0})", packet.Length);
            Write(packet, 0, packet.Length, callback);
        }

        /// <summary>
        /// Used by DispatchPacket to echo the peer's close payload unchanged.
        /// </summary>
        private void SendClose(byte[] payload, Action<bool> callback) {
            if (payload == null || callback == null) {
                throw new System.ArgumentNullException();
            }

            byte[] packet = BuildPacket(Opcode.Close, payload);
            Logger.Debug("+++++");
            Logger.Debug("Sending close packet (length {0})", packet.Length);
            Write(packet, 0, packet.Length, callback);
        }

        public void SendPing(Action<bool> callback) {
            if (callback == null) {
                throw new System.ArgumentNullException();
            }

            byte[] packet = BuildPacket(Opcode.Ping);
            Logger.Debug("+++++");
            Logger.Debug("Sending ping packet (length {0})", packet.Length);
            Write(packet, 0, packet.Length, callback);
        }

        public void SendPing(byte[] payload, Action<bool> callback) {
            if (payload == null || callback == null) {
                throw new System.ArgumentNullException();
            }

            byte[] packet = BuildPacket(Opcode.Ping, payload);
            Logger.Debug("+++++");
            Logger.Debug("Sending ping packet (length {0})", packet.Length);
            Write(packet, 0, packet.Length, callback);
        }

        public void SendPong(Action<bool> callback) {
            if (callback == null) {
                throw new System.ArgumentNullException();
            }

            byte[] packet = BuildPacket(Opcode.Pong);
            Logger.Debug("+++++");
            Logger.Debug("Sending pong packet (length {0})", packet.Length);
            Write(packet, 0, packet.Length, callback);
        }

        public void SendPong(byte[] payload, Action<bool> callback) {
            if (payload == null || callback == null) {
                throw new System.ArgumentNullException();
            }

            byte[] packet = BuildPacket(Opcode.Pong, payload);
            Logger.Debug("+++++");
            Logger.Debug("Sending pong packet (length {0})", packet.Length);
            Write(packet, 0, packet.Length, callback);
        }

        public void SendText(Action<bool> callback) {
            if (callback == null) {
                throw new System.ArgumentNullException();
            }

            byte[] packet = BuildPacket(Opcode.Text);
            Logger.Debug("+++++");
            Logger.Debug("Sending text packet (length {0})", packet.Length);
            Write(packet, 0, packet.Length, callback);
        }

        public void SendText(string text, Action<bool> callback) {
            if (text == null || callback == null) {
                throw new System.ArgumentNullException();
            }

            byte[] payload = Encoding.UTF8.GetBytes(text);

            byte[] packet = BuildPacket(Opcode.Text, payload);
            Logger.Debug("+++++");
            Logger.Debug("Sending text packet (length {0})", packet.Length);
            Write(packet, 0, packet.Length, callback);
        }

        public void SendBinary(Action<bool> callback) {
            if (callback == null) {
                throw new System.ArgumentNullException();
            }

            byte[] packet = BuildPacket(Opcode.Binary);
            Logger.Debug("+++++");
            Logger.Debug("Sending binary packet (length {0})", packet.Length);
            Write(packet, 0, packet.Length, callback);
        }

        public void SendBinary(byte[] data, Action<bool> callback) {
            if (data == null || callback == null) {
                throw new System.ArgumentNullException();
            }

            byte[] packet = BuildPacket(Opcode.Binary, data);
            Logger.Debug("+++++");
            Logger.Debug("Sending binary packet (length {0})", packet.Length);
            Write(packet, 0, packet.Length, callback);
        }

        /// <summary>
        /// Binary send whose result is ignored; a failed write still raises OnError through Write.
        /// </summary>
        public void Send(byte[] data) {
            if (data == null) {
                throw new System.ArgumentNullException();
            }

            byte[] packet = BuildPacket(Opcode.Binary, data);
            Logger.Debug("+++++");
            Logger.Debug("Sending binary packet (length {0}, no callback)", packet.Length);
            Write(packet, 0, packet.Length, (bool success) => { /* do nothing */ });
        }
        #endregion

        #region Closing
        /// <summary>
        /// Starts a close handshake. Closed or Closing does nothing, and Connecting drops the
        /// connection with no event. When Connected, it sends a close frame and arms a timer for
        /// CloseTimeout milliseconds. The peer's close frame cancels the timer in DispatchPacket;
        /// otherwise the timer raises OnClose with this code and reason.
        /// </summary>
        public void Close(short code, string reason) {
            if (m_state == State.Closed || m_state == State.Closing) {
                return;
            }
            if (m_state == State.Connecting) {
                ClearState();
                return;
            }
            if (m_state == State.Connected) {
                m_state = State.Closing;
                SendClose(code, reason, (bool success) => { });
                // The timer is created disabled and armed by Change below; a period of 0 makes it
                // fire only once.
                m_closeTimer = new Timer((object state) => {
                    m_closeTimer.Dispose();
                    m_closeTimer = null;
                    // Rechecks the state because the peer's close may already have finished the
                    // connection.
                    if (m_state == State.Closing) {
                        ConnectionClose(code, reason);
                    }
                });
                m_closeTimer.Change(_closeTimeout, 0);
            }
        }
        #endregion
    }
}
