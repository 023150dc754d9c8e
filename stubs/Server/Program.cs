// Starts the replacement of the provider's API server on 127.0.0.1 at the port given (default
// 5080), seeded from data.json, until the process is stopped.
using System;
using System.IO;
using System.Threading;

namespace WelraVan.Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            using (var server = new ApiServer(Path.Combine(AppContext.BaseDirectory, "data.json"), port))
            {
                server.Start();
                Console.WriteLine("server: http://127.0.0.1:" + port + "/api_middleware/public/api/");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
