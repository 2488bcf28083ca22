namespace Obmemex.MBED.Bluetooth
{
    partial class BluetoothCMDUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxATparam3 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxATparam2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxATparam = new System.Windows.Forms.TextBox();
            this.textBoxINFO = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.textBoxSerialOUT = new System.Windows.Forms.TextBox();
            this.buttonATCmd = new System.Windows.Forms.Button();
            this.comboBoxTextAT = new System.Windows.Forms.ComboBox();
            this.buttonSend = new System.Windows.Forms.Button();
            this.textBoxChar = new System.Windows.Forms.TextBox();
            this.oContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.oContextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.textBoxATparam3);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBoxATparam2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBoxATparam);
            this.groupBox1.Controls.Add(this.textBoxINFO);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.textBoxSerialOUT);
            this.groupBox1.Controls.Add(this.buttonATCmd);
            this.groupBox1.Controls.Add(this.comboBoxTextAT);
            this.groupBox1.Controls.Add(this.buttonSend);
            this.groupBox1.Controls.Add(this.textBoxChar);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(746, 428);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Bluetooth";
            // 
            // textBoxATparam3
            // 
            this.textBoxATparam3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxATparam3.Enabled = false;
            this.textBoxATparam3.Location = new System.Drawing.Point(512, 49);
            this.textBoxATparam3.Name = "textBoxATparam3";
            this.textBoxATparam3.Size = new System.Drawing.Size(33, 20);
            this.textBoxATparam3.TabIndex = 82;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(480, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 13);
            this.label5.TabIndex = 81;
            this.label5.Text = "P3:";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(412, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 13);
            this.label4.TabIndex = 80;
            this.label4.Text = "P2:";
            // 
            // textBoxATparam2
            // 
            this.textBoxATparam2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxATparam2.Enabled = false;
            this.textBoxATparam2.Location = new System.Drawing.Point(441, 49);
            this.textBoxATparam2.Name = "textBoxATparam2";
            this.textBoxATparam2.Size = new System.Drawing.Size(33, 20);
            this.textBoxATparam2.TabIndex = 79;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(308, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 78;
            this.label3.Text = "P1:";
            // 
            // textBoxATparam
            // 
            this.textBoxATparam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxATparam.Enabled = false;
            this.textBoxATparam.Location = new System.Drawing.Point(337, 49);
            this.textBoxATparam.Name = "textBoxATparam";
            this.textBoxATparam.Size = new System.Drawing.Size(69, 20);
            this.textBoxATparam.TabIndex = 77;
            // 
            // textBoxINFO
            // 
            this.textBoxINFO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxINFO.Enabled = false;
            this.textBoxINFO.Location = new System.Drawing.Point(7, 75);
            this.textBoxINFO.Name = "textBoxINFO";
            this.textBoxINFO.Size = new System.Drawing.Size(538, 20);
            this.textBoxINFO.TabIndex = 76;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.radioButton2);
            this.groupBox2.Controls.Add(this.radioButton1);
            this.groupBox2.Location = new System.Drawing.Point(618, 170);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(122, 72);
            this.groupBox2.TabIndex = 75;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Mode";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(6, 42);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(69, 17);
            this.radioButton2.TabIndex = 24;
            this.radioButton2.Text = "AT Mode";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(6, 19);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(112, 17);
            this.radioButton1.TabIndex = 23;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Transparent Mode";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            // 
            // textBoxSerialOUT
            // 
            this.textBoxSerialOUT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSerialOUT.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxSerialOUT.ContextMenuStrip = this.oContextMenuStrip1;
            this.textBoxSerialOUT.Location = new System.Drawing.Point(6, 101);
            this.textBoxSerialOUT.Multiline = true;
            this.textBoxSerialOUT.Name = "textBoxSerialOUT";
            this.textBoxSerialOUT.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxSerialOUT.Size = new System.Drawing.Size(606, 321);
            this.textBoxSerialOUT.TabIndex = 69;
            // 
            // buttonATCmd
            // 
            this.buttonATCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonATCmd.Enabled = false;
            this.buttonATCmd.Location = new System.Drawing.Point(551, 50);
            this.buttonATCmd.Name = "buttonATCmd";
            this.buttonATCmd.Size = new System.Drawing.Size(61, 19);
            this.buttonATCmd.TabIndex = 74;
            this.buttonATCmd.Text = "Send";
            this.buttonATCmd.UseVisualStyleBackColor = true;
            this.buttonATCmd.Click += new System.EventHandler(this.buttonATCmd_Click);
            // 
            // comboBoxTextAT
            // 
            this.comboBoxTextAT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxTextAT.Enabled = false;
            this.comboBoxTextAT.FormattingEnabled = true;
            this.comboBoxTextAT.Items.AddRange(new object[] {
            "AT",
            "AT+VERSION?",
            "AT+ADDR?",
            "AT+NAME?",
            "AT+NAME = <Param>",
            "AT+ROLE?",
            "AT+ROLE = <Param>",
            "AT+UART?",
            "AT+UART = <Param>,<Param2>,<Param3>",
            "AT+CLASS?",
            "AT+CMODE?",
            "AT+CMODE = <Param>",
            "AT+BIND?",
            "AT+BIND = <Param>",
            "AT+PIO = <Param>,<Param2>",
            "AT+STATE?",
            "AT+ORGL"});
            this.comboBoxTextAT.Location = new System.Drawing.Point(7, 48);
            this.comboBoxTextAT.Name = "comboBoxTextAT";
            this.comboBoxTextAT.Size = new System.Drawing.Size(295, 21);
            this.comboBoxTextAT.TabIndex = 73;
            this.comboBoxTextAT.Text = "AT";
            this.comboBoxTextAT.TextChanged += new System.EventHandler(this.comboBoxTextAT_TextChanged);
            // 
            // buttonSend
            // 
            this.buttonSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSend.Location = new System.Drawing.Point(551, 22);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(61, 19);
            this.buttonSend.TabIndex = 72;
            this.buttonSend.Text = "Send";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // textBoxChar
            // 
            this.textBoxChar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxChar.Location = new System.Drawing.Point(6, 22);
            this.textBoxChar.Name = "textBoxChar";
            this.textBoxChar.Size = new System.Drawing.Size(539, 20);
            this.textBoxChar.TabIndex = 71;
            // 
            // oContextMenuStrip1
            // 
            this.oContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemClear});
            this.oContextMenuStrip1.Name = "oContextMenuStrip1";
            this.oContextMenuStrip1.Size = new System.Drawing.Size(102, 26);
            // 
            // toolStripMenuItemClear
            // 
            this.toolStripMenuItemClear.Name = "toolStripMenuItemClear";
            this.toolStripMenuItemClear.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemClear.Text = "Clear";
            this.toolStripMenuItemClear.Click += new System.EventHandler(this.toolStripMenuItemClear_Click);
            // 
            // BluetoothCMDUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "BluetoothCMDUserControl";
            this.Size = new System.Drawing.Size(752, 434);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.oContextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxATparam3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxATparam2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxATparam;
        private System.Windows.Forms.TextBox textBoxINFO;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.TextBox textBoxSerialOUT;
        private System.Windows.Forms.Button buttonATCmd;
        private System.Windows.Forms.ComboBox comboBoxTextAT;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.TextBox textBoxChar;
        private System.Windows.Forms.ContextMenuStrip oContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClear;
    }
}
