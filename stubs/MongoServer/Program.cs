// Stands in for a MongoDB server: the console start, `MongoServer --port N` (default 27017).
using System;
using System.Threading;

namespace MongoServerStub
{
    internal static class Program
    {
        public static int Main(string[] args)
        {
            int port = 27017;
            for (int i = 0; i < args.Length; i++)
            {
                // Only --port is understood. Any other argument, which mongod might accept as one
                // of its many options, ends the run with exit code 1.
                if (args[i] == "--port" && i + 1 < args.Length && int.TryParse(args[++i], out int value))
                    port = value;
                else if (args[i].StartsWith("--port=") && int.TryParse(args[i].Substring(7), out value))
                    port = value;
                else
                {
                    Console.Error.WriteLine($"unknown argument '{args[i]}'; usage: MongoServer [--port N]");
                    return 1;
                }
            }

            using ManualResetEventSlim quit = new ManualResetEventSlim();
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                quit.Set();
            };
            MongoServer server = new MongoServer(port);
            server.Start();
            Console.WriteLine($"MongoDB stand-in listening on 127.0.0.1:{server.Port}");
            quit.Wait();
            server.Stop();
            return 0;
        }
    }
}
