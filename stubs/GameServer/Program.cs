// Stands in for the game's login/logic/chat servers and the asset bundle host as one console
// program: GameServer [loginPort logicPort chatPort httpPort] (defaults 9001 9002 9003 9004), all on
// 127.0.0.1; standard input takes the operator console commands (see Host.Help).
using System;

namespace GameServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int Port(int i, int fallback) => args.Length > i && int.TryParse(args[i], out var p) ? p : fallback;
            var host = Servers.Start(Port(0, 9001), Port(1, 9002), Port(2, 9003), Port(3, 9004));
            Console.WriteLine(Host.Help);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit") break;
                if (line.Trim() == "") continue;
                Console.WriteLine(host.Command(line));
            }
            if (line == null)
            {
                // stdin closed (run in the background): keep serving.
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
            host.Stop();
        }
    }
}
