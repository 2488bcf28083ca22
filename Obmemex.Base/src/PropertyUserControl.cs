/*
 * Object passes straight through to the grid's SelectedObject, so the control holds no copy of its
 * own. The grid exists only after InitializeComponent, which the constructor calls first.
 */
namespace Obmemex.Base
{
    using System.ComponentModel;
    using System.Windows.Forms;
    /// <summary>
    /// A property grid as a user control: it shows Object and refreshes on PropertyRefresh.
    /// </summary>
    public class PropertyUserControl : UserControl
    {
        private PropertyGrid oPropertyGrid;

        public PropertyUserControl()
        {
            InitializeComponent();
        }

        [Browsable(true), Category("Setup")]
        public bool bButton { get; set; }

        [Browsable(false)]
        public object Object
        {
            get { return oPropertyGrid.SelectedObject; }
            set { oPropertyGrid.SelectedObject = value; }
        }

        /// <summary>
        /// Makes the grid show values that were changed in code rather than in the grid itself.
        /// </summary>
        public void PropertyRefresh()
        {
            oPropertyGrid.Refresh();
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.oPropertyGrid = new PropertyGrid();
            this.SuspendLayout();
            this.oPropertyGrid.Dock = DockStyle.Fill;
            this.oPropertyGrid.Name = "oPropertyGrid";
            this.Controls.Add(this.oPropertyGrid);
            this.Name = "PropertyUserControl";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
