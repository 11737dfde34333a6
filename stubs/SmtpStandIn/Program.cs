// Stand-in for the user's SMTP server (see SmtpStandInServer): starts the local SMTP server and
// stores received mail until the process is stopped (Ctrl+C).
// Usage: mono SmtpStandIn.exe <output folder> [port]   (port 10025 by default)
using System;
using System.IO;
using System.Threading;

namespace SmtpStandIn
{
    /// <summary>
    /// Reads the command line and runs the server.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Port used when none is given.
        /// </summary>
        private const int DefaultPort = 10025;

        /// <summary>
        /// Entry point: SmtpStandIn.exe &lt;output folder&gt; [port].
        /// </summary>
        public static int Main(string[] args)
        {
            int port = DefaultPort;
            if (args.Length < 1 || args.Length > 2 || (args.Length == 2 && !int.TryParse(args[1], out port)))
            {
                Console.Error.WriteLine("usage: SmtpStandIn.exe <output folder> [port]");
                return 2;
            }

            var server = new SmtpStandInServer(args[0], port);
            server.Log = Console.Out;
            server.Start();
            Console.WriteLine("SmtpStandIn: SMTP on 127.0.0.1:" + server.Port + ", writing mail to " + Path.GetFullPath(args[0]));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
