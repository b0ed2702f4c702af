// Entry point of the lab SOAP stand-in (written for this project):
//   mono LabSoapServer.exe [--port 8733] [--data katalog.xml]
// Serves until the process is stopped.
using System;
using System.IO;
using System.Threading;

namespace LabSoapServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 8733;
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "katalog.xml");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--data") data = args[i + 1];
            }
            using (LabServer server = LabServer.ZoSuboru(data))
            {
                server.Log = s => Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + s);
                server.Start(port);
                Console.WriteLine("LabSoapServer on http://localhost:" + port + "/ziadanky/export/index.php (" + data + ")");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
