// The lab-request host example (written for this project): what the practice program does with
// the lab-request component. It writes the init XML (doctor, patient, labs, database), creates
// the component's COM class as a .NET class and calls it through its COM interface:
// Verzia, Inicializacia, ZoznamZiadaniek, ZobrazZiadanku (with the id the list returned), Dump.
//
//   ZiadankyHost.exe [--auto] [server db]
//
// server is mysql, firebird, postgresql or mssql and db its connection string (default: the
// PostgreSQL database of the PG_* variables on 127.0.0.1). With --auto a timer plays the user:
// it answers message boxes with Yes, picks the last request form of the list, ticks its first
// test and sends the request.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ziadanky;

namespace ZiadankyHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            bool auto = args.Contains("--auto");
            string[] a = args.Where(x => x != "--auto").ToArray();
            string server = a.Length > 0 ? a[0] : "postgresql";
            string db = a.Length > 1 ? a[1] : "Host=" + Env("PG_HOST", "127.0.0.1") + ";Port=" + Env("PG_PORT", "5432") + ";Database=" + Env("PG_DATABASE", "selrolor_test") + ";Username=" + Env("PG_USER", "selrolor") + ";Password=" + Env("PG_PASSWORD", "selrolor");

            // Mono's WCF client blocks for good when called synchronously on a thread holding the
            // WinForms synchronization context, and the component calls the lab service from its
            // forms; the host runs its forms without that context.
            WindowsFormsSynchronizationContext.AutoInstall = false;

            string adresar = Path.Combine(Path.GetTempPath(), "ZiadankyHost");
            string init = ZapisInit(adresar, server, db);
            Console.WriteLine("init XML: " + init);

            Timer hrac = null;
            if (auto)
            {
                hrac = new Timer { Interval = 300 };
                hrac.Tick += Hraj;
                hrac.Start();
            }

            IAxlab_ziadanky_com_v2 com = new CZiadanky();
            Console.WriteLine("Verzia: " + com.Verzia());
            com.Inicializacia();
            int id = com.ZoznamZiadaniek(init);
            Console.WriteLine("ZoznamZiadaniek: " + id);
            if (id > 0)
            {
                string vystup = com.ZobrazZiadanku(id);
                Console.WriteLine("ZobrazZiadanku: " + vystup);
            }
            Console.WriteLine("Dump: " + com.Dump(Path.Combine(adresar, "zaloha-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak")));
            if (hrac != null)
            {
                hrac.Stop();
            }
            return id < 0 ? 1 : 0;
        }

        private static string Env(string n, string d)
        {
            return Environment.GetEnvironmentVariable(n) ?? d;
        }

        /// <summary>
        /// The init XML and the files it names: the IO file of the practice and the diagnosis
        /// list; the offline folder, the output file and the temp folder go under adresar.
        /// </summary>
        private static string ZapisInit(string adresar, string server, string db)
        {
            Directory.CreateDirectory(adresar);
            string io = Path.Combine(adresar, "io_am.txt");
            File.WriteAllText(io, "101,25,Glukóza ; ALT,E11%\n");
            string diagn = Path.Combine(adresar, "diagnozy.csv");
            File.WriteAllText(diagn, "J06.9;Akútna infekcia horných dýchacích ciest\nE11;Diabetes mellitus 2. typu\n");
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<ziadankaInicializacia>\n"
                + "  <lekar><id_amb>1</id_amb><meno>Ján</meno><priezvisko>Lekársky</priezvisko><kodLek>A12345678</kodLek><PZS>P12345678901</PZS><ulica>Hlavná 1</ulica><mesto>Senica</mesto><psc>90501</psc></lekar>\n"
                + "  <ambulancia><kodlek>A12345678</kodlek></ambulancia>\n"
                + "  <nastavenia><ais>HOST</ais><verzia>1.0</verzia><vystupny_subor>" + Path.Combine(adresar, "vystup.xml") + "</vystupny_subor>"
                + "<subor_io_am>" + io + "</subor_io_am><adresar_temp>" + Path.Combine(adresar, "TEMP") + "</adresar_temp><offline_adresar>" + Path.Combine(adresar, "offline") + "</offline_adresar>"
                + "<diagncsv>" + diagn + "</diagncsv><server>" + server + "</server><db>" + System.Security.SecurityElement.Escape(db) + "</db></nastavenia>\n"
                + "  <nastaveniaLab><lab><server>localhost</server><id>1</id><dasta_verzia>03.03.01</dasta_verzia></lab><lab><server>localhost</server><id>2</id><dasta_verzia>03.20.01</dasta_verzia></lab></nastaveniaLab>\n"
                + "  <pacient><identifikacia>8001011234</identifikacia><rodnec>8001011234</rodnec><priezvisko>Pacientová</priezvisko><meno>Mária</meno><pohlavie>Z</pohlavie><cudzi>0</cudzi><cudzi_cislo></cudzi_cislo><cudzi_stat></cudzi_stat>"
                + "<samoplatca>0</samoplatca><poistovna>25</poistovna><datnar>" + new DateTime(1980, 1, 1).ToString() + "</datnar><vyska>170</vyska><vaha>65</vaha><email>maria@example.sk</email><mobil>0900000000</mobil><mesto>Senica</mesto><psc>90501</psc><adresa>Dlhá 2</adresa></pacient>\n"
                + "</ziadankaInicializacia>\n";
            string cesta = Path.Combine(adresar, "init.xml");
            File.WriteAllText(cesta, xml);
            return cesta;
        }

        /// <summary>
        /// --auto: one action per tick on the newest open form.
        /// </summary>
        private static void Hraj(object sender, EventArgs e)
        {
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
            if (f == null)
            {
                return;
            }
            if (f.Tag as string != "videny")
            {
                // Worked from the next tick: Mono's ShowDialog may still be setting up.
                f.Tag = "videny";
                return;
            }
            if (f.GetType().Name == "MessageBoxForm")
            {
                string text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f);
                Console.WriteLine("message: " + text);
                f.DialogResult = DialogResult.Yes;
            }
            else if (f is f_zoznam)
            {
                DataGridView g = (DataGridView)f.Controls.Find("dgv_formulare", true)[0];
                Console.WriteLine("list: " + g.Rows.Count + " request forms, " + ((DataGridView)f.Controls.Find("dgv_ziadanky", true)[0]).Rows.Count + " stored requests");
                if (g.Rows.Count > 0)
                {
                    g.CurrentCell = g.Rows[g.Rows.Count - 1].Cells["f_nazov"];
                    f.BeginInvoke((Action)(() => ((Button)f.Controls.Find("btn_nova", true)[0]).PerformClick()));
                }
                else
                {
                    f.Close();
                }
            }
            else if (f is f_ziadanka)
            {
                DataGridView g = (DataGridView)f.Controls.Find("dgv_testy", true)[0];
                g.Rows[0].Cells["t_vybrat"].Value = true;
                f.Controls.Find("txt_diagnozy", true)[0].Text = "J06.9";
                f.BeginInvoke((Action)(() => ((Button)f.Controls.Find("btn_odoslat", true)[0]).PerformClick()));
            }
            else
            {
                f.Close();
            }
        }
    }
}
