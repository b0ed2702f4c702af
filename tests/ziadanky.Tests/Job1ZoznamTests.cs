/*
 * Tests job 1 of the request component: CZiadanky reads an init XML and then opens the request
 * list, returning the chosen form id, 0, or -1 on failure. Laboratorium, Databaza and
 * Inicializacia set up the lab side, a database for a given dialect, and the init XML with its
 * folder. Pouzivatel is handed callbacks that receive a form and work its controls through Prvok
 * and Klik, and it records the messages shown in Spravy. The tests check the chosen id, the data
 * loaded into CZiadanky and its dialect class, and the messages given for broken init files.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ziadanky.Tests
{
    /// <summary>Job 1: initialise from the init XML and open the request list.</summary>
    public class Job1ZoznamTests
    {
        [Fact]
        public void ListShowsTheLabsFormsAndReturnsTheChosenOne()
        {
            // The init XML is built from the connection string in d.db, and the using blocks
            // dispose of the objects in reverse order.
            using (Laboratorium lab = new Laboratorium())
            using (Databaza d = new Databaza("postgresql"))
            using (Inicializacia init = new Inicializacia("postgresql", d.db))
            {
                CZiadanky z = new CZiadanky();
                // Inicializacia is called on CZiadanky before the list is opened, in this test and
                // in the job 2 tests.
                z.Inicializacia();
                int id;
                using (Pouzivatel u = new Pouzivatel(f =>
                {
                    DataGridView g = Pouzivatel.Prvok<DataGridView>(f, "dgv_formulare");
                    Assert.Equal(new[] { "101", "102", "201" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["f_id"].Value.ToString()));
                    // Selecting the third row, form 201, and pressing btn_nova makes
                    // ZoznamZiadaniek return that form id.
                    g.CurrentCell = g.Rows[2].Cells["f_nazov"];
                    Pouzivatel.Klik(f, "btn_nova");
                }))
                {
                    id = z.ZoznamZiadaniek(init.xml);
                }
                Assert.Equal(201, id);
                Assert.IsType<CDataPostgre>(z.data);
                Assert.Equal("A12345678", z.lekar.kodLek);
                Assert.Equal(2, z.lekar.kodyAmbulancie.Count);
                Assert.Equal(new DateTime(1980, 1, 1), z.pacient.datnar);
                // CGlobals.id_amb is static, so this value is shared by everything in the process.
                Assert.Equal(7, CGlobals.id_amb);
                Assert.Equal(new[] { 1, 2 }, z.zoznamIP.Select(i => i.id));
                Assert.Equal(new[] { "GLU", "ALT" }, z.io[0].analyty);
                Assert.Equal("E11", z.io[0].kody[0]);
                // kody18 holds each code with % appended, as the test expects.
                Assert.Equal("E11%", z.io[0].kody18[0]);
                Assert.Equal(2, z.zoznamdiagnoz.Rows.Count);
                DataTable laby = z.data.Query("select idziadanky_laboratorium, nazov from ziadanky_laboratorium order by 1");
                Assert.Equal("Laboratórium Západ", laby.Rows[0]["nazov"]);
                Assert.Equal("Laboratórium Východ", laby.Rows[1]["nazov"]);
            }
        }

        /// <summary>
        /// The dialect is picked from the server name, and FIREBIRD here and firebird in job 2 both
        /// give CDataFirebird. PostgreSQL and MSSQL use the parameter table ziadanky_prm_s, and the
        /// other dialects use prm.
        /// </summary>
        [Theory]
        [InlineData("mysql", typeof(CDataMySQL))]
        [InlineData("FIREBIRD", typeof(CDataFirebird))]
        [InlineData("mssql", typeof(CDataMSSQL))]
        [InlineData("postgresql", typeof(CDataPostgre))]
        public void OnlySettingParametersPicksTheDialectAndOpensNoForm(string server, Type typ)
        {
            using (Inicializacia init = new Inicializacia(server, "Server=nikde;Database=x;"))
            using (Pouzivatel u = new Pouzivatel())
            {
                CZiadanky z = new CZiadanky();
                // With true, only the parameters are set and 0 is returned. Pouzivatel has no
                // callbacks here, so the test expects no form to open.
                Assert.Equal(0, z.ZoznamZiadaniek(init.xml, true));
                Assert.IsType(typ, z.data);
                Assert.Equal(typ == typeof(CDataPostgre) || typ == typeof(CDataMSSQL) ? "ziadanky_prm_s" : "prm", z.data.prm_tabulka);
            }
        }

        /// <summary>
        /// Each row breaks the init data in one way, and the message is checked only where one is
        /// given.
        /// </summary>
        [Theory]
        [InlineData("missing file", "Nie je možné spustiť")]
        [InlineData("<pacient>", "chýba rc pacienta")]
        [InlineData("<server>postgresql</server>", null)]
        [InlineData("GLU ; ALT", null)]
        [InlineData("<kodLek>A12345678</kodLek>", "krátky kód lekára")]
        public void BrokenInitGivesMinusOne(string co, string sprava)
        {
            using (Inicializacia init = new Inicializacia("postgresql", "Host=nikde", t =>
                co == "<pacient>" ? t.Replace(t.Substring(t.IndexOf("<pacient>"), t.IndexOf("</pacient>") + 10 - t.IndexOf("<pacient>")), "")
                : co == "<server>postgresql</server>" ? t.Replace(co, "<server>oracle</server>")
                : co == "<kodLek>A12345678</kodLek>" ? t.Replace(co, "<kodLek>A12</kodLek>")
                : t))
            using (Pouzivatel u = new Pouzivatel())
            {
                if (co == "GLU ; ALT")
                {
                    // io.txt is replaced by a single comma-separated line, and the test expects -1
                    // without checking for a message.
                    System.IO.File.WriteAllText(System.IO.Path.Combine(init.adresar, "io.txt"), "101,25,GLU\n");
                }
                CZiadanky z = new CZiadanky();
                // For the missing file case, .x is appended to the path, so no such file exists.
                Assert.Equal(-1, z.ZoznamZiadaniek(co == "missing file" ? init.xml + ".x" : init.xml));
                if (sprava != null)
                {
                    Assert.Contains(u.Spravy, m => m.Contains(sprava));
                }
            }
        }
    }
}
