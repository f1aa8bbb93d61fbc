/*
 * Edits one Part in a tabbed dialog and writes the changes back to it and to its component
 * instances. The constructor only stores the part. The Load handler first adds the licensed part
 * types to the type list, then runs one initialiser per tab, then locks the form for read-only
 * users, and last selects the tab chosen through InitialTab. Text, combo and checkbox values on
 * the General and Inventory areas reach the part only in bnOk_Click, which ends with a single
 * _part.Update(). Retiring, owner department, batch/issue numbers, calibrations, checks, service
 * sheets and part-number merges are written at once by their own handlers, so Cancel does not undo
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public partial class FormPartProperties : FormSizedShaded
    {
        /// <summary>
        /// Values follow the order the tabs are added to ultraTabControl1. The Load handler maps
        /// each value to a tab key string, so only the names matter for tab selection, not the
        /// numbers.
        /// </summary>
        public enum Tabs
        {
            General = 0,
            Checks,
            Calibrations,
            ServiceSheets,
            Batch,
            Inventory,
            Documents,
            Notes,
            FaultTrackings
        }

        /// <summary>
        /// Defaults to General (0) when the caller never sets InitialTab. It is read only once, in
        /// the Load handler, so it has to be set before the form is shown.
        /// </summary>
        private FormPartProperties.Tabs _initialTab;
        /// <summary>
        /// The part being edited. Bound controls and immediate actions read it, and bnOk_Click
        /// copies the form back into it. A part-number merge in bnPartNumberChange_Click replaces
        /// it with the part merged into.
        /// </summary>
        private Part _part;

        /// <summary>
        /// No data is loaded here; every control is filled in the Load handler. The flat grid
        /// display set here replaces the false value given when the controls were built.
        /// </summary>
        public FormPartProperties(Part part)
        {
            _part = part;
            InitializeComponent();
            faultsGridUserControl1.DisplayFlat = true;
        }

        /// <summary>
        /// Runs once before the form first appears. Its order matters: type items are added before
        /// the General tab sets comboPartType.Value, and the tabs hide themselves before the
        /// initial tab is chosen.
        /// </summary>
        private void FormPartProperties_Load(object sender, EventArgs e)
        {
            this.Text = "Properties of : " + _part.PartNumber;

            // comboPartType starts with Section, Assembly, Standard Part and Sundry. Wheel types
            // are added only when the section-assemblies option is licensed, and SubSection and
            // Consumable are always added. These items must exist before InitializeGeneralTab
            // assigns the part's type, or a part of such a type would match no item.
            if (GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.SECTION_ASSEMBLIES))
            {
                comboPartType.Items.Add((int)Part.PARTTYPE.WheelSet, Part.PartTypeToString(Part.PARTTYPE.WheelSet));
                comboPartType.Items.Add((int)Part.PARTTYPE.Wheel, Part.PartTypeToString(Part.PARTTYPE.Wheel));
            }
            comboPartType.Items.Add((int)Part.PARTTYPE.SubSection, Part.PartTypeToString(Part.PARTTYPE.SubSection));
            comboPartType.Items.Add((int)Part.PARTTYPE.Consumable, Part.PartTypeToString(Part.PARTTYPE.Consumable));

            // When the option is off the box stays hidden and unchecked. bnOk_Click copies its
            // Checked state into _part.Uiil either way.
            if (GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.UIIL))
            {
                cbIncludeUiil.Visible = true;
                cbIncludeUiil.Checked = _part.Uiil;
            }
            else
            {
                cbIncludeUiil.Visible = false;
            }



            // Section and sub-section parts get a disabled, cleared lifed checkbox.
            // InitializeGeneralTab later assigns Checked again from _part.Lifed, but Enabled stays
            // false.
            if (_part.PartType == Part.PARTTYPE.SubSection || _part.PartType == Part.PARTTYPE.Section)
            {
                //sections cannot be life components
                cbLifedPart.Enabled = false;
                cbLifedPart.Checked = false;
            }

            // General goes first because assigning comboPartType.Value there runs
            // comboPartType_ValueChanged, which sets the enabled state of the tab control and the
            // flag checkboxes. The inventory and calibration initialisers hide their own tabs when
            // unlicensed, and the tab selection at the end relies on that.
            InitializeGeneralTab();
            InitializeBatchIssueTab();
            InitializeInventoryTab();
            InitializeDocumentsTab();
            InitializeNotesTab();
            InitializeCalibrationsTab();
            InitializeServiceSheets();
            InitializeChecks();
            InitializeFaultTracking();

            //read-only users cannot change anything on this form
            if (GlobalSettings.Instance.LoggedInUser.IsReadOnly)
            {
                // Runs after every initialiser so its disabling and overlays win over the enabled
                // states those methods set.
                MakeReadOnly();
            }


            //finally, select which tab to display first
            UltraTab ut;
            // Each enum value is turned into the Key string of its tab. If the chosen tab has been
            // hidden, for example Inventory without the stores option, the line after the switch
            // falls back to General.
            switch (_initialTab)
            {
                case Tabs.General:
                    ut = ultraTabControl1.Tabs["General"];
                    break;

                case Tabs.Checks:
                    ut = ultraTabControl1.Tabs["Checks"];
                    break;

                case Tabs.Calibrations:
                    ut = ultraTabControl1.Tabs["Calibrations"];
                    break;

                case Tabs.ServiceSheets:
                    ut = ultraTabControl1.Tabs["Service Sheets"];
                    break;

                case Tabs.Batch:
                    ut = ultraTabControl1.Tabs["Batch\\Issue Numbers"];
                    break;

                case Tabs.Inventory:
                    ut = ultraTabControl1.Tabs["Inventory"];
                    break;

                case Tabs.Notes:
                    ut = ultraTabControl1.Tabs["Notes"];
                    break;

                case Tabs.Documents:
                    ut = ultraTabControl1.Tabs["Documents"];
                    break;

                case Tabs.FaultTrackings:
                    ut = ultraTabControl1.Tabs["Faults"];
                    break;

                // Covers any value outside the declared members, for example a cast integer.
                default:
                    ut = ultraTabControl1.Tabs["General"];
                    break;
            }
            //if the selected tab is not visible, select the general tab
            ultraTabControl1.SelectedTab = ut.Visible == true ? ut : ultraTabControl1.Tabs["General"];

        }

        /// <summary>
        /// Locks the form in two layers. Direct children of the form are disabled, except the tab
        /// control and buttons, so tabs can still be switched and the dialog closed. Each tab page
        /// then gets a transparent panel laid over its contents so they stay visible but cannot be
        /// clicked.
        /// </summary>
        private void MakeReadOnly()
        {
            //disable all controls
            AlphaPanel ap;
            // Walks only the form's own children: the group box, the RETIRED checkbox, the tab
            // control and the three bottom buttons. Controls inside the group box and tab pages
            // are handled separately.
            foreach (Control c in Controls)
            {
                if (!(c is UltraTabControl) && !(c is UltraButton))
                {
                    c.Enabled = false;
                }
            }
            gbGeneral.Enabled = false;

            //make all tabs use an alpha panel for disabling
            ap = new AlphaPanel() { Dock = DockStyle.Fill };
            // Docking to Fill and bringing the panel to the front puts it above every other
            // control on the page. Mouse input then lands on the overlay and not on the page's
            // controls.
            utpcGeneral.Controls.Add(ap);
            ap.BringToFront();

            ap = new AlphaPanel() { Dock = DockStyle.Fill };
            utpcChecks.Controls.Add(ap);
            ap.BringToFront();

            ap = new AlphaPanel() { Dock = DockStyle.Fill };
            utpcBatchIssue.Controls.Add(ap);
            ap.BringToFront();

            ap = new AlphaPanel() { Dock = DockStyle.Fill };
            utpcCalibrations.Controls.Add(ap);
            ap.BringToFront();

            ap = new AlphaPanel() { Dock = DockStyle.Fill };
            utpcService.Controls.Add(ap);
            ap.BringToFront();

            ap = new AlphaPanel() { Dock = DockStyle.Fill };
            utpcDocuments.Controls.Add(ap);
            ap.BringToFront();

            ap = new AlphaPanel() { Dock = DockStyle.Fill };
            utpcInventory.Controls.Add(ap);
            ap.BringToFront();

            ap = new AlphaPanel() { Dock = DockStyle.Fill };
            utpcNotes.Controls.Add(ap);
            ap.BringToFront();


            //disable buttons
            bnServiceSheets.Visible = false;
            // Save and Service Sheets are hidden. Cancel keeps its Cancel dialog result, so
            // relabelling it Close still just closes the form.
            bnOk.Visible = false;

            bnCancel.Text = "Close";


        }



        #region 'General' Tab Events
        /// <summary>
        /// Opens the browser at the folder currently typed. Cancelling leaves the text unchanged,
        /// and the value reaches the part only when Save is pressed.
        /// </summary>
        private void bnDocumentslocation_Click(object sender, System.EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = tbDocumentRootFolder.Text;

            if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tbDocumentRootFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// An empty box gives an error and no process is started.
        /// </summary>
        private void bnGotoFolder_Click(object sender, EventArgs e)
        {
            if (tbDocumentRootFolder.Text == "")
            {
                MessageBox.Show("No folder set", "Error");
                return;
            }
            // GetDirectoryName drops the last path segment. A saved folder ends in a backslash, so
            // "C:\Docs\Gear\" opens "C:\Docs\Gear". A typed "C:\Docs\Gear" without the slash opens
            // its parent, "C:\Docs".
            System.Diagnostics.Process.Start(System.IO.Path.GetDirectoryName(tbDocumentRootFolder.Text));
        }
        #endregion

        #region Public Properties
        /// <summary>
        ///  Sets the initial 'tab' to be displayed when the form is first shown.  This enables the
        ///  parents of the form to open this tab initially
        /// </summary>
        public Tabs InitialTab
        {
            // Write-only; the value is consumed by the Load handler's tab selection.
            set { _initialTab = value; }
        }
        #endregion


        /// <summary>
        /// Initialise the first tab shared between the Part Editor form and the Assembly Editor Form
        /// </summary>
        private void InitializeGeneralTab()
        {
            //initialise examplary part information
            tbPartNumber.Text = _part.PartNumber;
            // These boxes are copied back in bnOk_Click. On save the documents folder gains a
            // trailing backslash if it lacks one.
            tbManufacturerNumber.Text = _part.ManufacturerNumber;
            tbDescription.Text = _part.Description;
            tbDocumentRootFolder.Text = _part.DocumentsFolder;

            //secrtion, sub-section list
            SectionList sections = SectionList.GetAll();

            // With no sections defined, the section panel is hidden and the sub-section combo
            // stays unbound. bnOk_Click then sees no selected sub-section and leaves SubSectionID
            // alone.
            if (sections.Count == 0)
            {
                panelSections.Visible = false;
            }
            else
            {
                comboSections.DataSource = sections;
                // Selecting the section by exact name raises comboSections_SelectionChanged. That
                // handler loads the section's sub-sections and selects the part's own one. This
                // line needs the part's sub-section and its parent section to be present.
                comboSections.SelectedIndex = comboSections.FindStringExact(_part.SubSection.ParentSection.Name);
            }

            //weighting factors
            FactorNames weightingFactors = FactorNames.GetAll();
            // A "none" entry is put at index 0 so a FactorID of 0 selects the first row.
            FactorName noFactor = new FactorName(Constants.None);
            weightingFactors.Insert(0, noFactor);
            comboWeightingFactors.DataSource = weightingFactors;
            FactorName selectedFactor;
            if (_part.FactorID == 0)
            {
                comboWeightingFactors.SelectedIndex = 0;
            }
            else
            {
                // The factor is found by ID but selected by display name. If two factors share a
                // name, FindStringExact picks the first one in list order.
                selectedFactor = weightingFactors.Find(_part.FactorID);
                comboWeightingFactors.SelectedIndex = comboWeightingFactors.FindStringExact(selectedFactor.Name);
            }

            // This assignment raises comboPartType_ValueChanged, which sets the enabled and
            // checked state of the flag checkboxes and the tab control for this type. It runs
            // before the checkbox values below are loaded from the part.
            comboPartType.Value = (int)_part.PartType;

            //if this is part is a sundry, disable the drop-down
            if (_part.PartType == Part.PARTTYPE.Sundry)
            {
                // A sundry's type cannot be changed from here.
                comboPartType.Enabled = false;
            }



            // In detached mode the type, the lifed/directional/single-use flags and the check list
            // are locked. cbSingleUse.Enabled is assigned again a few lines below from the part
            // type.
            if (GlobalSettings.Instance.DetachedMode || GlobalSettings.Instance.DepartmentsAreDetached)
            {
                comboPartType.Enabled = false;
                cbLifedPart.Enabled = false;
                cbDirectional.Enabled = false;
                cbSingleUse.Enabled = false;
                bnAddCheck.Enabled = bnDeleteCheck.Enabled = lbActiveChecks.Enabled = false;
            }

            cbLifedPart.Checked = _part.Lifed;
            cbRetired.Checked = _part.IsRetired;
            cbPartExpires.Checked = _part.PartExpires;
            cbDirectional.Checked = _part.Directional;
            cbSingleUse.Checked = _part.SingleUse;
            // Single use is offered only for standard parts; comboPartType_ValueChanged follows
            // the same rule when the type changes.
            cbSingleUse.Enabled = _part.PartType == Part.PARTTYPE.Standard;
            // Binds to the part's component instances, shown by life code;
            // comboLifeCodes_SelectedIndexChanged then enables the View button.
            comboLifeCodes.DataSource = _part.Components;

            LifeCheckProductKey productKey = GlobalSettings.Instance.ProductKey;
            // The weighting combo is hidden without the weighting option. Its selection is still
            // read by bnOk_Click.
            labelWeighting.Visible = comboWeightingFactors.Visible = productKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.WEIGHTING);

            //part image
            string imagePath = _part.ImagePath;
            // An empty ImagePath means the part has no image. The placeholder label then shows,
            // and the rotate buttons stay disabled because there is nothing to rotate.
            pbPartImage.Image = imagePath == "" ? null : System.Drawing.Image.FromFile(imagePath);
            lblPartImage.Visible = imagePath == "";
            bnRotateLeft.Enabled = bnRotateRight.Enabled = imagePath != "";

            //technical drawing and part catalogue
            bnTechnicalDrawing.Visible = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DrawingsFolder, "") != "";
            // The catalogue button depends on the stored catalogue name, not on the text box below
            // it.
            bnPartsCatalogue.Enabled = !string.IsNullOrEmpty(_part.CatalogName);
            tbPartsCatalogue.Text = _part.CatalogName;
            // NumericUpDown throws ArgumentOutOfRangeException for values outside its range. This
            // box accepts 0 to 99999, so a stored page of 100000 would fail here.
            nupPartCataloguePage.Value = _part.CatalogPage;

            //initialise 'classes'
            PartClassList partClasses = PartClassList.GetAll();
            // A blank "none" class is put at index 0. The display member is switched to FullName,
            // so the exact-name search below matches full names.
            partClasses.Insert(0, new PartClass("", Constants.None));
            comboClass.DataSource = partClasses;
            comboClass.DisplayMember = "FullName";
            if (_part.PartClassID == 0)
            {
                comboClass.SelectedIndex = 0;
            }
            else
            {
                PartClass partClass = partClasses.Find(_part.PartClassID);
                comboClass.SelectedIndex = comboClass.FindStringExact(partClass.FullName);
            }

            // A "none" template is put at index 0. If the stored template no longer exists, Find
            // returns null and the index falls back to 0. For example, a BuildTemplateId of 12
            // with no template 12 selects "none", and Save then writes 0.
            BuildTemplates buildTemplates = BuildTemplates.GetAll(BuildTemplate.TemplateType.Assembly, false);
            buildTemplates.Insert(0, new BuildTemplate("", Constants.None, BuildTemplate.TemplateType.Assembly));
            comboAssemblyTemplate.DataSource = buildTemplates;
            comboAssemblyTemplate.DisplayMember = "FullName";
            comboAssemblyTemplate.ValueMember = "Id";
            if (_part.BuildTemplateId == 0)
            {
                comboAssemblyTemplate.SelectedIndex = 0;
            }
            else
            {
                BuildTemplate buildTemplate = buildTemplates.Find(_part.BuildTemplateId);
                int idx = buildTemplate == null ? 0 : comboAssemblyTemplate.FindStringExact(buildTemplate.FullName);
                comboAssemblyTemplate.SelectedIndex = idx <= 0 ? 0 : idx;
            }



            // Attached only after cbRetired.Checked has been loaded from the part. Loading the
            // value therefore does not run the retire or reinstate logic.
            cbRetired.CheckedChanged += new EventHandler(cbRetired_CheckedChanged);

            //initialise custom part icon list
            foreach (string k in GlobalSettings.Instance.CustomPartIcons.Keys)
            {
                // The keys of the custom icon dictionary are the names stored in _part.Icon.
                ddlCustomIcons.Items.Add(k);
            }

            // An empty Icon string means no custom icon. Checking the box enables the dropdown
            // through cbCustomPartIcon_CheckedChanged. If the stored name is not among the keys,
            // the dropdown selection is left unchanged.
            if (_part.Icon != "")
            {
                cbCustomPartIcon.Checked = true;
                int ix = ddlCustomIcons.FindStringExact(_part.Icon);
                if (ix != -1)
                {
                    ddlCustomIcons.SelectedIndex = ix;
                }
            }
            else
            {
                cbCustomPartIcon.Checked = false;
                ddlCustomIcons.SelectedIndex = 0;
            }

            //initialise cost value
            uceUnitPrice.Value = _part.Cost;


            //initial owner department
            Departments departments = Departments.GetDepartments(false);
            // A "<Select>" entry at index 0 stands for no owner department.
            Department allDepartments = new Department() { Name = "<Select>" };
            departments.Insert(0, allDepartments);

            // Setting SelectedIndex raises comboOwnerDepartment_SelectionChanged, which writes the
            // owner at once when the selected ID differs from the part's. Selecting the part's own
            // department gives that handler nothing to write. A department missing from the list
            // by name selects index 0.
            comboOwnerDepartment.BeginUpdate();
            comboOwnerDepartment.DataSource = departments;
            comboOwnerDepartment.DisplayMember = "Name";
            comboOwnerDepartment.ValueMember = "ID";
            if (_part.OwnerDepartmentId == 0)
            {
                comboOwnerDepartment.SelectedIndex = 0;
            }
            else
            {
                Department department = departments.Find(_part.OwnerDepartmentId);
                int ix = comboOwnerDepartment.FindStringExact(department.Name);
                comboOwnerDepartment.SelectedIndex = ix == -1 ? 0 : ix;
            }
            comboOwnerDepartment.EndUpdate();
        }

        private void pbPartImage_DoubleClick(object sender, EventArgs e)
        {
            // Image viewing is delegated to the part, which knows how its stored path resolves.
            _part.ViewPartImage();
        }

        /// <summary>
        /// Runs whenever the section changes, including the initial selection. It loads that
        /// section's sub-sections and selects the one whose name equals the part's current
        /// sub-section. If the new section has no sub-section of that name, the bound default
        /// selection stays, and bnOk_Click may then see a different ID.
        /// </summary>
        private void comboSections_SelectionChanged(object sender, EventArgs e)
        {
            SubSectionList subSections = SubSectionList.GetAll((comboSections.SelectedItem.ListObject as Section).ID);
            comboSubSections.BeginUpdate();
            comboSubSections.DataSource = subSections;
            int s = comboSubSections.FindStringExact(_part.SubSection.Name);
            if (s != -1)
            {
                comboSubSections.SelectedIndex = s;
            }
            comboSubSections.EndUpdate();
        }

        private void comboLifeCodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // View needs a selected component to open.
            bnViewComponent.Enabled = !(comboLifeCodes.SelectedIndex == -1);
        }

        private void bnViewComponent_Click(object sender, EventArgs e)
        {
            // SelectedItem is the bound Component itself, because the combo is bound straight to
            // the part's component list.
            FormComponentProperties fom = new FormComponentProperties((Component)comboLifeCodes.SelectedItem);
            fom.ShowDialog();
        }

        /// <summary>
        /// Takes effect immediately, independent of Save. Unticking a retired part reinstates it.
        /// Ticking an active part that has components opens FormRetirePart, which chooses between
        /// deleting those components and moving them to a location.
        /// </summary>
        private void cbRetired_CheckedChanged(object sender, EventArgs e)
        {
            if (cbRetired.Checked == false && _part.IsRetired == true)
            {
                _part.Retire(false);
                _part.ResetComponentList();
                MessageBox.Show("Part has been Re-instated", CALDARIO.LifeCheck.Properties.Resources.Success);
            }
            else if (cbRetired.Checked == true && _part.IsRetired == false)
            {
                if (_part.ComponentCount != 0)
                {
                    FormRetirePart frp = new FormRetirePart(_part);
                    if (frp.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                    // The component list is reset after retiring and before it is walked to delete
                    // or move instances.
                    _part.Retire(true);
                    _part.ResetComponentList();
                    if (frp.DeleteComponents)
                    {
                        _part.DeleteAllComponents();
                    }
                    else
                    {
                        foreach (Component c in _part.Components)
                        {
                            // Each instance goes to the location picked in FormRetirePart.
                            c.Move(frp.RelocateLocation, null, false);
                        }
                    }
                }
                _part.ResetComponentList();
                MessageBox.Show("Part has been retired.  It can be re-activated from the Parts View", CALDARIO.LifeCheck.Properties.Resources.Success);
            }
        }

        private void bnServiceSheets_Click(object sender, EventArgs e)
        {
            // Opens the service sheet editor filtered to this part; the other two filters are
            // passed as null.
            FormServiceSheets fss = new FormServiceSheets(null, _part, null);
            fss.ShowDialog();
        }

        /// <summary>
        /// The owner department is written to the part immediately, not on Save, so Cancel does not
        /// undo it.
        /// </summary>
        private void comboOwnerDepartment_SelectionChanged(object sender, EventArgs e)
        {
            Department department = comboOwnerDepartment.SelectedItem.ListObject as Department;
            if (department.Id != _part.OwnerDepartmentId)
            {
                _part.UpdateOwnerDepartmentId(department.Id);
            }
        }

        #region Batch\Issue Tab Functions and Events

        /// <summary>
        /// Each combo gets its own copy of the component list. Binding both combos to one list
        /// object would make them share a currency manager, and picking a start code would move the
        /// end code too.
        /// </summary>
        protected void InitializeBatchIssueTab()
        {
            ComponentList cl1;
            ComponentList cl2;

            cl1 = new ComponentList(_part.Components);
            cl2 = new ComponentList(_part.Components);

            comboStartLifeCode.DataSource = cl1;
            comboEndLifeCode.DataSource = cl2;
        }

        private void comboStartLifeCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a start code moves the end combo to the same component, so a
            // single-component range is the default. Current and new batch/issue boxes are both
            // filled from it, so the user edits from the existing values.
            Component c = (Component)comboStartLifeCode.SelectedItem;

            comboEndLifeCode.SelectedItem = c;
            tbCurrentBatch.Text = tbNewBatch.Text = c.BatchNumber;
            tbCurrentIssue.Text = tbNewIssue.Text = c.IssueNumber;
        }

        /// <summary>
        /// Writes the new batch and issue numbers to a range of components and saves each one at
        /// once.
        /// </summary>
        private void bnUpdateBatchIssue_Click(object sender, EventArgs e)
        {
            if (comboStartLifeCode.SelectedIndex == -1 || comboEndLifeCode.SelectedIndex == -1)
            {
                MessageBox.Show("Please select both a start and end life code for this operation", "Invalid Life Codes");
                return;
            }

            Component startComponent = (Component)comboStartLifeCode.SelectedItem;
            Component endComponent = (Component)comboEndLifeCode.SelectedItem;
            // string.Compare is culture-aware and compares text, not numbers. "A10" sorts before
            // "A9", so start A9 and end A10 is refused here.
            if (string.Compare(startComponent.LifeCode, endComponent.LifeCode) > 0)
            {
                MessageBox.Show("The start life code must precede the end life code for this operation", "Invalid Life Codes");
                return;
            }

            // Walks the components in list order and assumes they are ordered by life code.
            // Updating starts at the first exact start match and stops after the first code that
            // compares greater than or equal to the end. For A01, A02, A03, A04 with start A02 and
            // end A03, A02 and A03 are updated and the loop stops. The stop test runs before the
            // start is reached too, so a code at or past the end appearing earlier ends the loop.
            bool update = false;
            foreach (Component c in _part.Components)
            {
                if (!update && c.LifeCode == startComponent.LifeCode)
                {
                    update = true;
                }
                if (update)
                {
                    c.BatchNumber = tbNewBatch.Text;
                    c.IssueNumber = tbNewIssue.Text;
                    c.Update();
                }
                if (string.Compare(c.LifeCode, endComponent.LifeCode) >= 0)
                {
                    break;
                }
            }
            MessageBox.Show("Batch and/or issue numbers have been updated for the selected components", "Components Updated");
        }
        #endregion

        #region Inventory Tab Functions and Events
        private void InitializeInventoryTab()
        {
            // Without the stores option the Inventory tab is hidden and nothing is bound. The
            // manufacturer and supplier combos stay unselected, so bnOk_Click skips their IDs.
            if (!GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.STORES))
            {
                //if we don't have stores turned on - hide the inventory tab
                ultraTabControl1.Tabs["Inventory"].Visible = false;
                return;
            }

            //Initialise Manufacturer List
            Manufacturers manufacturers = Manufacturers.GetAll();
            // A "none" manufacturer at index 0 stands for ManufacturerID 0. Other manufacturers
            // are found by ID and then selected by exact name.
            manufacturers.Insert(0, new Manufacturer(Constants.None));
            comboManufacturers.DataSource = manufacturers;
            if (_part.ManufacturerID == 0)
            {
                comboManufacturers.SelectedIndex = 0;
            }
            else
            {
                Manufacturer mfr = manufacturers.Find(_part.ManufacturerID);
                comboManufacturers.SelectedIndex = comboManufacturers.FindStringExact(mfr.Name);
            }

            //Initialise the supplier list
            SupplierList suppliers;

            suppliers = SupplierList.GetAll(0);
            // A "none" supplier at index 0 stands for SupplierID 0, matched the same way as
            // manufacturers.
            suppliers.Insert(0, new Supplier(Constants.None));

            comboSuppliers.DataSource = suppliers;
            if (_part.SupplierID == 0)
            {
                comboSuppliers.SelectedIndex = 0;
            }
            else
            {
                Supplier s = suppliers.FindByID(_part.SupplierID);
                comboSuppliers.SelectedIndex = comboSuppliers.FindStringExact(s.Name);
            }



            //stock levels
            nupLowStock1.Value = _part.LowStock1;
            // Each value must fit its control's range or NumericUpDown throws. Low stock levels
            // and minimum stock accept 0 to 9999; lead days and quantity per chassis accept 0 to
            // 365. A stored lead time of 400 days would fail on the next line.
            nupLowStock2.Value = _part.LowStock2;
            nupMinimumStock.Value = _part.MinStock;
            nupLeadDays.Value = _part.LeadDays;
            nupQuantityOnChassis.Value = _part.CountOnCar;
        }

        private void bnViewManufacturer_Click(object sender, EventArgs e)
        {
            // An Id of 0 is treated as the "none" entry and opens nothing.
            Manufacturer manufacturer = comboManufacturers.SelectedItem.ListObject as Manufacturer;

            if (manufacturer.Id != 0)
            {
                FormManufacturerProperties fom = new FormManufacturerProperties(manufacturer);
                fom.ShowDialog();
            }
        }

        private void bnViewSupplier_Click(object sender, EventArgs e)
        {
            Supplier supplier = comboSuppliers.SelectedItem.ListObject as Supplier;

            if (supplier.Id != 0)
            {
                FormSupplierProperties fom = new FormSupplierProperties(supplier);
                fom.ShowDialog();
            }
        }

        private void comboManufacturers_SelectionChanged(object sender, EventArgs e)
        {
            Manufacturer manufacturer = comboManufacturers.SelectedItem.ListObject as Manufacturer;

            // Keeps View disabled while the "none" entry is selected, matching the Id test in the
            // click handler.
            bnViewManufacturer.Enabled = manufacturer.Id != 0;
        }

        private void comboSuppliers_ValueChanged(object sender, EventArgs e)
        {
            Supplier supplier = comboSuppliers.SelectedItem.ListObject as Supplier;

            // Same rule as for manufacturers: View needs a supplier other than the Id 0 entry.
            bnViewSupplier.Enabled = supplier.Id != 0;
        }
        #endregion

        #region Documents Tab
        private void InitializeDocumentsTab()
        {
            // Documents are keyed by owner kind and the part's ID; the control does its own
            // loading.
            documentsControl1.LoadDocuments(Document.OWNER.Part, _part.ID, true);
        }
        #endregion

        #region Notes Tab
        private void InitializeNotesTab()
        {
            // Notes use the same owner kind and ID keying as documents.
            notesControl1.LoadNotes(Note.OWNER.Part, _part.ID, true);
        }
        #endregion

        /// <summary>
        /// Renames the part, or merges it into another part that already has the new number. Both
        /// paths save at once, independent of Save.
        /// </summary>
        private void bnPartNumberChange_Click(object sender, EventArgs e)
        {
            FormEditPart fep = new FormEditPart(_part);
            if (fep.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // No part with the new number means a plain rename, after confirmation.
                Part part = Part.FindByName(fep.PartNumber);
                if (part == null)
                {
                    //none found - change name to new name 
                    if (MessageBox.Show(string.Format("Are you certain that you want to change Part Number [{0}] to [{1}]", tbPartNumber.Text, fep.PartNumber), "Confirm Change", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        _part.PartNumber = fep.PartNumber;
                        _part.Update();
                        tbPartNumber.Text = _part.PartNumber;
                    }
                }
                else
                {
                    //new part number already exists - prompt to reparent and merge
                    if (MessageBox.Show(string.Format("The Part Number [{0}] duplicates an existing part.  Would you like to merge Components from the old Part [{0}] into Part [{1}]?", _part.PartNumber, fep.PartNumber), "Confirm Part Merge", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                    {
                        List<string> lifeCodes;
                        // MergeParts fails when life codes clash between the two parts; nothing is
                        // switched over in that case.
                        if (!part.MergeParts(_part, out lifeCodes))
                        {
                            MessageBox.Show("One or more life codes were duplicated in these parts.  This must be corrected before the parts can be merged", "Duplicate Life codes");
                            return;
                        }
                        // From here the form edits the merged-into part, so Save writes to it.
                        // Only the General tab is reloaded for the new part.
                        _part = part;
                        tbPartNumber.Text = _part.PartNumber;
                        this.Text = "Properties of : " + _part.PartNumber;

                        InitializeGeneralTab();
                    }
                }
            }
        }

        /// <summary>
        /// Validates the form, then applies the changes in a fixed order, asking for confirmation
        /// on the wide-reaching ones. Each Set call or Update takes effect when it runs. Answering
        /// No at a later prompt sets DialogResult to None and returns, which keeps the form open
        /// but does not undo steps already applied.
        /// </summary>
        private void bnOk_Click(object sender, EventArgs e)
        {
            string err = ValidateForm();

            //validation occurs here
            if (err != "")
            {
                // ValidateForm returns the problems one per line; they are wrapped in a header and
                // a footer for the message box.
                err = "The following entries are invalid\n\n" + err + "\n\nPlease correct and re-try";
                MessageBox.Show(err, "Part Definition Errors", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // None keeps the modal dialog open so the user can correct the entries.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

            //set lifed status
            if (_part.Lifed != cbLifedPart.Checked)
            {
                // Button2 makes No the default answer for this irreversible change.
                if (MessageBox.Show("Changing the 'Lifed' Property of a Part will affect ALL instances of the part and cannot be reversed without loss of life and distance data for those instances.  Are you certain that you want to continue?", "Confirm Life Change", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
                _part.SetLifed(cbLifedPart.Checked);
            }

            if (_part.Directional != cbDirectional.Checked)
            {
                if (MessageBox.Show("Changing the 'Directional' Property of a Part will affect ALL instances of the part.  Are you certain that you want to continue?", "Confirm Change", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
                // Turning directional on for a part with existing components first needs
                // FormSetComponentDirections to finish with OK. Turning it off needs no dialog.
                if (cbDirectional.Checked)
                {
                    if (_part.ComponentCount != 0)
                    {
                        if (new FormSetComponentDirections(_part, false).ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        {
                            this.DialogResult = System.Windows.Forms.DialogResult.None;
                            return;
                        }
                    }

                }
                _part.SetDirectional(cbDirectional.Checked);
            }

            // Single use is copied without a prompt.
            _part.SingleUse = cbSingleUse.Checked;

            // A new default price can be pushed to every instance. Each component is saved inside
            // the loop, and the part's own cost is assigned further down. Answering No leaves the
            // instance prices as they are.
            if (_part.Cost != uceUnitPrice.Value)
            {
                if (MessageBox.Show("You have changed the 'default' price for this Part.  Would you like to update ALL component instances of this part with this price?", "Update Components", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {

                    using (new WaitCursor())
                    {
                        foreach (Component c in _part.Components)
                        {
                            c.Cost = uceUnitPrice.Value;
                            c.Update();
                        }
                    }

                    MessageBox.Show(string.Format("{0} Component(s) Updated", _part.Components.Count), CALDARIO.LifeCheck.Properties.Resources.Success);
                }
            }

            //update all other fields
            _part.Uiil = cbIncludeUiil.Checked;
            // The part-number box is read-only, so this only writes back the number already shown,
            // including one set by bnPartNumberChange_Click.
            _part.PartNumber = tbPartNumber.Text;
            _part.ManufacturerNumber = tbManufacturerNumber.Text;
            _part.Description = tbDescription.Text;
            // Stored folders always end in a backslash: "C:\Docs" becomes "C:\Docs\", and
            // "C:\Docs\" is kept as is. An empty box is stored as "\".
            _part.DocumentsFolder = tbDocumentRootFolder.Text + (tbDocumentRootFolder.Text.EndsWith("\\") ? "" : "\\");
            // The type changes only when the selected item's value differs from the part's.
            // HandlePartTypeChange confirms and checks the change first. For Sundry it has already
            // set and saved the new type before SetPartType runs.
            if ((Part.PARTTYPE)comboPartType.SelectedItem.DataValue != _part.PartType)
            {
                if (!HandlePartTypeChange())
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
                _part.SetPartType((Part.PARTTYPE)comboPartType.SelectedItem.DataValue);
            }

            _part.LowStock1 = (int)nupLowStock1.Value;
            _part.LowStock2 = (int)nupLowStock2.Value;
            _part.MinStock = (int)nupMinimumStock.Value;
            _part.LeadDays = (int)nupLeadDays.Value;
            _part.CountOnCar = (int)nupQuantityOnChassis.Value;

            // Runs only when a sub-section is selected and differs from the part's. For an
            // assembly the user may cascade the new sub-section to the parts of every descendant
            // component.
            if (comboSubSections.SelectedIndex != -1)
            {
                int newSubSectionID = (comboSubSections.SelectedItem.ListObject as SubSection).ID;
                if (_part.SubSectionID != newSubSectionID)
                {
                    //update section - ask if you want to update current assemblies too
                    _part.SubSectionID = newSubSectionID;
                    if (_part.PartType == Part.PARTTYPE.Assembly)
                    {
                        if (MessageBox.Show("Would you like to update the Section/Sub-section set for all child components within this assembly?", "Cascade Change", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                        {
                            foreach (Component comp in _part.Components)
                            {
                                UpdateComponentSection(comp, newSubSectionID);
                            }
                        }
                    }
                }
            }

            // Index 0 is the "none" factor added at load.
            if (comboWeightingFactors.SelectedIndex != -1)
            {
                FactorName f = (FactorName)comboWeightingFactors.SelectedItem.ListObject;
                _part.FactorID = f.ID;
            }

            if (comboManufacturers.SelectedIndex != -1)
            {
                Manufacturer m = comboManufacturers.SelectedItem.ListObject as Manufacturer;
                _part.ManufacturerID = m.Id;
            }

            if (comboSuppliers.SelectedIndex != -1)
            {
                Supplier s = comboSuppliers.SelectedItem.ListObject as Supplier;
                _part.SupplierID = s.Id;
            }

            // Index 0, the blank entry, or no selection stores 0 as "no class". Otherwise the ID
            // of the selected class is stored.
            _part.PartClassID = comboClass.SelectedIndex <= 0 ? 0 : (comboClass.SelectedItem.ListObject as PartClass).Id;

            // Same rule as the class: index 0 or no selection stores 0.
            _part.BuildTemplateId = comboAssemblyTemplate.SelectedIndex <= 0 ? 0 : ((BuildTemplate)comboAssemblyTemplate.SelectedItem.ListObject).Id;

            // SetPartExpires is called only on a real change.
            if (_part.PartExpires != cbPartExpires.Checked)
            {
                _part.SetPartExpires(cbPartExpires.Checked);
            }

            // An empty string means no custom icon, matching how InitializeGeneralTab reads it
            // back.
            _part.Icon = cbCustomPartIcon.Checked == true ? ddlCustomIcons.SelectedItem.DisplayText : "";

            _part.Cost = uceUnitPrice.Value;

            _part.CatalogName = tbPartsCatalogue.Text;
            _part.CatalogPage = (int)nupPartCataloguePage.Value;

            //final commit occurs here
            _part.Update();
            // The dialog closes with OK only after the part's final Update call.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Validate the contents of the form.
        /// The method returned a string ready for display to the user - list all the problems that were encountered
        /// and let them select what to do next
        /// </summary>
        /// <returns></returns>
        private string ValidateForm()
        {
            // Collects every problem instead of stopping at the first. The stock rule is MinStock
            // ≤ LowStock2 ≤ LowStock1: with Low 1 = 10, Low 2 = 5 and Minimum = 8, the first stock
            // message is added. bnOk_Click treats an empty returned string as valid.
            List<string> errors = new List<string>();

            if (tbPartNumber.Text == "")
            {
                errors.Add("'Part Number' must be specified");
            }

            if (tbDescription.Text == "")
            {
                errors.Add("'Description' must be specified");
            }

            if (nupMinimumStock.Value > nupLowStock2.Value)
            {
                errors.Add("'Minimum Stock' must be less than or equal to 'Low Stock 2'");
            }

            if (nupLowStock2.Value > nupLowStock1.Value)
            {
                errors.Add("'Low Stock 2' must be less than or equal to 'Low Stock 1'");
            }


            return Utility.ListToString(errors, "\n");
        }

        private bool HandlePartTypeChange()
        {
            // Returns false to cancel the save, true to let bnOk_Click call SetPartType. Each
            // refusal moves the combo back to index 1, which in the item order is the Assembly
            // entry. That selection change runs comboPartType_ValueChanged again.
            Part.PARTTYPE newType = (Part.PARTTYPE)comboPartType.SelectedItem.DataValue;
            // One general confirmation comes first; each case below adds its own checks.
            if (MessageBox.Show("Changing the Type of a Part can have wide-reaching effects - are you certain you want to do this?", "Confirm Change", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
            {
                return false;
            }
            switch (newType)
            {
                // Only an assembly may become a section. The lifed box is cleared because sections
                // are not lifed.
                case Part.PARTTYPE.Section:
                    //only assemblies can become sections
                    if (_part.PartType != Part.PARTTYPE.Assembly)
                    {
                        MessageBox.Show("Only Assemblis can be changed into Sections as they are very similar entities.", "Invalid Operation");
                        comboPartType.SelectedIndex = 1;
                        return false;
                    }
                    cbLifedPart.Checked = false;
                    break;

                // Only an assembly becoming standard is checked. It is refused when any instance
                // has child components or the part is a parent within a template.
                case Part.PARTTYPE.Standard:
                    //assembly to standard - check for children
                    if (_part.PartType != Part.PARTTYPE.Assembly)
                    {
                        break;
                    }
                    if (Part.IsParent(_part))
                    {
                        MessageBox.Show("1 or more Component instances of this Part have children and cannot be converted to a standard part", "Parent Part");
                        comboPartType.SelectedIndex = 1;
                        return false;
                    }
                    if (Part.IsChassisTemplateParent(_part))
                    {
                        MessageBox.Show("This part is a parent part within 1 or more Templates and cannot be converted to a standard part", "Parent Part");
                        comboPartType.SelectedIndex = 1;
                        return false;
                    }
                    break;

                // An assembly becoming a wheel passes the same two parent checks as standard, in
                // the other order. A wheel set may become a wheel only if none of its instances
                // hold children.
                case Part.PARTTYPE.Wheel:
                    //check for assembly -> wheel and check for children
                    if (_part.PartType == Part.PARTTYPE.Assembly)
                    {
                        if (Part.IsChassisTemplateParent(_part))
                        {
                            MessageBox.Show("This part is a parent part within 1 or more Templates and cannot be converted to a wheel", "Parent Part");
                            comboPartType.SelectedIndex = 1;
                            return false;
                        }
                        if (Part.IsParent(_part))
                        {
                            MessageBox.Show("1 or more Component instances of this Part have children and cannot be converted to a wheel", "Parent Part");
                            comboPartType.SelectedIndex = 1;
                            return false;
                        }
                        break;
                    }
                    //a wheel set may contain wheels
                    if (_part.PartType == Part.PARTTYPE.WheelSet)
                    {
                        if (Part.IsParent(_part))
                        {
                            MessageBox.Show("This wheel set contains wheels and cannot be converted to a wheel", "Parent Part");
                            comboPartType.SelectedIndex = 1;
                            return false;
                        }
                    }
                    break;

                // Destructive and applied at once. The part is made a sundry, its default limits
                // are zeroed and it is saved before the instances are touched. Then one component
                // is kept per location and the rest are deleted.
                case Part.PARTTYPE.Sundry:
                    //confirm change - will delete all lots and merge lots together
                    //also just merge all sundry part/assembly instances into one common one per
                    //location
                    if (MessageBox.Show("Changing a Part/Assembly to a Sundry will result in all instances of the part/assembly being deleted and merged into a single Sundry item per location.\n\nALL Life Values, History and associated data for the component instances will be lost!\n\nAre you sure that you want to continue?", "Confirm Change", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    {
                        comboPartType.SelectedIndex = (int)_part.PartType;
                        return false;
                    }
                    else
                    {
                        MergedComponentList mcl = new MergedComponentList();

                        //first set the part type - there is no going back from here
                        _part.PartType = Part.PARTTYPE.Sundry;
                        _part.DefaultLifeLimit1 = 0;
                        _part.DefaultLifeTest = 0;
                        _part.Update();

                        //now go process each component instance...
                        foreach (Component c in _part.Components)
                        {
                            // Children are detached before any instance is deleted or merged.
                            c.ReparentChildren(null);
                            MergedComponent mc = mcl.FindLocation(c.LocationId);
                            if (mc != null)
                            {
                                // A second or later instance at a location adds one to the kept
                                // entry's count and is deleted. Three instances at one location
                                // leave one component, with the entry's starting count plus two.
                                mc._count++;//add one to the count 
                                c.Delete();//and delete this instance
                            }
                            else
                            {
                                mc = new MergedComponent(c);//else we need a new entry for this merged component
                                mcl.Add(mc);
                            }
                        }

                        //Iterate through the merged component list and update the component instance to 
                        //the count etc - mutator methods have already deleted the excess components,
                        //now we just need to tidy up the remaining component
                        foreach (MergedComponent mc in mcl)
                        {
                            // The kept component for each location receives the merged count, its
                            // life limits, weighted distance and weighted limit are zeroed, and it
                            // is saved.
                            Component c = mc._component;
                            c.Count = mc._count;
                            c.LifeLimit1New = 0;
                            c.LifeLimit2New = 0;
                            c.WeightedDistanceRun = 0;
                            c.LifeWeightedLimit = 0;
                            c.Update();
                        }
                    }
                    break;

                // These target types need no extra checks beyond the general confirmation.
                case Part.PARTTYPE.Assembly:
                case Part.PARTTYPE.WheelSet:
                case Part.PARTTYPE.SubSection:
                case Part.PARTTYPE.Consumable:
                    break;

                // Any type not listed refuses the change.
                default:
                    return false;

            }

            return true;
        }

        /// <summary>
        /// Keeps the flag checkboxes and tabs consistent with the chosen type, both at load and
        /// when the user changes it. Section and sub-section types disable the whole tab control,
        /// every flag, the price and the class, and reset the class to the blank entry. Sundry and
        /// consumable types keep the tabs but clear and lock the lifed, directional, single-use and
        /// expiry flags.
        /// </summary>
        private void comboPartType_ValueChanged(object sender, EventArgs e)
        {
            int partType = (int)comboPartType.Value;
            if (partType == (int)Part.PARTTYPE.Section || partType == (int)Part.PARTTYPE.SubSection)
            {
                ultraTabControl1.Enabled = false;
                cbLifedPart.Enabled = cbSingleUse.Enabled = cbPartExpires.Enabled = cbDirectional.Enabled = cbIncludeUiil.Enabled = false;
                cbLifedPart.Checked = cbSingleUse.Checked = cbPartExpires.Checked = cbDirectional.Checked = cbIncludeUiil.Checked = false;
                uceUnitPrice.Enabled = false;
                comboClass.Enabled = false;
                comboClass.SelectedIndex = 0;
                return;
            }
            else
            {
                // Any type other than section or sub-section re-enables the tabs, the price and
                // the class that a section type may have locked.
                ultraTabControl1.Enabled = true;
                uceUnitPrice.Enabled = comboClass.Enabled = true;
            }

            if (partType == (int)Part.PARTTYPE.Sundry || partType == (int)Part.PARTTYPE.Consumable)
            {
                cbLifedPart.Enabled = cbDirectional.Enabled = cbSingleUse.Enabled = cbPartExpires.Enabled = false;
                cbLifedPart.Checked = cbDirectional.Checked = cbSingleUse.Checked = cbPartExpires.Checked = false;
                return;
            }

            cbSingleUse.Enabled = (int)comboPartType.Value == (int)Part.PARTTYPE.Standard;
            cbLifedPart.Enabled = cbDirectional.Enabled = cbSingleUse.Enabled = cbPartExpires.Enabled = true;
        }

        private void comboSubSections_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Walks the component tree depth first. It gives the part of each descendant the new
        /// sub-section and saves it only when the ID differs. The recursion goes on into an
        /// unchanged child, so its own children are still reached.
        /// </summary>
        private void UpdateComponentSection(Component component, int subSectionID)
        {
            foreach (Component c in component.ChildComponents)
            {
                Part p = c.Part;
                if (p.SubSectionID != subSectionID)
                {
                    p.SubSectionID = subSectionID;
                    p.Update();
                }
                UpdateComponentSection(c, subSectionID);
            }
        }

        /// <summary>
        /// Asks for an image file. If the file lies under the configured part-images folder, the
        /// path is stored relative to it, compared case-insensitively. With folder "D:\Images" and
        /// file "D:\Images\Gear\a.png", "Gear\a.png" is stored; a file elsewhere keeps its full
        /// path. The picture is then loaded back through ImagePath.
        /// </summary>
        private void bnSetImage_Click(object sender, EventArgs e)
        {
            string initialFolder = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PartImagesFolder, "");

            if (initialFolder != "")
            {
                selectImageDialog.InitialDirectory = initialFolder;
            }

            if (selectImageDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //remove root path before we save
                string s = selectImageDialog.FileName;
                if (initialFolder != "" && s.ToLower().StartsWith(initialFolder.ToLower()))
                {
                    s = s.Substring(initialFolder.Length);
                    if (s.StartsWith("\\"))
                    {
                        s = s.Substring(1);
                    }
                }
                _part.Image = s;
                bnRotateLeft.Enabled = bnRotateRight.Enabled = true;

                try
                {
                    pbPartImage.Image = System.Drawing.Image.FromFile(_part.ImagePath);
                }
                catch (Exception)
                {
                    // An unloadable file shows a message and returns, leaving the placeholder
                    // label as it was.
                    MessageBox.Show("An error occured setting the image for this part - please check the image selected", "Invalid Image", MessageBoxButtons.OK);
                    return;
                }
                lblPartImage.Visible = _part.Image == "";
            }
        }

        private void bnClearImage_Click(object sender, EventArgs e)
        {
            // An empty Image string is the "no image" state that InitializeGeneralTab and the
            // placeholder label check for. The part keeps this until Save writes it.
            _part.Image = "";
            lblPartImage.Visible = true;
            pbPartImage.Image = null;
            bnRotateLeft.Enabled = bnRotateRight.Enabled = false;
        }

        private void bnTechnicalDrawing_Click(object sender, EventArgs e)
        {
            // The drawings folder comes from the settings and the extension defaults to "pdf". A
            // return of 1 means no drawing was found and -1 means opening it failed; any other
            // value shows nothing.
            int ret = _part.ViewTechnicalDrawing(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DrawingsFolder, ""), GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DrawingsExtension, "pdf"));

            if (ret == 1)
            {
                MessageBox.Show("No Technical Drawing was found for the selected part", "No Drawing Found");
            }
            else if (ret == -1)
            {
                MessageBox.Show("Failed to view the specified Technical Drawings file, please check the application mappings");
            }
        }

        private void bnPartsCatalogue_Click(object sender, EventArgs e)
        {
            // Uses the catalogue stored on the part. A file just picked with the browse button is
            // used only after Save copies it into CatalogName.
            _part.ViewPartsCatalog(CALDARIO.LifeCheck.Properties.Settings.Default.PdfViewer);
        }

        /// <summary>
        /// Hidden without the calibration option. Otherwise every calibration is sorted into
        /// available or enabled, depending on whether this part's own list has one with the same
        /// name. BindingLists are used so the add and remove handlers can move items and both list
        /// boxes refresh themselves. Calling the method again rebinds fresh lists.
        /// </summary>
        private void InitializeCalibrationsTab()
        {
            if (!GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.TRUCK_CALIBRATION))
            {
                //if we don't have calibrations turned on - hide the calibarations tab
                ultraTabControl1.Tabs["Calibrations"].Visible = false;
                return;
            }

            CalibrationList allCalibrations = CalibrationList.GetPartCalibrations(0);
            CalibrationList partCalibrations = CalibrationList.GetPartCalibrations(_part.ID);

            BindingList<Calibration> enabledCalibrations = new BindingList<Calibration>();//those assigned to this part
            BindingList<Calibration> availableCalibrations = new BindingList<Calibration>();//those available for this part
            foreach (Calibration c in allCalibrations)
            {
                if (partCalibrations.Find(c.Name) == null)
                {
                    availableCalibrations.Add(c);
                }
                else
                {
                    enabledCalibrations.Add(c);
                }
            }

            lbAvailableCalibrations.DataSource = availableCalibrations;
            lbAvailableCalibrations.DisplayMember = "Name";
            lbAvailableCalibrations.ValueMember = "ID";

            lbEnabledCalibrations.DataSource = enabledCalibrations;
            lbEnabledCalibrations.DisplayMember = "Name";
            lbEnabledCalibrations.ValueMember = "ID";
        }

        private void lbEnabledCalibrations_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Remove needs a selected enabled calibration.
            bnRemoveCalibration.Enabled = !(lbEnabledCalibrations.SelectedIndex == -1);
        }

        private void lbAvailableCalibrations_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Add needs a selected calibration and at least one component instance of the part.
            bnAddCalibration.Enabled = (lbAvailableCalibrations.SelectedIndex != -1 && _part.Components.Count != 0);
        }

        private void bnRemoveCalibration_Click(object sender, EventArgs e)
        {
            if (lbEnabledCalibrations.SelectedIndex == -1)
            {
                return;
            }
            Calibration calibration = lbEnabledCalibrations.SelectedItem as Calibration;

            // Button2 makes No the default, because removal deletes the part's calibration records
            // at once.
            if (MessageBox.Show("Are you certain that you want to remove the [" + calibration.Name + "] calibration from this part?  ALL records for this calibration / part will be deleted and cannot be recovered!", CALDARIO.LifeCheck.Properties.Resources.ConfirmDelete, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            calibration.RemoveFromPart(_part.ID);
            // The casts rely on InitializeCalibrationsTab having bound BindingLists. Moving the
            // object between them updates both list boxes.
            BindingList<Calibration> availableCalibrations = (BindingList<Calibration>)lbAvailableCalibrations.DataSource;
            BindingList<Calibration> enabledCalibrations = ((BindingList<Calibration>)lbEnabledCalibrations.DataSource);
            enabledCalibrations.Remove(calibration);
            availableCalibrations.Add(calibration);
        }

        private void bnAddCalibration_Click(object sender, EventArgs e)
        {
            if (lbAvailableCalibrations.SelectedIndex == -1)
            {
                return;
            }
            Calibration calibration = lbAvailableCalibrations.SelectedItem as Calibration;
            // FormCalibrationLimit supplies the optional minimum and maximum. The link is added
            // only when it closes with OK, and the calibration then moves to the enabled list.
            FormCalibrationLimit fcl = new FormCalibrationLimit(calibration);
            if (fcl.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                float? max = fcl.MaximumValue;
                float? min = fcl.MinimumValue;
                PartCalibration pc = new PartCalibration(_part, calibration, min, max);
                pc.Add();

                BindingList<Calibration> availableCalibrations = (BindingList<Calibration>)lbAvailableCalibrations.DataSource;
                BindingList<Calibration> enabledCalibrations = ((BindingList<Calibration>)lbEnabledCalibrations.DataSource);
                availableCalibrations.Remove(calibration);
                enabledCalibrations.Add(calibration);
            }
        }

        private void bnCalibrationGraph_Click(object sender, EventArgs e)
        {
            if (lbEnabledCalibrations.SelectedIndex == -1)
            {
                return;
            }

            // Graphs the selected enabled calibration for this part; the third argument is passed
            // as null.
            FormCalibrationGraph fcg = new FormCalibrationGraph(lbEnabledCalibrations.SelectedItem as Calibration, _part, null);
            fcg.ShowDialog();
        }

        private void bnNewCalibration_Click(object sender, EventArgs e)
        {
            FormCalibration fc = new FormCalibration(new Calibration());
            if (fc.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Reloads both lists so the newly created calibration appears among the available
                // ones.
                InitializeCalibrationsTab();
            }
        }

        #region Service Sheets
        /// <summary>
        /// Rebuilds the list from scratch each time it is called. Each row shows the sheet name
        /// with the check name in the second column, and carries its ServiceSheetPart in Tag for
        /// the delete handler. Selecting the first row enables Delete through the selection event.
        /// </summary>
        private void InitializeServiceSheets()
        {
            ServiceSheetPartList spl = ServiceSheetPartList.GetAll(null, _part, null);
            lvServiceSheets.Items.Clear();
            foreach (ServiceSheetPart ssp in spl)
            {
                UltraListViewItem li = new UltraListViewItem(ssp.GetServiceSheet.Name, new UltraListViewSubItem[] { new UltraListViewSubItem() { Value = ssp.GetCheck.Name } });
                li.Tag = ssp;
                lvServiceSheets.Items.Add(li);
            }
            if (spl.Count != 0)
            {
                lvServiceSheets.SelectedItems.Add(lvServiceSheets.Items[0]);
            }
        }
        private void lvServiceSheets_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
        {
            // Delete needs exactly one selected row, which the single-selection setting allows at
            // most.
            bnDeleteServiceSheet.Enabled = lvServiceSheets.SelectedItems.Count == 1;
        }


        private void bnDeleteServiceSheet_Click(object sender, EventArgs e)
        {
            if (lvServiceSheets.SelectedItems.Count != 0)
            {
                ServiceSheetPart ssp = (ServiceSheetPart)lvServiceSheets.SelectedItems[0].Tag;

                if (MessageBox.Show("Are you sure you want to unassign the selected service sheet from this Part?", "Confirm unassign", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }

                // The assignment is removed from storage first, then its row is taken out of the
                // list.
                ssp.Delete();
                lvServiceSheets.Items.Remove(lvServiceSheets.SelectedItems[0]);
            }
        }

        private void bnServiceSheetAdd_Click(object sender, EventArgs e)
        {
            // The assign form takes a list of parts, so this part is wrapped in a one-item list.
            // The view reloads only on OK.
            PartList pl = new PartList();
            pl.Add(_part);
            FormAssignServiceSheet fa = new FormAssignServiceSheet(pl);
            if (fa.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                InitializeServiceSheets();
            }
        }
        #endregion



        private void cbCustomPartIcon_CheckedChanged(object sender, EventArgs e)
        {
            // The icon dropdown can be used only while the custom-icon box is ticked.
            ddlCustomIcons.Enabled = cbCustomPartIcon.Checked;
        }

        #region Checks
        /// <summary>
        /// Binds the part's checks and selects the first one, which enables Delete through the
        /// selection event. The sundry rule runs after that selection so it can disable Delete
        /// again. Validate is shown only to administrators.
        /// </summary>
        private void InitializeChecks()
        {
            CheckNameList cnl = CheckNameList.GetAll(_part);
            lbActiveChecks.DataSource = cnl;
            lbActiveChecks.DisplayMember = "Name";
            lbActiveChecks.ValueMember = "ID";

            if (cnl.Count != 0)
            {
                lbActiveChecks.SelectedIndex = 0;
            }

            if (_part.IsSundry)
            {
                bnDeleteCheck.Enabled = bnAddCheck.Enabled = false;
            }

            bnValidate.Visible = GlobalSettings.Instance.LoggedInUser.IsAdministrator;
        }

        private void lbActiveChecks_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Delete needs a selected check.
            bnDeleteCheck.Enabled = !(lbActiveChecks.SelectedIndex == -1);
        }

        private void bnAddCheck_Click(object sender, EventArgs e)
        {
            // Checks are added through component instances, so at least one instance is required.
            if (_part.ComponentCount == 0)
            {
                MessageBox.Show("You cannot add checks to a Part until you have at least 1 component instance of the Part!", "No Components", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (new FormAddCheck(_part).ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The list is rebound from storage so the new check appears.
                lbActiveChecks.DataSource = CheckNameList.GetAll(_part);
            }
        }

        private void bnDeleteCheck_Click(object sender, EventArgs e)
        {
            // Button2 makes No the default, since the check is removed from every instance and
            // cannot be reversed.
            if (MessageBox.Show("WARNING: Deleting a Check for a Part will delete this check for ALL component instances of this Part and cannot be reversed!\n\nAre you sure that you want to remove the check?", "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            CheckName cn = (CheckName)lbActiveChecks.SelectedItem;
            _part.RemoveCheck(cn);
            MessageBox.Show("All Component(s) instances of this Part have been updated to remove check '" + cn.Name + "'", CALDARIO.LifeCheck.Properties.Resources.Success);
            CheckNameList cnl = CheckNameList.GetAll(_part);
            lbActiveChecks.DataSource = cnl;
        }

        #endregion

        private void InitializeFaultTracking()
        {
            // Without the fault-tracking option the licence message is shown in place of the
            // header, and no faults are loaded.
            if (!GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.FAULT_TRACKING))
            {
                panelFaultsTop.Visible = false;
                ullFaultTrackingLicense.Visible = true;
                return;
            }

            panelFaultsTop.Visible = true;
            ullFaultTrackingLicense.Visible = false;

            Faults faults = Faults.GetAll(_part);
            // Loads every fault recorded against this part's instances into the grid; the third
            // argument is passed as null.
            faultsGridUserControl1.LoadFaults(faults, _part, null);
        }

        private void tbDocumentRootFolder_TextChanged(object sender, EventArgs e)
        {

        }
        

        private void bnBrowsePartsCatalogue_Click(object sender, EventArgs e)
        {
            string initialFolder = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PartsCatalogueRootPath, "");

            if(initialFolder != "")
            {
                openFileDialog1.InitialDirectory = initialFolder;
            }

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Stores the full path, unlike part images, which are stored relative to their
                // folder.
                tbPartsCatalogue.Text = openFileDialog1.FileName;
            }
        }

        private void bnViewPartCatalogue_Click(object sender, EventArgs e)
        {
            // Same action as the hidden Parts Catalogue button: it opens the part's stored
            // catalogue with the configured PDF viewer.
            _part.ViewPartsCatalog(CALDARIO.LifeCheck.Properties.Settings.Default.PdfViewer);
        }

        /// <summary>
        /// For every check of the part, visits every instance and asks, one by one, whether to add
        /// any missing check. Values for a new check come from the first instance that already has
        /// it, looked up once per check name and then reused. If no instance has it, the default
        /// race and test service settings are used, falling back to 5000.
        /// </summary>
        private void bnValidate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("This function checks all instances of this part to ensure they all have the same checks defined.  It may add a check to components if found to be missing!\n\nPlease confirm you want to do this", "Validate Checks", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            int missingChecks = 0;
            CheckNameList cl = CheckNameList.GetAll(_part);
            foreach (CheckName cn in cl)
            {
                CheckValue check = null;
                foreach (Component part in _part.Components)
                {
                    CheckValue cv = CheckValue.GetDetails(part, cn.Name);
                    if (cv == null)
                    {
                        if (MessageBox.Show("The check '" + cn.Name + "' is missing from Component '" + part.LifeCode + "'.  Do you want to add it now (recommended).", "Add Checks", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != System.Windows.Forms.DialogResult.No)
                        {
                            if (check == null)
                            {
                                check = FindCheck(cn);
                            }
                            // A new check value starts at the component's current distance run.
                            cv = new CheckValue(cn.Id, part.Id);
                            if (check == null)
                            {
                                cv.LifeNew = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultRaceService, 5000);
                                cv.TestNew = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultTestService, 5000);
                            }
                            else
                            {
                                cv.LifeNew = check.LifeNew;
                                cv.TestNew = check.TestNew;
                            }
                            cv.DistanceRun = part.DistanceRun;
                            cv.Add();
                            // Counts only the checks actually created, for the summary message at
                            // the end.
                            ++missingChecks;
                        }
                    }
                    else
                    {
                        //if a check is new and has no values, then add the default life limit
                        if (cv.LifeNew == 0 && cv.DurationRaceNew == 0)
                        {
                            // A check holding zero life and zero race duration gets the part's
                            // default service limit.
                            cv.LifeNew = _part.DefaultServiceLimit1;
                            cv.Update();
                        }
                    }
                }
            }
            MessageBox.Show(string.Format("Validation complete, {0} checks were created", missingChecks), "Success");

        }

        /// <summary>
        /// Returns the check value from the first instance, in list order, that has this check by
        /// name, or null when none has it.
        /// </summary>
        private CheckValue FindCheck(CheckName check)
        {
            foreach (Component part in _part.Components)
            {
                CheckValue cv = CheckValue.GetDetails(part, check.Name);
                if (cv != null)
                {
                    return cv;
                }
            }
            return null;
        }

        /// <summary>
        /// Rotate270FlipNone turns the image 90 degrees counter-clockwise. It is saved back over
        /// the file at ImagePath, then the picture box is repainted. The buttons are enabled only
        /// while an image is shown, and any failure is reported in a message.
        /// </summary>
        private void bnRotateLeft_Click(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Image i = pbPartImage.Image as System.Drawing.Image;
                i.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                i.Save(_part.ImagePath);
                pbPartImage.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error rotating picture, the error was " + ex.Message);
            }
        }

        private void bnRotateRight_Click(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Image i = pbPartImage.Image as System.Drawing.Image;
                // Rotate90FlipNone turns the image 90 degrees clockwise; saving and repainting
                // work as for rotating left.
                i.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                i.Save(_part.ImagePath);
                pbPartImage.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error rotating picture, the error was " + ex.Message);
            }
        }
    }
}
