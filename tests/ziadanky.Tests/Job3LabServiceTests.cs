/*
 * Drives the lab SOAP client against a LabServer that Laboratorium starts on a loopback port, then
 * checks what the module does once that server is gone. The first test calls the list, export and
 * materials operations through z.c and checks the replies and the server's own request log. The
 * second opens request 201 while the server runs and closes it unsent. It then disposes the
 * server, opens the request again and sends it, expecting the form to say offline and the sent row
 * to carry offline=1.
 */
using System;
using System.Data;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace ziadanky.Tests
{
    /// <summary>Job 3: the lab SOAP operations through the stand-in, and the kept copy offline.</summary>
    public class Job3LabServiceTests
    {
        [Fact]
        public void ClientGetsFormsDefinitionAndMaterialsAndAFaultForUnknownIds()
        {
            // Laboratorium rewrites the ZiadankyServer setting to its own port, and it is created
            // before z.Inicializacia runs.
            using (Laboratorium lab = new Laboratorium())
            {
                CZiadanky z = new CZiadanky();
                z.Inicializacia();
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(z.c.ZiadankyZoznam("1"));
                Assert.Equal("Laboratórium Západ", doc.DocumentElement.GetAttribute("nazov"));
                Assert.Equal(2, doc.DocumentElement.SelectNodes("ziadanka").Count);
                doc.LoadXml(z.c.ZiadankaExport(201));
                Assert.Equal("2", doc.DocumentElement.GetAttribute("idlab"));
                Assert.Equal("CRP", ((XmlElement)doc.DocumentElement.SelectSingleNode("test")).GetAttribute("dasta"));
                doc.LoadXml(z.c.MaterialyLab("1"));
                Assert.Equal(3, doc.DocumentElement.SelectNodes("material").Count);
                // 999 is expected to be absent from the server's katalog.xml, so the call fails
                // with a SOAP fault.
                Assert.Throws<FaultException>(() => z.c.ZiadankaExport(999));
                // The log keeps every call in call order, including the one that failed.
                Assert.Equal(new[] { "ZiadankyZoznam(1)", "ZiadankaExport(201)", "MaterialyLab(1)", "ZiadankaExport(999)" }, lab.server.Poziadavky);
            }
        }

        [Fact]
        public void WithoutTheServiceTheKeptCopyIsUsedAndTheRequestMarkedOffline()
        {
            using (Databaza d = new Databaza("postgresql"))
            using (Inicializacia init = new Inicializacia("postgresql", d.db))
            {
                CZiadanky z = new CZiadanky();
                // Only this block has the server; the second opening below runs after it is
                // disposed.
                using (Laboratorium lab = new Laboratorium())
                {
                    z.Inicializacia();
                    z.ZoznamZiadaniek(init.xml, true);
                    using (Pouzivatel u = new Pouzivatel(f => Pouzivatel.Klik(f, "btn_zavriet")))
                    {
                        Assert.Equal("", z.ZobrazZiadanku(201));
                    }
                }
                using (Pouzivatel u = new Pouzivatel(f =>
                {
                    Assert.EndsWith("(offline)", Pouzivatel.Prvok<Label>(f, "label1").Text);
                    Pouzivatel.Prvok<DataGridView>(f, "dgv_testy").Rows[1].Cells["t_vybrat"].Value = true;
                    Pouzivatel.Klik(f, "btn_odoslat");
                }))
                {
                    Assert.Contains("<testy>TSH</testy>", z.ZobrazZiadanku(201));
                }
                Assert.Equal(1, Convert.ToInt32(z.data.Query("select offline from ziadanky_odoslane_s").Rows[0][0]));
            }
        }
    }
}
