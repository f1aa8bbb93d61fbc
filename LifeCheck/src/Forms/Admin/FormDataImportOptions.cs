/*
 * Collects the settings for a data import in a modal dialog and hands them back as a
 * DataImportOptions object. Load binds the departments and picks one, and that selection reloads
 * the locations through the SelectionChanged handler. The checkbox and text handlers all call
 * OKValid, so the OK button tracks the create options as they change. OK runs the name-clash
 * checks and the limits confirmation, and only after all of them pass does it build
 * DataImportOptions and close the dialog. _containerName is set in Load and later reused in the
 * clash message, so Load has to run before OK is pressed.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck.Forms.Admin
{
    public class FormDataImportOptions : ShadedForm
    {
        private System.ComponentModel.IContainer components = null;
        private UltraComboEditor comboLocations;
        private UltraComboEditor comboDepartments;
        private UltraLabel ultraLabel6;
        private UltraLabel ultraLabel7;
        private TextBox tbTemplateName;
        private CheckBox cbCreateTemplate;
        private CheckBox cbNoNewParts;
        private CheckBox cbUpdateExistingParts;
        private TextBox tbChassisName;
        private CheckBox cbCreateChassis;
        private UltraButton bnCancel;
        private UltraButton bnOK;
        private UltraLabel lblChassis;
        private CheckBox cbUpdateComponentLimits;
        private CheckBox cbAddComponentChecks;

        /// <summary>
        /// Null until OK passes every check. Read it only after the dialog returns OK.
        /// </summary>
        public DataImportOptions DataImportOptions { get; private set; }
        /// <summary>
        /// Stays empty until Load fills it from GlobalSettings; after that it supplies the checkbox
        /// text, the label and the wording of the clash message.
        /// </summary>
        private string _containerName = string.Empty;
        public FormDataImportOptions()
        {
            InitializeComponent();
        }
        private void FormDataImport_Load(object sender, EventArgs e)
        {
            // The combo is bound before SelectedIndex is set, so the index always points into the
            // bound department list.
            Departments departments = Departments.GetDepartments(false);
				comboDepartments.DataSource = departments;
				comboDepartments.DisplayMember = "Name";
				comboDepartments.ValueMember = "ID";
				comboDepartments.DataBind();

				// Default to the logged in department if it is in the list, otherwise to the first

            Int32 idx = comboDepartments.FindStringExact(GlobalSettings.Instance.LoggedInDepartment.Name);
            // Falls back to the first department when the logged-in department is not in the list.
            if (idx == -1) idx = 0;

                comboDepartments.SelectedIndex = idx;

            // The container name is only known at run time, so it replaces the "Chassis" wording
            // set in the designer.
            _containerName = GlobalSettings.Instance.PrimaryContainerName;

            cbCreateChassis.Text = "Create " + _containerName;
            lblChassis.Text = "*the data will be imported directly to the " + _containerName;

            // bnOK starts disabled in the designer; this call sets its state from the initial
            // checkbox values.
            OKValid();

        }
        /// <summary>
        /// The fetched list also replaces the DataSource, so a location picked under one department
        /// is dropped when the department changes.
        /// </summary>
        private void comboDepartments_SelectionChanged(object sender, EventArgs e)
        {
            // Runs every time the department changes, including when Load sets SelectedIndex, so
            // the location list always matches the chosen department.
            LocationList locations = LocationList.GetLocations(comboDepartments.SelectedItem.ListObject as Department, -1, false);
            locations.BuildTree(null, null);

				comboLocations.DataSource = locations;
				comboLocations.DisplayMember = "FullName";
				comboLocations.ValueMember = "ID";
				comboLocations.DataBind();
				// Selects the first location by default so ImportLocation is set unless the list
				// is empty.
				comboLocations.SelectedIndex = 0;
        }
        private void cbCreateTemplate_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking only disables the box and keeps its text, which is why bnOK_Click decides
            // by Checked and never by whether the text is empty.
            tbTemplateName.Enabled = cbCreateTemplate.Checked;
            OKValid();
        }
        private void cbCreateChassis_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking restores the combos with their old selection, and ImportLocation is still
            // taken from that selection either way.
            tbChassisName.Enabled = cbCreateChassis.Checked;
            // A new top-level container takes the place of the department and location choice, so
            // those combos are locked while it is checked.
            comboDepartments.Enabled = !cbCreateChassis.Checked;
            comboLocations.Enabled = !cbCreateChassis.Checked;
            OKValid();
        }
        /// <summary>
        /// Worked case: template checked with an empty name makes the first clause false, so OK is
        /// disabled whatever the container boxes hold. With template unchecked the clause is true,
        /// whatever text is left in its box.
        /// </summary>
        private void OKValid()
        {
            // OK is enabled only when every checked create option has a non-empty name.
            // Whitespace-only names still count as filled in.
            bnOK.Enabled = (!cbCreateTemplate.Checked || !string.IsNullOrEmpty(tbTemplateName.Text))
                        && (!cbCreateChassis.Checked || !string.IsNullOrEmpty(tbChassisName.Text));
        }
        private void tbTemplateName_TextChanged(object sender, EventArgs e)
        {
            OKValid();
        }
        private void tbChassisName_TextChanged(object sender, EventArgs e)
        {
            OKValid();
        }
        private void bnOK_Click(object sender, EventArgs e)
        {
            // The checks run in a fixed order (template name, container name, limits
            // confirmation), so the overwrite warning only appears once both names are free.
            if (cbCreateTemplate.Checked)
            {
                // Check whether this template already exists, and if so warn the user and make them choose again

                BuildTemplate template = BuildTemplate.Find(tbTemplateName.Text);
                if (template != null)
                {
                    MessageBox.Show("The specified build template already exists, please specify a different name.", "Template Exists", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // The dialog stays open, so the user can change the name and press OK again.
                    DialogResult = DialogResult.None;
                    return;
                }
            }

            if (cbCreateChassis.Checked)
            {
                // Check whether this chassis already exists, and if so warn the user and make them choose again

                Location chassis = CALDARIO.LifeCheck.Location.FindChassis(tbChassisName.Text);
                if (chassis != null)
                {
                    MessageBox.Show("The specified " + _containerName + "  already exists, please specify a different name.", _containerName + " Exists", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    DialogResult = DialogResult.None;
                    return;
                }
            }

            // The Yes/No prompt is the last gate, so answering Yes goes straight on to building
            // the options.
            if (cbUpdateComponentLimits.Checked)
            {
                if (MessageBox.Show("Updating Component Limits will overwrite any existing limits.\n\n" +
                                    "If the Lifecode is NOT specified this will update ALL instances of the Part\n\n" +
                                    "If a Lifecode IS specified, only the specific component will be affected\n\n" +
                                    "Are you sure you want to continue?",
                                    "Update Component Limits", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    // Answering No leaves the form open with nothing saved; DataImportOptions is
                    // only assigned once all three checks pass.
                    DialogResult = DialogResult.None;
                    return;
                }
            }

            // Template and container names are stored only when their boxes are checked, otherwise
            // as empty strings, so the importer can tell "not requested" from a name.
            DataImportOptions = new DataImportOptions
            {
                BuildTemplateName = (cbCreateTemplate.Checked ? tbTemplateName.Text : string.Empty),
                ChassisName = (cbCreateChassis.Checked ? tbChassisName.Text : string.Empty),
                ImportLocation = (comboLocations.SelectedItem == null ? null : comboLocations.SelectedItem.ListObject as CALDARIO.LifeCheck.Location),
                CreateParts = !cbNoNewParts.Checked,
                UpdateParts = cbUpdateExistingParts.Checked,
                UpdateComponentLimits = cbUpdateComponentLimits.Checked,
                AddComponentChecks = cbAddComponentChecks.Checked
            };
            // This is the only place the result becomes OK, and it is set after DataImportOptions
            // is assigned, so a caller that sees OK always finds the options filled in.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Frees the designer's component container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. bnOK and both name boxes start disabled, and cbAddComponentChecks is
        /// hidden, so the user cannot tick it on this form. bnCancel closes with
        /// DialogResult.Cancel without going through bnOK_Click, which leaves DataImportOptions
        /// null.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDataImportOptions));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.comboLocations = new UltraComboEditor();
            this.comboDepartments = new UltraComboEditor();
            this.ultraLabel6 = new UltraLabel();
            this.ultraLabel7 = new UltraLabel();
            this.tbTemplateName = new TextBox();
            this.cbCreateTemplate = new CheckBox();
            this.cbNoNewParts = new CheckBox();
            this.cbUpdateExistingParts = new CheckBox();
            this.tbChassisName = new TextBox();
            this.cbCreateChassis = new CheckBox();
            this.bnCancel = new UltraButton();
            this.bnOK = new UltraButton();
            this.lblChassis = new UltraLabel();
            this.cbUpdateComponentLimits = new CheckBox();
            this.cbAddComponentChecks = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.comboLocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDepartments)).BeginInit();
            this.SuspendLayout();
            // 
            // comboLocations
            // 
            this.comboLocations.DropDownStyle = DropDownStyle.DropDown;
            this.comboLocations.Location = new System.Drawing.Point(339, 41);
            this.comboLocations.Name = "comboLocations";
            this.comboLocations.Size = new System.Drawing.Size(274, 21);
            this.comboLocations.TabIndex = 3;
            // 
            // comboDepartments
            // 
            this.comboDepartments.DropDownStyle = DropDownStyle.DropDown;
            this.comboDepartments.Location = new System.Drawing.Point(12, 41);
            this.comboDepartments.Name = "comboDepartments";
            this.comboDepartments.Size = new System.Drawing.Size(274, 21);
            this.comboDepartments.TabIndex = 1;
            this.comboDepartments.SelectionChanged += new System.EventHandler(this.comboDepartments_SelectionChanged);
            // 
            // ultraLabel6
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.TextHAlignAsString = "Left";
            this.ultraLabel6.Appearance = appearance1;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(12, 21);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(126, 14);
            this.ultraLabel6.TabIndex = 0;
            this.ultraLabel6.Text = "Import into Department :";
            // 
            // ultraLabel7
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.TextHAlignAsString = "Left";
            this.ultraLabel7.Appearance = appearance2;
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(339, 21);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(53, 14);
            this.ultraLabel7.TabIndex = 2;
            this.ultraLabel7.Text = "Location :";
            // 
            // tbTemplateName
            // 
            this.tbTemplateName.Enabled = false;
            this.tbTemplateName.Location = new System.Drawing.Point(41, 102);
            this.tbTemplateName.Name = "tbTemplateName";
            this.tbTemplateName.Size = new System.Drawing.Size(245, 20);
            this.tbTemplateName.TabIndex = 5;
            this.tbTemplateName.TextChanged += new System.EventHandler(this.tbTemplateName_TextChanged);
            // 
            // cbCreateTemplate
            // 
            this.cbCreateTemplate.AutoSize = true;
            this.cbCreateTemplate.BackColor = System.Drawing.Color.Transparent;
            this.cbCreateTemplate.Location = new System.Drawing.Point(12, 79);
            this.cbCreateTemplate.Name = "cbCreateTemplate";
            this.cbCreateTemplate.RightToLeft = RightToLeft.Yes;
            this.cbCreateTemplate.Size = new System.Drawing.Size(130, 17);
            this.cbCreateTemplate.TabIndex = 4;
            this.cbCreateTemplate.Text = "Create Build Template";
            this.cbCreateTemplate.UseVisualStyleBackColor = false;
            this.cbCreateTemplate.CheckedChanged += new System.EventHandler(this.cbCreateTemplate_CheckedChanged);
            // 
            // cbNoNewParts
            // 
            this.cbNoNewParts.AutoSize = true;
            this.cbNoNewParts.Location = new System.Drawing.Point(12, 213);
            this.cbNoNewParts.Name = "cbNoNewParts";
            this.cbNoNewParts.Size = new System.Drawing.Size(151, 17);
            this.cbNoNewParts.TabIndex = 47;
            this.cbNoNewParts.Text = "Do NOT create New Parts";
            this.cbNoNewParts.UseVisualStyleBackColor = true;
            // 
            // cbUpdateExistingParts
            // 
            this.cbUpdateExistingParts.AutoSize = true;
            this.cbUpdateExistingParts.Location = new System.Drawing.Point(223, 213);
            this.cbUpdateExistingParts.Name = "cbUpdateExistingParts";
            this.cbUpdateExistingParts.Size = new System.Drawing.Size(174, 17);
            this.cbUpdateExistingParts.TabIndex = 46;
            this.cbUpdateExistingParts.Text = "&Update Existing Part Definitions";
            this.cbUpdateExistingParts.UseVisualStyleBackColor = true;
            // 
            // tbChassisName
            // 
            this.tbChassisName.Enabled = false;
            this.tbChassisName.Location = new System.Drawing.Point(41, 164);
            this.tbChassisName.Name = "tbChassisName";
            this.tbChassisName.Size = new System.Drawing.Size(245, 20);
            this.tbChassisName.TabIndex = 49;
            this.tbChassisName.TextChanged += new System.EventHandler(this.tbChassisName_TextChanged);
            // 
            // cbCreateChassis
            // 
            this.cbCreateChassis.AutoSize = true;
            this.cbCreateChassis.Location = new System.Drawing.Point(12, 141);
            this.cbCreateChassis.Name = "cbCreateChassis";
            this.cbCreateChassis.RightToLeft = RightToLeft.Yes;
            this.cbCreateChassis.Size = new System.Drawing.Size(96, 17);
            this.cbCreateChassis.TabIndex = 48;
            this.cbCreateChassis.Text = "Create Chassis";
            this.cbCreateChassis.UseVisualStyleBackColor = true;
            this.cbCreateChassis.CheckedChanged += new System.EventHandler(this.cbCreateChassis_CheckedChanged);
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearance3.Image = Resources.Cancel;
            this.bnCancel.Appearance = appearance3;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(538, 273);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 62;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearance4.Image = resources.GetObject("appearance4.Image");
            this.bnOK.Appearance = appearance4;
            this.bnOK.Enabled = false;
            this.bnOK.Location = new System.Drawing.Point(442, 273);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(90, 28);
            this.bnOK.TabIndex = 63;
            this.bnOK.Text = "&OK";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // lblChassis
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.TextHAlignAsString = "Left";
            this.lblChassis.Appearance = appearance5;
            this.lblChassis.AutoSize = true;
            this.lblChassis.Location = new System.Drawing.Point(155, 141);
            this.lblChassis.Name = "lblChassis";
            this.lblChassis.Size = new System.Drawing.Size(242, 14);
            this.lblChassis.TabIndex = 64;
            this.lblChassis.Text = "*the data will be imported directly to the chassis";
            // 
            // cbUpdateComponentLimits
            // 
            this.cbUpdateComponentLimits.AutoSize = true;
            this.cbUpdateComponentLimits.Location = new System.Drawing.Point(466, 213);
            this.cbUpdateComponentLimits.Name = "cbUpdateComponentLimits";
            this.cbUpdateComponentLimits.Size = new System.Drawing.Size(147, 17);
            this.cbUpdateComponentLimits.TabIndex = 65;
            this.cbUpdateComponentLimits.Text = "&Update Component Limits";
            this.cbUpdateComponentLimits.UseVisualStyleBackColor = true;
            // 
            // cbAddComponentChecks
            // 
            this.cbAddComponentChecks.AutoSize = true;
            this.cbAddComponentChecks.Location = new System.Drawing.Point(12, 284);
            this.cbAddComponentChecks.Name = "cbAddComponentChecks";
            this.cbAddComponentChecks.Size = new System.Drawing.Size(166, 17);
            this.cbAddComponentChecks.TabIndex = 66;
            this.cbAddComponentChecks.Text = "Add New Component Checks";
            this.cbAddComponentChecks.UseVisualStyleBackColor = true;
            this.cbAddComponentChecks.Visible = false;
            // 
            // FormDataImportOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 313);
            this.Controls.Add(this.cbAddComponentChecks);
            this.Controls.Add(this.cbUpdateComponentLimits);
            this.Controls.Add(this.lblChassis);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.tbChassisName);
            this.Controls.Add(this.cbCreateChassis);
            this.Controls.Add(this.comboLocations);
            this.Controls.Add(this.cbNoNewParts);
            this.Controls.Add(this.comboDepartments);
            this.Controls.Add(this.cbUpdateExistingParts);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.tbTemplateName);
            this.Controls.Add(this.cbCreateTemplate);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormDataImportOptions";
            this.Text = "Import Options";
            this.Load += new System.EventHandler(this.FormDataImport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDepartments)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Import settings passed to the importer. By default new parts are created and nothing
    /// existing is updated or overwritten.
    /// </summary>
    public class DataImportOptions
    {
        /// <summary>
        /// Empty means no template is to be created; otherwise it holds the name as typed.
        /// </summary>
        public string BuildTemplateName { get; set; }
        /// <summary>
        /// Empty means no container is to be created; otherwise it holds the name as typed.
        /// </summary>
        public string ChassisName { get; set; }
        /// <summary>
        /// The dialog sets this to null when no location is selected.
        /// </summary>
        public Location ImportLocation { get; set; }
        public Boolean CreateParts { get; set; }
        /// <summary>
        /// Set from the update checkbox alone, independent of CreateParts.
        /// </summary>
        public Boolean UpdateParts { get; set; }
        /// <summary>
        /// Only true after the user has confirmed the overwrite warning in the dialog.
        /// </summary>
        public Boolean UpdateComponentLimits { get; set; }
        public Boolean AddComponentChecks { get; set; }

        public DataImportOptions()
        {
            // The names start empty rather than null, the same way the dialog encodes an unchecked
            // create option.
            BuildTemplateName = string.Empty;
            ChassisName = string.Empty;
            ImportLocation = null;
            // Defaults to true because the dialog's checkbox is the negative "Do NOT create New
            // Parts".
            CreateParts = true;
            UpdateParts = false;
            UpdateComponentLimits = false;
            AddComponentChecks = false;
        }
    }
}
