using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CALDARIO.Common;

// this form lets you pick an assembly's components, either from a template or an existing assembly, in preparation for the creation
// of the new assembly
namespace CALDARIO.LifeCheck {
    public partial class FormSelectAssemblyComponents : ShadedForm {
        /// <summary>
        /// Filled only by the OK click, one entry per ticked row in grid order. A part that occurs
        /// twice in the tree appears twice.
        /// </summary>
        public List<Part> Parts { get; private set; } = new List<Part>();
        /// <summary>
        /// Cleared only at the end of Load, after the first PopulateGrid. This stops the combo
        /// selections made during Load from refilling the grid again.
        /// </summary>
        private bool _initializing = true;              // TO PROTECT AGAINST COMBO CHANGE EVENTS BEFORE FINISH LOADING
        private BuildTemplates _buildTemplates = new BuildTemplates();
        private Part _part;

        public FormSelectAssemblyComponents(Part part) :
            base() {
            InitializeComponent();
            _part = part;
        }

        #region Form Event Handlers

        private void FormSelectAssemblyComponents_Load(object sender, EventArgs e) {

            // Populate the part detials at the top of the form
            tbPartNumber.Text = _part.PartNumber;
            tbManufacturerNumber.Text = _part.ManufacturerNumber;
            tbDescription.Text = _part.Description;

            // Fill in the templates list
            _buildTemplates = BuildTemplates.GetAll(BuildTemplate.TemplateType.Chassis, false);
            comboChassisTemplate.DataSource = _buildTemplates;
            if(_buildTemplates.Count > 0)
                comboChassisTemplate.SelectedIndex = 0;

            // Fill in the existing assemblies list
            comboTemplateLifeCode.DataSource = _part.Components;
            if(comboTemplateLifeCode.Items.Count > 0)
                comboTemplateLifeCode.SelectedIndex = 0;

            // With no chassis templates, the existing-assembly source is forced and the template
            // option is locked out.
            if(_buildTemplates.Count == 0) {
                rdUseExistingAssembly.Checked = true;
                rdUseChassisTemplate.Enabled = false;
            } else {
                rdUseChassisTemplate.Checked = true;
                rdUseChassisTemplate.Enabled = true;
            }
            
            PopulateGrid();
            // The radio-button handler has no such guard, so setting Checked during Load also
            // refills the grid.
            _initializing = false;
        }

        private void rdAssemblyComponents_CheckChanged(object sender, EventArgs e) {
            // show either the existing assemblies panel or the chassis template panel
            this.panelExistingAssembly.Visible = this.rdUseExistingAssembly.Checked;
            // CheckedChanged fires for the radio being cleared and for the one being set, so one
            // switch runs PopulateGrid twice. Clearing at the start keeps the result the same.
            this.panelUseChassisTemplate.Visible = this.rdUseChassisTemplate.Checked;
            PopulateGrid(); // populate the sub-components grid

        }

        private void comboTemplateLifeCode_SelectedIndexChanged(object sender, EventArgs e) {
            if(!_initializing)
                PopulateGrid();
        }

        private void comboChassisTemplate_SelectionChanged(object sender, EventArgs e) {
            if(!_initializing)
                PopulateGrid();
        }

        private void PopulateGrid() {
            // Rows are cleared first so a new source replaces the list rather than appending to
            // it.
            dsSubComponents.Rows.Clear();
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // load the sub-components either from the selected chassis template or from the selected existing assembly
            if(rdUseChassisTemplate.Checked) {
                if(comboChassisTemplate.Items.Count == 0)
                    return;
                PopulateGridFromChassisTemplateAsync();
            } else {
                if(comboTemplateLifeCode.Items.Count == 0)
                    return;
                Component selectedComponent = comboTemplateLifeCode.SelectedItem as Component;
                PopulateGridFromExistingAssemblyAsync(selectedComponent);
            }
            // The grid is filled on the UI thread, so PopulateGrid returns only after every row is
            // in the grid, and callers and the cursor reset see the finished list.
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        private void PopulateGridFromChassisTemplateAsync() {
            // get the currently selected template
            BuildTemplate templateFromCombo = comboChassisTemplate.SelectedItem.ListObject as BuildTemplate;
            BuildTemplateParts templateParts = new BuildTemplateParts();
            templateParts.Populate(templateFromCombo.Id, -1);
            BuildTemplatePart templatePart = null;
            foreach(BuildTemplatePart tempPart in templateParts) {
                // Entries with PartId 0 carry no part and are skipped before Part is touched.
                if(tempPart.PartId != 0) {
                    if(tempPart.Part.ID == _part.ID) {
                        templatePart = tempPart;
                        break;
                    }
                }
            }
            // If the form's part is not in the selected template, the grid stays empty.
            if(templatePart == null)
                return;
            // else populate the grid with the chassis components
            AddChildComponents(templatePart);
        }

        private void PopulateGridFromExistingAssemblyAsync(object parameter) {
            // Get the selected existing assembly out of the control
            Component selectedTemplateComponent = parameter as Component;
            // populate the grid with the selected existing assembly's components
            AddChildComponents(selectedTemplateComponent);
        }

        #endregion

        private void cbTemporaryLifeCodes_CheckedChanged(object sender, EventArgs e) {
            PopulateGrid();
        }

        //This method populates the sub-components grid when populating from an existing assembly
        protected void AddChildComponents(Component parentComponent) {
            // Depth-first recursion flattens the whole tree. Each child row is followed by all its
            // descendants, so a three-level assembly gives one flat list with no level marker.
            foreach(Component child in parentComponent.ChildComponents) {
                var newRow = dsSubComponents.Rows.Add();
                newRow.Tag = child.Part; 
                newRow["Create"] = true;
                newRow["PartNumber"] = child.Part.PartNumber;
                newRow["Cost"] = child.Cost;
                newRow[Constants.DescriptionColumn] = child.Part.Description;
                AddChildComponents(child);
            }
        }

        // This method populates the sub-components grid when populating from a template
        protected void AddChildComponents(BuildTemplatePart templatePart) {
            BuildTemplate selectedTemplate = comboChassisTemplate.SelectedItem.ListObject as BuildTemplate;
            BuildTemplateParts parts = new BuildTemplateParts();
            // Populate takes the template id and the parent entry id, and returns only the direct
            // children of that entry.
            parts.Populate(selectedTemplate.Id, templatePart.Id);
            foreach(BuildTemplatePart part in parts) {
                // Part-class entries and their whole subtree are left out, because the recursion
                // only runs for plain parts.
                if(part.PartClassId == 0)   // otherwise we are dealing with a delegated part class whose attributes cannot be added here
                {
                    var newRow = dsSubComponents.Rows.Add();
                    newRow.Tag = part.Part;
                    newRow["Create"] = (part.PartClassId == 0);
                    newRow["PartNumber"] = part.PartClassId == 0 ? part.Part.PartNumber : part.PartClass.Name;
                    newRow[Constants.DescriptionColumn] = part.PartClassId == 0 ? part.Part.Description : "-";
                    newRow["Cost"] = part.PartClassId == 0 ? part.Part.Cost : 0;
                    this.AddChildComponents(part);
                }
            }
        }

        
        private void gridComponents_InitializeRow(object sender, InitializeRowEventArgs e) {
        }

        // When the OK Button is clicked we collect all of the sub-components
        // that are marked to be created.
        private async void bnOk_Click(object sender, EventArgs e) {
            foreach(UltraDataRow row in dsSubComponents.Rows) {
                // A Create cell with no value counts as ticked, so rows added through the grid's
                // add-row, which never set Create, are included.
                if(row["Create"] == DBNull.Value || (bool)row["Create"]) {
                    // Tag holds the Part put there when the row was built, so Parts gets Part
                    // objects, not grid values. An add-row row has no Tag, so its part is found by
                    // the number typed, and a number that names no part adds nothing.
                    var assy = row.Tag as Part ?? Part.FindByName(Convert.ToString(row["PartNumber"]));
                    if (assy != null)
                        this.Parts.Add(assy);
                }
            }
        }
    }
}
