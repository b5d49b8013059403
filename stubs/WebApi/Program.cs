// Stand-in for the audit Web API: the console start of AuditApiServer.
using System;
using System.Threading;

namespace RenreVio.StandIn
{
    public static class Program
    {
        /// <summary>
        /// Arguments: port (default 5080), store directory (default under the system temp dir).
        /// Runs until Ctrl+C or until the process is ended.
        /// </summary>
        public static int Main(string[] args)
        {
            int port = 5080;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("Usage: WebApi.exe [port] [store directory]");
                return 2;
            }

            var server = new AuditApiServer { Log = Console.Out };
            server.Start(port, args.Length > 1 ? args[1] : null);
            Console.WriteLine($"Audit Web API stand-in on http://127.0.0.1:{port}/ (store: {server.StoreDirectory}; delete it to start over)");

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            stop.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
