/*
 * A patient's request list dialog with two grids: lab request forms at the top and the patient's
 * stored, not deleted requests below. The constructor loads settings first. If they load, it
 * reloads the lab lists and fills both grids; if not, it reports the error and leaves both grids
 * empty. Choosing a form writes its hidden id into id_ziadanky and closes the form, while every
 * other action keeps the dialog open. Opening or deleting a stored request refills the lower grid,
 * and closing the settings dialog refills the upper grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace ziadanky
{
    /// <summary>
    /// The request list of the patient: the request forms of the labs (from the lab service, or
    /// its kept copy) and the patient's stored requests. A new request returns the chosen form id
    /// in id_ziadanky for the host to open with ZobrazZiadanku; a stored one is opened here
    /// through ZobrazZiadankuArchiv. Also deletes requests, prints the daily summary and opens the
    /// settings.
    /// </summary>
    public class f_zoznam : Form
    {
        /// <summary>
        /// Stays 0 unless a form row was chosen through btn_nova_Click; closing by Zavrieť, Escape
        /// or the window frame leaves it at 0.
        /// </summary>
        public int id_ziadanky = 0;

        private CZiadanky ziadanky;
        private CData data;
        private CLabKatalog katalog;
        /// <summary>
        /// The ucty list of these settings filters the labs in NacitajFormulare;
        /// btn_nastavenia_Click replaces the whole value after the settings dialog closes.
        /// </summary>
        private SNastavenia nastavenia;

        private IContainer components = null;
        private Label label1;
        private DataGridView dgv_formulare;
        private DataGridView dgv_ziadanky;
        private Panel panel1;
        private Panel panel2;
        private Button btn_nova;
        private Button btn_otvorit;
        private Button btn_vymazat;
        private Button btn_sumar;
        private Button btn_nastavenia;
        private Button btn_zavriet;
        private DateTimePicker dtp_datum;
        private ComboBox cmb_ambul;
        private CheckBox chk_vsetko;
        private CheckBox chk_pacient;

        /// <summary>
        /// pdata supplies the database access, patient, doctor and lab list; poffline_adresar goes
        /// only to the CLabKatalog that fetches each lab's form XML.
        /// </summary>
        public f_zoznam(CZiadanky pdata, string poffline_adresar)
        {
            InitializeComponent();

            ziadanky = pdata;
            data = pdata.data;
            katalog = new CLabKatalog(pdata, poffline_adresar);

            label1.Text = pdata.pacient.priezvisko + " " + pdata.pacient.meno + ", " + pdata.pacient.rodnecislo + " - " + pdata.lekar.priezvisko + " " + pdata.lekar.meno + " (" + pdata.lekar.kodLek + ")";

            // "Spolu" sits at index 0 and is preselected; the summary passes cmb_ambul.Text, so it
            // receives either this literal text or one of the doctor's ambulance codes.
            cmb_ambul.Items.Add("Spolu");
            foreach (string kod in pdata.lekar.kodyAmbulancie)
            {
                cmb_ambul.Items.Add(kod);
            }
            cmb_ambul.SelectedIndex = 0;

            // The probe of NacitajNastavenia creates the schema on first use.
            nastavenia = data.NacitajNastavenia();
            // On failure the constructor returns early: Oprava and both list loads are skipped,
            // yet the caller can still show the empty form.
            if (nastavenia == null)
            {
                MessageBox.Show("Nepodarilo sa pripojiť k databáze žiadaniek", "Elektronické žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Runs only after the settings loaded, and before either grid is filled.
            data.Oprava();

            NacitajFormulare();
            NacitajZiadanky();
        }

        /// <summary>
        /// Lists the request forms of every lab of the init XML. When any lab login is switched on
        /// in the settings, only the labs with one are listed. Each lab is recorded (or renamed) in
        /// ziadanky_laboratorium under the name the service gives.
        /// </summary>
        private void NacitajFormulare()
        {
            dgv_formulare.Rows.Clear();
            if (ziadanky.zoznamIP == null)
            {
                return;
            }
            foreach (SIP lab in ziadanky.zoznamIP)
            {
                // With no accounts every lab passes; with, for example, accounts for two labs,
                // only those two are listed.
                if (nastavenia.ucty.Count > 0 && nastavenia.Ucet(lab.id) == null)
                {
                    continue;
                }
                // A lab whose XML is missing or has no root element is skipped entirely, so it is
                // neither listed nor recorded in ziadanky_laboratorium.
                XmlDocument doc = katalog.ZiadankyLab(lab.id);
                if (doc == null || doc.DocumentElement == null)
                {
                    continue;
                }
                string nazovLab = CLabKatalog.Atribut(doc.DocumentElement, "nazov");

                // If this query fails and returns null, neither branch runs, but the lab's forms
                // are still listed below.
                DataTable lab_db = CLabKatalog.Nacitaj(data, "select nazov from ziadanky_laboratorium where idziadanky_laboratorium=@idziadanky_laboratorium", "idziadanky_laboratorium", lab.id);
                if (lab_db != null && lab_db.Rows.Count == 0)
                {
                    data.PridajLaboratorium(lab.id, nazovLab);
                }
                else if (lab_db != null && lab_db.Rows[0]["nazov"].ToString() != nazovLab)
                {
                    data.UpravLaboratorium(lab.id, nazovLab);
                }

                foreach (XmlNode z in doc.DocumentElement.SelectNodes("ziadanka"))
                {
                    // Values follow the column order f_lab, f_nazov, f_verzia, f_id, f_idlab; the
                    // last two are hidden by their zero width in Mriezka.
                    dgv_formulare.Rows.Add(nazovLab, CLabKatalog.Atribut(z, "nazov"), CLabKatalog.Atribut(z, "verzia"), Convert.ToInt32(CLabKatalog.Atribut(z, "id")), lab.id);
                }
            }
        }

        /// <summary>
        /// The patient's stored requests that are not deleted, newest first.
        /// </summary>
        private void NacitajZiadanky()
        {
            dgv_ziadanky.Rows.Clear();
            // The left join keeps requests whose form is missing from ziadanky_ziadanka, showing
            // an empty name. Sorting by autoid0 descending gives newest first, and the vymazana
            // filter drops rows marked by VymazZiadanku.
            DataTable dt = CLabKatalog.Nacitaj(data, "select o.autoid0, o.vytvorena, o.odoslane, z.nazov, o.diagnozy, o.idnavrat from ziadanky_odoslane_s o left join ziadanky_ziadanka z on z.idziadanky_ziadanka=o.id_ziad where o.rc=@rc and o.vymazana is null order by o.autoid0 desc", "rc", ziadanky.pacient.rodnecislo);
            if (dt == null)
            {
                MessageBox.Show("Nepodarilo sa načítať žiadanky: " + data.sql_vynimka.Message, "Elektronické žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (DataRow r in dt.Rows)
            {
                // A null sent time marks an unsent request and shows "rozpracovaná"; both times
                // use the d.M.yyyy HH:mm format, which has no leading zero on the day or month.
                string odoslane = r["odoslane"] == DBNull.Value ? "rozpracovaná" : Convert.ToDateTime(r["odoslane"]).ToString("d.M.yyyy HH:mm");
                dgv_ziadanky.Rows.Add(Convert.ToInt32(r["autoid0"]), Convert.ToDateTime(r["vytvorena"]).ToString("d.M.yyyy HH:mm"), odoslane, r["nazov"].ToString(), r["diagnozy"].ToString(), r["idnavrat"].ToString());
            }
        }

        private void btn_nova_Click(object sender, EventArgs e)
        {
            if (dgv_formulare.CurrentRow == null)
            {
                MessageBox.Show("Vyberte žiadanku laboratória", "Elektronické žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Reads the hidden f_id column by name, so renaming that column in InitializeComponent
            // breaks this lookup.
            id_ziadanky = Convert.ToInt32(dgv_formulare.CurrentRow.Cells["f_id"].Value);
            Close();
        }

        private void btn_otvorit_Click(object sender, EventArgs e)
        {
            if (dgv_ziadanky.CurrentRow == null)
            {
                return;
            }
            // The list is refilled after the viewer returns so that any change made there shows
            // up.
            ziadanky.ZobrazZiadankuArchiv(Convert.ToInt32(dgv_ziadanky.CurrentRow.Cells["z_autoid0"].Value));
            NacitajZiadanky();
        }

        private void btn_vymazat_Click(object sender, EventArgs e)
        {
            if (dgv_ziadanky.CurrentRow == null)
            {
                return;
            }
            if (MessageBox.Show("Vymazať vybratú žiadanku ?", "Elektronické žiadanky", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                data.VymazZiadanku(Convert.ToInt32(dgv_ziadanky.CurrentRow.Cells["z_autoid0"].Value));
                // Reloading makes the deleted row disappear, because the query skips rows with
                // vymazana set.
                NacitajZiadanky();
            }
        }

        /// <summary>
        /// The daily summary of the lab of the selected form. The requests it lists are stamped as
        /// printed (UlozTlac) when the user confirms it was printed.
        /// </summary>
        private void btn_sumar_Click(object sender, EventArgs e)
        {
            if (dgv_formulare.CurrentRow == null)
            {
                MessageBox.Show("Vyberte žiadanku laboratória", "Elektronické žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // f_html_tlac writes its barcodes and page copy into TEMP of the working directory.
            Directory.CreateDirectory("TEMP");
            // Passes only the date part, the lab's display name from f_lab rather than its id,
            // both checkboxes, and the ambulance text.
            f_html_tlac frm = new f_html_tlac(ziadanky, dtp_datum.Value.Date, dgv_formulare.CurrentRow.Cells["f_lab"].Value.ToString(), chk_vsetko.Checked, chk_pacient.Checked, cmb_ambul.Text);
            frm.ShowDialog();
            // The question is asked only when the summary collected requests; all of them get the
            // same stamp time.
            if (frm.zoznamTlacene.Count > 0 && MessageBox.Show("Označiť žiadanky zo sumáru ako vytlačené ?", "Elektronické žiadanky", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                data.UlozTlac(frm.zoznamTlacene, DateTime.Now);
            }
        }

        private void btn_nastavenia_Click(object sender, EventArgs e)
        {
            List<SLaboratorium> laboratoria = new List<SLaboratorium>();
            // Built from the table NacitajFormulare fills, so only labs listed at least once
            // appear in the settings.
            DataTable dt = data.Query("select idziadanky_laboratorium, nazov from ziadanky_laboratorium order by nazov", false);
            if (dt != null)
            {
                foreach (DataRow r in dt.Rows)
                {
                    laboratoria.Add(new SLaboratorium(Convert.ToInt32(r["idziadanky_laboratorium"]), r["nazov"].ToString()));
                }
            }
            f_nastavenia frm = new f_nastavenia(laboratoria, data);
            frm.ShowDialog();
            // Keeps the previous settings if the reload returns null; the forms are reloaded
            // because the account filter may have changed.
            nastavenia = data.NacitajNastavenia() ?? nastavenia;
            NacitajFormulare();
        }

        private void btn_zavriet_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgv_formulare_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header gives row index -1 and is ignored.
            if (e.RowIndex >= 0)
            {
                btn_nova_Click(sender, e);
            }
        }

        private void dgv_ziadanky_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                btn_otvorit_Click(sender, e);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form from any focused control, leaving id_ziadanky unchanged.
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
        /// Builds a read-only, full-row-select grid from three parallel arrays indexed together, so
        /// all three must be the same length. A width of 0 hides a column, which is how the id
        /// columns read by the handlers stay invisible.
        /// </summary>
        private static DataGridView Mriezka(string pnazov, string[] pstlpce, string[] phlavicky, int[] psirky)
        {
            DataGridView g = new DataGridView();
            g.AllowUserToAddRows = false;
            g.AllowUserToDeleteRows = false;
            g.AllowUserToResizeRows = false;
            g.BackgroundColor = Color.White;
            g.ReadOnly = true;
            g.MultiSelect = false;
            g.RowHeadersVisible = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.Name = pnazov;
            for (int i = 0; i < pstlpce.Length; i++)
            {
                DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
                c.Name = pstlpce[i];
                c.HeaderText = phlavicky[i];
                // Width is assigned only when positive, because setting it below the column's
                // MinimumWidth throws; hidden columns keep the default width.
                if (psirky[i] > 0) c.Width = psirky[i];
                c.Visible = psirky[i] > 0;
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                g.Columns.Add(c);
            }
            return g;
        }

        /// <summary>
        /// Each button gets a fixed 100 by 34 size, and its click handler is attached here, so
        /// InitializeComponent needs no separate wiring.
        /// </summary>
        private static Button Tlacidlo(string pnazov, string ptext, DockStyle pdock, EventHandler pklik)
        {
            Button b = new Button();
            b.Name = pnazov;
            b.Text = ptext;
            b.Dock = pdock;
            b.Size = new Size(100, 34);
            b.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            b.UseVisualStyleBackColor = true;
            b.Click += pklik;
            return b;
        }

        /// <summary>
        /// Docked controls are laid out starting from the last one added. panel1 takes the very
        /// bottom, panel2 sits above it, label1 takes the top, dgv_formulare sits under the label,
        /// and dgv_ziadanky, added first, fills the rest. Changing the order of the Controls.Add
        /// calls changes this stack.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.dgv_formulare = Mriezka("dgv_formulare", new[] { "f_lab", "f_nazov", "f_verzia", "f_id", "f_idlab" }, new[] { "Laboratórium", "Žiadanka", "Verzia", "id", "idlab" }, new[] { 250, 400, 80, 0, 0 });
            this.dgv_ziadanky = Mriezka("dgv_ziadanky", new[] { "z_autoid0", "z_vytvorena", "z_odoslane", "z_nazov", "z_diagnozy", "z_idnavrat" }, new[] { "autoid0", "Vytvorená", "Odoslaná", "Žiadanka", "Diagnózy", "Číslo" }, new[] { 0, 130, 130, 250, 150, 140 });
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.btn_nova = Tlacidlo("btn_nova", "&Nová žiadanka", DockStyle.Left, new EventHandler(this.btn_nova_Click));
            this.btn_otvorit = Tlacidlo("btn_otvorit", "&Otvoriť", DockStyle.Left, new EventHandler(this.btn_otvorit_Click));
            this.btn_vymazat = Tlacidlo("btn_vymazat", "&Vymazať", DockStyle.Left, new EventHandler(this.btn_vymazat_Click));
            this.btn_sumar = Tlacidlo("btn_sumar", "&Sumár", DockStyle.Left, new EventHandler(this.btn_sumar_Click));
            this.btn_nastavenia = Tlacidlo("btn_nastavenia", "Nas&tavenia", DockStyle.Left, new EventHandler(this.btn_nastavenia_Click));
            this.btn_zavriet = Tlacidlo("btn_zavriet", "&Zavrieť", DockStyle.Right, new EventHandler(this.btn_zavriet_Click));
            this.dtp_datum = new DateTimePicker();
            this.cmb_ambul = new ComboBox();
            this.chk_vsetko = new CheckBox();
            this.chk_pacient = new CheckBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label1.Name = "label1";
            this.label1.Padding = new Padding(4);
            this.label1.Size = new Size(900, 30);
            // 
            // dgv_formulare
            // 
            this.dgv_formulare.Dock = DockStyle.Top;
            this.dgv_formulare.Size = new Size(900, 200);
            this.dgv_formulare.TabIndex = 1;
            this.dgv_formulare.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv_formulare_CellDoubleClick);
            // 
            // dgv_ziadanky
            // 
            this.dgv_ziadanky.Dock = DockStyle.Fill;
            this.dgv_ziadanky.TabIndex = 2;
            this.dgv_ziadanky.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv_ziadanky_CellDoubleClick);
            // 
            // panel2 (daily summary choices)
            // 
            this.dtp_datum.Format = DateTimePickerFormat.Short;
            this.dtp_datum.Location = new Point(8, 8);
            this.dtp_datum.Name = "dtp_datum";
            this.dtp_datum.Size = new Size(110, 20);
            this.cmb_ambul.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_ambul.Location = new Point(130, 8);
            this.cmb_ambul.Name = "cmb_ambul";
            this.cmb_ambul.Size = new Size(120, 21);
            this.chk_vsetko.AutoSize = true;
            this.chk_vsetko.Location = new Point(265, 10);
            this.chk_vsetko.Name = "chk_vsetko";
            this.chk_vsetko.Text = "aj už vytlačené";
            this.chk_pacient.AutoSize = true;
            this.chk_pacient.Location = new Point(400, 10);
            this.chk_pacient.Name = "chk_pacient";
            this.chk_pacient.Text = "iba aktuálny pacient";
            this.panel2.Controls.Add(this.dtp_datum);
            this.panel2.Controls.Add(this.cmb_ambul);
            this.panel2.Controls.Add(this.chk_vsetko);
            this.panel2.Controls.Add(this.chk_pacient);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(900, 36);
            // 
            // panel1 (buttons; docked left in reverse order of display)
            // 
            this.panel1.Controls.Add(this.btn_nastavenia);
            this.panel1.Controls.Add(this.btn_sumar);
            this.panel1.Controls.Add(this.btn_vymazat);
            this.panel1.Controls.Add(this.btn_otvorit);
            this.panel1.Controls.Add(this.btn_nova);
            this.panel1.Controls.Add(this.btn_zavriet);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(8);
            this.panel1.Size = new Size(900, 50);
            // 
            // f_zoznam
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(900, 560);
            this.Controls.Add(this.dgv_ziadanky);
            this.Controls.Add(this.dgv_formulare);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "f_zoznam";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Elektronické žiadanky";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
