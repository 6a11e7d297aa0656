// Stand-in for the game server, as a console program: dotnet run --project stubs/GameServer -- <replies.json> <port>
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: GameServer <replies.json> <port>");
                Environment.Exit(2);
            }
            ReplyServer server = ReplyServer.Load(args[0]);
            server.Start(int.Parse(args[1]));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
