/*
 * A dialog for entering clinical values. Each SKlinickeInfo passed in becomes a grid row of name,
 * value, picker button and unit, plus two hidden columns for the allowed values and dasta. Rows
 * that have allowed values are read-only and are filled through the picker dialog, which keeps the
 * text before the first colon of the chosen entry. After construction, each value change is
 * checked against the allowed list, and required rows are repainted yellow while they are empty.
 * Save copies the grid back into navrat in row order and sets ok, while closing by button or
 * Escape leaves ok false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ziadanky
{
    public class f_klinicke_informacie : Form
    {
        /// <summary>
        /// Null until Save is pressed; after that it holds one entry per grid row, in display
        /// order.
        /// </summary>
        public List<SKlinickeInfo> navrat = null;
        /// <summary>
        /// Names of the required clinical items; rows with these names are highlighted while their
        /// value is empty.
        /// </summary>
        private List<string> pozadovaneKI = null;

        public bool ok = false;

        private IContainer components = null;
        private DataGridView dataGridView1;
        private Panel panel1;
        private Button button2;
        private Button button3;
        private DataGridViewTextBoxColumn Názov;
        private DataGridViewTextBoxColumn Hodnota;
        private DataGridViewButtonColumn Výber;
        private DataGridViewTextBoxColumn Jednotka;
        private DataGridViewTextBoxColumn povoleneHodnoty;
        private DataGridViewTextBoxColumn dasta;

        public f_klinicke_informacie(List<SKlinickeInfo> pki_kody, List<string> ppozadovaneKI, int pvyska, int pvaha)
        {
            InitializeComponent();

            pozadovaneKI = ppozadovaneKI;
            // Mono raises CellValueChanged inside Rows.Add, before the row's other cells hold
            // their values; the handler is attached again once the rows are in.
            dataGridView1.CellValueChanged -= new DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            if (pki_kody!=null)
            {
				for (int i = 0; i < pki_kody.Count; i++)
				{
					if (pki_kody[i].povoleneHodnoty.Length > 0)
					{
						// The assignment expression evaluates to the string "...", so that text,
						// not a Button, becomes the value of the Výber cell; rows without allowed
						// values get "".
						dataGridView1.Rows.Add(pki_kody[i].nazov, pki_kody[i].hodnota, new Button().Text = "...", pki_kody[i].jednotka, pki_kody[i].povoleneHodnoty, pki_kody[i].dasta);
						// Read-only stops the user from typing here, so the value can only come
						// from the picker.
						dataGridView1.Rows[dataGridView1.RowCount - 1].ReadOnly = true;
					}
					else
					{
						dataGridView1.Rows.Add(pki_kody[i].nazov, pki_kody[i].hodnota, new Button().Text = "", pki_kody[i].jednotka, pki_kody[i].povoleneHodnoty, pki_kody[i].dasta);
					}

				}
			}
            dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);

            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {

                // First highlight: a row with a required name and an empty value turns yellow.
                // Later repaints happen in CellValueChanged.
                if (ppozadovaneKI.Contains(dataGridView1.Rows[i].Cells[0].Value.ToString()) && dataGridView1.Rows[i].Cells[1].Value.ToString().Length == 0)
                {
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Yellow;
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void f_klinicke_informacie_Load(object sender, EventArgs e)
        {
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog without setting ok, so ok stays false unless Save ran.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            // Reacts only to the button column and ignores header clicks (row −1).
            if (grid.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
            {
                if (dataGridView1.Rows[e.RowIndex].Cells["povoleneHodnoty"].Value.ToString().Length > 0)
                {

                    f_vyber_preddefinovanych_hodnot frm = new f_vyber_preddefinovanych_hodnot(dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString(),
                        dataGridView1.Rows[e.RowIndex].Cells["povoleneHodnoty"].Value.ToString());

                    frm.ShowDialog();

                    if (frm.ok)
                    {
                        // The picker returns an entry such as "B: text two", and only the part
                        // before the first colon, "B", is stored. Setting it raises
                        // CellValueChanged, which checks the row again.
                        dataGridView1.Rows[e.RowIndex].Cells[1].Value = frm.navrat.Substring(0, frm.navrat.IndexOf(':')).Trim();
                    }
                }
                else
                {
                    MessageBox.Show("Nie su definované predvolené hodnoty");
                }
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            MessageBox.Show("HEHE");
        }

        private void button2_Click(object sender, EventArgs e)
        {
            MessageBox.Show("HEHE");
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Allowed values are '|'-separated "code:text" entries in hidden column 4; e.g. with
            // "A:text one|B:text two", the value B matches and C does not.
            if (e.RowIndex >= 0 && dataGridView1.Rows[e.RowIndex].Cells[4].Value.ToString().Length > 0)
            {
                string[] strs = dataGridView1.Rows[e.RowIndex].Cells[4].Value.ToString().Split('|');

                bool je = false;
                for (int i = 0; i < strs.Length; i++)
                {
                    if (dataGridView1.Rows[e.RowIndex].Cells[1].Value == null)
					{
                        // A null value is turned into "" so the comparisons below can call
                        // ToString.
                        dataGridView1.Rows[e.RowIndex].Cells[1].Value = "";
                    }
                    if (dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString().Trim() == strs[i].Substring(0, strs[i].IndexOf(':')).Trim())
                    {
                        je = true;
                    }
                }

                if (dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString().Length > 0 && je == false)
                {
                    // Clearing raises CellValueChanged again; in that nested call the value is
                    // empty, so nothing is cleared twice and the recursion stops.
                    dataGridView1.Rows[e.RowIndex].Cells[1].Value = "";
                    MessageBox.Show("Hodnota mimo povolený rozsah");
                }
            }

            // Repaints every required row: yellow when its value is null or empty, white once it
            // is filled. Rows that aren't required keep their colour.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (pozadovaneKI.Contains(dataGridView1.Rows[i].Cells[0].Value.ToString()))
                {
                    if (dataGridView1.Rows[i].Cells[1].Value == null)
                    {
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Yellow;
                    }
                    else if (dataGridView1.Rows[i].Cells[1].Value.ToString().Length == 0)
                    {
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Yellow;
                    }
                    else
                    {
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.White;
                    }
                }
            }
        }

        private void dataGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A left click on a cell starts editing at once, with BeginEdit(true) selecting
                // the text; a click anywhere else ends and commits the current edit.
                var daco = dataGridView1.HitTest(e.X, e.Y);

                if (daco.Type == DataGridViewHitTestType.Cell)
                {
                    dataGridView1.BeginEdit(true);
                }
                else
                {
                    dataGridView1.EndEdit();
                }
            }
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void f_klinicke_informacie_Shown(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count > 0)
            {
                // Moves focus to the value column of the first row so typing starts there.
                dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[1];
            }
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            navrat = new List<SKlinickeInfo>();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
				// Null values become "" so the ToString calls below don't fail, and navrat holds
				// empty strings instead of nulls.
				if (dataGridView1.Rows[i].Cells["Hodnota"].Value == null)
				{
					dataGridView1.Rows[i].Cells["Hodnota"].Value=  "";
				}

				// Cells are read by column name except the name at index 0; the constructor gets
				// name, dasta, value, allowed values and unit, in that order.
				navrat.Add(new SKlinickeInfo(dataGridView1.Rows[i].Cells[0].Value.ToString(),
				   dataGridView1.Rows[i].Cells["dasta"].Value.ToString(),
				   dataGridView1.Rows[i].Cells["Hodnota"].Value.ToString(),
				dataGridView1.Rows[i].Cells["povoleneHodnoty"].Value.ToString(),
				dataGridView1.Rows[i].Cells["jednotka"].Value.ToString()));
            }
            ok = true;
            Close();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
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
        /// Column order matters, since other methods read Názov as index 0, Hodnota as 1 and
        /// povoleneHodnoty as 4. Save is button3 and Close is button2, both wired to the _1
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.Názov = new DataGridViewTextBoxColumn();
            this.Hodnota = new DataGridViewTextBoxColumn();
            this.Výber = new DataGridViewButtonColumn();
            this.Jednotka = new DataGridViewTextBoxColumn();
            this.povoleneHodnoty = new DataGridViewTextBoxColumn();
            this.dasta = new DataGridViewTextBoxColumn();
            this.panel1 = new Panel();
            this.button2 = new Button();
            this.button3 = new Button();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Názov,
            this.Hodnota,
            this.Výber,
            this.Jednotka,
            this.povoleneHodnoty,
            this.dasta});
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = Color.SkyBlue;
            cellStyle.SelectionForeColor = SystemColors.ControlText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = cellStyle;
            this.dataGridView1.Location = new Point(12, 12);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(676, 303);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGridView1.MouseUp += new MouseEventHandler(this.dataGridView1_MouseUp);
            // 
            // Názov
            // 
            this.Názov.FillWeight = 150F;
            this.Názov.HeaderText = "Názov";
            this.Názov.MaxInputLength = 45;
            this.Názov.Name = "Názov";
            this.Názov.ReadOnly = true;
            this.Názov.Width = 200;
            // 
            // Hodnota
            // 
            this.Hodnota.FillWeight = 150F;
            this.Hodnota.HeaderText = "Hodnota";
            this.Hodnota.Name = "Hodnota";
            this.Hodnota.Width = 200;
            // 
            // Výber
            // 
            this.Výber.HeaderText = "";
            this.Výber.Name = "Výber";
            this.Výber.Width = 30;
            // 
            // Jednotka
            // 
            this.Jednotka.HeaderText = "Jednotka";
            this.Jednotka.Name = "Jednotka";
            this.Jednotka.ReadOnly = true;
            this.Jednotka.Resizable = DataGridViewTriState.True;
            this.Jednotka.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Jednotka.Width = 200;
            // 
            // povoleneHodnoty
            // 
            this.povoleneHodnoty.HeaderText = "povoleneHodnoty";
            this.povoleneHodnoty.Name = "povoleneHodnoty";
            this.povoleneHodnoty.ReadOnly = true;
            this.povoleneHodnoty.Visible = false;
            // 
            // dasta
            // 
            this.dasta.HeaderText = "dasta";
            this.dasta.Name = "dasta";
            this.dasta.ReadOnly = true;
            this.dasta.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 316);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(8);
            this.panel1.Size = new Size(702, 50);
            this.panel1.TabIndex = 14;
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            // 
            // button2
            // 
            this.button2.Dock = DockStyle.Right;
            this.button2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button2.Location = new Point(603, 8);
            this.button2.Name = "button2";
            this.button2.Size = new Size(91, 34);
            this.button2.TabIndex = 11;
            this.button2.Text = "&Zavrieť";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click_1);
            // 
            // button3
            // 
            this.button3.Dock = DockStyle.Left;
            this.button3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button3.Location = new Point(8, 8);
            this.button3.Margin = new Padding(0);
            this.button3.Name = "button3";
            this.button3.Size = new Size(91, 34);
            this.button3.TabIndex = 7;
            this.button3.Text = "&Uložiť";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click_1);
            // 
            // f_klinicke_informacie
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(702, 366);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dataGridView1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "f_klinicke_informacie";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Klinické informácie";
            this.Load += new EventHandler(this.f_klinicke_informacie_Load);
            this.Shown += new EventHandler(this.f_klinicke_informacie_Shown);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
