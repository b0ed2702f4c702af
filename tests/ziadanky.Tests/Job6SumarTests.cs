/*
 * Checks the daily summary on each dialect. Request 201 is sent with one test and two diagnoses.
 * From the request list, the summary form f_html_tlac is then opened, captured and closed, and the
 * Yes answer to the marking question records the summary. Afterwards the sent row has a sumar
 * value, and the TEMP folder holds one JPEG barcode image and one HTML page naming the patient,
 * the diagnoses, the test and the image. A second summary of today's unprinted requests then comes
 * out empty.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ziadanky.Tests
{
    /// <summary>Job 6: the daily summary with CODE128 barcodes (the WebBrowser print is not run).</summary>
    public class Job6SumarTests
    {
        [Theory]
        [InlineData("postgresql")]
        [InlineData("mysql")]
        [InlineData("firebird")]
        public void SummaryListsTheDaysSentRequestsWithBarcodesAndMarksThemPrinted(string server)
        {
            string cwd = Directory.GetCurrentDirectory();
            using (Laboratorium lab = new Laboratorium())
            using (Databaza d = new Databaza(server))
            using (Inicializacia init = new Inicializacia(server, d.db))
            {
                // The TEMP files checked below are looked for under init.adresar, so the working
                // directory is moved there and restored in finally for the tests that follow.
                Directory.SetCurrentDirectory(init.adresar);
                try
                {
                    CZiadanky z = new CZiadanky();
                    z.Inicializacia();
                    z.ZoznamZiadaniek(init.xml, true);
                    using (Pouzivatel u = new Pouzivatel(f =>
                    {
                        Pouzivatel.Prvok<DataGridView>(f, "dgv_testy").Rows[0].Cells["t_vybrat"].Value = true;
                        Pouzivatel.Prvok<TextBox>(f, "txt_diagnozy").Text = "J06.9|E11";
                        Pouzivatel.Klik(f, "btn_odoslat");
                    }))
                    {
                        z.ZobrazZiadanku(201);
                    }
                    // Set by the second step, which receives the summary form that btn_sumar opens
                    // inside the first step.
                    f_html_tlac sumar = null;
                    using (Pouzivatel u = new Pouzivatel(f =>
                    {
                        DataGridView g = Pouzivatel.Prvok<DataGridView>(f, "dgv_formulare");
                        g.CurrentCell = g.Rows[2].Cells["f_nazov"];
                        Pouzivatel.Klik(f, "btn_sumar");
                        Pouzivatel.Klik(f, "btn_zavriet");
                    }, f =>
                    {
                        sumar = (f_html_tlac)f;
                        f.Close();
                    }))
                    {
                        z.ZoznamZiadaniek(init.xml);
                        Assert.Contains(u.Spravy, m => m.StartsWith("Označiť žiadanky zo sumáru"));
                    }
                    int id = Assert.Single(sumar.zoznamTlacene);
                    Assert.NotEqual(DBNull.Value, z.data.Query("select sumar from ziadanky_odoslane_s where autoid0=" + id).Rows[0][0]);
                    string jpg = Assert.Single(Directory.GetFiles(Path.Combine(init.adresar, "TEMP"), "*.jpg"));
                    // FF D8 is the JPEG start-of-image marker.
                    Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(jpg).Take(2));
                    string html = System.Net.WebUtility.HtmlDecode(File.ReadAllText(Assert.Single(Directory.GetFiles(Path.Combine(init.adresar, "TEMP"), "*.html"))));
                    // Splitting on <style> and skipping the first piece leaves one piece per
                    // occurrence, so the page has exactly one style block.
                    Assert.Single(html.Split(new[] { "<style>" }, StringSplitOptions.None).Skip(1));
                    Assert.Contains("Pacientová", html);
                    // The diagnoses typed as J06.9|E11 are shown joined by a comma and a space.
                    Assert.Contains("J06.9, E11", html);
                    Assert.Contains("CRP", html);
                    Assert.Contains(Path.GetFileName(jpg), html);

                    // Already printed: the summary of what is not printed yet is empty.
                    using (Pouzivatel u = new Pouzivatel())
                    {
                        Assert.Empty(new f_html_tlac(z, DateTime.Today, "Laboratórium Východ", false, false, "Spolu").zoznamTlacene);
                    }
                }
                finally
                {
                    Directory.SetCurrentDirectory(cwd);
                }
            }
        }
    }
}
