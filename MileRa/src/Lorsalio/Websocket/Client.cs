using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;

using RENRONIX;
using UnityEngine;

namespace Lorsalio.Websocket
{
	/// <summary>
	/// One websocket carrying protocol-buffer packets. Every binary frame is one packet: packet id
	/// (int32), message id (int32), then the message body. A frame whose packet id is
	/// Ack.PACKET_ID acknowledges the message id it carries, and its body is the int32 status.
	/// Integers are little-endian. Socket events and packets arrive on socket threads and wait in a
	/// queue until DispatchPump hands them on, so receivers and ack handlers run on the caller's
	/// thread.
	/// </summary>
	public class Client
	{
		private struct PendingAck
		{
			public AckHandler Handler;
			public DateTime SentAt;
		}

		private readonly string uri;
		private readonly IWebsocketReceiver receiver;
		private readonly bool queueEvents;

		private WebSocket socket;
		private int nextMessageId = 1;
		private Dictionary<int, DispatchHandler> dispatchTable = new Dictionary<int, DispatchHandler>();
		private readonly Dictionary<int, PendingAck> pendingAcks = new Dictionary<int, PendingAck>();
		private readonly ConcurrentQueue<Action> events = new ConcurrentQueue<Action>();

		public event Action<int> _onPacketSend = delegate { };
		public event Action<int> _onPacketAck = delegate { };

		public PacketLogger Logger { get; private set; }

		/// <summary>
		/// Round trip of the last acknowledged packet, in milliseconds.
		/// </summary>
		public long Latency { get; private set; }

		public WebSocket.State ConnectionState => socket != null ? socket.ConnectionState : WebSocket.State.Closed;

		public bool IsConnected => ConnectionState == WebSocket.State.Connected;

		/// <summary>
		/// How long the oldest packet still waiting for its ack has waited; zero when none waits.
		/// </summary>
		public TimeSpan LongestWaitingAck
		{
			get
			{
				DateTime oldest = DateTime.MaxValue;
				foreach (PendingAck pending in pendingAcks.Values)
				{
					if (pending.SentAt < oldest)
					{
						oldest = pending.SentAt;
					}
				}
				return oldest == DateTime.MaxValue ? TimeSpan.Zero : DateTime.Now - oldest;
			}
		}

		/// <summary>
		/// With queueEvents false the receiver is called at once on the socket thread instead of
		/// from DispatchPump.
		/// </summary>
		public Client(string uri, IWebsocketReceiver receiver, bool queueEvents)
		{
			this.uri = uri;
			this.receiver = receiver;
			this.queueEvents = queueEvents;
			Logger = new PacketLogger();
		}

		public void RegisterDispatchTable(Dictionary<int, DispatchHandler> table)
		{
			dispatchTable = table;
		}

		public void ClearDispatchTable()
		{
			dispatchTable = new Dictionary<int, DispatchHandler>();
		}

		/// <summary>
		/// A closed socket cannot be opened again, so each connect starts a fresh one.
		/// </summary>
		public void Connect()
		{
			if (socket != null && socket.ConnectionState != WebSocket.State.Closed)
			{
				return;
			}

			WebSocket newSocket = new WebSocket(uri);
			newSocket.OnOpen += (sender, args) => Post(receiver.OnSocketOpen);
			newSocket.OnClose += (sender, args) => Post(() => receiver.OnSocketClose(args.Code, args.Reason));
			newSocket.OnError += (sender, args) => Post(() => receiver.OnSocketError(new IOException(args.Message)));
			newSocket.OnMessage += (sender, args) =>
			{
				if (args.Binary)
				{
					Post(() => Receive(args.Data));
				}
				else
				{
					Post(() => receiver.OnSocketTextMessage(args.Message));
				}
			};
			socket = newSocket;
			socket.Connect();
		}

		public void Close()
		{
			if (socket != null)
			{
				socket.Close(1000, "Closed");
			}
		}

		/// <summary>
		/// Returns the message id the packet went out under, or -1 when the socket is not open.
		/// </summary>
		public int SendPacket(IProtocolBufferData data, out int bytesSent, AckHandler ackHandler)
		{
			bytesSent = 0;
			if (!IsConnected)
			{
				return -1;
			}

			int messageId = nextMessageId++;
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream);
			writer.Write(data.GetPacketId());
			writer.Write(messageId);
			data.WriteToStream(stream);
			byte[] packet = stream.ToArray();

			pendingAcks[messageId] = new PendingAck { Handler = ackHandler, SentAt = DateTime.Now };
			_onPacketSend(messageId);
			Logger.Log("send", data.GetPacketId(), messageId, packet.Length);

			socket.SendBinary(packet, (bool success) => { });
			bytesSent = packet.Length;
			return messageId;
		}

		/// <summary>
		/// Hands every queued socket event and packet on, in arrival order.
		/// </summary>
		public void DispatchPump()
		{
			Action next;
			while (events.TryDequeue(out next))
			{
				next();
			}
		}

		/// <summary>
		/// Packets that will never be acknowledged report status -1 to their handlers.
		/// </summary>
		public void FlushPendingAcks()
		{
			List<KeyValuePair<int, PendingAck>> flushed = new List<KeyValuePair<int, PendingAck>>(pendingAcks);
			pendingAcks.Clear();
			foreach (KeyValuePair<int, PendingAck> pending in flushed)
			{
				_onPacketAck(pending.Key);
				if (pending.Value.Handler != null)
				{
					pending.Value.Handler(pending.Key, -1);
				}
			}
		}

		private void Post(Action action)
		{
			if (queueEvents)
			{
				events.Enqueue(action);
			}
			else
			{
				action();
			}
		}

		private void Receive(byte[] packet)
		{
			BinaryReader reader = new BinaryReader(new MemoryStream(packet));
			int packetId = reader.ReadInt32();
			int messageId = reader.ReadInt32();
			Logger.Log("recv", packetId, messageId, packet.Length);

			if (packetId == Ack.PACKET_ID)
			{
				ReceiveAck(messageId, reader.ReadInt32());
				return;
			}

			DispatchState dispatchState = new DispatchState
			{
				type = packetId,
				data = reader.ReadBytes(packet.Length - 8),
				startTime = DateTime.Now
			};

			DispatchHandler handler;
			if (!dispatchTable.TryGetValue(packetId, out handler))
			{
				receiver.OnDispatchError(new InvalidDataException("No dispatch handler for packet " + packetId), dispatchState);
				return;
			}

			try
			{
				handler(messageId, new MemoryStream(dispatchState.data), (Exception err) =>
				{
					if (err == null)
					{
						receiver.OnDispatchSuccess(dispatchState);
					}
					else
					{
						receiver.OnDispatchError(err, dispatchState);
					}
				});
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				receiver.OnDispatchError(e, dispatchState);
			}
		}

		private void ReceiveAck(int messageId, int status)
		{
			PendingAck pending;
			if (!pendingAcks.TryGetValue(messageId, out pending))
			{
				return;
			}
			pendingAcks.Remove(messageId);
			Latency = (long)(DateTime.Now - pending.SentAt).TotalMilliseconds;
			_onPacketAck(messageId);
			if (pending.Handler != null)
			{
				pending.Handler(messageId, status);
			}
		}
	}

	/// <summary>
	/// Writes one line per packet (direction, message type, message id, size) once LogStart has
	/// opened a file in the temporary cache folder.
	/// </summary>
	public class PacketLogger
	{
		private Dictionary<int, Type> typeMap;
		private StreamWriter writer;

		public void LogStart(Dictionary<int, Type> typeMap, string fileName)
		{
			this.typeMap = typeMap;
			try
			{
				writer = new StreamWriter(Path.Combine(Application.temporaryCachePath, fileName));
				writer.AutoFlush = true;
			}
			catch (Exception e)
			{
				HLOutput.LogError("Cannot open packet log " + fileName + ": " + e.Message);
			}
		}

		public void Log(string direction, int packetId, int messageId, int length)
		{
			if (writer == null)
			{
				return;
			}

			Type type;
			string name = packetId == Ack.PACKET_ID ? "Ack" : typeMap.TryGetValue(packetId, out type) ? type.Name : packetId.ToString();
			lock (writer)
			{
				writer.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {direction} {name} #{messageId} {length} bytes");
			}
		}
	}
}
