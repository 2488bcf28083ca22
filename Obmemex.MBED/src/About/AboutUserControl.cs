/*
 * Shows an author line, a notebook link, an optional picture, a version-history tree and an
 * optional donation panel, all filled in from designer-settable properties when the control loads.
 * AboutUserControl_Load reads these properties once, outside design mode, so they must be set
 * before the control is first shown. The TextVersion lines decide the tree's shape through marker
 * substrings. The link and donate handlers each pass a string to Process.Start.
 */
using Obmemex.MBED.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
 
namespace Obmemex.MBED.About
{
    public partial class AboutUserControl : UserControl
    {
        /// <summary>
        /// Backing store for TextVersion; it stays null until the getter first runs or a caller
        /// assigns a list.
        /// </summary>
        private List<string> _textVersion;

        #region CONSTRUCTOR

        public AboutUserControl()
        {

            InitializeComponent();
            // Set after InitializeComponent so the author starts at the same value its
            // DefaultValue attribute declares.
            sAuthor = "Mario Rossi";
        }

         #endregion

        #region PROPERTIES

        #region IMAGE

        [Category("Setup"),
         Browsable(true),
         Description("Bottone donate")]
        public Boolean bDonateEnable { get; set; }

        [Category("Setup"),
         Browsable(true),
         DefaultValue("Mario Rossi"),
         Description("Inserire il nome dell'autore del progetto")]
        public string sAuthor { get; set; }

        [Category("Setup"),
         Browsable(true),
         Description("Inserire il collegamneto al notebook")]
        public string sLinkNotebook { get; set; }

        [Category("Setup Pic"),
         Browsable(true),
         Description("Link all'immagine da visualizzare")]
        public String ImageResourcesName { get; set; }

        [Category("Setup Pic"),
         Browsable(true),
         Description("L'arghezza immagine da visualizzare (Max 230)")]
        public int iSizeW { get; set; }

        [Category("Setup Pic"),
         Browsable(true),
         Description("Altezza immagine da visualizzare")]
        public int iSizeH { get; set; }
        #endregion

        [Category("Setup"),
         Browsable(true),
         Description("Testo texbox"),
         Editor(
      "System.Windows.Forms.Design.StringCollectionEditor,System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
      typeof(System.Drawing.Design.UITypeEditor))]
        public List<string> TextVersion
        {
            // Creates the list on first read so the string collection editor and the load loop
            // never get null; assigning null through the setter is replaced by an empty list on
            // the next read.
            get
            {
                if (_textVersion == null)
                {
                    _textVersion = new List<string>();
                }
                return _textVersion;
            }
            set
            {
                _textVersion = value;
            }
        }

#endregion

        #region Handler UserControl

        private void AboutUserControl_Load(object sender, EventArgs e)
        {
            // In the designer the control keeps its authored layout and never touches resources or
            // the tree.
            if (!DesignMode)
            {
                Author.Text = "Author: " + sAuthor;
                if (bDonateEnable)
                {
                    panelDonate.Visible = true;
                }
                else 
                {
                    panelDonate.Visible = false;
                }
                // Size is a struct, so oSize is a copy. The picture box changes only when oSize
                // is assigned back below.
                Size oSize = pictureBox1.Size;
                // The 230x170 default applies only when both sizes are zero; if only one is set,
                // both values are used as given, so iSizeW = 200 with iSizeH = 0 gives a 200x0
                // picture box.
                if ((iSizeH == 0) & (iSizeW == 0))
                {
                    oSize.Height = 170;
                    oSize.Width = 230;
                }
                else
                {
                    oSize.Height = iSizeH;
                    oSize.Width = iSizeW;
                }

                // The name is looked up in the project's Resources; GetObject returns null for an
                // unknown name, which leaves the picture empty.
                if (ImageResourcesName != null)
                {
                    ResourceManager rm = new ResourceManager(typeof(Resources));
                    pictureBox1.Image = (System.Drawing.Image)rm.GetObject(ImageResourcesName);
                }
                pictureBox1.Size = oSize;
                textBox1.Clear();
                int iPositionView = 0;
                // Markers are matched by substring, not prefix. A "Version:" line becomes a
                // top-level node unchanged. A "+V" line loses its first character, becomes a
                // top-level node and advances iPositionView. Otherwise, a "* " line loses two
                // characters and goes under the node at index iPositionView. Example: "+V1.2" adds
                // "V1.2" and moves the index from 0 to 1.
                foreach (string sLine in this.TextVersion)
                {
                    if (sLine.Contains("Version:"))
                    { 
                        treeView1.Nodes.Add(sLine + "\n");
                    }

                   if (sLine.Contains("+V"))
                    {
                        treeView1.Nodes.Add(sLine.Remove(0, 1));
                        iPositionView++;
                    }
                   else  if (sLine.Contains("* ")) treeView1.Nodes[iPositionView].Nodes.Add(sLine.Remove(0, 2));
                }
                treeView1.ExpandAll();
            }
        }

        private void LinkNotebook_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Does nothing when no link is set.
            if (sLinkNotebook != null) Process.Start(sLinkNotebook);
        }

        private void buttonDonate_Click(object sender, EventArgs e)
        {
            string url = "";
            string business = "donor@mail.example";  // your paypal email
            string description = "Donation";
            string country = "AU";         // AU, US, etc.
            string currency = "AUD";         // AUD, USD, etc.

            // Parameters are appended without URL encoding; the fixed description is one word and
            // needs none.
            url += "https://www.paypal.com/cgi-bin/webscr?cmd=_donations&business=";
            url += business;
            url += "&lc=" + country;
            url += "&item_name=" + description;
            url += "&currency_code=" + currency;
            url += "&bn=PP%2dDonationsBF";
            Process.Start(url);
        }

        #endregion
    }
}
