/*
 * Checks how the data layer sets up its schema and writes a backup. The theory starts from an
 * empty MySQL or PostgreSQL database, or with databaza false a missing one, or from a Firebird
 * file the module must create. MySQL and Firebird report an installed database; PostgreSQL without
 * a database reports that it cannot create one and yields no settings. Otherwise the tables exist
 * and a second load shows no message. A Firebird file that already has a prm table gets the schema
 * added and the Oprava1 repair recorded once, and Dump writes ten tables to a new file but refuses
 * an existing one.
 */
using System;
using System.IO;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace ziadanky.Tests
{
    /// <summary>Job 7: schema creation on first use (VytvorDB) and backup (Dump).</summary>
    public class Job7SchemaTests
    {
        [Theory]
        [InlineData("mysql", true, "Databáza bola úspešne nainštalovaná")]
        [InlineData("mysql", false, "Databáza bola úspešne nainštalovaná")]
        [InlineData("postgresql", true, "Databáza bola úspešne nainštalovaná")]
        [InlineData("postgresql", false, "Databázu nie je možné vytvárať pre PostgreSQL")]
        [InlineData("firebird", false, "Databáza bola úspešne nainštalovaná")]
        public void FirstUseCreatesSchemaAndReadsEmptySettings(string server, bool databaza, string sprava)
        {
            using (Databaza d = new Databaza(server, databaza))
            using (Inicializacia init = new Inicializacia(server, d.db))
            {
                CZiadanky z = new CZiadanky();
                // No forms are listed yet on a fresh database.
                Assert.Equal(0, z.ZoznamZiadaniek(init.xml, true));
                SNastavenia s;
                using (Pouzivatel u = new Pouzivatel())
                {
                    s = z.data.NacitajNastavenia();
                    // Only the last message shown is compared.
                    Assert.Equal(sprava, u.Spravy.Last());
                }
                if (sprava.StartsWith("Databázu nie je"))
                {
                    // PostgreSQL databases are made by the administrator: no settings, no forms.
                    Assert.Null(s);
                    return;
                }
                Assert.Empty(s.ucty);
                Assert.NotNull(z.data.Query("select autoid0, sumar, vymazana from ziadanky_odoslane_s", true));
                Assert.NotNull(z.data.Query("select t_pro, nazov, obsah from " + z.data.prm_tabulka, true));
                // A second start finds the schema and asks nothing.
                using (Pouzivatel u = new Pouzivatel())
                {
                    Assert.NotNull(z.data.NacitajNastavenia());
                    Assert.Empty(u.Spravy);
                }
            }
        }

        [Fact]
        public void FirebirdExistingDatabaseGetsTablesAndOneTimeRepair()
        {
            using (Databaza d = new Databaza("firebird"))
            {
                // Unlike Databaza, which leaves Firebird files to the module, this creates the
                // file itself (page size 4096, forced writes, no overwrite) before adding a prm
                // table.
                FbConnection.CreateDatabase(d.db, 4096, true, false);
                Databaza.Prikaz(new FbConnection(d.db), "CREATE TABLE prm (t_pro VARCHAR(20), nazov VARCHAR(10), obsah VARCHAR(50), nadp VARCHAR(50), vol VARCHAR(50))");
                CDataFirebird data = new CDataFirebird(d.db);
                using (Pouzivatel u = new Pouzivatel())
                {
                    Assert.NotNull(data.NacitajNastavenia());
                    Assert.Contains(u.Spravy, m => m.Contains("Schéma bola úspešne nainštalovaná"));
                }
                data.OpravaDatabazy();
                // Called twice; the single Oprava1 row shows the repair is recorded only once.
                data.OpravaDatabazy();
                Assert.Single(data.Query("select * from prm where t_pro='ZIADANKY' and nazov='Oprava1'").Rows);
            }
        }

        [Fact]
        public void DumpWritesTheTablesAndKeepsAnExistingFile()
        {
            using (Databaza d = new Databaza("mysql"))
            using (Inicializacia init = new Inicializacia("mysql", d.db))
            {
                CZiadanky z = new CZiadanky();
                z.ZoznamZiadaniek(init.xml, true);
                string zaloha = Path.Combine(init.adresar, "zaloha.xml");
                using (Pouzivatel u = new Pouzivatel())
                {
                    z.data.NacitajNastavenia();
                    // If the assertion fails, the collected messages become its text.
                    Assert.True(z.Dump(zaloha), string.Join(" | ", u.Spravy));
                    System.Data.DataSet ds = new System.Data.DataSet();
                    ds.ReadXml(zaloha);
                    Assert.Equal(10, ds.Tables.Count);
                    Assert.NotNull(ds.Tables["ziadanky_ziadanka"]);
                    // init.xml already exists, so Dump refuses it and reports why.
                    Assert.False(z.Dump(init.xml));
                    Assert.Contains(u.Spravy, m => m.Contains("súbor už existuje"));
                }
            }
        }
    }
}
