namespace Obmemex.Base
{
    partial class ShowImageUserControl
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowImageUserControl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxSave = new System.Windows.Forms.CheckBox();
            this.oImageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonFW = new System.Windows.Forms.Button();
            this.buttonBW = new System.Windows.Forms.Button();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.pictureBoxImage = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sizeModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.normalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.streaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oFolderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.buttonMedian = new System.Windows.Forms.Button();
            this.textBoxNBlobs = new System.Windows.Forms.TextBox();
            this.buttonEdge = new System.Windows.Forms.Button();
            this.buttonBlob = new System.Windows.Forms.Button();
            this.buttonThresh = new System.Windows.Forms.Button();
            this.buttonConvert = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.propertyUserControl1 = new PropertyUserControl();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxSave);
            this.groupBox1.Controls.Add(this.buttonFW);
            this.groupBox1.Controls.Add(this.buttonBW);
            this.groupBox1.Controls.Add(this.buttonLoad);
            this.groupBox1.Controls.Add(this.pictureBoxImage);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(351, 340);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Show Image";
            // 
            // checkBoxSave
            // 
            this.checkBoxSave.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxSave.ImageKey = "Save color_30.png";
            this.checkBoxSave.ImageList = this.oImageList;
            this.checkBoxSave.Location = new System.Drawing.Point(244, 19);
            this.checkBoxSave.Name = "checkBoxSave";
            this.checkBoxSave.Size = new System.Drawing.Size(60, 40);
            this.checkBoxSave.TabIndex = 6;
            this.checkBoxSave.UseVisualStyleBackColor = true;
            this.checkBoxSave.CheckedChanged += new System.EventHandler(this.checkBoxSave_CheckedChanged);
            // 
            // oImageList
            // 
            this.oImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("oImageList.ImageStream")));
            this.oImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.oImageList.Images.SetKeyName(0, "Arrow_BW_30.png");
            this.oImageList.Images.SetKeyName(1, "Arrow_FW_30.png");
            this.oImageList.Images.SetKeyName(2, "folder_30.png");
            this.oImageList.Images.SetKeyName(3, "Save color_30.png");
            // 
            // buttonFW
            // 
            this.buttonFW.ImageKey = "Arrow_FW_30.png";
            this.buttonFW.ImageList = this.oImageList;
            this.buttonFW.Location = new System.Drawing.Point(158, 19);
            this.buttonFW.Name = "buttonFW";
            this.buttonFW.Size = new System.Drawing.Size(60, 40);
            this.buttonFW.TabIndex = 3;
            this.buttonFW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonFW.UseVisualStyleBackColor = true;
            this.buttonFW.Click += new System.EventHandler(this.buttonFW_Click);
            // 
            // buttonBW
            // 
            this.buttonBW.ImageKey = "Arrow_BW_30.png";
            this.buttonBW.ImageList = this.oImageList;
            this.buttonBW.Location = new System.Drawing.Point(92, 19);
            this.buttonBW.Name = "buttonBW";
            this.buttonBW.Size = new System.Drawing.Size(60, 40);
            this.buttonBW.TabIndex = 2;
            this.buttonBW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonBW.UseVisualStyleBackColor = true;
            this.buttonBW.Click += new System.EventHandler(this.buttonBW_Click);
            // 
            // buttonLoad
            // 
            this.buttonLoad.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonLoad.ImageKey = "folder_30.png";
            this.buttonLoad.ImageList = this.oImageList;
            this.buttonLoad.Location = new System.Drawing.Point(6, 19);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(60, 40);
            this.buttonLoad.TabIndex = 1;
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // pictureBoxImage
            // 
            this.pictureBoxImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxImage.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxImage.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBoxImage.Location = new System.Drawing.Point(6, 65);
            this.pictureBoxImage.Name = "pictureBoxImage";
            this.pictureBoxImage.Size = new System.Drawing.Size(339, 269);
            this.pictureBoxImage.TabIndex = 0;
            this.pictureBoxImage.TabStop = false;
            this.pictureBoxImage.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxImage_Paint);
            this.pictureBoxImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxImage_MouseClick);
            this.pictureBoxImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxImage_MouseDown);
            this.pictureBoxImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxImage_MouseMove);
            this.pictureBoxImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxImage_MouseUp);
            this.pictureBoxImage.Resize += new System.EventHandler(this.pictureBoxImage_Resize);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sizeModeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(126, 26);
            // 
            // sizeModeToolStripMenuItem
            // 
            this.sizeModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.normalToolStripMenuItem,
            this.streaToolStripMenuItem});
            this.sizeModeToolStripMenuItem.Name = "sizeModeToolStripMenuItem";
            this.sizeModeToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.sizeModeToolStripMenuItem.Text = "SizeMode";
            // 
            // normalToolStripMenuItem
            // 
            this.normalToolStripMenuItem.Name = "normalToolStripMenuItem";
            this.normalToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.normalToolStripMenuItem.Text = "Normal";
            this.normalToolStripMenuItem.Click += new System.EventHandler(this.normalToolStripMenuItem_Click);
            // 
            // streaToolStripMenuItem
            // 
            this.streaToolStripMenuItem.Name = "streaToolStripMenuItem";
            this.streaToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.streaToolStripMenuItem.Text = "Stretch";
            this.streaToolStripMenuItem.Click += new System.EventHandler(this.streaToolStripMenuItem_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.buttonMedian);
            this.groupBox2.Controls.Add(this.textBoxNBlobs);
            this.groupBox2.Controls.Add(this.buttonEdge);
            this.groupBox2.Controls.Add(this.buttonBlob);
            this.groupBox2.Controls.Add(this.buttonThresh);
            this.groupBox2.Controls.Add(this.buttonConvert);
            this.groupBox2.Location = new System.Drawing.Point(3, 355);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(527, 50);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Processing";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(6, 21);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(57, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = "Set ROI";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonMedian
            // 
            this.buttonMedian.Location = new System.Drawing.Point(143, 21);
            this.buttonMedian.Name = "buttonMedian";
            this.buttonMedian.Size = new System.Drawing.Size(70, 23);
            this.buttonMedian.TabIndex = 5;
            this.buttonMedian.Text = "Median";
            this.buttonMedian.UseVisualStyleBackColor = true;
            this.buttonMedian.Click += new System.EventHandler(this.buttonMedian_Click);
            // 
            // textBoxNBlobs
            // 
            this.textBoxNBlobs.Location = new System.Drawing.Point(447, 23);
            this.textBoxNBlobs.Name = "textBoxNBlobs";
            this.textBoxNBlobs.Size = new System.Drawing.Size(36, 20);
            this.textBoxNBlobs.TabIndex = 4;
            // 
            // buttonEdge
            // 
            this.buttonEdge.Location = new System.Drawing.Point(295, 21);
            this.buttonEdge.Name = "buttonEdge";
            this.buttonEdge.Size = new System.Drawing.Size(70, 23);
            this.buttonEdge.TabIndex = 3;
            this.buttonEdge.Text = "Edge";
            this.buttonEdge.UseVisualStyleBackColor = true;
            this.buttonEdge.Click += new System.EventHandler(this.buttonEdge_Click);
            // 
            // buttonBlob
            // 
            this.buttonBlob.Location = new System.Drawing.Point(371, 21);
            this.buttonBlob.Name = "buttonBlob";
            this.buttonBlob.Size = new System.Drawing.Size(70, 23);
            this.buttonBlob.TabIndex = 2;
            this.buttonBlob.Text = "Blob";
            this.buttonBlob.UseVisualStyleBackColor = true;
            this.buttonBlob.Click += new System.EventHandler(this.buttonBlob_Click);
            // 
            // buttonThresh
            // 
            this.buttonThresh.Location = new System.Drawing.Point(219, 21);
            this.buttonThresh.Name = "buttonThresh";
            this.buttonThresh.Size = new System.Drawing.Size(70, 23);
            this.buttonThresh.TabIndex = 1;
            this.buttonThresh.Text = "Thresh";
            this.buttonThresh.UseVisualStyleBackColor = true;
            this.buttonThresh.Click += new System.EventHandler(this.buttonThresh_Click);
            // 
            // buttonConvert
            // 
            this.buttonConvert.Location = new System.Drawing.Point(69, 21);
            this.buttonConvert.Name = "buttonConvert";
            this.buttonConvert.Size = new System.Drawing.Size(70, 23);
            this.buttonConvert.TabIndex = 0;
            this.buttonConvert.Text = "Convert";
            this.buttonConvert.UseVisualStyleBackColor = true;
            this.buttonConvert.Click += new System.EventHandler(this.buttonConvert_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 67.82787F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.17213F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.propertyUserControl1, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(527, 346);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // propertyUserControl1
            // 
            this.propertyUserControl1.bButton = false;
            this.propertyUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyUserControl1.Location = new System.Drawing.Point(360, 3);
            this.propertyUserControl1.Name = "propertyUserControl1";
            this.propertyUserControl1.Object = null;
            this.propertyUserControl1.Size = new System.Drawing.Size(164, 340);
            this.propertyUserControl1.TabIndex = 1;
            // 
            // ShowImageUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.groupBox2);
            this.Name = "ShowImageUserControl";
            this.Size = new System.Drawing.Size(533, 408);
            this.Load += new System.EventHandler(this.ShowImageUserControl_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBoxImage;
        private System.Windows.Forms.Button buttonBW;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.Button buttonFW;
        private System.Windows.Forms.ImageList oImageList;
        private System.Windows.Forms.FolderBrowserDialog oFolderBrowser;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonThresh;
        private System.Windows.Forms.Button buttonConvert;
        private System.Windows.Forms.Button buttonBlob;
        private System.Windows.Forms.Button buttonEdge;
        private System.Windows.Forms.TextBox textBoxNBlobs;
        private System.Windows.Forms.CheckBox checkBoxSave;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private PropertyUserControl propertyUserControl1;
        private System.Windows.Forms.Button buttonMedian;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem sizeModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem normalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem streaToolStripMenuItem;
    }
}
