// Stand-in for the game server: a table-driven server over TCP on 127.0.0.1. For each message it
// receives it logs the message and sends back the replies its table lists for that message's type
// name, each built from JSON fields into the project's own message class and sent under its opcode;
// a reply to a request carries the request's RpcId. It answers nothing it has no entry for.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using ETHotfix;
using ETModel;

namespace GameServer
{
    public sealed class Reply
    {
        public string Type { get; set; }
        public JsonObject Fields { get; set; } = new JsonObject();
    }

    public sealed class ReplyServer : IDisposable
    {
        private static readonly JsonSerializerOptions json = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };

        private readonly Dictionary<string, Type> messageTypes;
        private TcpListener listener;
        private readonly List<TcpClient> clients = new List<TcpClient>();

        /// <summary>The replies by the type name of the message they answer.</summary>
        public Dictionary<string, List<Reply>> Replies { get; }

        /// <summary>Every message received, in order.</summary>
        public ConcurrentQueue<IMessage> Received { get; } = new ConcurrentQueue<IMessage>();

        public ReplyServer(Dictionary<string, List<Reply>> replies)
        {
            this.Replies = replies;
            OpcodeTypes.Add(typeof(IMessage).Assembly);
            this.messageTypes = typeof(IMessage).Assembly.GetTypes()
                .Where(t => t.IsDefined(typeof(MessageAttribute), false)).ToDictionary(t => t.Name);
        }

        public static ReplyServer Load(string path)
        {
            return new ReplyServer(JsonSerializer.Deserialize<Dictionary<string, List<Reply>>>(File.ReadAllText(path), json));
        }

        public int Port => ((IPEndPoint)this.listener.LocalEndpoint).Port;

        public string Address => $"127.0.0.1:{this.Port}";

        public void Start(int port)
        {
            this.listener = new TcpListener(IPAddress.Loopback, port);
            this.listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            this.listener.Start();
            Console.WriteLine($"game server stand-in listening on {this.Address}");
            new Thread(this.AcceptLoop) { IsBackground = true, Name = "server accept" }.Start();
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = this.listener.AcceptTcpClient();
                    lock (this.clients)
                    {
                        this.clients.Add(client);
                    }
                    new Thread(() => this.Serve(client)) { IsBackground = true, Name = "server client" }.Start();
                }
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                // The listener was stopped.
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                IMessage message;
                while ((message = (IMessage)OpcodeTypes.Read(stream)) != null)
                {
                    string name = message.GetType().Name;
                    Console.WriteLine($"recv {name} {JsonSerializer.Serialize(message, message.GetType())}");
                    this.Received.Enqueue(message);
                    if (!this.Replies.TryGetValue(name, out List<Reply> replies))
                    {
                        continue;
                    }
                    foreach (Reply reply in replies.ToArray())
                    {
                        byte[] bytes = OpcodeTypes.Encode(this.Build(reply, message));
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                // The connection was closed.
            }
            catch (Exception e)
            {
                Console.WriteLine($"server error: {e.Message}");
            }
            client.Close();
        }

        private IMessage Build(Reply reply, IMessage request)
        {
            if (!this.messageTypes.TryGetValue(reply.Type, out Type type))
            {
                throw new Exception($"no message class {reply.Type}");
            }
            IMessage message = (IMessage)reply.Fields.Deserialize(type, json);
            if (request is IRequest call && message is IResponse response)
            {
                response.RpcId = call.RpcId;
            }
            return message;
        }

        public void Dispose()
        {
            this.listener.Stop();
            lock (this.clients)
            {
                this.clients.ForEach(c => c.Close());
            }
        }
    }
}
