namespace Obmemex.MBED.Accelerometer
{
    partial class AccelerometerRegUserControl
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
            this.checkBoxInterruptEnable = new System.Windows.Forms.CheckBox();
            this.checkBoxTapEnable = new System.Windows.Forms.CheckBox();
            this.radioButtonSample1 = new System.Windows.Forms.RadioButton();
            this.radioButtonSample2 = new System.Windows.Forms.RadioButton();
            this.radioButtonSample4 = new System.Windows.Forms.RadioButton();
            this.radioButtonSample8 = new System.Windows.Forms.RadioButton();
            this.radioButtonSample16 = new System.Windows.Forms.RadioButton();
            this.radioButtonSample32 = new System.Windows.Forms.RadioButton();
            this.radioButtonSample64 = new System.Windows.Forms.RadioButton();
            this.radioButtonSample120 = new System.Windows.Forms.RadioButton();
            this.checkBoxShakeEnable = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxInterruptEnable
            // 
            this.checkBoxInterruptEnable.AutoSize = true;
            this.checkBoxInterruptEnable.Location = new System.Drawing.Point(194, 79);
            this.checkBoxInterruptEnable.Name = "checkBoxInterruptEnable";
            this.checkBoxInterruptEnable.Size = new System.Drawing.Size(112, 17);
            this.checkBoxInterruptEnable.TabIndex = 40;
            this.checkBoxInterruptEnable.Text = "G Interrupt Enable";
            this.checkBoxInterruptEnable.UseVisualStyleBackColor = true;
            this.checkBoxInterruptEnable.CheckedChanged += new System.EventHandler(this.checkBoxInterruptEnable_CheckedChanged);
            // 
            // checkBoxTapEnable
            // 
            this.checkBoxTapEnable.AutoSize = true;
            this.checkBoxTapEnable.Enabled = false;
            this.checkBoxTapEnable.Location = new System.Drawing.Point(194, 55);
            this.checkBoxTapEnable.Name = "checkBoxTapEnable";
            this.checkBoxTapEnable.Size = new System.Drawing.Size(81, 17);
            this.checkBoxTapEnable.TabIndex = 39;
            this.checkBoxTapEnable.Text = "Tap Enable";
            this.checkBoxTapEnable.UseVisualStyleBackColor = true;
            // 
            // radioButtonSample1
            // 
            this.radioButtonSample1.AutoSize = true;
            this.radioButtonSample1.Checked = true;
            this.radioButtonSample1.Location = new System.Drawing.Point(16, 192);
            this.radioButtonSample1.Name = "radioButtonSample1";
            this.radioButtonSample1.Size = new System.Drawing.Size(116, 17);
            this.radioButtonSample1.TabIndex = 38;
            this.radioButtonSample1.TabStop = true;
            this.radioButtonSample1.Text = "1 Samples/Second";
            this.radioButtonSample1.UseVisualStyleBackColor = true;
            this.radioButtonSample1.Click += new System.EventHandler(this.radioButtonSample1_Click);
            // 
            // radioButtonSample2
            // 
            this.radioButtonSample2.AutoSize = true;
            this.radioButtonSample2.Location = new System.Drawing.Point(16, 169);
            this.radioButtonSample2.Name = "radioButtonSample2";
            this.radioButtonSample2.Size = new System.Drawing.Size(116, 17);
            this.radioButtonSample2.TabIndex = 37;
            this.radioButtonSample2.Text = "2 Samples/Second";
            this.radioButtonSample2.UseVisualStyleBackColor = true;
            this.radioButtonSample2.Click += new System.EventHandler(this.radioButtonSample2_Click);
            // 
            // radioButtonSample4
            // 
            this.radioButtonSample4.AutoSize = true;
            this.radioButtonSample4.Location = new System.Drawing.Point(16, 146);
            this.radioButtonSample4.Name = "radioButtonSample4";
            this.radioButtonSample4.Size = new System.Drawing.Size(116, 17);
            this.radioButtonSample4.TabIndex = 36;
            this.radioButtonSample4.Text = "4 Samples/Second";
            this.radioButtonSample4.UseVisualStyleBackColor = true;
            this.radioButtonSample4.Click += new System.EventHandler(this.radioButtonSample4_Click);
            // 
            // radioButtonSample8
            // 
            this.radioButtonSample8.AutoSize = true;
            this.radioButtonSample8.Location = new System.Drawing.Point(16, 123);
            this.radioButtonSample8.Name = "radioButtonSample8";
            this.radioButtonSample8.Size = new System.Drawing.Size(116, 17);
            this.radioButtonSample8.TabIndex = 35;
            this.radioButtonSample8.Text = "8 Samples/Second";
            this.radioButtonSample8.UseVisualStyleBackColor = true;
            this.radioButtonSample8.Click += new System.EventHandler(this.radioButtonSample8_Click);
            // 
            // radioButtonSample16
            // 
            this.radioButtonSample16.AutoSize = true;
            this.radioButtonSample16.Location = new System.Drawing.Point(16, 100);
            this.radioButtonSample16.Name = "radioButtonSample16";
            this.radioButtonSample16.Size = new System.Drawing.Size(122, 17);
            this.radioButtonSample16.TabIndex = 34;
            this.radioButtonSample16.Text = "16 Samples/Second";
            this.radioButtonSample16.UseVisualStyleBackColor = true;
            this.radioButtonSample16.Click += new System.EventHandler(this.radioButtonSample16_Click);
            // 
            // radioButtonSample32
            // 
            this.radioButtonSample32.AutoSize = true;
            this.radioButtonSample32.Location = new System.Drawing.Point(16, 77);
            this.radioButtonSample32.Name = "radioButtonSample32";
            this.radioButtonSample32.Size = new System.Drawing.Size(122, 17);
            this.radioButtonSample32.TabIndex = 33;
            this.radioButtonSample32.Text = "32 Samples/Second";
            this.radioButtonSample32.UseVisualStyleBackColor = true;
            this.radioButtonSample32.Click += new System.EventHandler(this.radioButtonSample32_Click);
            // 
            // radioButtonSample64
            // 
            this.radioButtonSample64.AutoSize = true;
            this.radioButtonSample64.Location = new System.Drawing.Point(16, 54);
            this.radioButtonSample64.Name = "radioButtonSample64";
            this.radioButtonSample64.Size = new System.Drawing.Size(122, 17);
            this.radioButtonSample64.TabIndex = 32;
            this.radioButtonSample64.Text = "64 Samples/Second";
            this.radioButtonSample64.UseVisualStyleBackColor = true;
            this.radioButtonSample64.Click += new System.EventHandler(this.radioButtonSample64_Click);
            // 
            // radioButtonSample120
            // 
            this.radioButtonSample120.AutoSize = true;
            this.radioButtonSample120.Location = new System.Drawing.Point(16, 31);
            this.radioButtonSample120.Name = "radioButtonSample120";
            this.radioButtonSample120.Size = new System.Drawing.Size(128, 17);
            this.radioButtonSample120.TabIndex = 31;
            this.radioButtonSample120.Text = "120 Samples/Second";
            this.radioButtonSample120.UseVisualStyleBackColor = true;
            this.radioButtonSample120.Click += new System.EventHandler(this.radioButtonSample120_Click);
            // 
            // checkBoxShakeEnable
            // 
            this.checkBoxShakeEnable.AutoSize = true;
            this.checkBoxShakeEnable.Location = new System.Drawing.Point(194, 32);
            this.checkBoxShakeEnable.Name = "checkBoxShakeEnable";
            this.checkBoxShakeEnable.Size = new System.Drawing.Size(93, 17);
            this.checkBoxShakeEnable.TabIndex = 30;
            this.checkBoxShakeEnable.Text = "Shake Enable";
            this.checkBoxShakeEnable.UseVisualStyleBackColor = true;
            this.checkBoxShakeEnable.CheckedChanged += new System.EventHandler(this.checkBoxShakeEnable_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.radioButtonSample64);
            this.groupBox1.Controls.Add(this.checkBoxInterruptEnable);
            this.groupBox1.Controls.Add(this.radioButtonSample120);
            this.groupBox1.Controls.Add(this.checkBoxTapEnable);
            this.groupBox1.Controls.Add(this.checkBoxShakeEnable);
            this.groupBox1.Controls.Add(this.radioButtonSample32);
            this.groupBox1.Controls.Add(this.radioButtonSample1);
            this.groupBox1.Controls.Add(this.radioButtonSample16);
            this.groupBox1.Controls.Add(this.radioButtonSample2);
            this.groupBox1.Controls.Add(this.radioButtonSample8);
            this.groupBox1.Controls.Add(this.radioButtonSample4);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(318, 236);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Registers Acc";
            // 
            // AccelerometerRegUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "AccelerometerRegUserControl";
            this.Size = new System.Drawing.Size(324, 242);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxInterruptEnable;
        private System.Windows.Forms.CheckBox checkBoxTapEnable;
        private System.Windows.Forms.RadioButton radioButtonSample1;
        private System.Windows.Forms.RadioButton radioButtonSample2;
        private System.Windows.Forms.RadioButton radioButtonSample4;
        private System.Windows.Forms.RadioButton radioButtonSample8;
        private System.Windows.Forms.RadioButton radioButtonSample16;
        private System.Windows.Forms.RadioButton radioButtonSample32;
        private System.Windows.Forms.RadioButton radioButtonSample64;
        private System.Windows.Forms.RadioButton radioButtonSample120;
        private System.Windows.Forms.CheckBox checkBoxShakeEnable;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
