/*
 * Searches the component database by one chosen field, or by fields decoded from a scanned
 * barcode, and lists the matches in a tree. Load builds the tree's columns from two settings
 * strings, and FormClosing writes the current layout back into one of them. TextChanged and
 * bnFind_Click share a timestamp and a barcode flag: Find treats the text as a barcode when it is
 * longer than five characters, was last changed under a second earlier and passes
 * Barcode.IsValidBarcode. Display stores the single selected component so the caller can read it
 * through JumpToComponent.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public partial class FormFindComponents : ShadedForm
    {
        #region "Properties"

        /// <summary>
        /// Stays null unless Display is clicked while a node is selected.
        /// </summary>
        private Component _jumpToComponent;
        /// <summary>
        /// Once set, stays set until TextChanged clears it; assigning a decoded value to the text
        /// box that differs from its text raises TextChanged and clears it.
        /// </summary>
        private Boolean _barcodeMode;

        public Component JumpToComponent { get { return _jumpToComponent; } }

        /// <summary>
        /// Time of the latest text change; starting at tick zero keeps the one-second test false
        /// until something is typed.
        /// </summary>
        private DateTime _inputStart = new DateTime(0);

        #endregion

        #region "Events"

        public FormFindComponents()
        {
            InitializeComponent();
        }

        private void FormFindComponents_Load(object sender, EventArgs e)
        {
            var defColumns = ColumnLayoutList.FromString(Properties.Settings.Default.DefaultDbFindFormColumns);
            var curColumns = ColumnLayoutList.FromString(Properties.Settings.Default.DbFindFormColumns);

            tvComponents.InitializeDisplay(BasicComponentTree.DISPLAYMODE.showlife, defColumns, curColumns, false, false);
            tvComponents.Title = "Database Find";
        }

        private void bnFind_Click(object sender, EventArgs e)
        {
            var matchOn = ComponentList.MatchOn.CompName;
            // Cleared first, so an invalid barcode leaves an empty result tree.
            tvComponents.Nodes.Clear();

            if (!_barcodeMode)
            {
                // Example: a 12-character valid barcode whose last character arrives 0.3 s before
                // Find gives 0.3 < 1, so barcode mode is entered.
                _barcodeMode = (tbSearchString.Text.Length > 5 && (DateTime.Now - _inputStart).TotalSeconds < 1 && Barcode.IsValidBarcode(tbSearchString.Text));
            }
            
            if (!_barcodeMode)
            {
                // The first checked radio button wins; CompName stays the default if none is
                // checked.
                if (rdFindByName.Checked) matchOn = ComponentList.MatchOn.CompName;
                else if (rdFindByClass.Checked) matchOn = ComponentList.MatchOn.ClassTitle;
                else if (rdFindByManufacturer.Checked) matchOn = ComponentList.MatchOn.Manufacturer;
                else if (rdFindByDescription.Checked) matchOn = ComponentList.MatchOn.Description;
                else if (rdFindByBatch.Checked) matchOn = ComponentList.MatchOn.Batch;
                else if (rdFindByIssue.Checked) matchOn = ComponentList.MatchOn.Issue;
                else if (rdFindByExtension.Checked) matchOn = ComponentList.MatchOn.Ext;
                else if (rdFindByNote.Checked) matchOn = ComponentList.MatchOn.Note;
            }
            else
            {
                string barcode = tbSearchString.Text;
                string comp, man, cls, life, batch, issue;

                if (!Barcode.Decode(barcode, out comp, out man, out cls, out life, out batch, out issue))
                {
                    MessageBox.Show("The Component barcode read\n\n" + barcode + "\n\nIs not in the format defined under Admin>GlobalSettings.  Please re-check the barcode format and try again.",
                                    "Invalid Barcode Format",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);

                    return;
                }

                // The decoded life code replaces whatever was typed in the life-code box.
                tbLifeCode.Text = life;

                // Precedence is component, then class, then manufacturer; in the description case
                // the raw barcode stays as the search text.
                if (!string.IsNullOrEmpty(comp)) { tbSearchString.Text = comp; matchOn = ComponentList.MatchOn.CompName; rdFindByName.Checked = true; }
                else if (!string.IsNullOrEmpty(cls)) { matchOn = ComponentList.MatchOn.ClassTitle; tbSearchString.Text = cls; rdFindByClass.Checked = true; }
                else if (!string.IsNullOrEmpty(man)) { tbSearchString.Text = man; matchOn = ComponentList.MatchOn.Manufacturer; rdFindByManufacturer.Checked = true; }
                else { matchOn = ComponentList.MatchOn.Description; rdFindByDescription.Checked = true; }
            }
            
            // Uses the text box value, which barcode decoding may have just rewritten.
            var matches = ComponentList.GetAllMatches(tbSearchString.Text, tbLifeCode.Text, matchOn, cbIncludeHidden.Checked);
            
            tvComponents.BeginUpdate();
            tvComponents.RefreshTree(matches, true, null);
            tvComponents.EndUpdate();

            // Counts only the tree's top-level nodes.
            lblMatches.Text = String.Format("{0} Components Found", tvComponents.Nodes.Count);
        }

        private void bnGoto_Click(object sender, EventArgs e)
        {
            if (tvComponents.SelectedNodes.Count == 0) return;

            // The node Tag holds the Component; AfterSelect enables this button only when exactly
            // one node is selected.
            _jumpToComponent = (Component)tvComponents.SelectedNodes[0].Tag;
        }

        private void tbSearchString_TextChanged(object sender, EventArgs e)
        {
            _barcodeMode = false;
            _inputStart = DateTime.Now;
            bnFind.Text = "&Find";
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Null event args are fine because the handler reads only the current selection.
            lvResults_ItemDoubleClick(sender, null);
        }

        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            propertiesToolStripMenuItem.Enabled = (tvComponents.SelectedNodes.Count == 1);
        }

        private void lvResults_ItemDoubleClick(object sender, Infragistics.Win.UltraWinListView.ItemDoubleClickEventArgs e)
        {
            // Index 0 relies on the context-menu guard, which enables Properties only for exactly
            // one selected node.
            Component component = ((Component)tvComponents.SelectedNodes[0].Tag);
            
            var formComponentProperties = new FormComponentProperties(component);
            formComponentProperties.ShowDialog();
        }

        private void tvComponents_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            bnGoto.Enabled = tvComponents.SelectedNodes.Count == 1;
        }

        private void FormFindComponents_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stored in DbFindFormColumns so the next Load restores this layout.
            var curColumns = tvComponents.GetLayout();
            Properties.Settings.Default.DbFindFormColumns = curColumns.ToString();
        }

        #endregion
    }
}
