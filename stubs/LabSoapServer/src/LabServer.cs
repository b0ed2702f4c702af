// A stand-in for the lab SOAP service (index.php of the lab's export endpoint), written for this
// project. It answers the RPC/Encoded operations the lab request module calls (ZiadankyZoznam,
// ZiadankaExport, MaterialyLab, and VolitelneTesty) from the catalogue it holds, over
// HttpListener on localhost. Unknown labs or forms get a SOAP fault; each request received is
// counted and logged.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace LabSoapServer
{
    public class LabServer : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly XElement katalog;
        private readonly HttpListener listener = new HttpListener();
        private Thread thread;

        /// <summary>Operation name and arguments of every request received, in order.</summary>
        public readonly List<string> Poziadavky = new List<string>();

        public Action<string> Log = s => { };

        public LabServer(string katalogXml)
        {
            katalog = XElement.Parse(katalogXml);
        }

        public static LabServer ZoSuboru(string cesta)
        {
            return new LabServer(File.ReadAllText(cesta));
        }

        /// <summary>Listens on http://localhost:port/ (any path).</summary>
        public void Start(int port)
        {
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            thread = new Thread(Obsluha) { IsBackground = true, Name = "LabSoapServer" };
            thread.Start();
        }

        private void Obsluha()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    string telo;
                    using (StreamReader r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    {
                        telo = r.ReadToEnd();
                    }
                    int status;
                    string odpoved = Spracuj(telo, out status);
                    byte[] data = Encoding.UTF8.GetBytes(odpoved);
                    ctx.Response.StatusCode = status;
                    ctx.Response.ContentType = "text/xml; charset=utf-8";
                    ctx.Response.ContentLength64 = data.Length;
                    ctx.Response.OutputStream.Write(data, 0, data.Length);
                    ctx.Response.OutputStream.Close();
                }
                catch (Exception ex)
                {
                    Log("error: " + ex.Message);
                    try { ctx.Response.Abort(); } catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// Answers one SOAP request: the first element of the Body names the operation, its
        /// child elements are the arguments.
        /// </summary>
        public string Spracuj(string poziadavka, out int status)
        {
            status = 200;
            XElement operacia;
            try
            {
                operacia = XDocument.Parse(poziadavka).Root.Element(Soap + "Body").Elements().First();
            }
            catch (Exception)
            {
                status = 500;
                return Chyba("SOAP-ENV:Client", "Bad Request");
            }
            string op = operacia.Name.LocalName;
            Func<string, string> arg = n => (string)operacia.Elements().FirstOrDefault(e => e.Name.LocalName == n) ?? "";
            lock (Poziadavky)
            {
                Poziadavky.Add(op + "(" + string.Join(",", operacia.Elements().Select(e => e.Value)) + ")");
            }
            Log(op + " " + string.Join(" ", operacia.Elements().Select(e => e.Name.LocalName + "=" + e.Value)));

            XElement vysledok;
            switch (op)
            {
                case "ZiadankyZoznam":
                    {
                        XElement lab = Laboratorium(arg("idlab"));
                        vysledok = lab == null ? null : new XElement("laboratorium", lab.Attribute("id"), lab.Attribute("nazov"),
                            lab.Elements("ziadanka").Select(z => new XElement("ziadanka", z.Attribute("id"), z.Attribute("nazov"), z.Attribute("verzia"))));
                        break;
                    }
                case "MaterialyLab":
                case "VolitelneTesty":
                    {
                        XElement lab = Laboratorium(arg("idlab"));
                        vysledok = lab == null ? null : op == "MaterialyLab"
                            ? new XElement("materialy", new XAttribute("idlab", (string)lab.Attribute("id")), lab.Elements("material"))
                            : new XElement("testy", new XAttribute("idlab", (string)lab.Attribute("id")), lab.Elements("ziadanka").Elements("test"));
                        break;
                    }
                case "ZiadankaExport":
                    {
                        XElement z = katalog.Elements("laboratorium").Elements("ziadanka").FirstOrDefault(x => (string)x.Attribute("id") == arg("id").Trim());
                        vysledok = z == null ? null : new XElement("ziadanka", new XAttribute("id", (string)z.Attribute("id")), new XAttribute("idlab", (string)z.Parent.Attribute("id")),
                            z.Attribute("nazov"), z.Attribute("verzia"), z.Elements());
                        break;
                    }
                default:
                    status = 500;
                    return Chyba("SOAP-ENV:Client", "Unknown operation " + op);
            }
            if (vysledok == null)
            {
                status = 500;
                return Chyba("SOAP-ENV:Server", "Nenájdené: " + op + " " + string.Join(",", operacia.Elements().Select(e => e.Value)));
            }
            // The return part is written in the namespace the client wrote its argument parts in
            // (unqualified from .NET's RPC/Encoded client, the operation's namespace from Mono's).
            XNamespace ns = operacia.Name.Namespace;
            XElement prvy = operacia.Elements().FirstOrDefault();
            XNamespace nsCasti = prvy == null ? XNamespace.None : prvy.Name.Namespace;
            XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
            XElement obalka = new XElement(Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "SOAP-ENV", Soap.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "ns1", ns.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "xsd", "http://www.w3.org/2001/XMLSchema"),
                new XAttribute(XNamespace.Xmlns + "xsi", xsi.NamespaceName),
                new XAttribute(Soap + "encodingStyle", "http://schemas.xmlsoap.org/soap/encoding/"),
                new XElement(Soap + "Body",
                    new XElement(ns + (op + "Response"),
                        new XElement(nsCasti + "return", new XAttribute(xsi + "type", "xsd:string"), vysledok.ToString(SaveOptions.DisableFormatting)))));
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + obalka.ToString(SaveOptions.DisableFormatting);
        }

        private XElement Laboratorium(string id)
        {
            return katalog.Elements("laboratorium").FirstOrDefault(l => (string)l.Attribute("id") == id.Trim());
        }

        private static string Chyba(string kod, string text)
        {
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>"
                + "<SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\"><SOAP-ENV:Body><SOAP-ENV:Fault>"
                + "<faultcode>" + kod + "</faultcode><faultstring>" + SecurityElement.Escape(text) + "</faultstring>"
                + "</SOAP-ENV:Fault></SOAP-ENV:Body></SOAP-ENV:Envelope>";
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (Exception) { }
        }
    }
}
