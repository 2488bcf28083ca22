namespace Obmemex.MBED.UserControls
{
    partial class OVGrabberUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OVGrabberUserControl));
            this.panelCamera = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBoxSaveImage = new System.Windows.Forms.PictureBox();
            this.pictureBoxInit = new System.Windows.Forms.PictureBox();
            this.pictureBoxCapGrab = new System.Windows.Forms.PictureBox();
            this.textBoxCamInfo = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonInit = new System.Windows.Forms.Button();
            this.pictureBoxGrab = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonSnap = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonStopGrab = new System.Windows.Forms.Button();
            this.buttonGrab = new System.Windows.Forms.Button();
            this.groupBoxProp = new System.Windows.Forms.GroupBox();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.oImageListOV = new System.Windows.Forms.ImageList(this.components);
            this.oTimer = new System.Windows.Forms.Timer(this.components);
            this.oContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.panelCamera.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSaveImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCapGrab)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGrab)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBoxProp.SuspendLayout();
            this.panel1.SuspendLayout();
            this.oContextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCamera
            // 
            this.panelCamera.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCamera.Controls.Add(this.panel2);
            this.panelCamera.Controls.Add(this.textBoxCamInfo);
            this.panelCamera.Controls.Add(this.groupBox2);
            this.panelCamera.Controls.Add(this.pictureBoxGrab);
            this.panelCamera.Controls.Add(this.groupBox3);
            this.panelCamera.Controls.Add(this.groupBox4);
            this.panelCamera.Location = new System.Drawing.Point(3, 3);
            this.panelCamera.Name = "panelCamera";
            this.panelCamera.Size = new System.Drawing.Size(486, 441);
            this.panelCamera.TabIndex = 9;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.pictureBoxSaveImage);
            this.panel2.Controls.Add(this.pictureBoxInit);
            this.panel2.Controls.Add(this.pictureBoxCapGrab);
            this.panel2.Location = new System.Drawing.Point(13, 68);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(78, 28);
            this.panel2.TabIndex = 38;
            // 
            // pictureBoxSaveImage
            // 
            this.pictureBoxSaveImage.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxSaveImage.Location = new System.Drawing.Point(51, 1);
            this.pictureBoxSaveImage.Name = "pictureBoxSaveImage";
            this.pictureBoxSaveImage.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxSaveImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxSaveImage.TabIndex = 9;
            this.pictureBoxSaveImage.TabStop = false;
            // 
            // pictureBoxInit
            // 
            this.pictureBoxInit.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxInit.Location = new System.Drawing.Point(1, 1);
            this.pictureBoxInit.Name = "pictureBoxInit";
            this.pictureBoxInit.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxInit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxInit.TabIndex = 6;
            this.pictureBoxInit.TabStop = false;
            // 
            // pictureBoxCapGrab
            // 
            this.pictureBoxCapGrab.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxCapGrab.Location = new System.Drawing.Point(26, 1);
            this.pictureBoxCapGrab.Name = "pictureBoxCapGrab";
            this.pictureBoxCapGrab.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxCapGrab.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxCapGrab.TabIndex = 8;
            this.pictureBoxCapGrab.TabStop = false;
            // 
            // textBoxCamInfo
            // 
            this.textBoxCamInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCamInfo.Location = new System.Drawing.Point(13, 407);
            this.textBoxCamInfo.Name = "textBoxCamInfo";
            this.textBoxCamInfo.Size = new System.Drawing.Size(456, 20);
            this.textBoxCamInfo.TabIndex = 33;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonInit);
            this.groupBox2.Location = new System.Drawing.Point(13, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(81, 56);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Camera Init";
            // 
            // buttonInit
            // 
            this.buttonInit.Location = new System.Drawing.Point(10, 19);
            this.buttonInit.Name = "buttonInit";
            this.buttonInit.Size = new System.Drawing.Size(60, 25);
            this.buttonInit.TabIndex = 0;
            this.buttonInit.Text = "INIT";
            this.buttonInit.UseVisualStyleBackColor = true;
            this.buttonInit.Click += new System.EventHandler(this.buttonInit_Click_1);
            // 
            // pictureBoxGrab
            // 
            this.pictureBoxGrab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxGrab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxGrab.ContextMenuStrip = this.oContextMenuStrip1;
            this.pictureBoxGrab.Location = new System.Drawing.Point(13, 102);
            this.pictureBoxGrab.Name = "pictureBoxGrab";
            this.pictureBoxGrab.Size = new System.Drawing.Size(456, 299);
            this.pictureBoxGrab.TabIndex = 0;
            this.pictureBoxGrab.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonSnap);
            this.groupBox3.Location = new System.Drawing.Point(100, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(89, 56);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Camera Snap";
            // 
            // buttonSnap
            // 
            this.buttonSnap.Enabled = false;
            this.buttonSnap.Location = new System.Drawing.Point(15, 19);
            this.buttonSnap.Name = "buttonSnap";
            this.buttonSnap.Size = new System.Drawing.Size(60, 25);
            this.buttonSnap.TabIndex = 0;
            this.buttonSnap.Text = "SNAP";
            this.buttonSnap.UseVisualStyleBackColor = true;
            this.buttonSnap.Click += new System.EventHandler(this.buttonSnap_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.buttonStopGrab);
            this.groupBox4.Controls.Add(this.buttonGrab);
            this.groupBox4.Location = new System.Drawing.Point(195, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(141, 56);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Camera Grab";
            // 
            // buttonStopGrab
            // 
            this.buttonStopGrab.Enabled = false;
            this.buttonStopGrab.Location = new System.Drawing.Point(72, 19);
            this.buttonStopGrab.Name = "buttonStopGrab";
            this.buttonStopGrab.Size = new System.Drawing.Size(60, 25);
            this.buttonStopGrab.TabIndex = 1;
            this.buttonStopGrab.Text = "STOP";
            this.buttonStopGrab.UseVisualStyleBackColor = true;
            this.buttonStopGrab.Click += new System.EventHandler(this.buttonStopGrab_Click);
            // 
            // buttonGrab
            // 
            this.buttonGrab.Enabled = false;
            this.buttonGrab.Location = new System.Drawing.Point(6, 19);
            this.buttonGrab.Name = "buttonGrab";
            this.buttonGrab.Size = new System.Drawing.Size(60, 25);
            this.buttonGrab.TabIndex = 0;
            this.buttonGrab.Text = "GRAB";
            this.buttonGrab.UseVisualStyleBackColor = true;
            this.buttonGrab.Click += new System.EventHandler(this.buttonGrab_Click);
            // 
            // groupBoxProp
            // 
            this.groupBoxProp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxProp.Controls.Add(this.propertyGrid1);
            this.groupBoxProp.Location = new System.Drawing.Point(495, 3);
            this.groupBoxProp.Name = "groupBoxProp";
            this.groupBoxProp.Size = new System.Drawing.Size(220, 441);
            this.groupBoxProp.TabIndex = 34;
            this.groupBoxProp.TabStop = false;
            this.groupBoxProp.Text = "Property";
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyGrid1.Location = new System.Drawing.Point(9, 19);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(205, 416);
            this.propertyGrid1.TabIndex = 4;
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.panelCamera);
            this.panel1.Controls.Add(this.groupBoxProp);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(718, 447);
            this.panel1.TabIndex = 35;
            // 
            // oImageListOV
            // 
            this.oImageListOV.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("oImageListOV.ImageStream")));
            this.oImageListOV.TransparentColor = System.Drawing.Color.Transparent;
            this.oImageListOV.Images.SetKeyName(0, "camera2-icon24x24.png");
            this.oImageListOV.Images.SetKeyName(1, "button-check_green24x24.png");
            this.oImageListOV.Images.SetKeyName(2, "button-remove_red24x24.png");
            this.oImageListOV.Images.SetKeyName(3, "filesave24x24.png");
            this.oImageListOV.Images.SetKeyName(4, "folder24x24.png");
            this.oImageListOV.Images.SetKeyName(5, "folder-icon-24x24.png");
            this.oImageListOV.Images.SetKeyName(6, "cam_green24x24.png");
            this.oImageListOV.Images.SetKeyName(7, "camera-icon24x24.png");
            this.oImageListOV.Images.SetKeyName(8, "circle_green24x24mod.png");
            this.oImageListOV.Images.SetKeyName(9, "circle_red24x24mod.png");
            this.oImageListOV.Images.SetKeyName(10, "PointGreen24.bmp");
            this.oImageListOV.Images.SetKeyName(11, "PointRed24.bmp");
            this.oImageListOV.Images.SetKeyName(12, "Hal24.bmp");
            // 
            // oTimer
            // 
            this.oTimer.Enabled = true;
            this.oTimer.Interval = 1000;
            this.oTimer.Tick += new System.EventHandler(this.oTimer_Tick);
            // 
            // oContextMenuStrip1
            // 
            this.oContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.oContextMenuStrip1.Name = "oContextMenuStrip1";
            this.oContextMenuStrip1.Size = new System.Drawing.Size(153, 70);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(106, 22);
            this.toolStripMenuItem1.Text = "Clear";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4,
            this.toolStripMenuItem3,
            this.toolStripMenuItem5});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem2.Text = "Zoom";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem3.Text = "Stretch";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem4.Text = "Normal";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem5.Text = "Zoom";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // OVGrabberUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "OVGrabberUserControl";
            this.Size = new System.Drawing.Size(724, 453);
            this.Load += new System.EventHandler(this.OVGrabberUserControl_Load);
            this.panelCamera.ResumeLayout(false);
            this.panelCamera.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSaveImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCapGrab)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGrab)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBoxProp.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.oContextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelCamera;
        private System.Windows.Forms.TextBox textBoxCamInfo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonInit;
        private System.Windows.Forms.PictureBox pictureBoxGrab;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button buttonSnap;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button buttonStopGrab;
        private System.Windows.Forms.Button buttonGrab;
        private System.Windows.Forms.GroupBox groupBoxProp;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ImageList oImageListOV;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBoxInit;
        private System.Windows.Forms.PictureBox pictureBoxCapGrab;
        private System.Windows.Forms.PictureBox pictureBoxSaveImage;
        private System.Windows.Forms.Timer oTimer;
        private System.Windows.Forms.ContextMenuStrip oContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
    }
}
