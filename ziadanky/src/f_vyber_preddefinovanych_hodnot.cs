/*
 * Shows a pick list of predefined values for one clinical item and hands the chosen entry back.
 * The constructor splits the '|' list into trimmed, non-empty items and preselects the first one.
 * The select button, a double-click and Enter all go through Vyber, which records an entry only
 * when one is selected. The close button and Escape just close the form, leaving ok false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ziadanky
{
    /// <summary>
    /// Pick list for a clinical value with predefined values. The values come as "value:label"
    /// entries separated by '|'; the chosen entry is returned whole in navrat, and ok is set only
    /// when an entry was chosen.
    /// </summary>
    public class f_vyber_preddefinovanych_hodnot : Form
    {
        /// <summary>
        /// Holds the entry exactly as listed, label included; it stays "" unless ok is true.
        /// </summary>
        public string navrat = "";
        public bool ok = false;

        private IContainer components = null;
        private ListBox listBox1;
        private Panel panel1;
        private Button button1;
        private Button button2;

        public f_vyber_preddefinovanych_hodnot(string pnazov, string phodnoty)
        {
            InitializeComponent();

            Text = pnazov;
            // Empty entries (e.g. a trailing '|') are not offered.
            foreach (string hodnota in phodnoty.Split('|'))
            {
                // Trim runs before the length test, so an entry made only of spaces is dropped
                // too; e.g. "1:áno| |2:nie|" gives two items.
                if (hodnota.Trim().Length > 0)
                {
                    listBox1.Items.Add(hodnota.Trim());
                }
            }
            if (listBox1.Items.Count > 0)
            {
                // Preselecting lets Enter take the first entry at once; with no items nothing is
                // selected and Enter does nothing.
                listBox1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Takes the selected entry; with nothing selected the form stays open.
        /// </summary>
        private void Vyber()
        {
            if (listBox1.SelectedItem != null)
            {
                navrat = listBox1.SelectedItem.ToString();
                ok = true;
                Close();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Vyber();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            Vyber();
        }

        /// <summary>
        /// Returning true consumes Escape and Enter, so the list box and buttons never receive
        /// them.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            if (keyData == Keys.Enter)
            {
                Vyber();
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

        private void InitializeComponent()
        {
            this.listBox1 = new ListBox();
            this.panel1 = new Panel();
            this.button1 = new Button();
            this.button2 = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Dock = DockStyle.Fill;
            this.listBox1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.listBox1.IntegralHeight = false;
            this.listBox1.Name = "listBox1";
            this.listBox1.TabIndex = 1;
            this.listBox1.DoubleClick += new EventHandler(this.listBox1_DoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(8);
            this.panel1.Size = new Size(404, 50);
            this.panel1.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Dock = DockStyle.Left;
            this.button1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button1.Name = "button1";
            this.button1.Size = new Size(91, 34);
            this.button1.TabIndex = 3;
            this.button1.Text = "&Vybrať";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Dock = DockStyle.Right;
            this.button2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button2.Name = "button2";
            this.button2.Size = new Size(91, 34);
            this.button2.TabIndex = 4;
            this.button2.Text = "&Zavrieť";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // f_vyber_preddefinovanych_hodnot
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(404, 300);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "f_vyber_preddefinovanych_hodnot";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
