using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using MySql.Data.MySqlClient;
using Npgsql;
using Xunit;

// WinForms under Mono runs on one thread at a time here.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ziadanky.Tests
{
    /// <summary>
    /// A fresh, empty practice database of one dialect (the tables are made by the module on
    /// first use); addresses from the environment with loopback defaults. Dropped on Dispose.
    /// </summary>
    public sealed class Databaza : IDisposable
    {
        public readonly string server;
        public readonly string db;
        private readonly string meno = "zt_" + Guid.NewGuid().ToString("n").Substring(0, 10);

        private static string Env(string n, string d) => Environment.GetEnvironmentVariable(n) ?? d;

        /// <param name="pvytvorit">false: the MySQL or PostgreSQL database is not created either</param>
        public Databaza(string pserver, bool pvytvorit = true)
        {
            server = pserver;
            switch (server)
            {
                case "mysql":
                    string my = "Server=" + Env("MYSQL_HOST", "127.0.0.1") + ";Port=" + Env("MYSQL_PORT", "3306") + ";Uid=" + Env("MYSQL_USER", "selrolor") + ";Pwd=" + Env("MYSQL_PASSWORD", "selrolor") + ";";
                    if (pvytvorit) Prikaz(new MySqlConnection(my), "CREATE DATABASE " + meno + " DEFAULT CHARACTER SET utf8mb4");
                    db = my.Replace(";Uid=", ";Database=" + meno + ";Uid=") + "CharSet=utf8mb4;";
                    break;
                case "postgresql":
                    string pg = "Host=" + Env("PG_HOST", "127.0.0.1") + ";Port=" + Env("PG_PORT", "5432") + ";Username=" + Env("PG_USER", "selrolor") + ";Password=" + Env("PG_PASSWORD", "selrolor") + ";";
                    if (pvytvorit) Prikaz(new NpgsqlConnection(pg + "Database=" + Env("PG_DATABASE", "selrolor_test")), "CREATE DATABASE " + meno);
                    db = pg + "Database=" + meno + ";Pooling=false";
                    break;
                case "firebird":
                    // No file yet: the module creates the database itself.
                    db = "DataSource=" + Env("FB_HOST", "127.0.0.1") + ";Port=" + Env("FB_PORT", "3050") + ";Database=/tmp/" + meno + ".fdb;User=" + Env("FB_USER", "SYSDBA") + ";Password=" + Env("FB_PASSWORD", "masterkey") + ";Charset=UTF8;Pooling=false";
                    break;
                default:
                    throw new ArgumentException(server);
            }
        }

        public static void Prikaz(DbConnection c, string sql)
        {
            using (c)
            {
                c.Open();
                DbCommand cmd = c.CreateCommand();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            try
            {
                switch (server)
                {
                    case "mysql":
                        MySqlConnection.ClearAllPools();
                        Prikaz(new MySqlConnection(db.Replace("Database=" + meno + ";", "")), "DROP DATABASE IF EXISTS " + meno);
                        break;
                    case "postgresql":
                        NpgsqlConnection.ClearAllPools();
                        Prikaz(new NpgsqlConnection(db.Replace("Database=" + meno, "Database=" + Env("PG_DATABASE", "selrolor_test"))), "DROP DATABASE IF EXISTS " + meno);
                        break;
                    case "firebird":
                        FbConnection.ClearAllPools();
                        FbConnection.DropDatabase(db);
                        break;
                }
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// What the host hands the module: an init XML with the doctor, patient, labs 1 and 2 and
    /// the database, an IO file, a diagnosis CSV, the offline folder and the output file.
    /// </summary>
    public sealed class Inicializacia : IDisposable
    {
        public readonly string adresar = Path.Combine(Path.GetTempPath(), "zt_" + Guid.NewGuid().ToString("n"));
        public readonly string xml;
        public readonly string vystup;

        public Inicializacia(string server, string db, Func<string, string> uprava = null)
        {
            Directory.CreateDirectory(adresar);
            File.WriteAllText(Path.Combine(adresar, "io.txt"), "101,25,GLU ; ALT,E11%;K7\n102,25,CRP,J0% ; x\n");
            File.WriteAllText(Path.Combine(adresar, "diagn.csv"), "J06.9;Akútna infekcia horných dýchacích ciest\nE11;Diabetes mellitus 2. typu\n");
            vystup = Path.Combine(adresar, "vystup.xml");
            string text = @"<?xml version=""1.0"" encoding=""utf-8""?>
<ziadankaInicializacia>
  <lekar><id_amb>7</id_amb><meno>Ján</meno><priezvisko>Lekársky</priezvisko><kodLek>A12345678</kodLek><PZS>P12345678901</PZS><ulica>Hlavná 1</ulica><mesto>Senica</mesto><psc>90501</psc></lekar>
  <ambulancia><kodlek>A12345678</kodlek><kodlek>B87654321</kodlek></ambulancia>
  <nastavenia><ais>AIS</ais><verzia>1.0</verzia><vystupny_subor>" + vystup + @"</vystupny_subor><subor_io_am>" + Path.Combine(adresar, "io.txt") + @"</subor_io_am>
    <offline_adresar>" + Path.Combine(adresar, "offline") + @"</offline_adresar><diagncsv>" + Path.Combine(adresar, "diagn.csv") + @"</diagncsv>
    <server>" + server + @"</server><db>" + db + @"</db></nastavenia>
  <nastaveniaLab><lab><server>localhost</server><id>1</id><dasta_verzia>03.03.01</dasta_verzia></lab><lab><server>localhost</server><id>2</id><dasta_verzia>03.20.01</dasta_verzia></lab></nastaveniaLab>
  <pacient><identifikacia>ID1</identifikacia><rodnec>8001011234</rodnec><priezvisko>Pacientová</priezvisko><meno>Mária</meno><pohlavie>Z</pohlavie><cudzi>0</cudzi><cudzi_cislo></cudzi_cislo><cudzi_stat></cudzi_stat>
    <samoplatca>0</samoplatca><poistovna>25</poistovna><datnar>" + new DateTime(1980, 1, 1).ToString() + @"</datnar><vyska>170</vyska><vaha>65</vaha><email>m@p.sk</email><mobil>0900</mobil><mesto>Senica</mesto><psc>90501</psc><adresa>Dlhá 2</adresa></pacient>
</ziadankaInicializacia>";
            xml = Path.Combine(adresar, "init.xml");
            File.WriteAllText(xml, uprava == null ? text : uprava(text));
        }

        public void Dispose()
        {
            try { Directory.Delete(adresar, true); } catch (Exception) { }
        }
    }

    /// <summary>
    /// Plays the user on the forms the code opens modally: a WinForms timer (it ticks inside
    /// ShowDialog) answers every message box with Yes (kept in Spravy) and hands each other new
    /// form to the next step, which works its controls and closes it (with no step left, the
    /// form is closed).
    /// </summary>
    public sealed class Pouzivatel : IDisposable
    {
        public readonly List<string> Spravy = new List<string>();
        private readonly Queue<Action<Form>> kroky = new Queue<Action<Form>>();
        private readonly Dictionary<Form, int> tiky = new Dictionary<Form, int>();
        private readonly Timer timer = new Timer { Interval = 150 };
        public Exception chyba;

        public Pouzivatel(params Action<Form>[] pkroky)
        {
            BezKontextu();
            foreach (Action<Form> k in pkroky) kroky.Enqueue(k);
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible) continue;
                // A form is worked from the second tick it is seen on: a dialog closed while Mono's
                // ShowDialog is still setting up stays open.
                int n;
                tiky.TryGetValue(f, out n);
                tiky[f] = ++n;
                if (n < 2) continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    if (n == 2)
                    {
                        Spravy.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    }
                    f.DialogResult = DialogResult.Yes;
                }
                else if (n == 2 && kroky.Count > 0)
                {
                    // The step runs from the message loop, not inside Tick: Mono does not fire a
                    // timer again while its Tick runs, and the step's own dialogs need it.
                    Action<Form> krok = kroky.Dequeue();
                    f.BeginInvoke((Action)(() =>
                    {
                        try { krok(f); }
                        catch (Exception ex) { chyba = chyba ?? ex; f.Close(); }
                    }));
                }
                else if (n == 2)
                {
                    f.Close();
                }
            }
        }

        /// <summary>
        /// Mono's WCF client blocks for good when it is called synchronously on a thread that
        /// holds the WinForms synchronization context (the forms call the lab service from their
        /// constructors and buttons), so the forms run here without that context.
        /// </summary>
        public static void BezKontextu()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            if (System.Threading.SynchronizationContext.Current is WindowsFormsSynchronizationContext)
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            if (chyba != null) throw new Exception("step failed: " + chyba.Message, chyba);
            Assert.Empty(kroky);
        }

        public static T Prvok<T>(Form f, string meno) where T : Control => (T)f.Controls.Find(meno, true).Single();

        public static void Klik(Form f, string meno) => Prvok<Button>(f, meno).PerformClick();
    }
}
