/*
 * Checks that the settings dialog f_nastavenia stores lab logins and module parameters and shows
 * them again, for each of the three dialects. Zapis stands in for a user edit: setting Value from
 * code does not raise CellEndEdit, so it calls the grid's protected OnCellEndEdit by reflection.
 * The test first lets NacitajNastavenia build the schema, then saves one login and the PodSeba
 * option and reads both back. It reopens the dialog to see the saved values and has a login
 * without a password refused, while the saved account stays the only one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ziadanky.Tests
{
    /// <summary>Job 4: the settings dialog saves lab logins and settings and reads them back.</summary>
    public class Job4NastaveniaTests
    {
        /// <summary>What the grid raises when the user leaves an edited cell.</summary>
        private static void Zapis(DataGridView g, int riadok, int stlpec, object hodnota)
        {
            g.Rows[riadok].Cells[stlpec].Value = hodnota;
            typeof(DataGridView).GetMethod("OnCellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { new DataGridViewCellEventArgs(stlpec, riadok) });
        }

        [Theory]
        [InlineData("postgresql")]
        [InlineData("mysql")]
        [InlineData("firebird")]
        public void LoginsAndSettingsAreSavedAndShownAgain(string server)
        {
            using (Databaza d = new Databaza(server))
            using (Inicializacia init = new Inicializacia(server, d.db))
            {
                CZiadanky z = new CZiadanky();
                z.ZoznamZiadaniek(init.xml, true);
                // No steps are given, so any message box raised while the schema is built is
                // answered Yes.
                using (Pouzivatel u = new Pouzivatel())
                {
                    z.data.NacitajNastavenia();
                }
                // Row order follows this list: row 0 is lab 1 and row 1 is Laboratórium Východ, as
                // the refusal message below shows.
                List<SLaboratorium> laby = new List<SLaboratorium> { new SLaboratorium(1, "Laboratórium Západ"), new SLaboratorium(2, "Laboratórium Východ") };
                using (Pouzivatel u = new Pouzivatel(f =>
                {
                    DataGridView g = Pouzivatel.Prvok<DataGridView>(f, "dataGridView1");
                    // Columns used here: 0 switches the lab on, 2 is the login and 3 the password,
                    // matching zapnute, login and heslo as read back below.
                    Zapis(g, 0, 0, true);
                    Zapis(g, 0, 2, "jan");
                    Zapis(g, 0, 3, "tajne");
                    Pouzivatel.Prvok<CheckBox>(f, "f_pod_seba").Checked = true;
                    Pouzivatel.Klik(f, "button2");
                }))
                {
                    new f_nastavenia(laby, z.data).ShowDialog();
                }
                // Only lab 1 was filled in, so exactly one account is stored.
                SUcet ucet = Assert.Single(z.data.NacitajNastavenia().ucty);
                Assert.Equal(new object[] { 1, "jan", "tajne", 1 }, new object[] { ucet.idlaboratorium, ucet.login, ucet.heslo, ucet.zapnute });
                DataTable prm = z.data.Query("select nazov, obsah from " + z.data.prm_tabulka + " where t_pro='ZIADANKY' order by nazov");
                Assert.Equal(6, prm.Rows.Count);
                Assert.Equal("1", prm.Select("nazov='PodSeba'")[0]["obsah"]);
                Assert.Equal("0", prm.Select("nazov='DoDekurzu'")[0]["obsah"]);

                using (Pouzivatel u = new Pouzivatel(f =>
                {
                    DataGridView g = Pouzivatel.Prvok<DataGridView>(f, "dataGridView1");
                    Assert.Equal("jan", g.Rows[0].Cells[2].Value);
                    Assert.True(Pouzivatel.Prvok<CheckBox>(f, "f_pod_seba").Checked);
                    // A login without a password is refused and the dialog stays open.
                    Zapis(g, 1, 2, "eva");
                    Pouzivatel.Klik(f, "button2");
                    // The dialog is still visible after button2, which shows the save was refused;
                    // button1 then closes it without saving.
                    Assert.True(f.Visible);
                    Pouzivatel.Klik(f, "button1");
                }))
                {
                    new f_nastavenia(laby, z.data).ShowDialog();
                    Assert.Contains(u.Spravy, m => m.StartsWith("Musí byť zadavné aj prihlasovacie meno aj heslo pre laboratórium Laboratórium Východ"));
                }
                Assert.Single(z.data.NacitajNastavenia().ucty);
            }
        }
    }
}
