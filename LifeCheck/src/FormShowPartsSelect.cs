/*
 * Edits the saved options of the parts view: plain list filters, exclusive "ONLY" filters, extra
 * part columns, a team filter and a holding area location. On load, the controls are filled from
 * Settings.Default. OK and Reset copy them back through SaveSettings. The CheckedChanged handlers
 * of the ONLY boxes clear the other filters and can call ResetOptions, and ResetOptions can
 * trigger those handlers in turn, so the order of assignments in the load handler and ResetOptions
 * decides the final state. The holding location is stored as one int: -1 for excluded, 0 for all,
 * or a location Id.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http.Headers;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// OK and Cancel close the dialog through their DialogResult. The chosen values leave the form
    /// only through Settings.Default, since every control is private.
    /// </summary>
    public class FormShowPartsSelect : Form
    {
        /// <summary>
        /// InitializeComponent never creates this, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components;

        private UltraButton bnCancel;

        private UltraButton bnOK;

        /// <summary>
        /// Plain list filter. Each one maps to one setting and is cleared and disabled while an
        /// ONLY box that handles it is checked.
        /// </summary>
        private CheckBox cbShowNonLifedParts;

        private CheckBox cbShowNonLifedAssemblies;

        private CheckBox cbShowNoInstances;

        private CheckBox cbShowSundry;

        private CheckBox cbShowNonCarParts;

        private CheckBox cbShowRetired;

        private Label label1;

        private Label label2;

        /// <summary>
        /// A column choice, not a filter: no handler disables it and ResetOptions leaves it as it
        /// is.
        /// </summary>
        private CheckBox cbShowPartClass;

        private CheckBox cbShowManufacturerPartNumber;

        private UltraButton bnReset;

        private CheckBox cbShowUiil;

        private Label label3;

        private ComboBox comboTeam;

        private CheckBox cbIncludeHolding;

        private ComboBox comboHoldingChild;

        /// <summary>
        /// Filled in the load handler with the holding department's locations, plus "&lt;All&gt;"
        /// with Id 0 at index 0. It is enabled only while cbIncludeHolding is checked.
        /// </summary>
        private ComboBox comboHoldingLocation;

        private CheckBox cbObsoletePartsOnly;

        /// <summary>
        /// Replaced in the load handler by the tree built from the holding department's locations,
        /// before "&lt;All&gt;" is added to the list.
        /// </summary>
        private LocationList _holdingAreaLocations = new LocationList();

        public FormShowPartsSelect()
        {
            InitializeComponent();
        }

        private void FormShowPartsSelect_Load(object sender, EventArgs e)
        {
            cbShowNonLifedAssemblies.Checked = Settings.Default.partsview_shownonlifedassemblies;
            cbShowNonLifedParts.Checked = Settings.Default.partsview_shownonlifedparts;
            cbShowNoInstances.Checked = Settings.Default.partsview_shownoinstances;
            cbShowSundry.Checked = Settings.Default.partsview_showsundry;
            // Loading true into an "ONLY" box fires its CheckedChanged handler. That handler
            // clears and disables the filters loaded above it, so the order of these assignments
            // matters.
            cbShowRetired.Checked = Settings.Default.partsview_showretired;
            cbShowPartClass.Checked = Settings.Default.partsview_showpartclass;
            cbShowManufacturerPartNumber.Checked = Settings.Default.partsview_ShowManufacturerPartNumber;
            cbShowNonCarParts.Checked = Settings.Default.PartsView_ShowNonCarParts;
            // The UIIL box is hidden unless the product key enables UIIL reporting, but its saved
            // value is still loaded and saved.
            cbShowUiil.Visible = GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.UIIL_REPORTING);
            cbShowUiil.Checked = Settings.Default.PartsView_ShowUiilOnly;
            // Obsolete is loaded last, so a saved true here clears and disables retired and every
            // plain filter loaded above it.
            cbObsoletePartsOnly.Checked = Settings.Default.PartsView_ObsoletePartsOnly;
            // "<All>" is inserted after the teams are fetched, so it is always the first entry in
            // the combo.
            var teams = Teams.GetAll();
            teams.Insert(0, new Team("<All>"));
            comboTeam.DataSource = teams;
            comboTeam.DisplayMember = "Name";
            comboTeam.ValueMember = "Id";
            // ValueMember has to be set before SelectedValue is assigned, because a ListControl
            // with an empty ValueMember throws InvalidOperationException on this assignment.
            comboTeam.SelectedValue = Settings.Default.PartsView_Team;

            LocationList shopAreas;
            shopAreas = LocationList.GetLocations(Department.HoldingDepartment, 0, false);
            // The tree is built before "<All>" is inserted, so the placeholder entry never appears
            // in _holdingAreaLocations.
            _holdingAreaLocations = shopAreas.BuildTree(null, null);
            shopAreas.Insert(0, new Location(0, "<All>"));
            // The data source has to be bound before cbIncludeHolding is checked, because its
            // handler sets SelectedIndex to 0 and that throws on an empty combo.
            comboHoldingLocation.DataSource = shopAreas;
            comboHoldingLocation.DisplayMember = "Name";
            comboHoldingLocation.ValueMember = "Id";

            // partsview_includeholdinglocation uses -1 for holding areas excluded, 0 for all
            // holding areas, and any other value as one location Id.
            if (Settings.Default.partsview_includeholdinglocation == -1)
            {
                // The box starts unchecked, so this assignment fires no handler, and the combo
                // keeps the disabled state set in InitializeComponent.
                cbIncludeHolding.Checked = false;
                return;
            }

            // Checking this fires cbIncludeHolding_CheckedChanged, which enables the combo and
            // moves it to index 0, so the saved location has to be selected after this line, not
            // before.
            cbIncludeHolding.Checked = true;

            // If no entry matches the saved Id, the combo stays on "<All>" at index 0.
            for (int i = 0; i < comboHoldingLocation.Items.Count; i++)
            {
                // For example, a saved 0 matches "<All>" at index 0, and a saved location Id
                // matches that location's row. The cast relies on every item being a Location.
                if (((Location)comboHoldingLocation.Items[i]).Id == Settings.Default.partsview_includeholdinglocation)
                {
                    comboHoldingLocation.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Reset also saves at once, and the dialog stays open.
        /// </summary>
        private void bnReset_Click(object sender, EventArgs e)
        {
            ResetOptions();
        }

        /// <summary>
        /// The saved settings are written at the end, so a reset persists even if the dialog is
        /// then cancelled. The two column options, part class and manufacturer part number, are
        /// left as they are.
        /// </summary>
        private void ResetOptions()
        {
            // Each chained assignment sets Enabled first, then assigns the same value to Checked.
            cbShowNonLifedAssemblies.Checked = cbShowNonLifedAssemblies.Enabled = true;
            cbShowNonLifedParts.Checked = cbShowNonLifedParts.Enabled = true;
            cbShowNoInstances.Checked = cbShowNoInstances.Enabled = true;
            // Sundries defaults to off, unlike the three filters above, which default to on.
            cbShowSundry.Checked = false;
            cbShowSundry.Enabled = true;
            // Clearing the non-car, UIIL or obsolete box when it was checked runs that box's
            // handler, which calls ResetOptions again, just as for retired below.
            cbShowNonCarParts.Checked = false;
            cbShowNonCarParts.Enabled = true;
            cbShowUiil.Checked = false;
            cbShowUiil.Enabled = true;
            // If the box was checked, its handler disables the location combo and returns it to
            // "<All>"; SaveSettings then stores -1.
            cbIncludeHolding.Checked = false;
            // If this box was checked, clearing it runs its handler and calls ResetOptions again.
            // That nested call changes nothing further, so the recursion stops there.
            cbShowRetired.Checked = false;
            cbShowRetired.Enabled = true;
            cbObsoletePartsOnly.Checked = false;
            // Selects the team entry whose Id is 0.
            comboTeam.SelectedValue = 0;
            SaveSettings();
        }

        /// <summary>
        /// The button's DialogResult closes the dialog. Cancel has no handler, so it saves nothing.
        /// </summary>
        private void bnOK_Click(object sender, EventArgs e)
        {
            SaveSettings();
        }

        /// <summary>
        /// Copies every control into Settings.Default, one setting per control. Disabled boxes are
        /// written too, holding the false value an ONLY handler gave them.
        /// </summary>
        private void SaveSettings()
        {
            Settings.Default.partsview_shownonlifedassemblies = cbShowNonLifedAssemblies.Checked;
            Settings.Default.partsview_shownonlifedparts = cbShowNonLifedParts.Checked;
            Settings.Default.partsview_shownoinstances = cbShowNoInstances.Checked;
            Settings.Default.partsview_showsundry = cbShowSundry.Checked;
            Settings.Default.partsview_showretired = cbShowRetired.Checked;
            Settings.Default.partsview_showpartclass = cbShowPartClass.Checked;
            Settings.Default.partsview_ShowManufacturerPartNumber = cbShowManufacturerPartNumber.Checked;
            Settings.Default.PartsView_ShowNonCarParts = cbShowNonCarParts.Checked;
            Settings.Default.PartsView_ShowUiilOnly = cbShowUiil.Checked;
            Settings.Default.PartsView_ObsoletePartsOnly = cbObsoletePartsOnly.Checked;
            // With no team selected, 0 ("<All>") is stored.
            Settings.Default.PartsView_Team = comboTeam.SelectedValue as int? ?? 0;

            if (cbIncludeHolding.Checked)
            {
                int locationId;

                // Index 0 is the "<All>" entry and is stored as 0.
                if (comboHoldingLocation.SelectedIndex == 0)
                {
                    locationId = 0;
                }
                else
                {
                    // For example, choosing a location with Id 12 stores 12, and the load
                    // handler's loop finds that row again by Id.
                    locationId = ((Location)comboHoldingLocation.SelectedItem).Id;
                }
                Settings.Default.partsview_includeholdinglocation = locationId;
            }
            else
            {
                // -1 marks holding areas as excluded when the form loads next.
                Settings.Default.partsview_includeholdinglocation = -1;
            }
        }

        /// <summary>
        /// The "ONLY" filters are exclusive: checking one clears and disables the other list
        /// filters and turns off holding areas. Unchecking it restores defaults through
        /// ResetOptions, which also saves.
        /// </summary>
        private void cbShowRetired_CheckedChanged(object sender, EventArgs e)
        {
            if (cbShowRetired.Checked)
            {
                cbShowNonLifedAssemblies.Checked = cbShowNonLifedAssemblies.Enabled = false;
                cbShowNonLifedParts.Checked = cbShowNonLifedParts.Enabled = false;
                cbShowNoInstances.Checked = cbShowNoInstances.Enabled = false;
                cbShowSundry.Checked = cbShowSundry.Enabled = false;
                cbShowNonCarParts.Checked = cbShowNonCarParts.Enabled = false;
                cbShowUiil.Checked = cbShowUiil.Enabled = false;
                // Unchecking it runs cbIncludeHolding_CheckedChanged, which disables the location
                // combo and moves it back to "<All>".
                cbIncludeHolding.Checked = false;
            }
            else
            {
                ResetOptions();
            }
        }
        /// <summary>
        /// Same pattern as cbShowRetired_CheckedChanged, except that retired is cleared and
        /// disabled here instead of non-car. The obsolete box is not touched.
        /// </summary>
        private void cbShowNonCarParts_CheckedChanged(object sender, EventArgs e)
        {
            if (cbShowNonCarParts.Checked)
            {
                cbShowNonLifedAssemblies.Checked = cbShowNonLifedAssemblies.Enabled = false;
                cbShowNonLifedParts.Checked = cbShowNonLifedParts.Enabled = false;
                cbShowNoInstances.Checked = cbShowNoInstances.Enabled = false;
                cbShowSundry.Checked = cbShowSundry.Enabled = false;
                cbShowRetired.Checked = cbShowRetired.Enabled = false;
                cbShowUiil.Checked = cbShowUiil.Enabled = false;
                cbIncludeHolding.Checked = false;
            }
            else
            {
                ResetOptions();
            }
        }

        /// <summary>
        /// Same pattern as the non-car handler, with non-car cleared and disabled instead of UIIL.
        /// The obsolete box is not touched, and the hidden UIIL box still drives this handler when
        /// loaded as true.
        /// </summary>
        private void cbShowUiil_CheckedChanged(object sender, EventArgs e)
        {
            if (cbShowUiil.Checked)
            {
                cbShowNonLifedAssemblies.Checked = cbShowNonLifedAssemblies.Enabled = false;
                cbShowNonLifedParts.Checked = cbShowNonLifedParts.Enabled = false;
                cbShowNoInstances.Checked = cbShowNoInstances.Enabled = false;
                cbShowSundry.Checked = cbShowSundry.Enabled = false;
                cbShowRetired.Checked = cbShowRetired.Enabled = false;
                cbShowNonCarParts.Checked = cbShowNonCarParts.Enabled = false;
                cbIncludeHolding.Checked = false;
            }
            else
            {
                ResetOptions();
            }
        }
        
        private void cbIncludeHolding_CheckedChanged(object sender, EventArgs e)
        {
            comboHoldingLocation.Enabled = cbIncludeHolding.Checked;
            // Every toggle returns the selection to "<All>", whether the box is being checked or
            // unchecked.
            comboHoldingLocation.SelectedIndex = 0;
        }

        private void comboHoldingLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// No other handler clears or disables the obsolete box, so it stays enabled while any
        /// other ONLY box is on.
        /// </summary>
        private void cbObsoletePartsOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (cbObsoletePartsOnly.Checked)
            {
                cbShowNonLifedAssemblies.Checked = cbShowNonLifedAssemblies.Enabled = false;
                cbShowNonLifedParts.Checked = cbShowNonLifedParts.Enabled = false;
                cbShowNoInstances.Checked = cbShowNoInstances.Enabled = false;
                cbShowSundry.Checked = cbShowSundry.Enabled = false;
                cbShowNonCarParts.Checked = cbShowNonCarParts.Enabled = false;
                cbShowUiil.Checked = cbShowUiil.Enabled = false;
                cbIncludeHolding.Checked = false;
                // Retired is cleared and disabled here, as in the other "ONLY" handlers.
                cbShowRetired.Checked = cbShowRetired.Enabled = false;
            }
            else
            {
                ResetOptions();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the Click handlers of OK and Reset, the CheckedChanged
        /// handlers of the four ONLY boxes and the holding box, and the Load handler. The holding
        /// location combo starts disabled, and comboHoldingChild starts hidden and disabled.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormShowPartsSelect));
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.cbShowNonLifedParts = new System.Windows.Forms.CheckBox();
            this.cbShowNonLifedAssemblies = new System.Windows.Forms.CheckBox();
            this.cbShowNoInstances = new System.Windows.Forms.CheckBox();
            this.cbShowSundry = new System.Windows.Forms.CheckBox();
            this.cbShowNonCarParts = new System.Windows.Forms.CheckBox();
            this.cbShowRetired = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbShowPartClass = new System.Windows.Forms.CheckBox();
            this.cbShowManufacturerPartNumber = new System.Windows.Forms.CheckBox();
            this.bnReset = new Infragistics.Win.Misc.UltraButton();
            this.cbShowUiil = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboTeam = new System.Windows.Forms.ComboBox();
            this.cbIncludeHolding = new System.Windows.Forms.CheckBox();
            this.comboHoldingChild = new System.Windows.Forms.ComboBox();
            this.comboHoldingLocation = new System.Windows.Forms.ComboBox();
            this.cbObsoletePartsOnly = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(455, 413);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 49;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.bnOK.Appearance = appearance1;
            this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOK.Location = new System.Drawing.Point(359, 413);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(90, 28);
            this.bnOK.TabIndex = 48;
            this.bnOK.Text = "&OK";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // cbShowNonLifedParts
            // 
            this.cbShowNonLifedParts.AutoSize = true;
            this.cbShowNonLifedParts.Location = new System.Drawing.Point(40, 52);
            this.cbShowNonLifedParts.Name = "cbShowNonLifedParts";
            this.cbShowNonLifedParts.Size = new System.Drawing.Size(99, 17);
            this.cbShowNonLifedParts.TabIndex = 50;
            this.cbShowNonLifedParts.Text = "Non-Lifed Parts";
            this.cbShowNonLifedParts.UseVisualStyleBackColor = true;
            // 
            // cbShowNonLifedAssemblies
            // 
            this.cbShowNonLifedAssemblies.AutoSize = true;
            this.cbShowNonLifedAssemblies.Location = new System.Drawing.Point(40, 81);
            this.cbShowNonLifedAssemblies.Name = "cbShowNonLifedAssemblies";
            this.cbShowNonLifedAssemblies.Size = new System.Drawing.Size(127, 17);
            this.cbShowNonLifedAssemblies.TabIndex = 52;
            this.cbShowNonLifedAssemblies.Text = "Non-Lifed Assemblies";
            this.cbShowNonLifedAssemblies.UseVisualStyleBackColor = true;
            // 
            // cbShowNoInstances
            // 
            this.cbShowNoInstances.AutoSize = true;
            this.cbShowNoInstances.Location = new System.Drawing.Point(40, 110);
            this.cbShowNoInstances.Name = "cbShowNoInstances";
            this.cbShowNoInstances.Size = new System.Drawing.Size(193, 17);
            this.cbShowNoInstances.TabIndex = 53;
            this.cbShowNoInstances.Text = "Parts with no Component Instances";
            this.cbShowNoInstances.UseVisualStyleBackColor = true;
            // 
            // cbShowSundry
            // 
            this.cbShowSundry.AutoSize = true;
            this.cbShowSundry.Location = new System.Drawing.Point(40, 139);
            this.cbShowSundry.Name = "cbShowSundry";
            this.cbShowSundry.Size = new System.Drawing.Size(67, 17);
            this.cbShowSundry.TabIndex = 54;
            this.cbShowSundry.Text = "Sundries";
            this.cbShowSundry.UseVisualStyleBackColor = true;
            // 
            // cbShowNonCarParts
            // 
            this.cbShowNonCarParts.AutoSize = true;
            this.cbShowNonCarParts.Location = new System.Drawing.Point(40, 182);
            this.cbShowNonCarParts.Name = "cbShowNonCarParts";
            this.cbShowNonCarParts.Size = new System.Drawing.Size(124, 17);
            this.cbShowNonCarParts.TabIndex = 55;
            this.cbShowNonCarParts.Text = "Non Car Parts ONLY";
            this.cbShowNonCarParts.UseVisualStyleBackColor = true;
            this.cbShowNonCarParts.CheckedChanged += new System.EventHandler(this.cbShowNonCarParts_CheckedChanged);
            // 
            // cbShowRetired
            // 
            this.cbShowRetired.AutoSize = true;
            this.cbShowRetired.Location = new System.Drawing.Point(40, 215);
            this.cbShowRetired.Name = "cbShowRetired";
            this.cbShowRetired.Size = new System.Drawing.Size(119, 17);
            this.cbShowRetired.TabIndex = 56;
            this.cbShowRetired.Text = "Retired Parts ONLY";
            this.cbShowRetired.UseVisualStyleBackColor = true;
            this.cbShowRetired.CheckedChanged += new System.EventHandler(this.cbShowRetired_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 57;
            this.label1.Text = "Filter for Team";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(308, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(184, 13);
            this.label2.TabIndex = 58;
            this.label2.Text = "Display these Additional Part Columns";
            // 
            // cbShowPartClass
            // 
            this.cbShowPartClass.AutoSize = true;
            this.cbShowPartClass.Location = new System.Drawing.Point(330, 52);
            this.cbShowPartClass.Name = "cbShowPartClass";
            this.cbShowPartClass.Size = new System.Drawing.Size(73, 17);
            this.cbShowPartClass.TabIndex = 59;
            this.cbShowPartClass.Text = "Part Class";
            this.cbShowPartClass.UseVisualStyleBackColor = true;
            // 
            // cbShowManufacturerPartNumber
            // 
            this.cbShowManufacturerPartNumber.AutoSize = true;
            this.cbShowManufacturerPartNumber.Location = new System.Drawing.Point(330, 81);
            this.cbShowManufacturerPartNumber.Name = "cbShowManufacturerPartNumber";
            this.cbShowManufacturerPartNumber.Size = new System.Drawing.Size(151, 17);
            this.cbShowManufacturerPartNumber.TabIndex = 60;
            this.cbShowManufacturerPartNumber.Text = "Manufacturer Part Number";
            this.cbShowManufacturerPartNumber.UseVisualStyleBackColor = true;
            // 
            // bnReset
            // 
            this.bnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnReset.Location = new System.Drawing.Point(17, 413);
            this.bnReset.Name = "bnReset";
            this.bnReset.Size = new System.Drawing.Size(90, 28);
            this.bnReset.TabIndex = 61;
            this.bnReset.Text = "Reset";
            this.bnReset.Click += new System.EventHandler(this.bnReset_Click);
            // 
            // cbShowUiil
            // 
            this.cbShowUiil.AutoSize = true;
            this.cbShowUiil.Location = new System.Drawing.Point(330, 182);
            this.cbShowUiil.Name = "cbShowUiil";
            this.cbShowUiil.Size = new System.Drawing.Size(105, 17);
            this.cbShowUiil.TabIndex = 62;
            this.cbShowUiil.Text = "UIIL Parts ONLY";
            this.cbShowUiil.UseVisualStyleBackColor = true;
            this.cbShowUiil.CheckedChanged += new System.EventHandler(this.cbShowUiil_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 291);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 63;
            this.label3.Text = "Filter for Team";
            // 
            // comboTeam
            // 
            this.comboTeam.FormattingEnabled = true;
            this.comboTeam.Location = new System.Drawing.Point(40, 311);
            this.comboTeam.Name = "comboTeam";
            this.comboTeam.Size = new System.Drawing.Size(219, 21);
            this.comboTeam.TabIndex = 64;
            // 
            // cbIncludeHolding
            // 
            this.cbIncludeHolding.AutoSize = true;
            this.cbIncludeHolding.Location = new System.Drawing.Point(16, 347);
            this.cbIncludeHolding.Name = "cbIncludeHolding";
            this.cbIncludeHolding.Size = new System.Drawing.Size(180, 17);
            this.cbIncludeHolding.TabIndex = 65;
            this.cbIncludeHolding.Text = "Include Holding Area Location(s)";
            this.cbIncludeHolding.UseVisualStyleBackColor = true;
            this.cbIncludeHolding.CheckedChanged += new System.EventHandler(this.cbIncludeHolding_CheckedChanged);
            // 
            // comboHoldingChild
            // 
            this.comboHoldingChild.Enabled = false;
            this.comboHoldingChild.FormattingEnabled = true;
            this.comboHoldingChild.Location = new System.Drawing.Point(273, 370);
            this.comboHoldingChild.Name = "comboHoldingChild";
            this.comboHoldingChild.Size = new System.Drawing.Size(219, 21);
            this.comboHoldingChild.TabIndex = 67;
            this.comboHoldingChild.Visible = false;
            // 
            // comboHoldingLocation
            // 
            this.comboHoldingLocation.Enabled = false;
            this.comboHoldingLocation.FormattingEnabled = true;
            this.comboHoldingLocation.Location = new System.Drawing.Point(40, 370);
            this.comboHoldingLocation.Name = "comboHoldingLocation";
            this.comboHoldingLocation.Size = new System.Drawing.Size(219, 21);
            this.comboHoldingLocation.TabIndex = 66;
            this.comboHoldingLocation.SelectedIndexChanged += new System.EventHandler(this.comboHoldingLocation_SelectedIndexChanged);
            // 
            // cbObsoletePartsOnly
            // 
            this.cbObsoletePartsOnly.AutoSize = true;
            this.cbObsoletePartsOnly.Location = new System.Drawing.Point(40, 247);
            this.cbObsoletePartsOnly.Name = "cbObsoletePartsOnly";
            this.cbObsoletePartsOnly.Size = new System.Drawing.Size(127, 17);
            this.cbObsoletePartsOnly.TabIndex = 68;
            this.cbObsoletePartsOnly.Text = "Obsolete Parts ONLY";
            this.cbObsoletePartsOnly.UseVisualStyleBackColor = true;
            this.cbObsoletePartsOnly.CheckedChanged += new System.EventHandler(this.cbObsoletePartsOnly_CheckedChanged);
            // 
            // FormShowPartsSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 453);
            this.Controls.Add(this.cbObsoletePartsOnly);
            this.Controls.Add(this.comboHoldingChild);
            this.Controls.Add(this.comboHoldingLocation);
            this.Controls.Add(this.cbIncludeHolding);
            this.Controls.Add(this.comboTeam);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbShowUiil);
            this.Controls.Add(this.bnReset);
            this.Controls.Add(this.cbShowManufacturerPartNumber);
            this.Controls.Add(this.cbShowPartClass);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbShowRetired);
            this.Controls.Add(this.cbShowNonCarParts);
            this.Controls.Add(this.cbShowSundry);
            this.Controls.Add(this.cbShowNoInstances);
            this.Controls.Add(this.cbShowNonLifedAssemblies);
            this.Controls.Add(this.cbShowNonLifedParts);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormShowPartsSelect";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Show Parts";
            this.Load += new System.EventHandler(this.FormShowPartsSelect_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
