/*
 * A fixed-size dialog built in InitializeComponent. The constructor then puts the mode into both
 * the title and the label, and OK, also reached with Enter as the AcceptButton, closes it.
 */
using System;
using System.Windows.Forms;

namespace Obmemex.MBED.Bluetooth
{
    /// <summary>
    /// Modal note shown when the user picks a mode: the module itself must be switched to it.
    /// </summary>
    public partial class BlueModeForm : Form
    {
        public BlueModeForm(string sMode)
        {
            InitializeComponent();
            this.Text = sMode;
            this.labelMode.Text = "Switch the Bluetooth module to " + sMode + ".";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.labelMode = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMode
            // 
            this.labelMode.AutoSize = true;
            this.labelMode.Location = new System.Drawing.Point(12, 15);
            this.labelMode.Name = "labelMode";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(105, 45);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // BlueModeForm
            // 
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(284, 80);
            this.Controls.Add(this.labelMode);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BlueModeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.Button buttonOK;
        #endregion
    }
}
