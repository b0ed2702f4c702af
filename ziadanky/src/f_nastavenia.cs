/*
 * Shows a settings dialog that reads module flags and per-laboratory login credentials from the
 * database through CData, lets the user edit them, and writes them back. The constructor maps
 * stored settings rows onto checkboxes and builds one grid row per laboratory from the credentials
 * table. Each finished cell edit records its row in editovaneRiadky. The save button validates
 * only those rows, writes them, and then saves all six flags. Passwords are masked both in the
 * displayed cells and in the edit box unless f_zobrazit_hesla is checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ziadanky
{
    public class f_nastavenia : Form
    {
        /// <summary>
        /// Indices of grid rows the user finished editing, with no duplicates; only these rows are
        /// validated and saved. The indices stay meaningful because the grid does not let users add
        /// or delete rows.
        /// </summary>
        private List<int> editovaneRiadky = new List<int>();
        public CData data;
        /// <summary>
        /// Set to true in button2_Click once an edited credential row has been passed to the save
        /// call.
        /// </summary>
        public bool ok = false;

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Button button1;
        private Button button2;
        private DataGridView dataGridView1;
        private CheckBox f_zapisat_po;
        private CheckBox f_pod_seba;
        private CheckBox f_zvatsit_font;
        private CheckBox f_zobrazit_mriezku;
        private CheckBox f_vyber_dvojklik;
        private CheckBox f_zobrazit_hesla;
        private CheckBox f_tlacit_iba_vybrate;
        private Label label1;
        private DataGridViewCheckBoxColumn Zapnute;
        private DataGridViewTextBoxColumn laboratorium;
        private DataGridViewTextBoxColumn Login;
        private DataGridViewTextBoxColumn Heslo;
        private DataGridViewTextBoxColumn idlaboratorium;

        public f_nastavenia(List<SLaboratorium> pzoznamLaboratorii, CData pdata)
        {
            InitializeComponent();
            // Only rows whose nazov matches one of six keys are used, and other keys are ignored.
            // obsah goes through Convert.ToInt32 then ToBoolean, so "1" gives checked and "0"
            // gives unchecked, while a non-numeric value throws.
            var ndata = pdata.Query("SELECT * from " + pdata.prm_tabulka + " where t_pro='ZIADANKY'",false);
            if (ndata != null)
            {
                for (int i = 0; i < ndata.Rows.Count; i++)
                {
                    switch (ndata.Rows[i]["nazov"].ToString())
                    {
                           case "DoDekurzu":
                               f_zapisat_po.Checked = Convert.ToBoolean(Convert.ToInt32(ndata.Rows[i]["obsah"]));
                               break;
                           case "Zvatsit":
                               f_zvatsit_font.Checked = Convert.ToBoolean(Convert.ToInt32(ndata.Rows[i]["obsah"]));
                               break;
                           case "Mriezka":
                               f_zobrazit_mriezku.Checked = Convert.ToBoolean(Convert.ToInt32(ndata.Rows[i]["obsah"]));
                               break;
                           case "PodSeba":
                               f_pod_seba.Checked = Convert.ToBoolean(Convert.ToInt32(ndata.Rows[i]["obsah"]));
                               break;
                           case "IbaVybrate":
                               f_tlacit_iba_vybrate.Checked = Convert.ToBoolean(Convert.ToInt32(ndata.Rows[i]["obsah"]));
                               break;
                           case "Dvojklik":
                               f_vyber_dvojklik.Checked = Convert.ToBoolean(Convert.ToInt32(ndata.Rows[i]["obsah"]));
                               break;
                    }
                }
            }
            data = pdata;
            // The whole credentials table is loaded once and scanned again for every laboratory.
            var prihl_udaje = data.Query("select * from ziadanky_prihlasovacie_udaje",false);
            if (pzoznamLaboratorii != null)
            {
                for (int i = 0; i < pzoznamLaboratorii.Count; i++)
                {
                    bool je_to = false;
                    string login = "";
                    string heslo = "";
                    bool zapnute = false;
                    foreach (System.Data.DataRow dr in prihl_udaje.Rows)
                    {
                        // When several rows share an id, login and password come from the last
                        // match. zapnute is never reset inside the loop, so any matching row with
                        // 1 leaves it true.
                        if(pzoznamLaboratorii[i].id == Convert.ToInt32(dr["idlaboratorium"]))
                        {
                            je_to = true;
                            login = dr["login"].ToString();
                            heslo = dr["heslo"].ToString();
                            if (Convert.ToInt32(dr["zapnute"])==1)
                            {
                                zapnute = true;
                            }
                        }
                    }
                    if (je_to)
                    {
                        // Cell order follows the grid columns (enabled flag, name, login,
                        // password, hidden id), and button2_Click reads cells by these indices 0
                        // to 4.
                        dataGridView1.Rows.Add(new object[] { zapnute, pzoznamLaboratorii[i].nazov, login, heslo, pzoznamLaboratorii[i].id.ToString() });
                    }
                    else
                    {
                        dataGridView1.Rows.Add(new object[] { zapnute, pzoznamLaboratorii[i].nazov, "", "", pzoznamLaboratorii[i].id.ToString() });
                    }
                }
            }
        }

        /// <summary>
        /// Closes without saving anything, so ok keeps its value.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Uses two passes so that no credential is written if any edited row is invalid. For
        /// example, login "abc" with an empty password shows a message and sets chyba_udaje. Both
        /// fields empty is accepted, and every invalid row gets its own message.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            bool chyba_udaje = false;
            for (int j = 0; j < dataGridView1.Rows.Count; j++)
            {
                if (editovaneRiadky.Contains(j))
                {
                    string meno_laborata = dataGridView1.Rows[j].Cells[1].Value.ToString();
                    string meno = "";
                    if (dataGridView1.Rows[j].Cells[2].Value != null)
                    {
                        meno = dataGridView1.Rows[j].Cells[2].Value.ToString();
                    }
                    string heslo = "";
                    if (dataGridView1.Rows[j].Cells[3].Value != null)
                    {
                        heslo = dataGridView1.Rows[j].Cells[3].Value.ToString();
                    }
                    if (meno.Trim().Length > 0 && heslo.Trim().Length == 0)
                    {
                        MessageBox.Show("Musí byť zadavné aj prihlasovacie meno aj heslo pre laboratórium " + dataGridView1.Rows[j].Cells[1].Value.ToString() + " , nastavenia nie je možné uložiť","UPOZORNENIE",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                        chyba_udaje = true;
                    }
                    if (meno.Trim().Length == 0 && heslo.Trim().Length > 0)
                    {
                        MessageBox.Show("Musí byť zadavné aj prihlasovacie meno aj heslo pre laboratórium " + dataGridView1.Rows[j].Cells[1].Value.ToString() + " , nastavenia nie je možné uložiť", "UPOZORNENIE", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        chyba_udaje = true;
                    }
                }
            }
            if (!chyba_udaje)
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (editovaneRiadky.Contains(i))
                    {
                        string laboratorium = dataGridView1.Rows[i].Cells[1].Value.ToString();
                        string meno = "";
                        if (dataGridView1.Rows[i].Cells[2].Value != null)
                        {
                            meno = dataGridView1.Rows[i].Cells[2].Value.ToString();
                        }
                        string heslo = "";
                        if (dataGridView1.Rows[i].Cells[3].Value != null)
                        {
                            heslo = dataGridView1.Rows[i].Cells[3].Value.ToString();
                        }
                        int zapnute = 0;
                        if (dataGridView1.Rows[i].Cells[0].Value != null && Convert.ToBoolean(dataGridView1.Rows[i].Cells[0].Value))
                        {
                            zapnute = 1;
                        }
                        // A negative return counts as failure: setting i to RowCount ends the
                        // loop, so later edited rows are not written, and chyba_udaje keeps the
                        // dialog open.
                        if (data.UlozPrihlasovacieUdaje(Convert.ToInt32(dataGridView1.Rows[i].Cells[4].Value), meno, heslo, zapnute) < 0)
                        {
                            i = dataGridView1.RowCount;
                            chyba_udaje = true;
                        }
                        // Set after the call whether or not it succeeded.
                        ok = true;
                    }
                }
            }
            // Runs even when validation failed. Each flag is stored as "1" or "0" in the order
            // DoDekurzu, Zvatsit, Mriezka, Dvojklik, PodSeba, IbaVybrate. The chain stops at the
            // first negative result, leaving the remaining keys unwritten.
            if (data.UlozNastavenia("DoDekurzu", Convert.ToInt32(f_zapisat_po.Checked).ToString()) >= 0)
            {
                if (data.UlozNastavenia("Zvatsit", Convert.ToInt32(f_zvatsit_font.Checked).ToString()) >= 0)
                {
                    if (data.UlozNastavenia("Mriezka", Convert.ToInt32(f_zobrazit_mriezku.Checked).ToString()) >= 0)
                    {
                        if (data.UlozNastavenia("Dvojklik", Convert.ToInt32(f_vyber_dvojklik.Checked).ToString()) >= 0)
                        {
                            if (data.UlozNastavenia("PodSeba", Convert.ToInt32(f_pod_seba.Checked).ToString()) >= 0)
                            {
                                data.UlozNastavenia("IbaVybrate", Convert.ToInt32(f_tlacit_iba_vybrate.Checked).ToString());
                            }
                        }
                    }
                }
            }
            // The dialog stays open after a validation or credential save failure so the user can
            // correct it. A failed flag save does not prevent closing.
            if (!chyba_udaje)
            {
                this.Close();
            }
        }

        private void f_nastavenia_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Escape is caught here, before the focused control sees it, so it closes the dialog
        /// without saving even while a grid cell is being edited.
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

        /// <summary>
        /// Marks the row even if the value did not change.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (!editovaneRiadky.Contains(e.RowIndex))
            {
                editovaneRiadky.Add(e.RowIndex);
            }
        }

        /// <summary>
        /// Removing the handler before adding it keeps it subscribed exactly once, however many
        /// content clicks occur. From the first click on, entering a cell can start editing at
        /// once.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridView1.CellEnter -= new DataGridViewCellEventHandler(myDataGrid_CellEnter);
            dataGridView1.CellEnter += new DataGridViewCellEventHandler(myDataGrid_CellEnter);
        }

        private void myDataGrid_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The checkbox column is excluded, so only text cells open an editor on entry.
            // BeginEdit(false) leaves the existing text unselected.
            if (dataGridView1.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn || dataGridView1.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                dataGridView1.BeginEdit(false);
            }
        }

        /// <summary>
        /// Set in CellBeginEdit, which fires before EditingControlShowing, so the latter knows
        /// which column the editor belongs to. Column 3 is the password column.
        /// </summary>
        private int stlpec_editacia = -1;
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid can reuse the same TextBox for different cells. That is why the flag is
            // also explicitly cleared for other columns; otherwise a login cell edited after a
            // password could appear masked.
            if (stlpec_editacia == 3 && !f_zobrazit_hesla.Checked)
            {
                TextBox txtBox = e.Control as TextBox;
                if (txtBox != null)
                {
                    txtBox.UseSystemPasswordChar = true;
                }
            }
            else
            {
                TextBox txtBox = e.Control as TextBox;
                if (txtBox != null)
                {
                    txtBox.UseSystemPasswordChar = false;
                }
            }
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (!f_zobrazit_hesla.Checked)
            {
                if (e.ColumnIndex == 3)
                {
                    if (e.Value != null)
                    {
                        // Only the displayed text is replaced, so the cell value the save code
                        // reads stays the real password. Length is kept, for example "abc" is
                        // shown as "***".
                        e.Value = new string('*', e.Value.ToString().Length);
                    }
                }
            }
        }

        private void f_zobrazit_hesla_CheckedChanged(object sender, EventArgs e)
        {
            // Repainting makes CellFormatting run again with the new checkbox state.
            dataGridView1.Refresh();
        }

        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            stlpec_editacia = e.ColumnIndex;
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
        /// Three of the flag checkboxes are hidden here, but their values are still loaded and
        /// saved. The order of the grid columns defines the cell indices used elsewhere.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.panel1 = new Panel();
            this.button1 = new Button();
            this.button2 = new Button();
            this.dataGridView1 = new DataGridView();
            this.f_zapisat_po = new CheckBox();
            this.f_pod_seba = new CheckBox();
            this.f_zvatsit_font = new CheckBox();
            this.f_zobrazit_mriezku = new CheckBox();
            this.f_vyber_dvojklik = new CheckBox();
            this.f_zobrazit_hesla = new CheckBox();
            this.f_tlacit_iba_vybrate = new CheckBox();
            this.label1 = new Label();
            this.Zapnute = new DataGridViewCheckBoxColumn();
            this.laboratorium = new DataGridViewTextBoxColumn();
            this.Login = new DataGridViewTextBoxColumn();
            this.Heslo = new DataGridViewTextBoxColumn();
            this.idlaboratorium = new DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 313);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(8);
            this.panel1.Size = new System.Drawing.Size(603, 50);
            this.panel1.TabIndex = 9;
            // 
            // button1
            // 
            this.button1.Dock = DockStyle.Right;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button1.Location = new System.Drawing.Point(504, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(91, 34);
            this.button1.TabIndex = 11;
            this.button1.Text = "&Zavrieť";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Dock = DockStyle.Left;
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button2.Location = new System.Drawing.Point(8, 8);
            this.button2.Margin = new Padding(0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(91, 34);
            this.button2.TabIndex = 7;
            this.button2.Text = "&Uložiť";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Zapnute,
            this.laboratorium,
            this.Login,
            this.Heslo,
            this.idlaboratorium});
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.SkyBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(577, 218);
            this.dataGridView1.TabIndex = 10;
            this.dataGridView1.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            // 
            // f_zapisat_po
            // 
            this.f_zapisat_po.AutoSize = true;
            this.f_zapisat_po.Location = new System.Drawing.Point(12, 236);
            this.f_zapisat_po.Name = "f_zapisat_po";
            this.f_zapisat_po.Size = new System.Drawing.Size(202, 17);
            this.f_zapisat_po.TabIndex = 11;
            this.f_zapisat_po.Text = "Zapísať testy do dekurzu po odoslani";
            this.f_zapisat_po.UseVisualStyleBackColor = true;
            // 
            // f_pod_seba
            // 
            this.f_pod_seba.AutoSize = true;
            this.f_pod_seba.Location = new System.Drawing.Point(12, 256);
            this.f_pod_seba.Name = "f_pod_seba";
            this.f_pod_seba.Size = new System.Drawing.Size(190, 17);
            this.f_pod_seba.TabIndex = 12;
            this.f_pod_seba.Text = "Názvy testov zapisovať pod sebou";
            this.f_pod_seba.UseVisualStyleBackColor = true;
            // 
            // f_zvatsit_font
            // 
            this.f_zvatsit_font.AutoSize = true;
            this.f_zvatsit_font.Location = new System.Drawing.Point(254, 256);
            this.f_zvatsit_font.Name = "f_zvatsit_font";
            this.f_zvatsit_font.Size = new System.Drawing.Size(112, 17);
            this.f_zvatsit_font.TabIndex = 14;
            this.f_zvatsit_font.Text = "Zvatšiť font testov";
            this.f_zvatsit_font.UseVisualStyleBackColor = true;
            this.f_zvatsit_font.Visible = false;
            // 
            // f_zobrazit_mriezku
            // 
            this.f_zobrazit_mriezku.AutoSize = true;
            this.f_zobrazit_mriezku.Location = new System.Drawing.Point(254, 236);
            this.f_zobrazit_mriezku.Name = "f_zobrazit_mriezku";
            this.f_zobrazit_mriezku.Size = new System.Drawing.Size(171, 17);
            this.f_zobrazit_mriezku.TabIndex = 13;
            this.f_zobrazit_mriezku.Text = "Zobraziť mriežku v žiadankách";
            this.f_zobrazit_mriezku.UseVisualStyleBackColor = true;
            this.f_zobrazit_mriezku.Visible = false;
            // 
            // f_vyber_dvojklik
            // 
            this.f_vyber_dvojklik.AutoSize = true;
            this.f_vyber_dvojklik.Location = new System.Drawing.Point(254, 276);
            this.f_vyber_dvojklik.Name = "f_vyber_dvojklik";
            this.f_vyber_dvojklik.Size = new System.Drawing.Size(138, 17);
            this.f_vyber_dvojklik.TabIndex = 15;
            this.f_vyber_dvojklik.Text = "Výber testov dvojklikom";
            this.f_vyber_dvojklik.UseVisualStyleBackColor = true;
            this.f_vyber_dvojklik.Visible = false;
            // 
            // f_zobrazit_hesla
            // 
            this.f_zobrazit_hesla.AutoSize = true;
            this.f_zobrazit_hesla.Location = new System.Drawing.Point(481, 236);
            this.f_zobrazit_hesla.Name = "f_zobrazit_hesla";
            this.f_zobrazit_hesla.Size = new System.Drawing.Size(93, 17);
            this.f_zobrazit_hesla.TabIndex = 16;
            this.f_zobrazit_hesla.Text = "Zobraziť heslá";
            this.f_zobrazit_hesla.UseVisualStyleBackColor = true;
            this.f_zobrazit_hesla.CheckedChanged += new EventHandler(this.f_zobrazit_hesla_CheckedChanged);
            // 
            // f_tlacit_iba_vybrate
            // 
            this.f_tlacit_iba_vybrate.AutoSize = true;
            this.f_tlacit_iba_vybrate.Location = new System.Drawing.Point(481, 256);
            this.f_tlacit_iba_vybrate.Name = "f_tlacit_iba_vybrate";
            this.f_tlacit_iba_vybrate.Size = new System.Drawing.Size(108, 17);
            this.f_tlacit_iba_vybrate.TabIndex = 17;
            this.f_tlacit_iba_vybrate.Text = "Tlačiť iba vybraté";
            this.f_tlacit_iba_vybrate.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label1.Location = new System.Drawing.Point(12, 297);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "verzia 1.3";
            // 
            // Zapnute
            // 
            this.Zapnute.HeaderText = "";
            this.Zapnute.Name = "Zapnute";
            this.Zapnute.Resizable = DataGridViewTriState.True;
            this.Zapnute.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Zapnute.Width = 20;
            // 
            // laboratorium
            // 
            this.laboratorium.HeaderText = "Laboratórium";
            this.laboratorium.Name = "laboratorium";
            this.laboratorium.ReadOnly = true;
            this.laboratorium.Resizable = DataGridViewTriState.True;
            this.laboratorium.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.laboratorium.Width = 250;
            // 
            // Login
            // 
            this.Login.HeaderText = "Login";
            this.Login.MaxInputLength = 45;
            this.Login.Name = "Login";
            this.Login.Resizable = DataGridViewTriState.True;
            this.Login.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Login.Width = 140;
            // 
            // Heslo
            // 
            this.Heslo.HeaderText = "Heslo";
            this.Heslo.MaxInputLength = 45;
            this.Heslo.Name = "Heslo";
            this.Heslo.Resizable = DataGridViewTriState.True;
            this.Heslo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Heslo.Width = 140;
            // 
            // idlaboratorium
            // 
            this.idlaboratorium.HeaderText = "idlaboratorium";
            this.idlaboratorium.Name = "idlaboratorium";
            this.idlaboratorium.Visible = false;
            // 
            // f_nastavenia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 363);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.f_tlacit_iba_vybrate);
            this.Controls.Add(this.f_zobrazit_hesla);
            this.Controls.Add(this.f_vyber_dvojklik);
            this.Controls.Add(this.f_zvatsit_font);
            this.Controls.Add(this.f_zobrazit_mriezku);
            this.Controls.Add(this.f_pod_seba);
            this.Controls.Add(this.f_zapisat_po);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "f_nastavenia";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Nastavenie";
            this.Load += new EventHandler(this.f_nastavenia_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
