// The stand-in game server's start: dotnet run --project stubs/GameServer -- PORT
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: GameServer PORT");
                return 2;
            }
            RelayServer server = new RelayServer(port);
            Console.WriteLine("stand-in game server relaying on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
