/*
 * Tests job 2 end to end for three dialects: ZobrazZiadanku opens request form 201, and a
 * Pouzivatel callback ticks a test, fills in the material and diagnosis, and sends. The returned
 * XML must match the file written at init.vystup, and its id is the key of the stored rows checked
 * afterwards. A second, newer request is then sent. The list is opened to reopen the older one,
 * add a test, resend it and delete it, which changes the test count and marks it deleted rather
 * than removing the row. The second test checks that sending is refused and that unknown or zero
 * ids return an empty string.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace ziadanky.Tests
{
    /// <summary>Job 2: fill, save and send a request; reopen it from the list.</summary>
    public class Job2ZiadankaTests
    {
        [Theory]
        [InlineData("postgresql")]
        [InlineData("mysql")]
        [InlineData("firebird")]
        public void SentRequestIsStoredWrittenOutAndReopenedFromTheList(string server)
        {
            using (Laboratorium lab = new Laboratorium())
            using (Databaza d = new Databaza(server))
            using (Inicializacia init = new Inicializacia(server, d.db))
            {
                CZiadanky z = new CZiadanky();
                z.Inicializacia();
                // With true, only the parameters and the dialect are set up, and no list form
                // opens.
                z.ZoznamZiadaniek(init.xml, true);
                string vystup;
                using (Pouzivatel u = new Pouzivatel(f =>
                {
                    DataGridView testy = Pouzivatel.Prvok<DataGridView>(f, "dgv_testy");
                    Assert.Equal("CRP", testy.Rows[0].Cells["t_nazov"].Value);
                    testy.Rows[0].Cells["t_vybrat"].Value = true;
                    Pouzivatel.Prvok<DataGridView>(f, "dgv_material").Rows[0].Cells["m_hodnota"].Value = "1";
                    Pouzivatel.Prvok<TextBox>(f, "txt_diagnozy").Text = "J06.9";
                    Pouzivatel.Klik(f, "btn_odoslat");
                }))
                {
                    vystup = z.ZobrazZiadanku(201);
                }
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(vystup);
                Assert.Equal(vystup, File.ReadAllText(init.vystup));
                Assert.Equal("CRP", doc.SelectSingleNode("/vystup/testy").InnerText);
                // The material appears as its name with the entered quantity in brackets.
                Assert.Equal("Sérum (1)", doc.SelectSingleNode("/vystup/material").InnerText);
                Assert.Equal("False", doc.SelectSingleNode("/vystup/pod_seba").InnerText);
                int id = Convert.ToInt32(doc.SelectSingleNode("/vystup/id").InnerText);

                // The id element of the output is the autoid0 key of the stored request row.
                DataTable r = z.data.Query("select * from ziadanky_odoslane_s where autoid0=" + id);
                Assert.NotEqual(DBNull.Value, r.Rows[0]["odoslane"]);
                Assert.Equal("8001011234", r.Rows[0]["rc"]);
                Assert.Equal("ID1", r.Rows[0]["ident"]);
                Assert.Equal(7, Convert.ToInt32(r.Rows[0]["id_amb"]));
                Assert.Equal(201, Convert.ToInt32(r.Rows[0]["id_ziad"]));
                Assert.Single(z.data.Query("select * from ziadanky_testy where idziadanka=" + id).Rows);
                // The form's XML is kept in ziadanky_ziadanka and holds text the test expects from
                // the lab fixture.
                Assert.Contains("Imunológia", z.data.Query("select xmldata from ziadanky_ziadanka where idziadanky_ziadanka=201").Rows[0][0].ToString());

                // A newer request of the same form; the older one is then opened, given TSH and sent again.
                using (Pouzivatel u = new Pouzivatel(f =>
                {
                    Pouzivatel.Prvok<DataGridView>(f, "dgv_testy").Rows[1].Cells["t_vybrat"].Value = true;
                    Pouzivatel.Prvok<DataGridView>(f, "dgv_material").Rows[0].Cells["m_hodnota"].Value = "1";
                    Pouzivatel.Klik(f, "btn_odoslat");
                }))
                {
                    vystup = z.ZobrazZiadanku(201);
                }
                doc.LoadXml(vystup);
                int novsia = Convert.ToInt32(doc.SelectSingleNode("/vystup/id").InnerText);
                // The first callback handles the list form, and the second handles the request
                // form opened from it by btn_otvorit.
                using (Pouzivatel u = new Pouzivatel(f =>
                {
                    DataGridView ziadanky = Pouzivatel.Prvok<DataGridView>(f, "dgv_ziadanky");
                    // The list shows the newest request first, so the older request sits in the
                    // second row.
                    Assert.Equal(novsia, ziadanky.Rows[0].Cells["z_autoid0"].Value);
                    Assert.Equal(id, ziadanky.Rows[1].Cells["z_autoid0"].Value);
                    ziadanky.CurrentCell = ziadanky.Rows[1].Cells["z_vytvorena"];
                    Pouzivatel.Klik(f, "btn_otvorit");
                    ziadanky.CurrentCell = ziadanky.Rows[1].Cells["z_vytvorena"];
                    // Deleting asks for confirmation, and the message starting with Vymazať is
                    // checked below. Afterwards only the newer request stays in the list.
                    Pouzivatel.Klik(f, "btn_vymazat");
                    Assert.Single(ziadanky.Rows);
                    Pouzivatel.Klik(f, "btn_zavriet");
                }, f =>
                {
                    DataGridView testy = Pouzivatel.Prvok<DataGridView>(f, "dgv_testy");
                    Assert.Equal(true, testy.Rows[0].Cells["t_vybrat"].Value);
                    Assert.Equal("J06.9", Pouzivatel.Prvok<TextBox>(f, "txt_diagnozy").Text);
                    testy.Rows[1].Cells["t_vybrat"].Value = true;
                    Pouzivatel.Klik(f, "btn_odoslat");
                }))
                {
                    // Closing the list without choosing a form returns 0.
                    Assert.Equal(0, z.ZoznamZiadaniek(init.xml));
                    Assert.Contains(u.Spravy, m => m.StartsWith("Vymazať"));
                }
                // The resent older request keeps its id and now has two tests, while the newer one
                // still has one.
                Assert.Equal(2, z.data.Query("select * from ziadanky_testy where idziadanka=" + id).Rows.Count);
                Assert.Single(z.data.Query("select * from ziadanky_testy where idziadanka=" + novsia).Rows);
                // The deleted request keeps its row, with vymazana set.
                Assert.NotEqual(DBNull.Value, z.data.Query("select vymazana from ziadanky_odoslane_s where autoid0=" + id).Rows[0][0]);
            }
        }

        [Fact]
        public void SendingIsRefusedWithoutTestsOrRequiredClinicalInfo()
        {
            using (Laboratorium lab = new Laboratorium())
            using (Databaza d = new Databaza("postgresql"))
            using (Inicializacia init = new Inicializacia("postgresql", d.db))
            {
                CZiadanky z = new CZiadanky();
                z.Inicializacia();
                z.ZoznamZiadaniek(init.xml, true);
                using (Pouzivatel u = new Pouzivatel(f =>
                {
                    DataGridView testy = Pouzivatel.Prvok<DataGridView>(f, "dgv_testy");
                    // The first send has no test ticked. After CRP is ticked, the second send
                    // fails on the missing clinical information, and the form stays open.
                    Pouzivatel.Klik(f, "btn_odoslat");
                    testy.Rows[0].Cells["t_vybrat"].Value = true;
                    Pouzivatel.Klik(f, "btn_odoslat");
                    Assert.True(f.Visible);
                    Pouzivatel.Klik(f, "btn_zavriet");
                }))
                {
                    // Closing without a successful send returns an empty string.
                    Assert.Equal("", z.ZobrazZiadanku(101));
                    // The first recorded message is skipped, and the test checks only the two
                    // refusals that follow.
                    Assert.Equal(new[] { "Nie je vybraný žiadny test", "Chýba povinná klinická informácia: Nalačno" }, u.Spravy.Skip(1).ToArray());
                }
                using (Pouzivatel u = new Pouzivatel())
                {
                    Assert.Equal("", z.ZobrazZiadanku(999));
                    // Id 999 gives a load error and id 0 gives a missing-id message, and both
                    // return an empty string.
                    Assert.Equal("", z.ZobrazZiadanku(0));
                    Assert.Equal(new[] { "Žiadanku 999 sa nepodarilo načítať z laboratória", "Chýba ID žiadanky" }, u.Spravy.ToArray());
                }
                // None of these attempts stored a sent request.
                Assert.Empty(z.data.Query("select * from ziadanky_odoslane_s").Rows);
            }
        }
    }
}
