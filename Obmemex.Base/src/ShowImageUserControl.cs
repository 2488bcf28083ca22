/*
 * A WinForms control that shows the images of a folder one at a time and, when an IProcessing
 * object is attached, runs grayscale, threshold, edge, median and blob steps on the current file.
 * Navigation fills sPath from LFile[index - 1] and sets bStartEnable, which every processing
 * button checks before reading that entry. Convert stores its result in GrayImage, and the other
 * filters take GrayImage as input when it is set, otherwise they reload the file. Load decides
 * between view-only and processing layout, Init loads the engine's settings and Close writes them
 * back. In Normal size mode, mouse drags pan the image by moving DrawRect.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Obmemex.Logger;

namespace Obmemex.Base
{
    public partial class ShowImageUserControl : UserControl
    {
        /// <summary>
        /// The processing engine. When it is null, Load hides the processing group and Save, and
        /// every processing handler refuses to run.
        /// </summary>
        private IProcessing oProc;

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Setup Object")]
        public IProcessing SetProcessingObj { get => oProc; set => oProc = value; }
        
        /// <summary>
        /// Holds the designer settings for size mode and folder; the folder is also where processed
        /// outputs are saved.
        /// </summary>
        ImageProp oImageProp = new ImageProp();
        
        private string sPath;
        /// <summary>
        /// Image paths of the current folder; stays null until a folder is known, and navigation
        /// then only logs an error.
        /// </summary>
        List<string> LFile;
        /// <summary>
        /// One past the shown file: the file on screen is LFile[index - 1], and 0 means nothing has
        /// been shown yet.
        /// </summary>
        int index = 0;
        /// <summary>
        /// Grayscale result of Convert for the current file; navigation clears it, so the filters
        /// fall back to reading the file.
        /// </summary>
        Bitmap GrayImage;
        /// <summary>
        /// Suffix for saved outputs; it only grows, giving out_0.bmp, out_1.bmp and so on.
        /// </summary>
        int n = 0;
        private bool bSaveEnable = false;
        /// <summary>
        /// Number of ROI corners captured so far, 0 or 1.
        /// </summary>
        int iRoiCorners = 0;
        Point P1, P2;
        bool bROIEnable = false;
        /// <summary>
        /// Image-to-picture-box scale factors set by FactoreScale; both are 1 in Normal mode.
        /// </summary>
        float iAddFactorX = 1F;
        float iAddFactorY = 1F;
        /// <summary>
        /// True while the picture box is in Normal mode; only then do the Paint and Resize handlers
        /// use DrawRect.
        /// </summary>
        bool bNormalEnabe = false;
        /// <summary>
        /// Source region of the image, in image pixels, drawn into the box in Normal mode; its
        /// location is the pan offset.
        /// </summary>
        Rectangle DrawRect;

        public ShowImageUserControl()
        {
            // Turns on double-buffered user painting for the control itself before the child
            // controls are built.
            this.SetStyle(ControlStyles.UserPaint |
                        ControlStyles.SupportsTransparentBackColor |
                        ControlStyles.AllPaintingInWmPaint |
                        ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();

        }
        /// <summary>
        /// Load overwrites this from whether a processing object is set, so the designer value does
        /// not survive Load.
        /// </summary>
        [System.ComponentModel.DisplayName("EnablePropetyGrid")]
        [System.ComponentModel.Category("Setup")]
        [System.ComponentModel.Browsable(true)]
        public bool EnablePropetyGrid { get; set; }

        /// <summary>
        /// Set true only by the back and forward buttons and false by a new folder list; it gates
        /// processing and ROI.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool bStartEnable { get; set; }

        [System.ComponentModel.DisplayName("SizeMode")]
        [System.ComponentModel.Category("Setup")]
        [System.ComponentModel.Browsable(true)]
        public ImageProp.Sizemode2 SizeMode
        {
            // Read only in Load; the context menu later changes the picture box directly and
            // leaves this value as it was.
            get { return oImageProp.SizeMode; }
            set { oImageProp.SizeMode = value; }
        }

        [System.ComponentModel.DisplayName("PathImage")]
        [System.ComponentModel.Category("Setup")]
        [System.ComponentModel.Editor(typeof(System.Windows.Forms.Design.FolderNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(true)]
        public string PathImage
        {
            // Load reads files from here at start, and the Load button replaces it with the chosen
            // folder.
            get { return oImageProp.PathImage; }
            set { oImageProp.PathImage = value; }
        }

        private void PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Keeps the property grid in step when the engine raises PropertyChanged; subscribed
            // in Load.
            propertyUserControl1.PropertyRefresh();
        }

        
        private void ShowImageUserControl_Load(object sender, EventArgs e)
        {
            // Init runs first so the grid is bound to the engine with its deserialized settings.
            Init();
            if (SetProcessingObj != null)
            {
                SetProcessingObj.PropertyChanged += PropertyChanged;    
            }
            if (oImageProp.SizeMode == ImageProp.Sizemode2.Normal) {
                pictureBoxImage.SizeMode = PictureBoxSizeMode.Normal;
                bNormalEnabe = true;
            }
            if (oImageProp.SizeMode == ImageProp.Sizemode2.Stretch)
            {
                pictureBoxImage.SizeMode = PictureBoxSizeMode.StretchImage;
                bNormalEnabe = false;
            }
            if (SetProcessingObj == null)
            {
                //  Modalità ViewImage senza oggetto di processing associato           
                groupBox2.Visible = false;
                // View mode: the image table takes the whole height less a 6 pixel margin, since
                // the processing group is hidden.
                tableLayoutPanel2.Height = this.Height - 6;
                checkBoxSave.Visible = false;
                EnablePropetyGrid = false;
                //Attivo il Logger
                Obmemex.Logger.Logger.LogInformation("Mode: Image View");
                groupBox1.Text = "Image View";
            }
            else
            {
                //Modo ImageProcessing
                groupBox1.Height = this.Height - (groupBox2.Height + 12);
                tableLayoutPanel2.Visible = true;
                checkBoxSave.Visible = true;
                EnablePropetyGrid = true;
                //Attivo il Logger
                Obmemex.Logger.Logger.LogInformation("Mode: Image Processing");
                groupBox1.Text = "Image Processing";
            }
            // Imposto la modalità di visualizzazione con property grid
            if (EnablePropetyGrid)
            {
                // Processing mode gives the image 70% and the property grid 30%; view mode below
                // hides the grid with a 0% column.
                tableLayoutPanel2.ColumnStyles[0].Width = 70F;
                tableLayoutPanel2.ColumnStyles[1].Width = 30F;
            }
            else
            {
                tableLayoutPanel2.ColumnStyles[0].Width = 100F;
                tableLayoutPanel2.ColumnStyles[1].Width = 0F;
            }
            //Path abilitato all'avvio
            if (oImageProp.PathImage != null )
            {
                // Only the listed extensions in all lower or all upper case pass, so a name like
                // photo.Jpg or a .jpeg file is skipped.
                LFile = new List<string>(Directory.EnumerateFiles(oImageProp.PathImage).Where(s => s.EndsWith(".jpg") || s.EndsWith(".JPG")
                                            || s.EndsWith(".bmp") || s.EndsWith(".BMP") ||
                                            s.EndsWith(".tiff") || s.EndsWith(".TIFF") ||
                                            s.EndsWith(".png") || s.EndsWith(".PNG")));
            }

        }

        public void Init()
        {
            if (SetProcessingObj != null) {
                SetProcessingObj.XmlDeserialize();
                propertyUserControl1.Object = oProc;
            }
        }

        public void Close()
        {
            if (SetProcessingObj != null)
            {
                SetProcessingObj.XmlSerialize();
            }            
        }
        private void buttonLoad_Click(object sender, EventArgs e)
        {
            //Carica le immagini dal path

            //Action Load image
            if (oFolderBrowser.ShowDialog() == DialogResult.OK)
            {
                // Outputs saved later go into this newly chosen folder as well.
                oImageProp.PathImage = oFolderBrowser.SelectedPath;
                LFile = new List<string>(Directory.EnumerateFiles(oFolderBrowser.SelectedPath).Where(s => s.EndsWith(".jpg") || s.EndsWith(".JPG")
                || s.EndsWith(".bmp") || s.EndsWith(".BMP") || s.EndsWith(".tiff") || s.EndsWith(".TIFF") || s.EndsWith(".png") || s.EndsWith(".PNG")));               
                // Back to no file shown, so the next forward press shows the first file.
                index = 0;
            }
            // A new folder list starts again from no file shown, so processing stays blocked until
            // the user navigates. This also runs when the dialog is cancelled.
            bStartEnable = false;
        }
        public void ListFolder(List<string> list)
        {
            // As with a folder loaded by the button, the new list starts from no file shown.
            LFile = list;
            index = 0;
            bStartEnable = false;
        }
        private void buttonBW_Click(object sender, EventArgs e)
        {
            if (LFile != null)
            {
                if (LFile.Count != 0)
                {
                    bStartEnable = true;
                    // With 3 files and index 1 (showing entry 0), this gives 0, which fails the
                    // test below and wraps to index 3, the last file.
                    index--;
                    GrayImage = null;
                    Image oPrevious = pictureBoxImage.Image;
                    // Positive index means entry index - 1 exists, as index never exceeds the
                    // count.
                    if (index > 0)
                    {
                        sPath = LFile[index - 1];
                        pictureBoxImage.Image = new Bitmap(sPath);
                    }
                    else
                    {
                        // Wrap-around: index becomes the count so the last entry is shown.
                        index = LFile.Count;
                        sPath = LFile[index - 1];
                        pictureBoxImage.Image = new Bitmap(sPath);
                    }
                    // The picture it replaces is released, with the file it holds.
                    if (oPrevious != null) oPrevious.Dispose();
                }
                else
                {
                    Obmemex.Logger.Logger.LogError("Nessuna immagine");
                }
            }
            else
            {
                Obmemex.Logger.Logger.LogError("Prima inizializzare");
            }
        }

        private void buttonFW_Click(object sender, EventArgs e)
        {
            if (LFile != null) {
                if (LFile.Count != 0)
                {
                    bStartEnable = true;
                    index++;
                    GrayImage = null;
                    Image oPrevious = pictureBoxImage.Image;
                    // With 3 files and index 3 (showing entry 2), index becomes 4, the test 3 > 3
                    // fails and the else branch wraps to entry 0 with index 1.
                    if (LFile.Count > index - 1)
                    {
                        sPath = LFile[index - 1];
                        pictureBoxImage.Image = new Bitmap(sPath);
                    }
                    else
                    {
                        // Show entry 0, then restore index to 1 so it stays one past the shown
                        // file.
                        index = 0;
                        sPath = LFile[index];
                        pictureBoxImage.Image = new Bitmap(sPath);
                        index++;
                    }
                    if (oPrevious != null) oPrevious.Dispose();
                }
                else
                {
                    Obmemex.Logger.Logger.LogError("Nessuna immagine");
                }
            }
            else
            {
                Obmemex.Logger.Logger.LogError("Prima inizializzare");
            }
        }

        private void buttonConvert_Click(object sender, EventArgs e)
        {
            //Action to Grayscale

            if (SetProcessingObj != null && bStartEnable)
            {
                // index is at least 1 here because bStartEnable is only true after navigation.
                sPath = LFile[index - 1];
                // Always converts a fresh copy of the file, not whatever filter result is on
                // screen.
                GrayImage = SetProcessingObj.ColorToGrayscale(new Bitmap(sPath));
                if (bSaveEnable)
                {
                    // With n at 2 the output is PathImage\out_2.bmp, and n moves on to 3.
                    GrayImage.Save(Path.Combine(PathImage, "out_" + n + ".bmp"));
                    n++;
                }
                pictureBoxImage.Image = GrayImage;
            }
            else {
                Obmemex.Logger.Logger.LogError("First load an image");
            }
        }

        private void buttonThresh_Click(object sender, EventArgs e)
        {
            //Action to Tresh 
            if(SetProcessingObj != null && bStartEnable)
            {
                Bitmap InputImage;
                // Uses the grayscale result when Convert has run on this file, otherwise the
                // original file.
                if (GrayImage == null)
                {
                    sPath = LFile[index - 1];
                    InputImage = new Bitmap(sPath);
                }
                else
                {
                    InputImage = GrayImage;
                }
        
                Bitmap ThresImage = SetProcessingObj.Thresh(InputImage);
                
                if (bSaveEnable)
                {
                    ThresImage.Save(Path.Combine(PathImage, "out_" + n + ".bmp"));
                    n++;
                }
                // The result is shown but not kept as GrayImage, so filters do not chain: the next
                // one starts again from grayscale or the file.
                pictureBoxImage.Image = ThresImage;
            }
            else
            {
                Obmemex.Logger.Logger.LogError("First load an image");
            }
        }

        private void buttonEdge_Click(object sender, EventArgs e)
        {
            //Action to Edge
            if (SetProcessingObj != null && bStartEnable)
            {
                Bitmap inputImage;
                if (GrayImage == null)
                {
                    sPath = LFile[index - 1];
                    inputImage = new Bitmap(sPath);
                }
                else
                {
                    inputImage = GrayImage;
                }
                // Same input rule as Thresh: grayscale if available, else the file.
                Bitmap edgeImage = SetProcessingObj.EdgeDetections(inputImage);
                if (bSaveEnable)
                {
                    edgeImage.Save(Path.Combine(PathImage, "out_" + n + ".bmp"));
                    n++;
                }
                pictureBoxImage.Image = edgeImage;
            }
            else
            {
                Obmemex.Logger.Logger.LogError("First load an image");
            }
        }

        /// <summary>
        /// Reloads the current file only to read its size, then computes the box-to-image ratios
        /// used for blob and ROI coordinates.
        /// </summary>
        private void FactoreScale()
        {
            //Calcolo fattore di scala per ricalcolare la posizione delle blops
            sPath = LFile[index - 1];
            Bitmap oImage = new Bitmap(sPath);
            // The ratios follow the current PictureBox mode, which Blob sets to stretch.
            if (pictureBoxImage.SizeMode == PictureBoxSizeMode.Normal)
            {
                iAddFactorX = 1F;
                iAddFactorY = 1F;
            }
            else
            {
                // Example: a 339 by 269 box showing a 678 by 538 image gives 0.5 on both axes.
                iAddFactorX = (float)pictureBoxImage.Width / oImage.Width;
                iAddFactorY = (float)pictureBoxImage.Height / oImage.Height;
            }
            oImage.Dispose();
        }

        private void buttonBlob_Click(object sender, EventArgs e)
        {
            //Action to Blob
            if (SetProcessingObj != null && bStartEnable)
            {
                // Blob drawing uses stretch ratios, so the mode is forced to stretch and the
                // Normal-mode paint override is turned off.
                pictureBoxImage.SizeMode = PictureBoxSizeMode.StretchImage;
                //Modalità di PictureBox gia fissatata ma da togliere se cambio controllo
                bNormalEnabe = false;
                Bitmap InputImage;
                if (GrayImage == null)
                {
                    sPath = LFile[index - 1];
                    InputImage = new Bitmap(sPath);
                }
                else
                {
                    InputImage = GrayImage;
                }
                // Must run after the mode change above, because it picks the ratios from the
                // current size mode.
                FactoreScale();
                //Fattore di scala di coordinate dell'immagine sul picture box
                List<structBlob> oBlobs = SetProcessingObj.Blobs(InputImage);
                // The first entry carries the blob total and the result image for the whole call.
                if (oBlobs.Capacity != 0)
                {
                    textBoxNBlobs.Text = oBlobs[0].count.ToString();
                    pictureBoxImage.Image = oBlobs[0].BlobImage;
                    pictureBoxImage.Refresh();
                    //Disegna rettangolo che identifica la blob 
                    int i = 0;
                    // oBlobs[0].count is the blob total and each list entry holds one blob's box,
                    // so the list must hold at least that many entries.
                    while (i < oBlobs[0].count)
                    {
                        // Rectangles are drawn on screen, not into the bitmap, so the next repaint
                        // of the picture box clears them.
                        Graphics g = pictureBoxImage.CreateGraphics();

                        System.Drawing.Pen myPen = new Pen(Color.Green);
                        // With factors 0.5, a blob at x 100, width 40 is drawn at x 50, width 20.
                        g.DrawRectangle(myPen, (oBlobs[i].x * iAddFactorX), (oBlobs[i].y * iAddFactorY), (oBlobs[i].width * iAddFactorX), (oBlobs[i].height * iAddFactorY));
                        myPen.Dispose();
                        g.Dispose();
                        i++;
                    }
                    if (bSaveEnable)
                    {
                        // The saved file is the blob image alone, without the green rectangles.
                        oBlobs[0].BlobImage.Save(Path.Combine(PathImage, "out_" + n + ".bmp"));
                        n++;
                    }
                }               
            }
            else
            {
                Obmemex.Logger.Logger.LogError("First load an image");
            }
        }

        /// <summary>
        /// Mirrors the toggle into bSaveEnable, which each processing step checks before saving.
        /// </summary>
        private void checkBoxSave_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxSave.Checked)
            {
                bSaveEnable = true;
            }
            else
            {
                bSaveEnable = false;
            }
        }

        private void buttonMedian_Click(object sender, EventArgs e)
        {
            if (SetProcessingObj != null && bStartEnable)
            {
                Bitmap InputImage;
                if (GrayImage == null)
                {
                    sPath = LFile[index - 1];
                    InputImage = new Bitmap(sPath);
                }
                else
                {
                    InputImage = GrayImage;
                }
                // Same input rule as the other filters: grayscale if available, else the file.
                Bitmap MedianImage = SetProcessingObj.Median(InputImage);
                if (bSaveEnable)
                {
                    MedianImage.Save(Path.Combine(PathImage, "out_" + n + ".bmp"));
                    n++;
                }
                pictureBoxImage.Image = MedianImage;
            }
            else
            {
                Obmemex.Logger.Logger.LogError("First load an image");
            }

        }

        private void pictureBoxImage_MouseClick(object sender, MouseEventArgs e)
        {
            // iRoiCorners counts captured ROI corners. The first click sends corner 0, the
            // second sends corner 1 and ends capture. Coordinates are in picture box space, and
            // the scale factors go with them to the engine.
            if (bROIEnable && iRoiCorners < 2)
            {
                // Factors are recomputed on each click so the engine gets the ratios for the
                // current size mode and box size.
                FactoreScale();
                if (iRoiCorners == 0)
                {
                    P1 = e.Location;
                    SetProcessingObj.SetCoordinatesROI(P1, 0, iAddFactorX, iAddFactorY);
                    iRoiCorners++;
                }
                else
                {
                    P2 = e.Location;
                    SetProcessingObj.SetCoordinatesROI(P2, 1, iAddFactorX, iAddFactorY);
                    iRoiCorners = 0;
                    bROIEnable = false;
                    // ROI capture is done, so the processing buttons disabled by Set ROI come
                    // back.
                    buttonBlob.Enabled = true;
                    buttonEdge.Enabled = true;
                    buttonConvert.Enabled = true;
                    buttonMedian.Enabled = true;
                    buttonThresh.Enabled = true;
                    //Disegna box su picture box in base alle coordinate
                    DrawROI(P1, P2);
                }
            }
        }

        /// <summary>
        /// Draws the ROI from two opposite corners in any order. Example: p1 (50, 80) and p2 (20,
        /// 120) give top-left (20, 80), width 30, height 40.
        /// </summary>
        private void DrawROI(Point p1, Point p2)
        {
            // Repaints first so any earlier rectangles are cleared before the red one is drawn.
            pictureBoxImage.Refresh();
            System.Drawing.Pen myPen = new Pen(Color.Red);
            Graphics g = pictureBoxImage.CreateGraphics();
            int x = 0;
            int y = 0;
            int w = 0;
            int h = 0;
            if (p1.X <= p2.X && p1.Y <= p2.Y)
            {
                x = p1.X;
                y = p1.Y;
            }
            if (p1.X > p2.X && p1.Y <= p2.Y)
            {
                x = p2.X;
                y = p1.Y;
            }
            if (p1.X <= p2.X && p1.Y > p2.Y)
            {
                x = p1.X;
                y = p2.Y;
            }
            if (p1.X > p2.X && p1.Y > p2.Y)
            {
                x = p2.X;
                y = p2.Y;
            }
            w = Math.Abs(p2.X - p1.X);
            h = Math.Abs(p2.Y - p1.Y);
            g.DrawRectangle(myPen, x, y, w, h);
            myPen.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// Starts two-click ROI capture and disables processing until the second corner is clicked.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //Action to activate ROI (2 point)
            if (bStartEnable)
            {
                bROIEnable = true;
                buttonBlob.Enabled = false;
                buttonEdge.Enabled = false;
                buttonConvert.Enabled = false;
                buttonMedian.Enabled = false;
                buttonThresh.Enabled = false;
            }
            else
            {
                Obmemex.Logger.Logger.LogError("First load an image");
            }
        }

        /// <summary>
        /// panBox_Resize resets DrawRect to the top-left corner with the box size, so Normal mode
        /// starts unpanned.
        /// </summary>
        private void normalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pictureBoxImage.SizeMode = PictureBoxSizeMode.Normal;
            bNormalEnabe = true;
            panBox_Resize();
        }

        /// <summary>
        /// Stretch mode stops the Paint override; the stored SizeMode in oImageProp is left
        /// unchanged.
        /// </summary>
        private void streaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pictureBoxImage.SizeMode = PictureBoxSizeMode.StretchImage;
            bNormalEnabe = false;
        }

        /// <summary>
        /// True between left button down and button up; start holds the mouse point plus the pan
        /// offset at press time.
        /// </summary>
        Boolean panning = false;
        Point start = new Point();

        private void pictureBoxImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                panning = true;
                // Adding the current offset lets the drag continue from where the last pan ended.
                start = new Point(e.Location.X + DrawRect.Location.X, e.Location.Y + DrawRect.Location.Y);
                Cursor = Cursors.Hand;
            }
        }

        private void pictureBoxImage_MouseMove(object sender, MouseEventArgs e)
        {
            if (panning && pictureBoxImage.Image != null)
            {
                // New offset is start minus mouse, so dragging right by 10 pixels moves the view
                // 10 pixels left in the image.
                DrawRect.Location = new Point(start.X - e.Location.X, start.Y - e.Location.Y);
                // Clamps X to 0 through image width minus view width; an 800 pixel image in a 339
                // pixel view allows 0 to 461.
                if (pictureBoxImage.Image.Width > DrawRect.Width)
                {
                    if (DrawRect.Location.X < 0)
                    {
                        DrawRect.Location = new Point(0, DrawRect.Location.Y);
                    }

                    if (DrawRect.Location.X > (pictureBoxImage.Image.Width - DrawRect.Width))
                    {
                        DrawRect.Location = new Point(pictureBoxImage.Image.Width - DrawRect.Width, DrawRect.Location.Y);
                    }
                }
                else
                {
                    // An image no wider than the view is pinned to the left edge.
                    DrawRect.Location = new Point(0, DrawRect.Location.Y);
                }

                if (pictureBoxImage.Image.Height > DrawRect.Height)
                {
                    if (DrawRect.Location.Y < 0)
                    {
                        DrawRect.Location = new Point(DrawRect.Location.X, 0 );
                    }

                    if (DrawRect.Location.Y > (pictureBoxImage.Image.Height - DrawRect.Height))
                    {
                        DrawRect.Location = new Point(DrawRect.Location.X, (pictureBoxImage.Image.Height - DrawRect.Height));
                    }
                }
                else
                {
                    DrawRect.Location = new Point(DrawRect.Location.X, 0);
                }

                // Invalidate triggers the Paint handler, which draws the new region.
                pictureBoxImage.Invalidate();
            }
        }

        private void pictureBoxImage_MouseUp(object sender, MouseEventArgs e)
        {
            panning = false;
            Cursor = Cursors.Default;
        }

        private void pictureBoxImage_Paint(object sender, PaintEventArgs e)
        {
            // In Normal mode draws the DrawRect region of the image over the whole client area, on
            // top of the picture box's own drawing.
            if (pictureBoxImage.Image != null && bNormalEnabe)
            {
                e.Graphics.DrawImage(pictureBoxImage.Image,
                    pictureBoxImage.ClientRectangle,
                    DrawRect,
                    GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// Resets the view to the image origin with the box size, losing any pan offset; does
        /// nothing without an image.
        /// </summary>
        private void panBox_Resize()
        {
            if (pictureBoxImage.Image != null)
            {
                //This example assumes that the PictureBox is sized and placed on the 
                //form so that the picture shows at 100 % magnification (1 image pixel per screen pixel).
                DrawRect = new Rectangle();

                DrawRect = new Rectangle(DrawRect.Location.X,
                            DrawRect.Location.Y,
                            pictureBoxImage.Width,
                            pictureBoxImage.Height);
                Refresh();
            }

        }



        private void pictureBoxImage_Resize(object sender, EventArgs e)
        {
            // Only Normal mode needs DrawRect resized; stretch mode scales the whole image itself.
            if (pictureBoxImage.Image != null && bNormalEnabe)
            {
                //This example assumes that the PictureBox is sized and placed on the 
                //form so that the picture shows at 100 % magnification (1 image pixel per screen pixel).
                panBox_Resize();
            }
        }
    }
}
