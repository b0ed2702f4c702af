using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WPF = SelroLor.Wpf;

namespace SelroLor.Wpf.Ax
{
    partial class ActionPoint
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent ()
        {
            this.WpfElementHost = new System.Windows.Forms.Integration.ElementHost ();
            this.ActionPointWpf = new WPF.ActionPoint ();
            this.SuspendLayout ();
            // 
            // WpfElementHost
            // 
            this.WpfElementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WpfElementHost.Font = new System.Drawing.Font ("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(238)));
            this.WpfElementHost.Location = new System.Drawing.Point (0, 0);
            this.WpfElementHost.Name = "WpfElementHost";
            this.WpfElementHost.Size = new System.Drawing.Size (150, 150);
            this.WpfElementHost.TabIndex = 0;
            this.WpfElementHost.TabStop = false;
            this.WpfElementHost.Text = "elementHost1";
            this.WpfElementHost.Child = ActionPointWpf;
            // 
            // ActionPoint
            // 
            this.Controls.Add (this.WpfElementHost);
            this.Name = "ActionPoint";
            this.ResumeLayout (false);
        }
        #endregion Component Designer generated code
        public System.Windows.Forms.Integration.ElementHost WpfElementHost;
        public WPF.ActionPoint ActionPointWpf;
    }
}
