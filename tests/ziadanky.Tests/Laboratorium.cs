using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using LabSoapServer;

namespace ziadanky.Tests
{
    /// <summary>
    /// The lab SOAP stand-in on a free localhost port, with the module's endpoint setting pointed
    /// at it.
    /// </summary>
    public sealed class Laboratorium : IDisposable
    {
        public readonly LabServer server;

        public Laboratorium()
        {
            Pouzivatel.BezKontextu();
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            server = LabServer.ZoSuboru(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "katalog.xml"));
            server.Start(port);
            Properties.Settings.Default["ZiadankyServer"] = "http://localhost:" + port + "/ziadanky/export/index.php";
        }

        public void Dispose()
        {
            server.Dispose();
        }
    }
}
