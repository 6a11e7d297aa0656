/*
 * Carries messages over TCP between a reading thread and the frame loop. Each Session reads frames
 * on its own background thread and queues them on NetOuterComponent, whose per-frame Update hands
 * them to Session.OnRead, so replies and dispatching run on the frame loop's thread. A request
 * sent with Call completes by RpcId when its reply arrives, and SessionComponent keeps the gate
 * session in a static Instance.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using ETHotfix;

namespace ETModel
{
	[ObjectSystem]
	public class NetOuterComponentUpdateSystem: UpdateSystem<NetOuterComponent>
	{
		public override void Update(NetOuterComponent self)
		{
			self.Update();
		}
	}

	/// <summary>
	/// Makes the sessions to outer servers and hands what they receive to the frame loop's thread.
	/// </summary>
	public class NetOuterComponent: Component
	{
		internal readonly ConcurrentQueue<(Session session, IMessage message)> Received = new ConcurrentQueue<(Session, IMessage)>();

		/// <summary>A session connected over TCP to "host:port".</summary>
		public Session Create(string address)
		{
			int colon = address.LastIndexOf(':');
			TcpClient client = new TcpClient();
			client.Connect(address.Substring(0, colon), int.Parse(address.Substring(colon + 1)));
			return new Session(this, client);
		}

		public void Update()
		{
			while (this.Received.TryDequeue(out var item))
			{
				// A null message is the read thread's end-of-stream mark, so the session is
				// disposed here, on the frame thread.
				if (item.message == null)
				{
					item.session.Dispose();
					continue;
				}
				item.session.OnRead(item.message);
			}
		}
	}

	/// <summary>
	/// One connection. A reply completes the call of its RpcId; any other message goes to the
	/// hot-fix message dispatcher.
	/// </summary>
	public class Session: Entity
	{
		private readonly TcpClient client;
		private readonly NetworkStream stream;
		private readonly Dictionary<int, ETTask<IResponse>> requestCallbacks = new Dictionary<int, ETTask<IResponse>>();
		/// <summary>
		/// Incremented before each call, so the first RpcId is 1.
		/// </summary>
		private int rpcId;

		internal Session(NetOuterComponent network, TcpClient client)
		{
			this.client = client;
			this.stream = client.GetStream();
			new Thread(() => this.ReadLoop(network)) { IsBackground = true, Name = "session read" }.Start();
		}

		private void ReadLoop(NetOuterComponent network)
		{
			try
			{
				IMessage message;
				while ((message = (IMessage) OpcodeTypes.Read(this.stream)) != null)
				{
					network.Received.Enqueue((this, message));
				}
			}
			catch (Exception e)
			{
				// Errors after Dispose come from the closed socket and are not logged.
				if (!this.IsDisposed)
				{
					Log.Error(e);
				}
			}
			// Queued on every exit from the loop, whether the stream ended cleanly or with an
			// error.
			network.Received.Enqueue((this, null));
		}

		internal void OnRead(IMessage message)
		{
			// A response whose RpcId has no waiting call falls through to the dispatcher like any
			// other message.
			if (message is IResponse response && this.requestCallbacks.Remove(response.RpcId, out ETTask<IResponse> task))
			{
				task.SetResult(response);
				return;
			}
			MessageDispatcherComponent dispatcher = ETHotfix.Game.Scene.GetComponent<MessageDispatcherComponent>();
			if (dispatcher == null)
			{
				Log.Error($"no message dispatcher for {message.GetType().Name}");
				return;
			}
			dispatcher.Handle(this, message);
		}

		public void Send(IMessage message)
		{
			byte[] bytes = OpcodeTypes.Encode(message);
			this.stream.Write(bytes, 0, bytes.Length);
		}

		public ETTask<IResponse> Call(IRequest request)
		{
			ETTask<IResponse> task = new ETTask<IResponse>();
			request.RpcId = ++this.rpcId;
			this.requestCallbacks.Add(request.RpcId, task);
			this.Send(request);
			return task;
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			this.client?.Close();
			foreach (ETTask<IResponse> task in this.requestCallbacks.Values)
			{
				// Each call still waiting fails here, and its awaiting code resumes inside this
				// Dispose.
				task.SetException(new Exception("session disposed"));
			}
			this.requestCallbacks.Clear();
		}
	}

	[ObjectSystem]
	public class SessionComponentAwakeSystem: AwakeSystem<SessionComponent>
	{
		public override void Awake(SessionComponent self)
		{
			SessionComponent.Instance = self;
		}
	}

	/// <summary>
	/// Holds the session to the gate.
	/// </summary>
	public class SessionComponent: Component
	{
		public static SessionComponent Instance;

		public Session Session;

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			this.Session?.Dispose();
			Instance = null;
		}
	}
}
