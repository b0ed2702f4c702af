// A stand-in for the COVID-19 test-request REST service, written for this project: the command
// line host. Usage: CovidServer.exe [prefix] [bearerToken]   (default prefix http://localhost:58190/)
using System;

namespace CovidServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : "http://localhost:58190/";
            var token = args.Length > 1 ? args[1] : null;
            using (var server = new CovidStandInServer(prefix, token))
            {
                server.Start();
                Console.WriteLine($"COVID stand-in listening on {prefix} (Enter stops it)");
                Console.ReadLine();
            }
        }
    }
}
