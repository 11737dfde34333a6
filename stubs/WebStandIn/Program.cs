// Stand-in for the web hosts the program fetches from (see WebStandInServer): starts the local
// HTTP proxy and answers until the process is stopped (Ctrl+C).
// Usage: mono WebStandIn.exe <data folder> [port]   (port 18080 by default)
using System;
using System.IO;
using System.Threading;

namespace WebStandIn
{
    /// <summary>
    /// Reads the command line and runs the server.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Port used when none is given.
        /// </summary>
        private const int DefaultPort = 18080;

        /// <summary>
        /// Entry point: WebStandIn.exe &lt;data folder&gt; [port].
        /// </summary>
        public static int Main(string[] args)
        {
            int port = DefaultPort;
            if (args.Length < 1 || args.Length > 2 || (args.Length == 2 && !int.TryParse(args[1], out port)))
            {
                Console.Error.WriteLine("usage: WebStandIn.exe <data folder> [port]");
                return 2;
            }
            if (!Directory.Exists(args[0]))
            {
                Console.Error.WriteLine("data folder not found: " + args[0]);
                return 2;
            }

            var server = new WebStandInServer(args[0], port);
            server.Log = Console.Out;
            server.Start();
            Console.WriteLine("WebStandIn: HTTP proxy on 127.0.0.1:" + server.Port + ", answering from " + Path.GetFullPath(args[0]));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
