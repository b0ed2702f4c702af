/*
 * Builds and runs the request editor from three sources: a stored request read by NacitajArchiv,
 * the form definition from the catalogue (falling back to the xmldata column of ziadanky_ziadanka)
 * and the lab's materials. The constructor fills the tests grid, the clinical list and the
 * material grid, matching stored entries by DASTA code. When loading fails it sets nacitana to
 * false, and the Shown handler then closes the form. Save and send both run Vypln to copy the
 * grids and fields into Z.udaje before calling CData.UlozZiadanku. Send first demands at least one
 * test and every required clinical value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

namespace ziadanky
{
    /// <summary>
    /// The request editor. A new request (pid = the lab's request form) or a stored one
    /// (pidarchiv = its autoid0) is shown with the form's tests and the lab's materials from the
    /// catalogue, the clinical information and the patient's data; it is saved (UlozZiadanku
    /// without sending) or sent (stamped odoslane), and test templates are saved and loaded.
    /// After sending, odoslana is set and vystupZoznamTestov / vystupZoznamMaterialov hold the
    /// names for the host.
    /// </summary>
    public class f_ziadanka : Form
    {
        /// <summary>
        /// Only a positive id from UlozZiadanku(Z, true) sets this; saving, closing or a failed
        /// send leave it false.
        /// </summary>
        public bool odoslana = false;
        public string vystupZoznamMaterialov = "";
        public string vystupZoznamTestov = "";

        private CZiadanky ziadanky;
        private CData data;
        private SLabZiadanka Z;
        private CLabKatalog katalog;
        /// <summary>
        /// The root's attributes and its test and klin children drive the grids; Vypln also stores
        /// the whole document as dataxml.
        /// </summary>
        private XmlDocument definicia;
        /// <summary>
        /// Taken from the definition's idlab attribute, not from Z. It selects the materials, the
        /// dasta version, the idnavrat prefix and the lab of a saved template.
        /// </summary>
        private int idlab = 0;
        /// <summary>
        /// Set to false by a failed load; the constructor then returns early and f_ziadanka_Shown
        /// closes the form once it appears.
        /// </summary>
        private bool nacitana = true;
        /// <summary>
        /// Holds names, not DASTA codes, of the clinical items whose povinne attribute is "1"; the
        /// send check and the clinical dialog both use them.
        /// </summary>
        private List<string> pozadovaneKI = new List<string>();

        private IContainer components = null;
        private Label label1;
        private DataGridView dgv_testy;
        private DataGridView dgv_material;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox txt_diagnozy;
        private TextBox txt_poznamky;
        private DateTimePicker dtp_cas;
        private CheckBox chk_samoplekar;
        private CheckBox chk_samoplpaci;
        private Button btn_odoslat;
        private Button btn_ulozit;
        private Button btn_klin;
        private Button btn_zavriet;
        private NumericUpDown num_sablona;
        private TextBox txt_sablona;
        private Button btn_sablona_nacitat;
        private Button btn_sablona_ulozit;

        public f_ziadanka(CZiadanky pdata, int pid, SLabZiadanka pZ, CData pcdata, int pidarchiv, string poffline_adresar)
        {
            InitializeComponent();

            ziadanky = pdata;
            data = pcdata;
            Z = pZ;
            // Each editor gets its own catalogue, so its offline flag reflects only this form's
            // loads.
            katalog = new CLabKatalog(pdata, poffline_adresar);

            // A stored request takes id_ziad from its row; a new one takes pid and starts from the
            // patient's self-payer flag.
            if (pidarchiv > 0)
            {
                if (!NacitajArchiv(pidarchiv))
                {
                    nacitana = false;
                    return;
                }
            }
            else
            {
                Z.udaje.id_ziad = pid;
                Z.udaje.samoplpaci = Z.pacient.samoplatca;
            }

            // The definition is fetched even for a stored request, so the grids show the current
            // definition, with the stored choices matched onto it.
            definicia = katalog.Ziadanka(Z.udaje.id_ziad);
            if (definicia == null)
            {
                // Without the service or its kept copy, the definition stored with the request
                // form is used.
                DataTable dt = CLabKatalog.Nacitaj(data, "select xmldata from ziadanky_ziadanka where idziadanky_ziadanka=@idziadanky_ziadanka", "idziadanky_ziadanka", Z.udaje.id_ziad);
                // A null table means the query failed. An empty xmldata counts as missing and
                // leaves definicia null for the check below.
                if (dt != null && dt.Rows.Count > 0 && dt.Rows[0]["xmldata"].ToString().Length > 0)
                {
                    definicia = new XmlDocument();
                    definicia.LoadXml(dt.Rows[0]["xmldata"].ToString());
                    // Marks the header and the stored request as offline, just as a kept copy
                    // would.
                    katalog.offline = true;
                }
            }
            // Also rejects a document that has no root element.
            if (definicia == null || definicia.DocumentElement == null)
            {
                MessageBox.Show("Žiadanku " + Z.udaje.id_ziad + " sa nepodarilo načítať z laboratória", "Elektronické žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                nacitana = false;
                return;
            }
            XmlElement koren = definicia.DocumentElement;
            // The definition must carry a numeric idlab: Atribut returns "" when it is missing,
            // and Convert.ToInt32 then throws.
            idlab = Convert.ToInt32(CLabKatalog.Atribut(koren, "idlab"));

            // The header shows the form name, the patient's name and birth number, plus "
            // (offline)" when any load used a kept copy or the stored definition.
            label1.Text = CLabKatalog.Atribut(koren, "nazov") + " - " + Z.pacient.priezvisko + " " + Z.pacient.meno + ", " + Z.pacient.rodnecislo + (katalog.offline ? " (offline)" : "");

            // Cells follow the column order t_vybrat, t_dasta, t_nazov, t_material,
            // t_materialHodnota. A test starts ticked when a stored test has the same DASTA code.
            foreach (XmlNode t in koren.SelectNodes("test"))
            {
                string dasta = CLabKatalog.Atribut(t, "dasta");
                dgv_testy.Rows.Add(Z.udaje.testy.Exists(x => x.dastaID == dasta), dasta, CLabKatalog.Atribut(t, "nazov"), CLabKatalog.Atribut(t, "material"), CLabKatalog.Atribut(t, "materialHodnota"));
            }

            // Clinical items of the form; a stored value wins, height and weight start from the
            // patient's.
            List<SKlinickeInfo> klin = new List<SKlinickeInfo>();
            foreach (XmlNode k in koren.SelectNodes("klin"))
            {
                string dasta = CLabKatalog.Atribut(k, "dasta");
                string nazov = CLabKatalog.Atribut(k, "nazov");
                // Because Z.udaje.klin is replaced below, stored items that the current definition
                // no longer lists are dropped.
                SKlinickeInfo ulozena = Z.udaje.klin.Find(x => x.dasta == dasta);
                string hodnota = "";
                if (ulozena != null)
                {
                    hodnota = ulozena.hodnota;
                }
                else if (nazov == "Výška v cm" && Z.pacient.vyska > 0)
                {
                    hodnota = Z.pacient.vyska.ToString();
                }
                else if (nazov == "Hmotnosť v kg" && Z.pacient.vaha > 0)
                {
                    hodnota = Z.pacient.vaha.ToString();
                }
                klin.Add(new SKlinickeInfo(nazov, dasta, hodnota, CLabKatalog.Atribut(k, "povolene"), CLabKatalog.Atribut(k, "jednotka")));
                // Only the exact text "1" marks an item as required.
                if (CLabKatalog.Atribut(k, "povinne") == "1")
                {
                    pozadovaneKI.Add(nazov);
                }
            }
            Z.udaje.klin = klin;

            // With no materials answer and no kept copy, the grid stays empty and the request
            // carries no materials.
            XmlDocument materialy = katalog.Materialy(idlab);
            if (materialy != null && materialy.DocumentElement != null)
            {
                foreach (XmlNode m in materialy.DocumentElement.SelectNodes("material"))
                {
                    string dasta = CLabKatalog.Atribut(m, "dasta");
                    SMaterial ulozeny = Z.udaje.material.Find(x => x.dasta == dasta);
                    // Stored counts or ticks are restored by DASTA code; rows with no match start
                    // empty.
                    dgv_material.Rows.Add(dasta, CLabKatalog.Atribut(m, "nazov"), ulozeny == null ? "" : ulozeny.hodnota);
                }
            }

            txt_diagnozy.Text = Z.udaje.diagnozy;
            txt_poznamky.Text = Z.udaje.poznamky;
            // A new request starts at the time its SUdajeZiadanky was created.
            dtp_cas.Value = Z.udaje.cas_vzorky;
            chk_samoplekar.Checked = Z.udaje.samoplekar == 1;
            chk_samoplpaci.Checked = Z.udaje.samoplpaci == 1;
        }

        /// <summary>
        /// Reads a stored request (ziadanky_odoslane_s row autoid0 with its tests, materials and
        /// clinical rows) into Z.udaje.
        /// </summary>
        private bool NacitajArchiv(int pautoid0)
        {
            // autoid0 is both this row's key and, as idziadanka, the link for the child tables
            // read below.
            DataTable dt = CLabKatalog.Nacitaj(data, "select * from ziadanky_odoslane_s where autoid0=@autoid0", "autoid0", pautoid0);
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show("Žiadanka " + pautoid0 + " sa nenašla", "Elektronické žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            DataRow r = dt.Rows[0];
            SUdajeZiadanky u = Z.udaje;
            // A non-zero id marks Z.udaje as an already stored request.
            u.idziadanky_odoslane_s = pautoid0;
            u.id_ziad = Convert.ToInt32(r["id_ziad"]);
            u.diagnozy = r["diagnozy"].ToString();
            u.poznamky = r["poznamky"].ToString();
            // A null sample time keeps the default from SUdajeZiadanky.
            if (r["cas_vzorky"] != DBNull.Value)
            {
                u.cas_vzorky = Convert.ToDateTime(r["cas_vzorky"]);
            }
            // Null flags read as 0.
            u.samoplekar = r["samoplekar"] == DBNull.Value ? 0 : Convert.ToInt32(r["samoplekar"]);
            u.samoplpaci = r["samoplpaci"] == DBNull.Value ? 0 : Convert.ToInt32(r["samoplpaci"]);
            u.idnavrat = r["idnavrat"].ToString();
            u.drg = r["drg"].ToString();
            u.ckz = r["ckz"].ToString();
            u.deleg_kod = r["deleg_kodlek"].ToString();
            u.deleg_pzs = r["deleg_kodpzs"].ToString();
            u.deleg_meno = r["deleg_menolek"].ToString();
            u.odpor_kodlek = r["odpor_kodlek"].ToString();
            u.odpor_kodpzs = r["odpor_kodpzs"].ToString();
            u.odpor_meno = r["odpor_meno"].ToString();
            u.odpor_nazovpzs = r["odpor_nazovpzs"].ToString();

            // The lists are appended to rather than replaced, so Z.udaje is expected to arrive
            // with empty lists.
            DataTable testy = CLabKatalog.Nacitaj(data, "select dasta, nazov, material_nazov, material_kod from ziadanky_testy where idziadanka=@idziadanka", "idziadanka", pautoid0);
            foreach (DataRow t in testy.Rows)
            {
                u.testy.Add(new STest(t["dasta"].ToString(), t["nazov"].ToString(), t["material_nazov"].ToString(), t["material_kod"].ToString()));
            }
            DataTable volitelne = CLabKatalog.Nacitaj(data, "select dasta, nazov, material_nazov, material_kod from ziadanky_testy_volitelne where idziadanka=@idziadanka", "idziadanka", pautoid0);
            foreach (DataRow t in volitelne.Rows)
            {
                u.volitelne_testy.Add(new STest(t["dasta"].ToString(), t["nazov"].ToString(), t["material_nazov"].ToString(), t["material_kod"].ToString()));
            }
            DataTable material = CLabKatalog.Nacitaj(data, "select dasta, nazov, hodnota from ziadanky_material where idziadanka=@idziadanka", "idziadanka", pautoid0);
            foreach (DataRow m in material.Rows)
            {
                u.material.Add(new SMaterial(m["dasta"].ToString(), m["nazov"].ToString(), m["hodnota"].ToString()));
            }
            DataTable klin = CLabKatalog.Nacitaj(data, "select dasta, nazov, hodnota from ziadanky_klin where idziadanka=@idziadanka", "idziadanka", pautoid0);
            foreach (DataRow k in klin.Rows)
            {
                // Allowed values and unit are left empty here; the constructor rebuilds every item
                // from the definition and keeps only hodnota.
                u.klin.Add(new SKlinickeInfo(k["nazov"].ToString(), k["dasta"].ToString(), k["hodnota"].ToString(), "", ""));
            }
            return true;
        }

        /// <summary>
        /// Copies the form's state into Z.udaje for UlozZiadanku.
        /// </summary>
        private void Vypln()
        {
            SUdajeZiadanky u = Z.udaje;
            SPacient p = Z.pacient;
            XmlElement koren = definicia.DocumentElement;
            u.id_amb = CGlobals.id_amb;
            u.idlaboratorium = idlab;
            u.nazov_ziadanky = CLabKatalog.Atribut(koren, "nazov");
            u.dataxml = definicia.OuterXml;
            u.verzia = CLabKatalog.Atribut(koren, "verzia");
            // The lab's SIP entry, matched by id, supplies dasta_verzia; when there is no list or
            // no entry it is "".
            SIP lab = ziadanky.zoznamIP == null ? null : ziadanky.zoznamIP.Find(x => x.id == idlab);
            u.dasta_verzia = lab == null ? "" : lab.dasta_verzia;
            // Only a foreign patient (cudzi == 1) sends the foreign number.
            u.idc = p.cudzi == 1 ? p.cudzi_cislo : "";
            u.priezvisko = p.priezvisko;
            u.meno = p.meno;
            u.datn = p.datnar;
            u.poistovna = p.poistovna;
            u.diagnozy = txt_diagnozy.Text.Trim();
            u.poznamky = txt_poznamky.Text;
            u.cas_vzorky = dtp_cas.Value;
            u.samoplekar = chk_samoplekar.Checked ? 1 : 0;
            u.samoplpaci = chk_samoplpaci.Checked ? 1 : 0;
            u.offline = katalog.offline ? 1 : 0;
            // The number the lab and the summary barcode know the request by: lab id and time.
            if (u.idnavrat.Length == 0)
            {
                // Set once and kept on later saves. It is the lab id followed by 15 digits:
                // two-digit year, month, day, hour, minute, second and milliseconds.
                u.idnavrat = idlab + DateTime.Now.ToString("yyMMddHHmmssfff");
            }

            // The list is rebuilt from the ticked rows on every call, so unticking a test removes
            // it.
            u.testy = new List<STest>();
            foreach (DataGridViewRow r in dgv_testy.Rows)
            {
                // A null cell counts as unticked.
                if (r.Cells["t_vybrat"].Value != null && Convert.ToBoolean(r.Cells["t_vybrat"].Value))
                {
                    u.testy.Add(new STest(r.Cells["t_dasta"].Value.ToString(), r.Cells["t_nazov"].Value.ToString(), r.Cells["t_material"].Value.ToString(), r.Cells["t_materialHodnota"].Value.ToString()));
                }
            }
            u.material = new List<SMaterial>();
            foreach (DataGridViewRow r in dgv_material.Rows)
            {
                // Every material row is stored, empty ones included; only the send summary below
                // filters out empty and "FALSE" values.
                u.material.Add(new SMaterial(r.Cells["m_dasta"].Value.ToString(), r.Cells["m_nazov"].Value.ToString(), r.Cells["m_hodnota"].Value == null ? "" : r.Cells["m_hodnota"].Value.ToString()));
            }
        }

        private void btn_odoslat_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell still being edited; without it, a just-typed count or tick
            // would be missed by Vypln.
            dgv_testy.EndEdit();
            dgv_material.EndEdit();
            // Vypln runs before the checks, so Z.udaje holds the form's state even when sending is
            // refused.
            Vypln();
            if (Z.udaje.testy.Count == 0)
            {
                MessageBox.Show("Nie je vybraný žiadny test", "Elektronické žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            foreach (SKlinickeInfo k in Z.udaje.klin)
            {
                // Trim makes a value of only spaces count as missing.
                if (pozadovaneKI.Contains(k.nazov) && k.hodnota.Trim().Length == 0)
                {
                    MessageBox.Show("Chýba povinná klinická informácia: " + k.nazov, "Elektronické žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // true asks UlozZiadanku to send; a result of 0 or less keeps the form open.
            int id = data.UlozZiadanku(Z, true);
            if (id > 0)
            {
                Z.udaje.idziadanky_odoslane_s = id;
                odoslana = true;
                // Test names are joined with ", " for the host.
                List<string> testy = Z.udaje.testy.ConvertAll(t => t.nazov);
                vystupZoznamTestov = string.Join(", ", testy);
                List<string> materialy = new List<string>();
                foreach (SMaterial m in Z.udaje.material)
                {
                    // Only the materials UlozZiadanku stores (not empty, not an unticked box).
                    if (m.hodnota.Length > 0 && m.hodnota.ToUpper() != "FALSE")
                    {
                        // For example, a material with count 2 is listed as its name followed by "
                        // (2)".
                        materialy.Add(m.nazov + " (" + m.hodnota + ")");
                    }
                }
                vystupZoznamMaterialov = string.Join(", ", materialy);
                Close();
            }
        }

        /// <summary>
        /// Saves without sending. With no test chosen a stored request is deleted instead
        /// (UlozZiadanku's rule).
        /// </summary>
        private void btn_ulozit_Click(object sender, EventArgs e)
        {
            dgv_testy.EndEdit();
            dgv_material.EndEdit();
            Vypln();
            int id = data.UlozZiadanku(Z, false);
            if (id > 0)
            {
                // With no tests the stored request is deleted, so the id is not kept.
                if (Z.udaje.testy.Count > 0)
                {
                    Z.udaje.idziadanky_odoslane_s = id;
                }
                Close();
            }
        }

        private void btn_klin_Click(object sender, EventArgs e)
        {
            f_klinicke_informacie frm = new f_klinicke_informacie(Z.udaje.klin, pozadovaneKI, Z.pacient.vyska, Z.pacient.vaha);
            frm.ShowDialog();
            if (frm.ok)
            {
                // The clinical list is replaced only when the dialog ends with OK; cancelling
                // keeps the earlier values.
                Z.udaje.klin = frm.navrat;
            }
        }

        private void btn_sablona_ulozit_Click(object sender, EventArgs e)
        {
            dgv_testy.EndEdit();
            List<string> dasta = new List<string>();
            foreach (DataGridViewRow r in dgv_testy.Rows)
            {
                if (r.Cells["t_vybrat"].Value != null && Convert.ToBoolean(r.Cells["t_vybrat"].Value))
                {
                    dasta.Add(r.Cells["t_dasta"].Value.ToString());
                }
            }
            // Stores the ticked DASTA codes under this form id and the template number from
            // num_sablona (1–99), with the typed name.
            data.UlozSablonu(Z.udaje.id_ziad, Convert.ToInt32(num_sablona.Value), txt_sablona.Text, dasta, idlab);
        }

        /// <summary>
        /// Ticks exactly the tests of template num_sablona of this request form.
        /// </summary>
        private void btn_sablona_nacitat_Click(object sender, EventArgs e)
        {
            // The left join returns one row with a null dasta for a template that has no tests.
            // Such a template therefore unticks every test.
            DataTable dt = CLabKatalog.Nacitaj(data, "select s.nazov, t.dasta from ziadanky_sablona s left join ziadanky_sablona_test t on t.idsablona=s.autoid0 where s.idziadanka=@idziadanka and s.cislo_sablony=@cislo_sablony", "idziadanka", Z.udaje.id_ziad, "cislo_sablony", Convert.ToInt32(num_sablona.Value));
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show("Šablóna " + num_sablona.Value + " nie je uložená", "Elektronické žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The name is the same on every row, so the first row supplies it.
            txt_sablona.Text = dt.Rows[0]["nazov"].ToString();
            List<string> dasta = new List<string>();
            foreach (DataRow r in dt.Rows)
            {
                dasta.Add(r["dasta"].ToString());
            }
            foreach (DataGridViewRow r in dgv_testy.Rows)
            {
                // Template codes missing from the current grid are ignored, and every other test
                // is unticked.
                r.Cells["t_vybrat"].Value = dasta.Contains(r.Cells["t_dasta"].Value.ToString());
            }
        }

        private void btn_zavriet_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// By now any failed load has already shown its error message, so the form just closes.
        /// </summary>
        private void f_ziadanka_Shown(object sender, EventArgs e)
        {
            if (!nacitana)
            {
                Close();
            }
        }

        /// <summary>
        /// Escape closes without saving; every other key goes on to the focused control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a button with the shared size, font and click handler. Buttons with
        /// DockStyle.None depend on the Location set later.
        /// </summary>
        private static Button Tlacidlo(string pnazov, string ptext, DockStyle pdock, EventHandler pklik)
        {
            Button b = new Button();
            b.Name = pnazov;
            b.Text = ptext;
            b.Dock = pdock;
            b.Size = new Size(110, 34);
            b.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            b.UseVisualStyleBackColor = true;
            b.Click += pklik;
            return b;
        }

        /// <summary>
        /// A width of 0 hides the column; its value can still be read by column name, which is how
        /// the DASTA and code columns are used.
        /// </summary>
        private static DataGridViewColumn Stlpec(DataGridViewColumn c, string pnazov, string phlavicka, int psirka, bool pcitanie)
        {
            c.Name = pnazov;
            c.HeaderText = phlavicka;
            if (psirka > 0) c.Width = psirka;
            c.Visible = psirka > 0;
            c.ReadOnly = pcitanie;
            c.SortMode = DataGridViewColumnSortMode.NotSortable;
            return c;
        }

        /// <summary>
        /// The order of Controls.Add matters for docking: the last-added control docks first. So
        /// panel1, panel2, label1 and panel3 take their edges before dgv_testy fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.dgv_testy = new DataGridView();
            this.dgv_material = new DataGridView();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txt_diagnozy = new TextBox();
            this.txt_poznamky = new TextBox();
            this.dtp_cas = new DateTimePicker();
            this.chk_samoplekar = new CheckBox();
            this.chk_samoplpaci = new CheckBox();
            this.btn_odoslat = Tlacidlo("btn_odoslat", "&Odoslať", DockStyle.Left, new EventHandler(this.btn_odoslat_Click));
            this.btn_ulozit = Tlacidlo("btn_ulozit", "&Uložiť", DockStyle.Left, new EventHandler(this.btn_ulozit_Click));
            this.btn_klin = Tlacidlo("btn_klin", "&Klinické info", DockStyle.Left, new EventHandler(this.btn_klin_Click));
            this.btn_zavriet = Tlacidlo("btn_zavriet", "&Zavrieť", DockStyle.Right, new EventHandler(this.btn_zavriet_Click));
            this.num_sablona = new NumericUpDown();
            this.txt_sablona = new TextBox();
            this.btn_sablona_nacitat = Tlacidlo("btn_sablona_nacitat", "Načítať šablónu", DockStyle.None, new EventHandler(this.btn_sablona_nacitat_Click));
            this.btn_sablona_ulozit = Tlacidlo("btn_sablona_ulozit", "Uložiť šablónu", DockStyle.None, new EventHandler(this.btn_sablona_ulozit_Click));
            ((ISupportInitialize)(this.dgv_testy)).BeginInit();
            ((ISupportInitialize)(this.dgv_material)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label1.Name = "label1";
            this.label1.Padding = new Padding(4);
            this.label1.Size = new Size(960, 30);
            // 
            // dgv_testy
            // 
            this.dgv_testy.AllowUserToAddRows = false;
            this.dgv_testy.AllowUserToDeleteRows = false;
            this.dgv_testy.AllowUserToResizeRows = false;
            this.dgv_testy.BackgroundColor = Color.White;
            this.dgv_testy.Columns.AddRange(new DataGridViewColumn[] {
            Stlpec(new DataGridViewCheckBoxColumn(), "t_vybrat", "", 30, false),
            Stlpec(new DataGridViewTextBoxColumn(), "t_dasta", "DASTA", 0, true),
            Stlpec(new DataGridViewTextBoxColumn(), "t_nazov", "Test", 330, true),
            Stlpec(new DataGridViewTextBoxColumn(), "t_material", "Materiál", 200, true),
            Stlpec(new DataGridViewTextBoxColumn(), "t_materialHodnota", "kód", 0, true)});
            this.dgv_testy.Dock = DockStyle.Fill;
            this.dgv_testy.MultiSelect = false;
            this.dgv_testy.Name = "dgv_testy";
            this.dgv_testy.RowHeadersVisible = false;
            this.dgv_testy.TabIndex = 1;
            // 
            // panel3 (request data)
            // 
            this.label2.Location = new Point(8, 8);
            this.label2.Size = new Size(300, 16);
            this.label2.Text = "Diagnózy";
            this.txt_diagnozy.Location = new Point(8, 26);
            this.txt_diagnozy.Name = "txt_diagnozy";
            this.txt_diagnozy.Size = new Size(310, 20);
            this.label3.Location = new Point(8, 52);
            this.label3.Size = new Size(300, 16);
            this.label3.Text = "Poznámky";
            this.txt_poznamky.Location = new Point(8, 70);
            this.txt_poznamky.Multiline = true;
            this.txt_poznamky.Name = "txt_poznamky";
            this.txt_poznamky.Size = new Size(310, 60);
            this.label4.Location = new Point(8, 136);
            this.label4.Size = new Size(120, 16);
            this.label4.Text = "Čas odberu";
            this.dtp_cas.CustomFormat = "d.M.yyyy HH:mm";
            this.dtp_cas.Format = DateTimePickerFormat.Custom;
            this.dtp_cas.Location = new Point(130, 134);
            this.dtp_cas.Name = "dtp_cas";
            this.dtp_cas.Size = new Size(188, 20);
            this.chk_samoplekar.Location = new Point(8, 160);
            this.chk_samoplekar.Name = "chk_samoplekar";
            this.chk_samoplekar.Size = new Size(150, 20);
            this.chk_samoplekar.Text = "Samoplatca lekár";
            this.chk_samoplpaci.Location = new Point(165, 160);
            this.chk_samoplpaci.Name = "chk_samoplpaci";
            this.chk_samoplpaci.Size = new Size(150, 20);
            this.chk_samoplpaci.Text = "Samoplatca pacient";
            this.dgv_material.AllowUserToAddRows = false;
            this.dgv_material.AllowUserToDeleteRows = false;
            this.dgv_material.AllowUserToResizeRows = false;
            this.dgv_material.BackgroundColor = Color.White;
            this.dgv_material.Columns.AddRange(new DataGridViewColumn[] {
            Stlpec(new DataGridViewTextBoxColumn(), "m_dasta", "DASTA", 0, true),
            Stlpec(new DataGridViewTextBoxColumn(), "m_nazov", "Materiál", 200, true),
            Stlpec(new DataGridViewTextBoxColumn(), "m_hodnota", "Počet", 80, false)});
            this.dgv_material.Location = new Point(8, 186);
            this.dgv_material.Name = "dgv_material";
            this.dgv_material.RowHeadersVisible = false;
            this.dgv_material.Size = new Size(310, 250);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.txt_diagnozy);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.txt_poznamky);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.dtp_cas);
            this.panel3.Controls.Add(this.chk_samoplekar);
            this.panel3.Controls.Add(this.chk_samoplpaci);
            this.panel3.Controls.Add(this.dgv_material);
            this.panel3.Dock = DockStyle.Right;
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(330, 450);
            // 
            // panel2 (templates)
            // 
            this.num_sablona.Location = new Point(8, 10);
            this.num_sablona.Minimum = 1;
            this.num_sablona.Maximum = 99;
            this.num_sablona.Name = "num_sablona";
            this.num_sablona.Size = new Size(50, 20);
            this.txt_sablona.Location = new Point(66, 10);
            this.txt_sablona.MaxLength = 45;
            this.txt_sablona.Name = "txt_sablona";
            this.txt_sablona.Size = new Size(200, 20);
            this.btn_sablona_nacitat.Location = new Point(276, 4);
            this.btn_sablona_ulozit.Location = new Point(392, 4);
            this.panel2.Controls.Add(this.num_sablona);
            this.panel2.Controls.Add(this.txt_sablona);
            this.panel2.Controls.Add(this.btn_sablona_nacitat);
            this.panel2.Controls.Add(this.btn_sablona_ulozit);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(960, 42);
            // 
            // panel1 (buttons; docked left in reverse order of display)
            // 
            this.panel1.Controls.Add(this.btn_klin);
            this.panel1.Controls.Add(this.btn_ulozit);
            this.panel1.Controls.Add(this.btn_odoslat);
            this.panel1.Controls.Add(this.btn_zavriet);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(8);
            this.panel1.Size = new Size(960, 50);
            // 
            // f_ziadanka
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(960, 600);
            this.Controls.Add(this.dgv_testy);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "f_ziadanka";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Laboratórna žiadanka";
            this.Shown += new EventHandler(this.f_ziadanka_Shown);
            ((ISupportInitialize)(this.dgv_testy)).EndInit();
            ((ISupportInitialize)(this.dgv_material)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
