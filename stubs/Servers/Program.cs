// Stands in for the game's servers: starts the stand-in on 127.0.0.1 and runs until stopped.
using System;
using System.Threading;

namespace MileRa.StandIn
{
    public static class Program
    {
        /// <summary>
        /// Usage: Servers [port] [data file]. Port 0 (the default) takes a free one; the chosen
        /// address is printed so the client can be pointed at it.
        /// </summary>
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 0;
            string dataFile = args.Length > 1 ? args[1] : null;

            using (var servers = StandInServers.Start(port, dataFile))
            {
                Console.WriteLine("Stand-in servers on " + servers.ServerRoot + " (game ws://" + servers.GameUrl + ", chat ws://" + servers.ChatUrl + ")");
                Console.WriteLine("Start the client with -serverRoot " + servers.ServerRoot);
                var stop = new ManualResetEventSlim();
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
                stop.Wait();
            }
            return 0;
        }
    }
}
