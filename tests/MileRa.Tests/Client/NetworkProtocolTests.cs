using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Lorsalio.Websocket;
using MileRa.StandIn;
using RENRONIX;
using Xunit;

namespace MileRa.Tests.Client
{
    public class NetworkProtocolTests
    {
        [Fact]
        public void AsyncStreamReadsOnAfterASocketReadThatCompletedAtOnce()
        {
            // Port 0 lets the OS choose a free port, which the test then reads back from
            // LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (var socket = new TcpClient())
            {
                socket.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    // With the bytes already waiting, the socket completes the line read at once.
                    byte[] data = Encoding.ASCII.GetBytes("HTTP/1.1 101\r\nXY");
                    peer.GetStream().Write(data, 0, data.Length);
                    // Waiting until every byte is buffered locally is what lets ReadLine complete
                    // synchronously, the case this test targets.
                    Assert.True(SpinWait.SpinUntil(() => socket.Available >= data.Length, 5000));

                    var stream = new AsyncStream(socket.GetStream());
                    string line = null;
                    var lineRead = new ManualResetEventSlim();
                    stream.ReadLine(l => { line = l; lineRead.Set(); });
                    Assert.True(lineRead.Wait(5000));

                    // "XY" follows the CRLF in the same payload, so these two bytes must survive
                    // the line read and still be delivered after that immediate completion.
                    var buffer = new byte[2];
                    var bytesRead = new ManualResetEventSlim();
                    stream.Read(buffer, 0, 2, n => bytesRead.Set());

                    Assert.True(bytesRead.Wait(5000));
                    Assert.Equal("HTTP/1.1 101", line);
                    Assert.Equal("XY", Encoding.ASCII.GetString(buffer));
                }
            }
            listener.Stop();
        }

        [Fact]
        public void AWriteQueuedBehindAFailedWriteGetsItsOwnFailure()
        {
            // FailingStream holds each Write until Release is set and then throws, so the first
            // write is still in flight when the second is queued.
            var inner = new FailingStream();
            var stream = new AsyncStream(inner);
            var firstResults = new List<bool>();
            bool? second = null;
            var secondDone = new ManualResetEventSlim();
            stream.Write(new byte[] { 1 }, 0, 1, ok => firstResults.Add(ok));
            // Queued while the first write is still in flight.
            stream.Write(new byte[] { 2 }, 0, 1, ok => { second = ok; secondDone.Set(); });
            // Once released, the first write throws, and since the event stays set, the queued
            // write's own attempt throws at once too.
            inner.Release.Set();

            Assert.True(secondDone.Wait(5000));
            Assert.False(second);
            // Checked after the second callback fired: the first callback must have run exactly
            // once, reporting false.
            Assert.Equal(new[] { false }, firstResults);
        }

        private class FailingStream : System.IO.MemoryStream
        {
            /// <summary>
            /// A manual-reset event stays set, so every Write after release fails without waiting.
            /// </summary>
            public readonly ManualResetEventSlim Release = new ManualResetEventSlim();

            public override void Write(byte[] buffer, int offset, int count)
            {
                // If Release is never set, the write still fails after five seconds rather than
                // hanging.
                Release.Wait(5000);
                throw new System.IO.IOException("write failed");
            }
        }

        [Fact]
        public void AMessageSentInThreeFragmentsArrivesWhole()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var socket = new WebSocket("ws://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/");
            string message = null;
            var arrived = new ManualResetEventSlim();
            socket.OnMessage += (sender, args) => { message = args.Message; arrived.Set(); };
            socket.Connect();
            using (TcpClient peer = listener.AcceptTcpClient())
            {
                var reader = new System.IO.StreamReader(peer.GetStream(), Encoding.ASCII);
                string key = null;
                // Reads the client's handshake headers up to the blank line; 19 is the length of
                // the "Sec-WebSocket-Key: " prefix.
                for (string line = reader.ReadLine(); line != ""; line = reader.ReadLine())
                    if (line.StartsWith("Sec-WebSocket-Key: ")) key = line.Substring(19);
                // The WebSocket accept value: Base64 of the SHA-1 of the key joined with the fixed
                // protocol GUID.
                string accept = Convert.ToBase64String(System.Security.Cryptography.SHA1.HashData(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
                var server = new List<byte>(Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\nSec-WebSocket-Protocol: chat\r\n\r\n"));
                // A text frame and two continuations, the last one final.
                foreach (var (head, text) in new[] { (0x01, "Hel"), (0x00, "lo, "), (0x80, "world") })
                {
                    server.Add((byte)head);
                    server.Add((byte)text.Length);
                    server.AddRange(Encoding.ASCII.GetBytes(text));
                }
                // The handshake reply and all three frames go out in one write, so the client must
                // split them itself.
                peer.GetStream().Write(server.ToArray(), 0, server.Count);

                Assert.True(arrived.Wait(5000));
                // "Hel" + "lo, " + "world" gives the 12-character message, delivered once, not per
                // fragment.
                Assert.Equal("Hello, world", message);
            }
            listener.Stop();
        }

        [Fact]
        public void AnUnknownTokenClosesTheGameSocketAsUnauthorizedAndFailsTheWaitingRequest()
        {
            using (var servers = StandInServers.Start())
            {
                var receiver = new Receiver();
                var client = new Lorsalio.Websocket.Client("ws://" + servers.GameUrl, receiver, true);
                client.Connect();
                Assert.True(Pump(client, () => client.IsConnected));

                var statuses = new List<int>();
                int bytesSent;
                // The callback records the status each acknowledgement reports for this request.
                client.SendPacket(new Lorsalio.Server.AuthRequest { AccessToken = "unknown", ProtoHash = Lorsalio.Server.Dispatch.ProtoHash, buildCode = "1", platform = "Android" }, out bytesSent, (id, status) => statuses.Add(status));
                Assert.True(Pump(client, () => receiver.CloseCode != 0));
                // After the close, flushing is expected to resolve the still-waiting request with
                // status -1.
                client.FlushPendingAcks();

                Assert.Equal((int)Lorsalio.Server.CloseReason.Unauthorized, receiver.CloseCode);
                Assert.Equal(new[] { -1 }, statuses);
            }
        }

        /// <summary>
        /// Calls DispatchPump every 10 ms, up to 500 times (about five seconds), stopping early
        /// once the condition holds; the final check counts a condition met on the last pass.
        /// </summary>
        static bool Pump(Lorsalio.Websocket.Client client, Func<bool> condition)
        {
            for (int i = 0; i < 500 && !condition(); i++)
            {
                client.DispatchPump();
                Thread.Sleep(10);
            }
            return condition();
        }

        class Receiver : IWebsocketReceiver
        {
            /// <summary>
            /// Stays 0 until a close arrives, which is what Pump watches for.
            /// </summary>
            public int CloseCode;

            public void OnSocketOpen() { }
            public void OnSocketClose(int code, string reason) { CloseCode = code; }
            public void OnSocketError(Exception err) { }
            public void OnDispatchError(Exception err, DispatchState dispatchState) { }
            public void OnDispatchSuccess(DispatchState dispatchState) { }
            public void OnSocketTextMessage(string message) { }
        }
    }
}
