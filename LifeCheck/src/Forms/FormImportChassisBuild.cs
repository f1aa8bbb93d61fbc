/*
 * Loads an Excel workbook, finds the "Part Number" heading row in a chosen sheet, and lets the
 * user pick which heading columns hold the original and changed life codes. Changing the file text
 * loads the workbook and selects its first sheet, and selecting a sheet sets the heading row, the
 * column choices and the first data row. Import walks the data rows alongside a depth-first list
 * of the chassis template nodes, matched by position, and records a BuildSubstitution and a result
 * row for each changed life code that passes its checks. Apply then swaps every recorded pair and
 * closes the form with OK.
 */
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinListView;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using CALDARIO.LifeCheck.Properties;
using CALDARIO.Common;


namespace CALDARIO.LifeCheck.Forms {
    public partial class FormImportChassisBuild :ShadedForm {
        /// <summary>
        /// Rebuilt by each import and read by bnApplyChanges_Click, so Apply acts only on the most
        /// recent import.
        /// </summary>
        private List<BuildSubstitution> _substitutions = new List<BuildSubstitution>();
        private ChassisTemplateTree _chassisTemplateTree;
        private Location _chassis;
        private Infragistics.Documents.Excel.Workbook _workbook;
        private Infragistics.Documents.Excel.Worksheet _worksheet;
        private WorksheetRow _headingsRow;
        /// <summary>
        /// Worksheet row index just below the heading row; set when a sheet is selected and used as
        /// the first row the import reads.
        /// </summary>
        private int _importRowStartIndex;

        public FormImportChassisBuild(ChassisTemplateTree chassisTemplateTree, Location chassis ) {
            InitializeComponent();
             _chassisTemplateTree = chassisTemplateTree;
            _chassis = chassis;
            _workbook = null;
            _worksheet = null;

        }

        private void FormImportChassisBuild_Load(object sender, EventArgs e) {
            lblTitle.Text = "Import Build to update " + GlobalSettings.Instance.PrimaryContainerName + " '" + _chassis.Name + "'";
        }

        private void bnBrowse_Click(object sender, EventArgs e) {

            openFileDialog1.Title = "Select Import File";

            if ( openFileDialog1.ShowDialog() == DialogResult.OK ) {
                tbImportFile.Text = openFileDialog1.FileName;
                
             }

        }

        /// <summary>
        /// Runs on every text change, so Import is enabled for any non-empty text even when the
        /// load fails. FileShare.ReadWrite lets the file be read while another program holds it
        /// open.
        /// </summary>
        private void tbImportFile_TextChanged(object sender, EventArgs e) {
            bnImport.Enabled = tbImportFile.Text != "";
            try {
                FileStream fs = new System.IO.FileStream(tbImportFile.Text, FileMode.Open,FileAccess.Read,FileShare.ReadWrite);
                _workbook = Infragistics.Documents.Excel.Workbook.Load(fs);

                // Sheet names replace any items listed from a previously loaded file.
                comboWorksheet.Items.Clear();
                foreach ( Infragistics.Documents.Excel.Worksheet sheet in _workbook.Worksheets )
                    comboWorksheet.Items.Add(sheet.Name);

                // Selecting the first sheet raises SelectionChanged, which fills the life code
                // column combos for that sheet.
                comboWorksheet.SelectedIndex = 0;
            }
            catch (Exception ex ) {
                MessageBox.Show("Failed to load the import Excel file. Reason: " + ex.Message, "Load Error");
                return;
            }
        }

        private void comboWorksheet_SelectionChanged(object sender, EventArgs e) {
            // The sheet is looked up by the name shown in the combo, which was filled from the
            // sheet names.
            _worksheet = _workbook.Worksheets[comboWorksheet.SelectedItem.DisplayText];

            // find the row that says part numbers
            int headingRowIndex = -1;
            // Only column 0 is scanned, top down, and the first exact "Part Number" match wins; a
            // heading in row 3 makes row 4 the first data row.
            for ( int i= 0 ; i < _worksheet.Rows.Count(); i ++ ) {
                if ( _worksheet.Rows[i].Cells[0].GetText() == "Part Number" ) {
                    headingRowIndex = i;
                    break;
                }
            }

            // On this early return, _headingsRow and _importRowStartIndex keep the values from any
            // previously selected sheet.
            if (headingRowIndex == -1 ) {
                MessageBox.Show("'Part Number' column was not found, please check the work book", "Part Number not Found");
                return;
            }
            _headingsRow = _worksheet.Rows[headingRowIndex];
           
            // extract the headings and put them in the comboBoxes
            List<ExcelHeading> headings = new List<ExcelHeading>();

            // Headings are read from column 1 rightward and stop at the first empty cell, so Index
            // equals the worksheet column index; "Description", "Life Code", "New Code" give
            // indexes 1, 2 and 3.
            for ( int i = 1; i < 65536; i ++ ) {
                var cellValue = _headingsRow.Cells[i].GetText();
                if ( cellValue == "")
                    break;
                headings.Add(new ExcelHeading(cellValue,i));
            }

            comboOldLifecodeColumn.DataSource = headings;
            comboOldLifecodeColumn.DisplayMember = "Name";
            comboOldLifecodeColumn.ValueMember = "Index";

            int idx = comboOldLifecodeColumn.FindStringExact("Life Code");
            // Both combos default to the "Life Code" heading, or to the first heading if none
            // matches. If the new column is left on the same heading, old and new codes are always
            // equal and the import finds no changes.
            comboOldLifecodeColumn.SelectedIndex = idx == -1 ? 0 : idx;

            // Both combos are bound to the same list instance.
            comboNewLifecodeColumn.DataSource = headings;
            comboNewLifecodeColumn.DisplayMember = "Name";
            comboNewLifecodeColumn.ValueMember = "Index";
            comboNewLifecodeColumn.SelectedIndex = idx == -1 ? 0 : idx;

            _importRowStartIndex = headingRowIndex + 1;
        }

        private void bnImport_Click(object sender, EventArgs e) {
            // loop through all the items in the chassis template and extract them to a list
            // see if there are any changes in the import worksheet
            try {
                // Import and Close stay disabled while rows are processed; the finally block turns
                // both back on even if an exception occurs.
                bnImport.Enabled = false;
                bnClose.Enabled = false;
                lvResults.BeginUpdate();
                lvResults.Items.Clear();
                 
                List<UltraTreeNode> allNodes = new List<UltraTreeNode>();
                PopulateNodeList(allNodes, _chassisTemplateTree.Nodes);
                _substitutions = new List<BuildSubstitution>();

                // DataValue is the ExcelHeading.Index chosen through ValueMember, which is a
                // worksheet column number.
                int oldLifecodeColumnIndex = (int)comboOldLifecodeColumn.SelectedItem.DataValue;
                int newLifecodeColumnIndex = (int)comboNewLifecodeColumn.SelectedItem.DataValue;

                // find different lifecodes
                int idx = 0;
                int errors = 0;
                for ( int i = _importRowStartIndex; i < _worksheet.Rows.Count(); i ++ ) {
                    WorksheetRow row = _worksheet.Rows[i];

                    var part_number = row.GetCellText(0); // first heading should be "Part Number"
                    var oldLifecode = row.GetCellText(oldLifecodeColumnIndex);
                    var newLifecode = row.GetCellText(newLifecodeColumnIndex);

                    // Rows with an empty or unchanged new code add nothing but still advance idx
                    // at the end of the loop.
                    if ( newLifecode != "" && newLifecode != oldLifecode ) {

                        // check if that lifecode exists plus the part number in our db:
                        var substituteComponent = Component.Find(part_number, newLifecode);
                        // A missing substitute skips the row, but idx still advances so that later
                        // rows stay aligned with their nodes.
                        if ( substituteComponent == null ) {
                            MessageBox.Show("The substitute component with part number '" + part_number + "' and life code '" + newLifecode + "' does not exist and will be skipped", "Component Skipped");
                            errors++;
                            idx++;
                            continue;
                        }

                        // Rows line up with template nodes by position: idx counts every worksheet
                        // row from the first data row, in the depth-first order PopulateNodeList
                        // builds. A skipped row still advances idx.
                        UltraTreeNode node = allNodes[idx];

                        // Only nodes whose life code cell carries a Component produce
                        // substitutions; other nodes are passed over without change.
                        if ( node.Cells[Constants.LifecodeColumn].Tag is Component ) {
                            

                            // validate the part number
                            Component partComponent = (Component)node.Cells[Constants.LifecodeColumn].Tag;
                            // Guards the positional match: if the row's part number differs from
                            // the node's component, the row is skipped instead of swapping the
                            // wrong part.
                            if ( partComponent.PartNumber != part_number ) {
                                MessageBox.Show("The part number '" + part_number + "' in the import file is not in sync with the part number '" + partComponent.PartNumber + "' in the chassis template and will be skipped", "Component Skipped");
                                errors++;
                                idx++;
                                continue;
                            }


                            BuildSubstitution buildSubstitution = new BuildSubstitution(partComponent, substituteComponent);
                            _substitutions.Add(buildSubstitution);


                            // Each result row is keyed by part number and shows the description
                            // with the old and new codes; its Tag holds the original component.
                            UltraListViewItem newItem = new UltraListViewItem(partComponent.PartNumber,
                                new UltraListViewSubItem[] { 
                                    new UltraListViewSubItem{Value = partComponent.Part.Description },
                                    new UltraListViewSubItem{Value = oldLifecode },
                                    new UltraListViewSubItem{Value = newLifecode }
                            });

                            newItem.Tag = partComponent;
                            newItem.Appearance.Image = partComponent.GetIcon();
                            lvResults.Items.Add(newItem);

                        }
                        else if ( node.Tag is BuildTemplatePart ) {
                            // if it's a build part, we don't have to change it as it's a template anyway since we're working on a non-build only
                            BuildTemplatePart templatePart = (BuildTemplatePart)node.Tag;
                        }
                        
                    }
                    idx++;
                }
                lvResults.EndUpdate();

                // The count is taken from _substitutions. No is the default button, and Yes calls
                // the apply handler directly.
                if (MessageBox.Show(string.Format("{0} changes to the Build were identified, do you want to continue and update the build?", _substitutions.Count), "Confirm Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    bnApplyChanges_Click(bnApplyChanges, EventArgs.Empty);
 
            } catch ( Exception ) {
            }
            finally {
                // EndUpdate is repeated here so the list view leaves update mode even when an
                // exception interrupts the loop.
                lvResults.EndUpdate();
                bnImport.Enabled = bnClose.Enabled = true;
            }
        }

        /// <summary>
        /// Adds each node before its children, in pre-order depth-first order: A with children A1
        /// and A2, followed by B, yields A, A1, A2, B. This order is the one the import rows are
        /// matched against.
        /// </summary>
        public void PopulateNodeList(List<UltraTreeNode> allNodes, Infragistics.Win.UltraWinTree.TreeNodesCollection nodes) {
            foreach ( UltraTreeNode node in nodes ) {
                allNodes.Add(node);
                PopulateNodeList(allNodes, node.Nodes);
            }
        }

        /// <summary>
        /// Checks only the nodes in the given collection, not their children, and requires both the
        /// part number and life code cell texts to match; returns null when none do.
        /// </summary>
        public UltraTreeNode FindNode(Infragistics.Win.UltraWinTree.TreeNodesCollection nodes, string partNumber, string lifecode) {
            foreach ( UltraTreeNode node in nodes ) {
                if ( node.Cells["Part Number"].Text == partNumber && node.Cells["Life Code"].Text == lifecode )
                    return node;
            }

            return null;
        }

        /// <summary>
        /// The progress maximum is the result row count, which equals the substitution count after
        /// an import because every substitution adds exactly one row.
        /// </summary>
        private void bnApplyChanges_Click(object sender, EventArgs e) {
            upbImport.Maximum = lvResults.Items.Count;
            upbImport.Value = 0;
            // Each substitute takes the place of the component it replaces in the build.
            foreach (BuildSubstitution substitution in _substitutions) {
                // Settings.Default.SwapToTeam is passed through to every swap.
                Component.SwapComponents(substitution.OriginalComponent, substitution.ChangeComponent, Settings.Default.SwapToTeam);
                upbImport.Value++;
            }

            MessageBox.Show(string.Format("Build has been updated, {0} were updated", this.lvResults.Items.Count), "Build Updated");
            this.DialogResult = DialogResult.OK;
            this.Close();
        }



    }

    /// <summary>
    /// Pairs a heading's text with its worksheet column index; the combos display Name and return
    /// Index.
    /// </summary>
    public class ExcelHeading {

        public string Name { get; set; }
        public int Index { get; set; }
        public ExcelHeading(string name, int index ) {
            Name = name;
            Index = index;
        }
    }

    /// <summary>
    /// Holds the component found in the template and the component that replaces it when changes
    /// are applied.
    /// </summary>
    public class BuildSubstitution {
        public Component OriginalComponent { get; set; }
        public Component ChangeComponent { get; set; }

        public BuildSubstitution(Component originalComponent, Component changeComponent) {
            OriginalComponent = originalComponent;
            ChangeComponent = changeComponent;
        }
    }
}
