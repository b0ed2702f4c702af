// A stand-in of the doctor-portal REST API, written for this project: starts PortalServer on localhost.
using System;
using System.Threading;

namespace LekarOnlineServer
{
    public static class Program
    {
        /// <summary>
        /// LekarOnlineServer.exe [port] [--lekar login:heslo[:meno:priezvisko]]... [--vendor login:heslo]...
        ///                       [--pacient rodneCislo:email[:meno:priezvisko]]...
        /// Port 0 (or none) picks a free port. Runs until Enter or Ctrl+C (or for ever without a console).
        /// </summary>
        public static int Main(string[] args)
        {
            int port = 5080;
            var server = new PortalServer();

            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                string hodnota = i + 1 < args.Length ? args[i + 1] : "";
                string[] casti = hodnota.Split(':');
                switch (a)
                {
                    case "--lekar":
                        server.PridajLekara(casti[0], Cast(casti, 1), Cast(casti, 2), Cast(casti, 3)); i++; break;
                    case "--vendor":
                        server.PridajVendora(casti[0], Cast(casti, 1)); i++; break;
                    case "--pacient":
                        server.PridajPacienta(casti[0], Cast(casti, 1), Cast(casti, 2), Cast(casti, 3)); i++; break;
                    case "--port":
                        port = int.Parse(hodnota); i++; break;
                    default:
                        port = int.Parse(a); break;
                }
            }

            server.Start(port);
            Console.WriteLine("LekarOnlineServer listening on " + server.Url);

            var koniec = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; koniec.Set(); };
            new Thread(() => { try { if (Console.ReadLine() != null) koniec.Set(); } catch { } }) { IsBackground = true }.Start();
            koniec.WaitOne();
            server.Stop();
            return 0;
        }

        private static string Cast(string[] casti, int i) => casti.Length > i ? casti[i] : "";
    }
}
