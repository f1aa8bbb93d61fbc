/*
 * Lists one department's locations in a tree and runs add, add child, edit, delete and share
 * against the selected node. Load and every confirmed action end in Initialise, which reads
 * locations for Department and has LocationList.BuildTree refill tvLocations, passing
 * SelectedLocation along. Selecting a node stores its Location tag in SelectedLocation and enables
 * buttons by whether that location is top level. Add, add child, edit and delete then refresh all
 * cached tables in GlobalSettings, while share reloads only the location cache.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.LifeCheck.Forms.Admin;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck.Forms.UserControls
{
    /// <summary>
    /// Shows a department's locations as a tree, and runs add, add child, edit, delete and share
    /// against the current selection.
    /// </summary>
    public class DepartmentLocationsControl : UserControl
    {
        /// <summary>
        /// Holds designer components. Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.Misc.UltraButton bnAddChild;
        /// <summary>
        /// Single selection and ascending sort are set in InitializeComponent. Every handler casts
        /// a node's Tag to Location, so each node must carry one.
        /// </summary>
        private Infragistics.Win.UltraWinTree.UltraTree tvLocations;
        private Infragistics.Win.Misc.UltraButton bnLocationShare;
        private Infragistics.Win.Misc.UltraButton bnEditLocation;
        private Infragistics.Win.Misc.UltraButton bnDeleteLocation;
        private Infragistics.Win.Misc.UltraButton bnAddLocation;

        /// <summary>
        /// Initialise reads this on every rebuild. While it is null the tree is never filled.
        /// </summary>
        public Department Department { get; set; }

        /// <summary>
        /// AfterSelect sets this and clears it when nothing is selected. Initialise hands it to
        /// BuildTree with each rebuild.
        /// </summary>
        public Location SelectedLocation { get; set; }

        public DepartmentLocationsControl()
        {
            InitializeComponent();
        }

        private void DepartmentLocationsControl_Load(object sender, EventArgs e)
        {
            // Runs once when the control loads, so Department must already be set by then for the
            // tree to fill on first show.
            Initialise();
        }

        #region Methods

        /// <summary>
        /// Does nothing while Department is null. Load calls this, so set Department before the
        /// control is shown or call this again afterwards. SelectedLocation is passed to BuildTree
        /// along with the tree.
        /// </summary>
        public void Initialise()
        {
            if (Department != null)
            {
                // The third argument follows the ShowRetiredChassis user setting, so the tree
                // contents change with that setting.
                LocationList locations = LocationList.GetLocations(Department, -1, Settings.Default.ShowRetiredChassis);

                locations.BuildTree(tvLocations, SelectedLocation);
            }
        }

        #endregion Methods

        #region Events

        /// <summary>
        /// A ParentId of 0 marks a top-level location. Only top-level locations get Add Child and
        /// Share, so a child cannot be given children from here.
        /// </summary>
        private void tvLocations_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            // Single selection means index 0 is the only selected node whenever the count is above
            // zero.
            bool locationSelected = (tvLocations.SelectedNodes.Count > 0);

            if (locationSelected)
            {
                // A Tag that is not a Location throws here, and a null Tag fails at the ParentId
                // check below.
                SelectedLocation = (Location)tvLocations.SelectedNodes[0].Tag;

                if (SelectedLocation.ParentId == 0)
                {
                    //TOP LEVEL NODE SELECTED
                    bnAddLocation.Enabled = bnAddChild.Enabled = true;
                    // A top-level location can be deleted only when it has no child nodes. The
                    // click handler checks this again.
                    bnDeleteLocation.Enabled = !tvLocations.SelectedNodes[0].HasNodes;
                    bnLocationShare.Enabled = true;
                }
                else
                {
                    //CHILD NODE SELECTED
                    bnAddLocation.Enabled = true;
                    bnAddChild.Enabled = false;
                    // The delete handler still refuses a child that has children or components.
                    bnDeleteLocation.Enabled = true;
                    bnLocationShare.Enabled = false;
                }

                // This is always true in this branch. The no-selection branch leaves Edit as it
                // was.
                bnEditLocation.Enabled = locationSelected;
            }
            else
            {
                //NO SELECTION
                bnAddLocation.Enabled = true;
                bnAddChild.Enabled = false;
                bnDeleteLocation.Enabled = false;
                bnLocationShare.Enabled = false;

                // Cleared so the next Initialise is not given an old selection.
                SelectedLocation = null;
            }
        }

        private void bnAddLocation_Click(object sender, EventArgs e)
        {
            // This list is read for GlobalSettings.Instance.LoggedInDepartment, not for
            // Department, with the same retired setting as Initialise.
            LocationList locations = LocationList.GetLocations(GlobalSettings.Instance.LoggedInDepartment, -1, Settings.Default.ShowRetiredChassis);

            // Both location arguments are null here. Add Child passes the parent first and Edit
            // passes the existing location second, so this call opens the dialog with neither.
            FormLocationProperties form = new FormLocationProperties(null, null, locations);

            // The cache is refreshed before the tree is rebuilt because Add Child reads its list
            // from GlobalSettings.Instance.Locations. A cancelled dialog leaves both the tree and
            // the cache as they were.
            if (form.ShowDialog() == DialogResult.OK)
            {
                //Refresh locations
                GlobalSettings.Instance.RefreshCachedTables();

                Initialise();
            }
        }

        private void bnAddChild_Click(object sender, EventArgs e)
        {
            // Each click handler checks the selection itself rather than relying on the button
            // being disabled.
            if (tvLocations.SelectedNodes.Count == 0)
                return;

            // The button is enabled only for a node whose ParentId is 0, so the parent is a
            // top-level location.
            Location parentLocation = (Location)tvLocations.SelectedNodes[0].Tag;

            // This list comes from the cache, not a fresh query, so it is only as current as the
            // last refresh.
            LocationList locations = GlobalSettings.Instance.Locations.GetAll(parentLocation.Id);    //Get all child locations of the cached locations list.

            // The parent goes first and no existing location second. The list holds the parent's
            // current children from the cache.
            FormLocationProperties form = new FormLocationProperties(parentLocation, null, locations);

            if (form.ShowDialog() == DialogResult.OK)
            {
                //Refresh locations
                GlobalSettings.Instance.RefreshCachedTables();

                Initialise();
            }
        }

        private void bnEditLocation_Click(object sender, EventArgs e)
        {
            if (tvLocations.SelectedNodes.Count == 0)
                return;

            Location selectedLocation = (Location)tvLocations.SelectedNodes[0].Tag;

            // Reads the locations under the same parent in the same department. The third argument
            // is false here rather than the user setting.
            LocationList locations = LocationList.GetLocations(selectedLocation.Department, selectedLocation.ParentId, false);

            // The existing location is passed second, with no parent.
            FormLocationProperties form = new FormLocationProperties(null, selectedLocation, locations);

            if (form.ShowDialog() == DialogResult.OK)
            {
                //Refresh locations
                GlobalSettings.Instance.RefreshCachedTables();

                Initialise();
            }
        }

        private void bnDeleteLocation_Click(object sender, EventArgs e)
        {
            if (tvLocations.SelectedNodes.Count == 0)
                return;

            Infragistics.Win.UltraWinTree.UltraTreeNode node = tvLocations.SelectedNodes[0];

            // The same Tag cast as in AfterSelect. This is the location that is checked and
            // deleted below.
            Location thisLocation = (Location)node.Tag;

            // The checks run in order: child nodes, then the number of top-level tree nodes, then
            // ComponentCount. The user is asked to confirm only after all of them pass.
            if (node.Nodes.Count > 0)
            {
                MessageBox.Show("You cannot delete this location as it has child locations, delete those first", "Has Children");
                return;
            }

            //this location does not have any children

            if (thisLocation.ParentId == 0 && tvLocations.Nodes.Count <= 1)
            {
                MessageBox.Show("You cannot delete the last location for a department", "Delete Fail");
                return;
            }

            // This queries the location's component count, and any value above zero blocks the
            // delete.
            if (thisLocation.ComponentCount() > 0)
            {
                MessageBox.Show("This location cannot be deleted as it contains components", "Delete Fail");
                return;
            }
            else
            {
                // Any answer but Yes, including Cancel, keeps the location.
                if (MessageBox.Show("Are you sure that you want to delete this location?", Resources.ConfirmDelete, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                // The delete runs only after every check and the confirmation pass. The refresh
                // and rebuild follow so the tree no longer shows the node.
                thisLocation.Delete();

                // Refresh locations
                GlobalSettings.Instance.RefreshCachedTables();

                Initialise();
            }
        }

        #endregion Events

        private void bnLocationShare_Click(object sender, EventArgs e)
        {
            if (tvLocations.SelectedNodes.Count == 0)
                return;

            // The location is read before the prompt, so the answer applies to the node selected
            // at click time.
            Location thisLoc = (Location)tvLocations.SelectedNodes[0].Tag;

            // Sharing cannot be undone, so No is the default button and a stray Enter does not
            // share.
            if (MessageBox.Show("Are you sure you want to make this location shared?  This operation cannot be reversed!", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            // Runs only on Yes. Closing the box without an answer also gives No, so it returns
            // before this line.
            thisLoc.MakeShared();

            //Refresh all locations
            GlobalSettings.Instance.RefreshLocations();

            // Only the location cache is reloaded here, not all cached tables.
            Initialise();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not on finalisation.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs in both cases, after the designer components.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.label3 = new System.Windows.Forms.Label();
            this.bnAddChild = new Infragistics.Win.Misc.UltraButton();
            this.tvLocations = new Infragistics.Win.UltraWinTree.UltraTree();
            this.bnLocationShare = new Infragistics.Win.Misc.UltraButton();
            this.bnEditLocation = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteLocation = new Infragistics.Win.Misc.UltraButton();
            this.bnAddLocation = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.tvLocations)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 55;
            this.label3.Text = "Locations";
            // 
            // bnAddChild
            // 
            this.bnAddChild.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddChild.Appearance = appearance1;
            this.bnAddChild.Location = new System.Drawing.Point(278, 51);
            this.bnAddChild.Name = "bnAddChild";
            this.bnAddChild.Size = new System.Drawing.Size(95, 30);
            this.bnAddChild.TabIndex = 54;
            this.bnAddChild.Text = "Add Child...";
            this.bnAddChild.Click += new System.EventHandler(this.bnAddChild_Click);
            // 
            // tvLocations
            // 
            this.tvLocations.AllowDrop = true;
            this.tvLocations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvLocations.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            this.tvLocations.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.ResizeAllColumns;
            this.tvLocations.HideSelection = false;
            this.tvLocations.Location = new System.Drawing.Point(0, 15);
            this.tvLocations.Name = "tvLocations";
            appearance6.Image = global::CALDARIO.LifeCheck.Properties.Resources.location_16;
            _override1.NodeAppearance = appearance6;
            _override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            _override1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
            _override1.Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;
            this.tvLocations.Override = _override1;
            this.tvLocations.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.tvLocations.Size = new System.Drawing.Size(266, 262);
            this.tvLocations.TabIndex = 53;
            this.tvLocations.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.tvLocations_AfterSelect);
            // 
            // bnLocationShare
            // 
            this.bnLocationShare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnLocationShare.Appearance = appearance2;
            this.bnLocationShare.Location = new System.Drawing.Point(278, 159);
            this.bnLocationShare.Name = "bnLocationShare";
            this.bnLocationShare.Size = new System.Drawing.Size(95, 30);
            this.bnLocationShare.TabIndex = 52;
            this.bnLocationShare.Text = "&Share";
            this.bnLocationShare.Click += new System.EventHandler(this.bnLocationShare_Click);
            // 
            // bnEditLocation
            // 
            this.bnEditLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditLocation.Appearance = appearance3;
            this.bnEditLocation.Location = new System.Drawing.Point(278, 87);
            this.bnEditLocation.Name = "bnEditLocation";
            this.bnEditLocation.Size = new System.Drawing.Size(95, 30);
            this.bnEditLocation.TabIndex = 50;
            this.bnEditLocation.Text = "Edit";
            this.bnEditLocation.Click += new System.EventHandler(this.bnEditLocation_Click);
            // 
            // bnDeleteLocation
            // 
            this.bnDeleteLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteLocation.Appearance = appearance4;
            this.bnDeleteLocation.Location = new System.Drawing.Point(278, 123);
            this.bnDeleteLocation.Name = "bnDeleteLocation";
            this.bnDeleteLocation.Size = new System.Drawing.Size(95, 30);
            this.bnDeleteLocation.TabIndex = 51;
            this.bnDeleteLocation.Text = "&Delete";
            this.bnDeleteLocation.Click += new System.EventHandler(this.bnDeleteLocation_Click);
            // 
            // bnAddLocation
            // 
            this.bnAddLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddLocation.Appearance = appearance5;
            this.bnAddLocation.Location = new System.Drawing.Point(278, 15);
            this.bnAddLocation.Name = "bnAddLocation";
            this.bnAddLocation.Size = new System.Drawing.Size(95, 30);
            this.bnAddLocation.TabIndex = 49;
            this.bnAddLocation.Text = "&Add...";
            this.bnAddLocation.Click += new System.EventHandler(this.bnAddLocation_Click);
            // 
            // DepartmentLocationsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.bnAddChild);
            this.Controls.Add(this.tvLocations);
            this.Controls.Add(this.bnLocationShare);
            this.Controls.Add(this.bnEditLocation);
            this.Controls.Add(this.bnDeleteLocation);
            this.Controls.Add(this.bnAddLocation);
            this.Name = "DepartmentLocationsControl";
            this.Size = new System.Drawing.Size(378, 292);
            this.Load += new System.EventHandler(this.DepartmentLocationsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tvLocations)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
