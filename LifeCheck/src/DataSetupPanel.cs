/*
 * Lets an administrator maintain a set of reference lists from one panel. OnPanelOpening calls
 * Initialise, which applies the product-key options and then runs one loader per list. Each loader
 * binds a list box either to a BindingList field that is cleared and refilled, or to a collection
 * fetched fresh from its store. Add, edit and delete handlers write their change at once, then
 * update the display by changing the bound list, calling ResetItem or rebinding a new fetch. The
 * shared field _itemSelected carries the edited row's index into the name validation callbacks, so
 * it must be set before each dialog opens.
 */
namespace CALDARIO.LifeCheck
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    using CALDARIO.Common;
    using CALDARIO.LifeCheck.Forms.Admin;

    using Misc = Infragistics.Win.Misc;

    /// <summary>
    /// Admin panel for the reference lists: sections with sub-sections, checks, part classes,
    /// chassis types, extension fields, service sheets, component statuses, factors, event names,
    /// note categories and calibrations. Each list follows the same pattern of add, edit and delete
    /// buttons plus a double-click that runs edit. Licence options on the product key grey out some
    /// lists.
    /// </summary>
    public class DataSetupPanel : LifeCheckMainPanel
    {
        /// <summary>
        /// Bound to lbSections as its DataSource and filled from SectionList.GetAll. It is kept as
        /// one instance so that reloads, adds and deletes all act on the list the box is showing.
        /// </summary>
        private readonly BindingList<Section> _sectionList = new BindingList<Section>();
        /// <summary>
        /// Holds only the sub-sections of the section now selected in lbSections.
        /// lbSections_SelectedIndexChanged empties it and fetches again from the store each time
        /// the selection moves, so anything added to it by hand lasts only until the next selection
        /// change.
        /// </summary>
        private readonly BindingList<SubSection> _subsectionList = new BindingList<SubSection>();
        /// <summary>
        /// Bound to lbCheckNames and filled from CheckNameList.GetAll on each load. New checks from
        /// FormCheckName are appended and deleted ones removed. GlobalSettings keeps its own copy,
        /// which the handlers reload after each change.
        /// </summary>
        private readonly BindingList<CheckName> _checkList = new BindingList<CheckName>();
        /// <summary>
        /// Bound to lbServiceSheets, which shows each sheet's Name. A sheet returned by
        /// FormServiceSheet after an add is appended here, and a deleted sheet is removed after the
        /// store delete.
        /// </summary>
        private readonly BindingList<ServiceSheet> _servicesheetList = new BindingList<ServiceSheet>();
        /// <summary>
        /// Bound to lbPartClasses. The same PartClass objects are passed to
        /// FormPartClassProperties, so an edit changes the listed object itself and only a redraw
        /// is needed afterwards.
        /// </summary>
        private readonly BindingList<PartClass> _partClasses = new BindingList<PartClass>();
        /// <summary>
        /// Bound to lbFactorNames. It is filled from GlobalSettings.Instance.FactorList rather than
        /// from the store, and only when the enhanced-reporting option is set. Otherwise it stays
        /// empty.
        /// </summary>
        private readonly BindingList<FactorName> _factorList = new BindingList<FactorName>();
        /// <summary>
        /// Index of the row being edited, or -1 while adding. ValidateSectionCallback,
        /// ValidateSubSectionCallback and ValidateFactorNameCallback read it while their dialog is
        /// open to leave that row out of the uniqueness check. It must be set before ShowDialog is
        /// called.
        /// </summary>
        private int _itemSelected;
        /// <summary>
        /// These two lists are rebuilt as new BindingList instances on every Initialise. The
        /// readonly lists above are instead cleared and refilled, so the same instance stays bound.
        /// </summary>
        private BindingList<NoteCategory> _noteCategories;
        /// <summary>
        /// Wraps the ChassisTypes collection fetched from the store, so lbChassisTypes and that
        /// collection see the same adds and removes.
        /// </summary>
        private BindingList<ChassisType> _chassisTypes;

        #region Component Designer generated code
        private IContainer components = null;
        /// <summary>
        /// All ten section and sub-section controls sit inside this panel, so setting its Visible
        /// hides or shows them together.
        /// </summary>
        private Panel panelSections;
        private ListBox lbSubSections;
        private Label label8;
        private ListBox lbSections;
        private Misc.UltraButton bnAddSection;
        private Misc.UltraButton bnDeleteSection;
        private Label label9;
        private Misc.UltraButton bnAddSubSection;
        private Misc.UltraButton bnDeleteSubSection;
        private Misc.UltraButton bnEditSection;
        private Misc.UltraButton bnEditSubSection;
        private Misc.UltraButton bnCalibrationEdit;
        private Misc.UltraButton bnCalibrationDelete;
        private Misc.UltraButton bnCalibrationAdd;
        private ListBox lbCalibrations;
        private Label lblCalibrations;
        private Misc.UltraButton bnEditComponentStatus;
        private Misc.UltraButton bnDeleteComponentStatus;
        private Misc.UltraButton bnAddComponentStatus;
        private ListBox lbComponentStatus;
        private Label label20;
        private Misc.UltraButton bnEditComponentExtension;
        private Misc.UltraButton bnDeleteComponentExtension;
        private Misc.UltraButton bnAddComponentExtension;
        private ListBox lbComponentExtensions;
        private Label lblComponentExtensions;
        private Misc.UltraButton bnEditWeighting;
        private Misc.UltraButton bnDeleteWeighting;
        private Misc.UltraButton bnAddWeighting;
        private ListBox lbFactorNames;
        private Label lblFactors;
        private Misc.UltraButton bnEditServiceSheet;
        private Misc.UltraButton bnDeleteServiceSheet;
        private Misc.UltraButton bnAddServiceSheet;
        private ListBox lbServiceSheets;
        private Label label19;
        private Misc.UltraButton bnPartClassEdit;
        private Misc.UltraButton bnPartClassDelete;
        private Misc.UltraButton bnPartClassAdd;
        private ListBox lbPartClasses;
        private Label label13;
        private Misc.UltraButton bnEditCheck;
        private Misc.UltraButton bnDeleteCheck;
        private Misc.UltraButton bnAddCheck;
        private ListBox lbCheckNames;
        private Label lblChecks;
        private ListBox lbEventNames;
        private Label label2;
        private Misc.UltraButton bnAddEventName;
        private Misc.UltraButton bnDeleteEventName;
        private Misc.UltraButton bnEditEventName;
        private ListBox lbNoteCategories;
        private Misc.UltraButton bnAddNoteCategory;
        private Misc.UltraButton bnDeleteNoteCategory;
        private Misc.UltraButton bnEditNoteCategory;
        /// <summary>
        /// No handler enables or disables this button. Its click scans chassis history instead of
        /// acting on a selected row.
        /// </summary>
        private Misc.UltraButton bnEventNamesImport;
        private ListBox lbChassisTypes;
        private Label lblChassisTypes;
        private Misc.UltraButton bnAddChassisType;
        private Misc.UltraButton bnDeleteChassisType;
        private Misc.UltraButton bnEditChassisType;
        private Label label3;
        #endregion

        /// <summary>
        /// Builds the controls and wires their events. The lists stay empty until the host calls
        /// OnPanelOpening.
        /// </summary>
        public DataSetupPanel()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Nothing is held back to save on close. Changes are written as they happen, through the
        /// dialogs or the items' Add, Update and Delete calls.
        /// </summary>
        public override void OnPanelClosing()
        {
            ;
        }

        /// <summary>
        /// Every list is reloaded from its source each time the panel opens, so changes made
        /// elsewhere appear here.
        /// </summary>
        public override void OnPanelOpening()
        {
            this.Initialise();
        }

        /// <summary>
        /// Update the appropriate sections of the form for the various setup functions
        /// </summary>
        private void Initialise()
        {
            // Licence checks only switch controls off. The factor and extension loaders test the
            // same options again and also disable their list boxes.
            LifeCheckProductKey key = GlobalSettings.Instance.ProductKey;

            // With this option off, nothing in the extension group stays usable, including its
            // label.
            if (!key.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_COMPONENT_EXTENSIONS_ACTIVE))
            {
                this.lblComponentExtensions.Enabled = this.lbComponentExtensions.Enabled =
                    this.bnAddComponentExtension.Enabled = this.bnEditComponentExtension.Enabled =
                    this.bnDeleteComponentExtension.Enabled = false;
            }

            // lbFactorNames is not touched here. InitializeFactors disables it and leaves it
            // unbound.
            if (!key.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_COMPONENT_ENHANCED_REPORTING))
            {
                this.lblFactors.Enabled = this.bnAddWeighting.Enabled = this.bnEditWeighting.Enabled =
                    this.bnDeleteWeighting.Enabled = false;
            }

            // Only the label and buttons are switched off. lbCheckNames stays enabled and is still
            // filled by InitialiseCheckNames.
            if (!key.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_CUSTOM_CHECK_DEFINTIONS))
            {
                this.lblChecks.Enabled = this.bnAddCheck.Enabled = this.bnEditCheck.Enabled =
                    this.bnDeleteCheck.Enabled = false;
            }

            // lbCalibrations is not disabled. InitializeCalibrations still binds it, so
            // calibrations stay listed while their label and buttons are off.
            if (!key.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_PART_CALIBRATIONS))
            {
                this.lblCalibrations.Enabled = this.bnCalibrationAdd.Enabled = this.bnCalibrationEdit.Enabled =
                    this.bnCalibrationDelete.Enabled = false;
            }

            // Initialise also runs after a factor is added or deleted, so each loader must cope
            // with being called again on a populated panel.
            this.InitializeFactors();
            this.InitialiseComponentExtensions();
            // May hide the sections panel and return early. The loaders after it still run.
            this.InitializeSectionsTab();

            // Each loader from here on binds its own list box and selects the first row when its
            // list is not empty.
            this.InitialiseCheckNames();
            this.InitialisePartClasses();
            this.InitialiseServiceSheets();
            this.InitialiseComponentStatus();
            this.InitializeCalibrations();
            this.InitializeEventNames();
            this.InitializeNoteCategories();
            this.InitializeChassisTypes();
        }

        #region Sections and Sub-Sections Handling routines

        /// <summary>
        /// Select the appropriate section
        /// </summary>
        private void InitializeSectionsTab()
        {
            // The whole sections panel is hidden when no section exists. The designer also starts
            // it hidden, so it appears only once this finds at least one section.
            SectionList sections = SectionList.GetAll();

            // Returning here leaves _sectionList and _subsectionList as they were, but the hidden
            // panel keeps them out of view.
            if (sections.Count == 0)
            {
                // quietly hide the entire panel when no sections are defined
                this.panelSections.Visible = false;
                return;
            }
            else
            {
                // Shown again here because an earlier opening may have hidden it.
                this.panelSections.Visible = true;
            }

            // The list is cleared and refilled rather than replaced, so lbSections keeps the same
            // bound instance across reloads.
            this._sectionList.Clear();
            foreach (Section section in sections)
            {
                this._sectionList.Add(section);
            }

            // On later openings the same instance is assigned again, so the box stays on the list
            // that was just refilled.
            this.lbSections.DataSource = this._sectionList;

            if (this._sectionList.Count > 0)
            {
                // Selecting the first row loads that section's sub-sections through
                // lbSections_SelectedIndexChanged.
                this.lbSections.SelectedIndex = 0;
            }
            else
            {
                this.lbSections_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Handle selection of a given section, update the list of sub-sections for the selected section
        /// </summary>
        private void lbSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sub-section list and its add and delete buttons are usable only while a section
            // is selected. Edit for sub-sections waits for a sub-section to be selected.
            bool item_selected = (this.lbSections.SelectedIndex != -1);

            this.bnDeleteSection.Enabled = this.bnEditSection.Enabled = this.bnAddSubSection.Enabled = 
            this.bnDeleteSubSection.Enabled = this.lbSubSections.Enabled = item_selected;

            // Sub-sections are fetched again from the store on every change of section. The list
            // shows only the children of the selected section.
            this._subsectionList.Clear();
            if (item_selected)
            {
                // The selected item is a Section because lbSections is bound to _sectionList. Its
                // ID decides which sub-sections SubSectionList.GetAll returns.
                SubSectionList subsections = SubSectionList.GetAll(((Section)this.lbSections.SelectedItem).ID);

                foreach (SubSection subsection in subsections)
                {
                    this._subsectionList.Add(subsection);
                }
            }

            // Binds the same instance again. It may now be empty if the selected section has no
            // sub-sections.
            this.lbSubSections.DataSource = this._subsectionList;

            if (this._subsectionList.Count > 0)
            {
                // Selecting the first child fires lbSubSections_SelectedIndexChanged, which
                // enables sub-section edit and delete.
                this.lbSubSections.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Handle selection of a given sub-section, enable the edit and delete buttons
        /// </summary>
        private void lbSubSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, for instance after the sub-section
            // list has been emptied.
            bool item_selected = (this.lbSubSections.SelectedIndex != -1);

            this.bnDeleteSubSection.Enabled = this.bnEditSubSection.Enabled = item_selected;
        }

        /// <summary>
        /// Creates a section from a validated name, gives it a first sub-section, then selects it
        /// so the sub-section list reloads for it.
        /// </summary>
        private void bnAddSection_Click(object sender, EventArgs e)
        {
            // The fourth argument is null here. Name checks come from ValidateSectionCallback
            // instead.
            FormSingleInput sectionInput = new FormSingleInput("New Section",
                                                               "Section Name : ", "",
                                                               null)
                                               {
                                                   ValidateInputCallback =
                                                       this.ValidateSectionCallback
                                               };

            // -1 tells ValidateSectionCallback this is a new name, so every existing section
            // counts as a clash.
            this._itemSelected = -1;
            // Cancelling or closing the dialog leaves the store and both lists untouched.
            if (sectionInput.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The section is stored before its first sub-section is created from it. Every new
            // section starts with one sub-section named "Sub Section 1", so a section is not left
            // without sub-sections. Deleting the last sub-section removes its section for the same
            // reason.
            Section section = new Section {Name = sectionInput.InputValue};
            section.Add();

            SubSection subsection = section.AddSubSection();
            // The default name is fixed. Renaming it later goes through the normal sub-section
            // edit and its uniqueness check.
            subsection.Name = "Sub Section 1";
            subsection.Add();

            // This entry is short-lived. Selecting the new section below fires
            // lbSections_SelectedIndexChanged, which empties _subsectionList and fetches the
            // section's sub-sections from the store.
            this._subsectionList.Add(subsection);
            this._sectionList.Add(section);
            // Selecting by object rather than by index finds the new section wherever it lands in
            // the box.
            this.lbSections.SelectedItem = section;
        }

        /// <summary>
        /// Refuses the delete in three cases before asking: nothing selected, only one section
        /// left, or sub-sections still present.
        /// </summary>
        private void bnDeleteSection_Click(object sender, EventArgs e)
        {
            if (this.lbSections.SelectedIndex == -1)
            {
                return;
            }

            // At least one section must always remain.
            if (this.lbSections.Items.Count == 1)
            {
                MessageBox.Show("You cannot delete the last Section", "Delete Error");
                return;
            }

            // The cast holds because the box is bound to _sectionList and a row is selected.
            Section section = (Section)this.lbSections.SelectedItem;

            // can only delete a section with NO sub sections!!
            if (section.SubSections.Count != 0)
            {
                MessageBox.Show(
                    "This Section cannot be deleted until all of its sub-sections have been deleted", "Delete Error");
                return;
            }

            // Anything but Yes aborts the delete, including Cancel and closing the box.
            if (MessageBox.Show(
                "Are you sure that you want to delete this section?",
                Properties.Resources.ConfirmDelete,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // delete the section
            this._sectionList.Remove(section);
            // The bound list has already dropped the section, so the box stops showing it before
            // the store delete runs.
            section.Delete();
        }

        /// <summary>
        /// Renames the selected section in place through FormSingleInput. A double-click on
        /// lbSections also comes here.
        /// </summary>
        private void bnEditSection_Click(object sender, EventArgs e)
        {
            // If the new/edited name already exists against some other Section, notify the user
            this._itemSelected = this.lbSections.SelectedIndex;
            // The index is captured before the dialog opens, because the validation callback looks
            // the section up by this index.
            if (this._itemSelected == -1)
            {
                return;
            }

            Section section = (Section)this.lbSections.SelectedItem;
            // InputValue preloads the current name, so pressing OK without a change passes
            // validation as the row's own name.
            FormSingleInput editSectionInput = new FormSingleInput("Edit Section", "Section Name : ", "", null)
                                                   {
                                                       ValidateInputCallback = ValidateSectionCallback,
                                                       InputValue = section.Name
                                                   };

            if (editSectionInput.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            section.Name = editSectionInput.InputValue;
            // Update writes the new name to the store. The object in _sectionList is the same one,
            // so no new item is created.
            section.Update();

            // lbSections is sorted, so its index can differ from the position in _sectionList. The
            // position is therefore found by IndexOf.
            int index = this._sectionList.IndexOf(section);
            this._sectionList.ResetItem(index); // refresh the display ...
        }

        /// <summary>
        /// Returns false with a message for an empty or clashing name, and true with an empty
        /// message otherwise. Example: lbSections shows Axle (ID 1) and Brakes (ID 2), and Brakes
        /// is being edited, so _itemSelected is 1. Typing Brakes matches ID 2, the edited row, and
        /// passes. Typing Axle matches ID 1 and is refused.
        /// </summary>
        private bool ValidateSectionCallback(string item, out string error)
        {
            // Only the empty string is refused. A name of spaces alone passes.
            if (item == "")
            {
                error = "You must specify a name for the Section";
                return false;
            }

            // This index is into lbSections.Items, the sorted display order, which is where
            // _itemSelected was taken from.
            Section selectedItem = this._itemSelected == -1 ? null : this.lbSections.Items[this._itemSelected] as Section;

            // Is the name unique?
            foreach (Section section in this.lbSections.Items)
            {
                // Exact, case-sensitive match. "Brakes" and "brakes" can both exist, but a second
                // "Brakes" is refused. Matching the row being edited is allowed, so saving an
                // unchanged name passes.
                if (item == section.Name)
                {
                    // An exception occurs where we are editing instead of adding
                    if ((selectedItem == null) || (section.ID != selectedItem.ID))
                    {
                        error =
                            "The name specified for this Section matches that of an existing Section.  Section names must be unique";
                        return false;
                    }
                }
            }

            // The empty message goes back with the success result, so the out parameter is always
            // assigned.
            error = "";
            return true;
        }

        /// <summary>
        /// Adds a sub-section under the selected section after checking its name against the
        /// sub-sections shown now.
        /// </summary>
        private void bnAddSubSection_Click(object sender, EventArgs e)
        {
            FormSingleInput subSectionInput = new FormSingleInput("New Sub-Section",
                                                                  "Sub-Section Name : ", "",
                                                                  null);
            subSectionInput.ValidateInputCallback = this.ValidateSubSectionCallback;

            // -1 marks an add, so the new name must differ from every sub-section shown.
            this._itemSelected = -1;
            if (subSectionInput.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The parent is the selected section. The add button is enabled only while a section
            // is selected.
            Section parent_section = this.lbSections.SelectedItem as Section;
            // AddSubSection creates the child from its parent, and Add then stores it.
            SubSection subsection = parent_section.AddSubSection();

            subsection.Name = subSectionInput.InputValue;
            subsection.Add();

            // Appended to the bound list. The new sub-section is not selected, so the current
            // selection stays.
            this._subsectionList.Add(subsection);
        }

        /// <summary>
        /// Refuses sub-sections that hold parts. Treats the last sub-section as a combined delete
        /// of it and its section. Otherwise asks before deleting the one sub-section.
        /// </summary>
        private void bnDeleteSubSection_Click(object sender, EventArgs e)
        {
            if ((this.lbSections.SelectedIndex == -1) || (this.lbSubSections.SelectedIndex == -1))
            {
                return;
            }

            // Read before any delete because the last-sub-section path deletes this section as
            // well.
            Section section = (Section)this.lbSections.SelectedItem;
            SubSection subsection = (SubSection)this.lbSubSections.SelectedItem;

            // A sub-section holding parts cannot be deleted, whatever the user answers.
            if (subsection.PartsCount() > 0)
            {
                MessageBox.Show("This sub-section cannot be deleted as there are parts defined within it", "Delete Error");
                return;
            }

            // tidier if we delete the owning section too if this sub section is the last ...
            if (this.lbSubSections.Items.Count == 1)
            {
                // Deleting the last sub-section also deletes its parent section. The warning says
                // so and only Yes proceeds.
                if (MessageBox.Show("Are you sure that you want to delete this Sub-Section? As it is the last sub-section, the parent section will also be deleted!",
                    Properties.Resources.ConfirmDelete,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // delete the sub-section
                this._subsectionList.Remove(subsection);
                subsection.Delete();

                // delete the section
                this._sectionList.Remove(section);
                // Child first, then parent, so the section is deleted only after its last
                // sub-section is gone.
                section.Delete();

                // Returns so the ordinary confirmation below is not shown as well.
                return;
            }

            // Reached only while the section shows two or more sub-sections, because one selected
            // row with a count of one took the path above.
            if (MessageBox.Show(
                "Are you sure that you want to delete this Sub-Section?",
                Properties.Resources.ConfirmDelete,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // delete the sub-section
            this._subsectionList.Remove(subsection);
            // Only the sub-section goes. Its section keeps its remaining sub-sections.
            subsection.Delete();
        }

        /// <summary>
        /// Renames the selected sub-section in place. A double-click on lbSubSections also comes
        /// here.
        /// </summary>
        private void bnEditSubSection_Click(object sender, EventArgs e)
        {
            // Captured before the dialog so ValidateSubSectionCallback can skip this row when
            // checking names.
            this._itemSelected = this.lbSubSections.SelectedIndex;
            if (this._itemSelected == -1)
            {
                return;
            }

            SubSection subsection = (SubSection)this.lbSubSections.SelectedItem;
            // The current name is preloaded, so keeping it unchanged passes as the edited row.
            FormSingleInput editSubSectionInput = new FormSingleInput(
                "Edit Sub-Section", "Sub-Section Name : ", "", null)
                {
                    ValidateInputCallback = this.ValidateSubSectionCallback, InputValue = subsection.Name
                };

            if (editSubSectionInput.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            subsection.Name = editSubSectionInput.InputValue;
            // Update stores the new name on the same object that the list holds.
            subsection.Update();

            // lbSubSections is sorted, so the position in _subsectionList is found by IndexOf
            // rather than by SelectedIndex.
            int index = this._subsectionList.IndexOf(subsection);
            this._subsectionList.ResetItem(index); // refresh the display ...
        }

        /// <summary>
        /// Example: the selected section shows Front and Rear. Adding Rear is refused. Editing Rear
        /// and keeping Rear passes because the IDs match. A sub-section called Rear in another
        /// section is never compared.
        /// </summary>
        private bool ValidateSubSectionCallback(string item, out string error)
        {
            // Uniqueness is checked only against lbSubSections, that is, within the selected
            // section. Two sections may each hold a sub-section with the same name.
            if (item == "")
            {
                error = "You must specify a name for the Sub-Section";
                return false;
            }

            // _itemSelected indexes lbSubSections.Items, the same collection that the loop below
            // walks.
            SubSection selectedItem = this._itemSelected == -1
                                   ? null
                                   : this.lbSubSections.Items[this._itemSelected] as SubSection;

            // Is the name unique?
            foreach (SubSection sub_section in this.lbSubSections.Items)
            {
                // Same case-sensitive rule as for sections. The row being edited may keep its own
                // name.
                if (item == sub_section.Name)
                {
                    // An exception occurs where we are editing instead of adding
                    if ((selectedItem == null) || (sub_section.ID != selectedItem.ID))
                    {
                        error =
                            "The name specified for this Sub-Section matches that of an existing Sub-Section.  Sub-Section names must be unique";
                        return false;
                    }
                }
            }

            error = "";
            return true;
        }

        #endregion

        #region Check name functions

        /// <summary>
        /// Rebuilds _checkList from the store and selects the first check when any exist.
        /// </summary>
        private void InitialiseCheckNames()
        {
            this._checkList.Clear();
            // Cleared and refilled so lbCheckNames stays bound to the same list instance.
            foreach (CheckName checkname in CheckNameList.GetAll())
            {
                this._checkList.Add(checkname);
            }

            // No DisplayMember is set, so each row shows the CheckName's ToString text.
            this.lbCheckNames.DataSource = this._checkList;

            if (this._checkList.Count > 0)
            {
                this.lbCheckNames.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The edit handler does nothing when the double-click lands while no check is selected.
        /// </summary>
        private void lbCheckNames_DoubleClick(object sender, EventArgs e)
        {
            this.bnEditCheck_Click(sender, e);            
        }

        #endregion

        #region service sheets

        /// <summary>
        /// Rebuilds _servicesheetList from ServiceSheetList.GetAll and selects the first sheet when
        /// any exist.
        /// </summary>
        private void InitialiseServiceSheets()
        {
            this._servicesheetList.Clear();
            foreach (ServiceSheet serviceSheet in ServiceSheetList.GetAll())
            {
                this._servicesheetList.Add(serviceSheet);
            }

            this.lbServiceSheets.DataSource = this._servicesheetList;
            // Each row shows the Name property of its ServiceSheet.
            this.lbServiceSheets.DisplayMember = "Name";

            if (this._servicesheetList.Count > 0)
            {
                this.lbServiceSheets.SelectedIndex = 0;
            }
        }

        #endregion

        #region Part classes

        /// <summary>
        /// Rebuilds _partClasses from PartClassList.GetAll. With no DisplayMember set, each row
        /// shows its PartClass's ToString text.
        /// </summary>
        private void InitialisePartClasses()
        {
            this._partClasses.Clear();
            foreach (PartClass partClass in PartClassList.GetAll())
            {
                this._partClasses.Add(partClass);
            }

            this.lbPartClasses.DataSource = this._partClasses;

            if (this._partClasses.Count > 0)
            {
                this.lbPartClasses.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Only edit and delete depend on a selected check. Add is left as Initialise set it.
        /// </summary>
        private void lbCheckNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool item_selected = (this.lbCheckNames.SelectedIndex != -1);

            this.bnDeleteCheck.Enabled = this.bnEditCheck.Enabled = item_selected;
        }

        private void lbPartClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.bnPartClassDelete.Enabled = this.bnPartClassEdit.Enabled = this.lbPartClasses.SelectedIndex != -1;
        }

        /// <summary>
        /// Only an OK result adds the check. GlobalSettings holds its own copy of the checks, which
        /// is reloaded after every add, edit or delete here.
        /// </summary>
        private void bnCheckNameAdd_Click(object sender, EventArgs e)
        {
            // Passing null opens the dialog for a new check, and its Check property is what is
            // appended to the list.
            FormCheckName f = new FormCheckName(null);
            if (f.ShowDialog() == DialogResult.OK)
            {
                this._checkList.Add(f.Check);
                GlobalSettings.Instance.RefreshChecks();
            }
        }

        /// <summary>
        /// Opens FormCheckName on the selected CheckName object itself. After OK the row is redrawn
        /// and GlobalSettings reloads its checks.
        /// </summary>
        private void bnEditCheck_Click(object sender, EventArgs e)
        {
            this._itemSelected = this.lbCheckNames.SelectedIndex;
            if (this._itemSelected < 0)
            {
                return;
            }
            // Get the selected check
            CheckName selectedItem = (CheckName)this.lbCheckNames.SelectedItem;

            // Edit the checkName
            FormCheckName f = new FormCheckName(selectedItem);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // lbCheckNames is sorted, so the check's position in _checkList comes from
                // IndexOf.
                int index = this._checkList.IndexOf(selectedItem);
                this._checkList.ResetItem(index); // refresh the display ...
                GlobalSettings.Instance.RefreshChecks();
            }
        }

        /// <summary>
        /// Delete a stipulated check			
        /// </summary>
        private void bnCheckNameDelete_Click(object sender, EventArgs e)
        {
            if (this.lbCheckNames.SelectedIndex == -1)
            {
                return;
            }

            CheckName check = (CheckName) this.lbCheckNames.SelectedItem;
            // The check named CheckName.ServiceCheck may not be deleted. It is matched by name, so
            // the button stays enabled and the refusal comes here.
            if ( check.Name == CheckName.ServiceCheck)
            {
                MessageBox.Show("The 'Service' Check cannot be modified or deleted", "Required Check");
                return;
            }

            // Button2 makes No the default, so pressing Enter does not delete the check and its
            // recorded values.
            if (MessageBox.Show(
                "Are you sure that you want to delete the '" + check.Name + "' Check?\n\nALL values specified for this check will also be deleted and cannot be recovered!!!",
                Properties.Resources.ConfirmDelete,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            // delete the checkName
            this._checkList.Remove(check);
            // The check is also removed from the collection CheckNameList.GetAll returns and then
            // deleted from the store. GlobalSettings reloads its checks only after the store
            // delete.
            CheckNameList.GetAll().Remove(check);
            check.Delete();
            GlobalSettings.Instance.RefreshChecks();
        }

        private void bnPartClassAdd_Click(object sender, EventArgs e)
        {
            // The dialog works on pc directly. Unless the result is OK, pc is dropped and never
            // shown.
            PartClass pc = new PartClass();
            FormPartClassProperties f = new FormPartClassProperties(pc);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Only an accepted class is listed, and GlobalSettings reloads its part classes
                // afterwards.
                this._partClasses.Add(pc);
                GlobalSettings.Instance.RefreshPartClasses();
            }

        }

        /// <summary>
        /// Opens FormPartClassProperties on the selected class object. After OK, only a redraw and
        /// a GlobalSettings reload follow.
        /// </summary>
        private void bnPartClassEdit_Click(object sender, EventArgs e)
        {
            if (this.lbPartClasses.SelectedIndex == -1)
            {
                return;
            }

            PartClass pc = (PartClass) this.lbPartClasses.SelectedItem;
            FormPartClassProperties f = new FormPartClassProperties(pc);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // lbPartClasses is sorted, so the position in _partClasses is found by IndexOf.
                int index = this._partClasses.IndexOf(pc);
                this._partClasses.ResetItem(index); // refresh the display ...
                GlobalSettings.Instance.RefreshPartClasses();
            }
        }

        private void lbPartClasses_DoubleClick(object sender, EventArgs e)
        {
            this.bnPartClassEdit_Click(sender, e);            
        }

        /// <summary>
        /// After a Yes, removes the class from the bound list, deletes it from the store and
        /// reloads GlobalSettings, in that order.
        /// </summary>
        private void bnPartClassDelete_Click(object sender, EventArgs e)
        {
            if (this.lbPartClasses.SelectedIndex == -1)
            {
                return;
            }

            PartClass pc = (PartClass)this.lbPartClasses.SelectedItem;
            // Button2 makes No the default. Parts using this class have their class reset by the
            // delete.
            if (MessageBox.Show(
                "Are you sure that you want to delete the '" + pc.FullName + "' Part Class?\n\nALL parts with this class will have their class reset.",
                Properties.Resources.ConfirmDelete,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            this._partClasses.Remove(pc);
            pc.Delete();
            GlobalSettings.Instance.RefreshPartClasses();
        }

        #endregion

        #region factor handling routines

        /// <summary>
        /// Clears first because Initialise can run again on a filled panel. With three factors, a
        /// reload without the clear would list six.
        /// </summary>
        private void InitializeFactors()
        {
            this._factorList.Clear();

            bool activate = GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_COMPONENT_ENHANCED_REPORTING);
            if (!activate)
            {
                // Add is switched off too, so no factor can be entered while the option is off.
                this.lbFactorNames.Enabled = this.bnAddWeighting.Enabled = this.bnEditWeighting.Enabled = this.bnDeleteWeighting.Enabled = false;
            }

            // With the enhanced-reporting option off, no DataSource is assigned and the factor
            // list stays empty.
            if (activate)
            {
                // Reads the GlobalSettings collection, which the add and delete handlers keep in
                // step with the store.
                foreach (FactorName factor in GlobalSettings.Instance.FactorList)
                {
                    this._factorList.Add(factor);
                }

                this.lbFactorNames.DataSource = this._factorList;

                if (this._factorList.Count > 0)
                {
                    this.lbFactorNames.SelectedIndex = 0;
                }
            }
        }

        private void lbFactorNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool item_selected = (this.lbFactorNames.SelectedIndex != -1);                        
            this.bnDeleteWeighting.Enabled = this.bnEditWeighting.Enabled = item_selected;
        }

        /// <summary>
        /// Stores a validated new factor, adds it to both the bound list and GlobalSettings, then
        /// reloads the whole panel.
        /// </summary>
        private void bnFactorNameAdd_Click(object sender, EventArgs e)
        {
            // No name list is passed. ValidateFactorNameCallback checks uniqueness instead.
            FormSingleInput input = new FormSingleInput("New Factor", "Factor Name : ", "", null);
            input.ValidateInputCallback = ValidateFactorNameCallback;

            // -1 marks an add, so every factor shown counts as a clash.
            this._itemSelected = -1;
            if (input.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // update both the local displayed copy, and the underlying database and GlobalSettings
            FactorName f = new FactorName();
            f.Name = input.InputValue;
            // Add writes the factor to the store before either in-memory list sees it.
            f.Add();

            // GlobalSettings.Instance.FactorList must get the new factor before Initialise runs.
            // Initialise rebuilds _factorList from that collection, so the factor would otherwise
            // vanish from view.
            this._factorList.Add(f);
            GlobalSettings.Instance.FactorList.Add(f);

            // Reruns every licence check and loader, so each list that is not empty selects its
            // first row again.
            this.Initialise();

            }

        /// <summary>
        /// Renames the selected factor in place and redraws its row. The object came from
        /// GlobalSettings.Instance.FactorList, so the new name is seen there too without a reload.
        /// </summary>
        private void bnEditWeighting_Click(object sender, EventArgs e)
        {
            // Captured before the dialog so ValidateFactorNameCallback can skip the factor being
            // edited.
            this._itemSelected = this.lbFactorNames.SelectedIndex;
            if (this._itemSelected == -1)
            {
                return;
            }

            FactorName f = (FactorName)this.lbFactorNames.SelectedItem;

            FormSingleInput input = new FormSingleInput("Edit Factor", "Factor Name : ", "", null);
            input.ValidateInputCallback = ValidateFactorNameCallback;
            input.InputValue = f.Name;

            if (input.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            f.Name = input.InputValue;
            f.Update();

            // lbFactorNames is sorted, so the position in _factorList comes from IndexOf.
            int index = this._factorList.IndexOf(f);
            this._factorList.ResetItem(index); // refresh the display ...
        }

        private void lbFactorNames_DoubleClick(object sender, EventArgs e)
        {
            this.bnEditWeighting_Click(sender, e);            
        }

        /// <summary>
        /// After a Yes, the factor leaves the bound list, the store and GlobalSettings, and then
        /// the panel reloads.
        /// </summary>
        private void bnFactorNameDelete_Click(object sender, EventArgs e)
        {
            if (this.lbFactorNames.SelectedIndex == -1)
            {
                return;
            }

            FactorName factor = (FactorName)this.lbFactorNames.SelectedItem;

            // Anything but Yes aborts. Parts carrying this factor are reset to no factor.
            if (MessageBox.Show(
                "Are you sure that you want to delete this Factor?  Any parts with this factor will be reset to have no factor.",
                Properties.Resources.ConfirmDelete,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // delete from db and both bindinglist and globalsettings copies
            this._factorList.Remove(factor);
            factor.Delete();
            // The factor leaves GlobalSettings before Initialise, which rebuilds the displayed
            // list from it.
            GlobalSettings.Instance.FactorList.Remove(factor);

            // and reload
            this.Initialise();

        }

        /// <summary>
        /// Example: lbFactorNames shows Age and Load. With Load being edited, _itemSelected is 1:
        /// typing Load passes and typing Age is refused. While adding, Age is refused as well.
        /// </summary>
        private bool ValidateFactorNameCallback(string item, out string error)
        {
            // Only the empty string is refused. The uniqueness test is case-sensitive, as for
            // sections.
            if (item == "")
            {
                error = "You must specify a name for the Factor";
                return false;
            }

            FactorName selectedItem = this._itemSelected == -1
                                   ? null
                                   : this.lbFactorNames.Items[this._itemSelected] as FactorName;

            // Is the name unique?
            foreach (FactorName factor in this.lbFactorNames.Items)
            {
                if (item == factor.Name)
                {
                    // An exception occurs where we are editing instead of adding
                    if ((selectedItem == null) || (factor.ID != selectedItem.ID))
                    {
                        error =
                            "The name specified for this Factor matches that of an existing Factor.  Factor names must be unique";
                        return false;
                    }
                }
            }

            error = "";
            return true;
        }

        #endregion

        #region Component Extension handling routines

        /// <summary>
        /// Binds lbComponentExtensions to a fresh ComponentExtensionList only when the extensions
        /// option is set. Otherwise it disables the list and buttons and returns without binding.
        /// </summary>
        private void InitialiseComponentExtensions()
        {
            bool active = GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_COMPONENT_EXTENSIONS_ACTIVE);
            if (!active)
            {
                this.lbComponentExtensions.Enabled = this.bnAddComponentExtension.Enabled =
                    this.bnEditComponentExtension.Enabled = this.bnDeleteComponentExtension.Enabled = false;
                return;
            }

            // The list from the database is bound directly, without a BindingList. After each add,
            // edit or delete the whole list is fetched again and rebound.
            ComponentExtensionList ceList = ComponentExtensionList.GetAll();
            this.lbComponentExtensions.DataSource = ceList;
            // Each row shows Name, and ID serves as the selected value.
            this.lbComponentExtensions.DisplayMember = "Name";
            // The property names here ("Name", "ID") must match those on ComponentExtension.
            // Component statuses use "Id" instead.
            this.lbComponentExtensions.ValueMember = "ID";

            if (ceList.Count > 0)
            {
                // Selecting the first row fires lbComponentExtensions_SelectedIndexChanged, which
                // enables edit and delete.
                this.lbComponentExtensions.SelectedIndex = 0;
            }
        }

        private void lbComponentExtensions_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.bnEditComponentExtension.Enabled = this.bnDeleteComponentExtension.Enabled = lbComponentExtensions.SelectedIndex != -1;
        }

        /// <summary>
        /// Passing null opens FormComponentExtension for a new field. After OK the list is fetched
        /// again and bound anew.
        /// </summary>
        private void bnAddComponentExtension_Click(object sender, EventArgs e)
        {
            FormComponentExtension form = new FormComponentExtension(null);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // Refresh from database!
                ComponentExtensionList ceList = ComponentExtensionList.GetAll();
                this.lbComponentExtensions.DataSource = ceList;
            }
        }

        private void bnEditComponentExtension_Click(object sender, EventArgs e)
        {
            // The selected field object goes to the dialog. After OK, the whole list is fetched
            // again rather than one row being redrawn.
            FormComponentExtension form = new FormComponentExtension(this.lbComponentExtensions.SelectedItem as ComponentExtension);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // Refresh from database!
                ComponentExtensionList ceList = ComponentExtensionList.GetAll();
                this.lbComponentExtensions.DataSource = ceList;
            }
        }

        private void lbComponentExtensions_DoubleClick(object sender, EventArgs e)
        {
            this.bnEditComponentExtension_Click(sender, e);
        }

        /// <summary>
        /// Removes the selected extension field, asking first only when components use it.
        /// </summary>
        private void bnDeleteComponentExtension_Click(object sender, EventArgs e)
        {
            // Ensure that the component extension we are about to delete is not in use
            ComponentExtension ce = this.lbComponentExtensions.SelectedItem as ComponentExtension;
            if (ce == null)
            {
                return;
            }
            int inUseBy = ce.InUse();
            // Confirmation is asked only when the field is in use. For example, a field used by 3
            // components prompts with "3 components", while an unused field (0) is deleted without
            // a prompt.
            if ((inUseBy != 0) &&
                (MessageBox.Show(string.Format(
                    "This Component Extension Field is currently in use by {0} components.\n\nAre you sure that you want to delete it?  Any associated field values will be deleted and cannot be recovered!",
                    inUseBy),
                                        Properties.Resources.ConfirmDelete,
                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) !=
                 DialogResult.Yes))
            {
                return;
            }

            // Delete the Component Extension
            ce.Delete();

            // Refresh...
            ComponentExtensionList ceList = ComponentExtensionList.GetAll();
            // The fetched list no longer holds the deleted field.
            this.lbComponentExtensions.DataSource = ceList;
        }

        #endregion

        #region service sheet handling routines

        private void lbServiceSheets_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.bnEditServiceSheet.Enabled = this.bnDeleteServiceSheet.Enabled = lbServiceSheets.SelectedIndex != -1;
        }

        /// <summary>
        /// On OK, the sheet returned by the dialog's GetServiceSheet is appended to the bound list.
        /// </summary>
        private void bnAddServiceSheet_Click(object sender, EventArgs e)
        {
            FormServiceSheet f = new FormServiceSheet(null);
            if (f.ShowDialog() == DialogResult.OK)
            {
                this._servicesheetList.Add(f.GetServiceSheet);
            }
        }

        private void bnEditServiceSheet_Click(object sender, EventArgs e)
        {
            FormServiceSheet f = new FormServiceSheet((ServiceSheet)this.lbServiceSheets.SelectedItem);
            f.ShowDialog();
        }

        private void lbServiceSheets_DoubleClick(object sender, EventArgs e)
        {
            this.bnEditServiceSheet_Click(sender, e);            
        }

        /// <summary>
        /// Deletes the selected sheet after a confirmation whose default answer is No.
        /// </summary>
        private void bnDeleteServiceSheet_Click(object sender, EventArgs e)
        {
            if (this.lbServiceSheets.SelectedItem == null)
            {
                return;
            }

            // Only an explicit No aborts. A YesNo box offers no Cancel, so Yes is the only other
            // answer. Past entries made on the sheet are kept.
            if (MessageBox.Show("Please confirm that you want to delete this service sheet.  All previously entries for this sheet will be retained.", "Confirm Delete",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            ServiceSheet f = (ServiceSheet)this.lbServiceSheets.SelectedItem;
            // Removed from the database first, then from the displayed list.
            f.Delete();
            // Removing it from the bound list updates lbServiceSheets.
            this._servicesheetList.Remove(f);
        }

        #endregion

        #region Component Status

        /// <summary>
        /// Binds lbComponentStatus to GlobalSettings.Instance.ComponentStatuses and selects the
        /// first status when any exist.
        /// </summary>
        private void InitialiseComponentStatus()
        {
            // The list box is bound straight to the collection held by GlobalSettings rather than
            // to a local copy.
            ComponentStatusList l = GlobalSettings.Instance.ComponentStatuses;
            this.lbComponentStatus.DataSource = l;
            this.lbComponentStatus.DisplayMember = "Name";
            // ValueMember uses "Id" here, unlike "ID" for extensions and calibrations. It must
            // match the item type's property name.
            this.lbComponentStatus.ValueMember = "Id";

            if (l.Count > 0)
            {
                this.lbComponentStatus.SelectedIndex = 0;
            }

        }

        private void lbComponentStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.bnEditComponentStatus.Enabled = this.bnDeleteComponentStatus.Enabled = this.lbComponentStatus.SelectedIndex != -1;

            // Protected statuses are matched by their displayed name. Only Delete is switched off
            // for them; Edit stays enabled. bnDeleteComponentStatus_Click does not repeat this
            // test, so the button state is what keeps them.
            if (ComponentStatus.ProtectedStatuses.Contains(this.lbComponentStatus.Text))
            {
                this.bnDeleteComponentStatus.Enabled = false;
            }

        }

        /// <summary>
        /// Example for the reselect: the box shows Idle and Spare. Adding Repair rebinds to Idle,
        /// Repair, Spare, and FindStringExact returns 1.
        /// </summary>
        private void bnAddComponentStatus_Click(object sender, EventArgs e)
        {
            // Allow the user to add a Component Status
            FormComponentStatus f = new FormComponentStatus(null);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Refresh the list of Statuses from the database - easy enough while they are stored in GlobalSettings ...
                ComponentStatusList l = GlobalSettings.Instance.ComponentStatuses;
                this.lbComponentStatus.DataSource = l;
                // The list is sorted, so the new status is found again by its exact name.
                // FindStringExact returns -1 if the name is absent, which leaves nothing selected.
                this.lbComponentStatus.SelectedIndex = this.lbComponentStatus.FindStringExact(f.Status.Name);
            }
        }

        /// <summary>
        /// Opens FormComponentStatus on the selected status object. After OK it rebinds the box and
        /// reselects the status by its new name.
        /// </summary>
        private void bnEditComponentStatus_Click(object sender, EventArgs e)
        {
            // Obtain the status we need to edit
            this._itemSelected = this.lbComponentStatus.SelectedIndex;
            if (this._itemSelected == -1)
            {
                return;
            }
            // The cast holds because a row is selected and the box is bound to a
            // ComponentStatusList.
            ComponentStatus s = (ComponentStatus)this.lbComponentStatus.SelectedItem;


            // Open the dialog to edit the status
            FormComponentStatus f = new FormComponentStatus(s);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Refresh the list of Statuses from the database - easy enough while they are stored in GlobalSettings ...
                ComponentStatusList l = GlobalSettings.Instance.ComponentStatuses;
                this.lbComponentStatus.DataSource = l;
                // s.Name already holds the edited name here, so the renamed status is the one
                // reselected.
                this.lbComponentStatus.SelectedIndex = this.lbComponentStatus.FindStringExact(s.Name);
            }
        }

        private void lbComponentStatus_DoubleClick(object sender, EventArgs e)
        {
            this.bnEditComponentStatus_Click(sender, e);            
        }

        /// <summary>
        /// After a Yes, deletes the status from the store, reloads the GlobalSettings copy and
        /// rebinds the box.
        /// </summary>
        private void bnDeleteComponentStatus_Click(object sender, EventArgs e)
        {
            // Load the status we need to delete
            if (this.lbComponentStatus.SelectedIndex == -1)
            {
                return;
            }
            ComponentStatus s = (ComponentStatus)this.lbComponentStatus.SelectedItem;

            // Ask for confirmation that the user pretty sure!
            if (MessageBox.Show(
                "Are you sure that you want to delete this Status?  Any components with this status will be updated to be 'Active'.",
                Properties.Resources.ConfirmDelete,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // Delete the Status
            s.Delete();

            // Refresh the list of Statuses - easy enough while they are stored in GlobalSettings ...
            GlobalSettings.Instance.RefreshComponentStatus();
            // The store delete and the GlobalSettings reload both come before this read, so the
            // rebound list reflects the delete.
            ComponentStatusList l = GlobalSettings.Instance.ComponentStatuses;
            this.lbComponentStatus.DataSource = l;
            // The deleted name is normally no longer in the list, so this gives -1. With nothing
            // selected, the selection handler turns edit and delete off.
            this.lbComponentStatus.SelectedIndex = this.lbComponentStatus.FindStringExact(s.Name);
        }

        #endregion

        #region Calibration handling routines

        /// <summary>
        /// Binds lbCalibrations to a fresh fetch from CalibrationList.GetPartCalibrations(0), the
        /// same call that every calibration handler uses to reload.
        /// </summary>
        private void InitializeCalibrations()
        {
            // At the moment calibrations are only supported for parts - they could be easily added to other item classes in theory though
            CalibrationList cal = CalibrationList.GetPartCalibrations(0);

            this.lbCalibrations.DataSource = cal;
            this.lbCalibrations.DisplayMember = "Name";
            // Each row shows Name, with ID as the value member.
            this.lbCalibrations.ValueMember = "ID";

            if (cal.Count > 0)
            {
                this.lbCalibrations.SelectedIndex = 0;
            }
        }

        private void bnCalibrationAdd_Click(object sender, EventArgs e)
        {
            // At the moment calibrations are only supported for parts - they could be easily added to other item classes in theory though
            FormCalibration f = new FormCalibration(new Calibration());
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Rebinding to a freshly fetched list is how the new calibration appears. Nothing
                // is added to the old list.
                this.lbCalibrations.DataSource = CalibrationList.GetPartCalibrations(0);
            }
        }

        /// <summary>
        /// Opens FormCalibration on the selected calibration. After OK, Update stores it and the
        /// list is fetched again.
        /// </summary>
        private void bnCalibrationEdit_Click(object sender, EventArgs e)
        {
            // At the moment calibrations are only supported for parts - they could be easily added to other item classes in theory though
            if (lbCalibrations.SelectedItem == null)
            {
                return;
            }

            Calibration selectedItem = this.lbCalibrations.SelectedItem as Calibration;
            FormCalibration f = new FormCalibration(selectedItem);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Update is called here after the dialog returns OK, and the list is then reloaded
                // to show the saved values.
                selectedItem.Update();

                // The fresh fetch replaces the old DataSource, so the saved values are what the
                // box shows.
                CalibrationList cal = CalibrationList.GetPartCalibrations(0);
                this.lbCalibrations.DataSource = cal;
            }
        }

        private void lbCalibrations_DoubleClick(object sender, EventArgs e)
        {
            this.bnCalibrationEdit_Click(sender, e);            
        }

        /// <summary>
        /// After a Yes, deletes the selected calibration from the store and rebinds to a fresh
        /// fetch.
        /// </summary>
        private void bnCalibrationDelete_Click(object sender, EventArgs e)
        {
            // At the moment calibrations are only supported for parts - they could be easily added to other item classes in theory though
            if (this.lbCalibrations.SelectedItem == null)
            {
                return;
            }

            Calibration cal = this.lbCalibrations.SelectedItem as Calibration;

            // Button2 makes No the default. The warning states that every record for this
            // calibration is lost.
            if (MessageBox.Show(
                "Are you certain that you want to delete the [" + cal.Name + "] calibration?  " +
                "ALL records for this calibration will be deleted and cannot be recovered!",
                    Properties.Resources.ConfirmDelete,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            cal.Delete();
            CalibrationList cals = CalibrationList.GetPartCalibrations(0);
            this.lbCalibrations.DataSource = cals;
        }

        #endregion

        #region ChassisHistory Event Names handling

        /// <summary>
        /// Binds lbEventNames to a fresh EventNames.GetAll fetch, showing Name with Id as the value
        /// member.
        /// </summary>
        private void InitializeEventNames()
        {
            EventNames eventNames = EventNames.GetAll();

            this.lbEventNames.DataSource = eventNames;
            this.lbEventNames.DisplayMember = "Name";
            this.lbEventNames.ValueMember = "Id";

            if (eventNames.Count > 0)
            {
                this.lbEventNames.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Stores a new event name from the dialog and rebinds lbEventNames to a fresh fetch.
        /// </summary>
        private void bnEventNameAdd_Click(object sender, EventArgs e)
        {
            FormSingleInput input = new FormSingleInput("New Event Name", "Event Name : ", "", null);
            input.ValidateInputCallback = ValidateEventNameCallback;
            
            // ValidateEventNameCallback does not read _itemSelected. Event-name uniqueness comes
            // only from the list box contents.
            this._itemSelected = -1;
            if (input.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The name goes into the constructor, and Add stores it.
            EventName n = new EventName(input.InputValue);
            n.Add();

            EventNames eventNames = EventNames.GetAll();
            // Binding the fresh list is what shows the new name.
            this.lbEventNames.DataSource = eventNames;
        }

        private bool ValidateEventNameCallback(string item, out string error)
        {
            // FindStringExact ignores case and matches the displayed text. "Service" blocks
            // "service" here, unlike the case-sensitive checks for sections and factors.
            if (this.lbEventNames.FindStringExact(item) != -1)
            {
                error = "You must specify a unique name for the Event";
                return false;
            }

            error = "";
            return true;
        }

        /// <summary>
        /// Renames the selected event name, stores it with Update and rebinds to a fresh fetch.
        /// </summary>
        private void bnEventNameEdit_Click(object sender, EventArgs e)
        {
            if (this.lbEventNames.SelectedItem == null)
            {
                return;
            }

            EventName thisName = (EventName)this.lbEventNames.SelectedItem;
            FormSingleInput input = new FormSingleInput("New Event Name", "Event Name : ", "", null);
            input.ValidateInputCallback = ValidateEventNameCallback;
            input.InputValue = thisName.Name;

            if (input.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            thisName.Name = input.InputValue;
            thisName.Update();

            EventNames eventNames = EventNames.GetAll();
            this.lbEventNames.DataSource = eventNames;
        }

        private void bnEventNameDelete_Click(object sender, EventArgs e)
        {
            if (this.lbEventNames.SelectedItem == null)
            {
                return;
            }

            EventName thisName = (EventName)this.lbEventNames.SelectedItem;
            // Event names are deleted without confirmation. The list is then fetched again from
            // the store and rebound.
            thisName.Delete();

            EventNames eventNames = EventNames.GetAll();
            this.lbEventNames.DataSource = eventNames;
        }

        private void lbEventNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool item_selected = (this.lbEventNames.SelectedIndex != -1);
            this.bnDeleteEventName.Enabled = this.bnEditEventName.Enabled = item_selected;
        }

        private void lbEventNames_DoubleClick(object sender, EventArgs e)
        {
            this.bnEventNameEdit_Click(sender, e);            
        }

        /// <summary>
        /// Adds any event names found in chassis history that the store lacks, reports how many
        /// were added, then rebinds the list.
        /// </summary>
        private void bnEventNamesImport_Click(object sender, EventArgs e)
        {
            // Only an explicit No stops the scan of every chassis history record.
            if (MessageBox.Show("This function will scan all historical chassis history records and add event names for any 'old' entries found.  Are you sure you want to do this?", "Confirm Import", 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            // Get list of event names that need adding
            List<string> newNames = ChassisHistoryList.EventNames();

            // Scan the list and add new names as required
            EventNames eventNames = EventNames.GetAll();
            // Counts only names not already in eventNames. For example, if history yields 5 names
            // and 3 exist, 2 are added and the message reads "2 new Event Name(s) Created".
            int imported = 0;
            foreach (string imp in newNames)
            {
                if (eventNames.Find(imp) == null)
                {
                    new EventName(imp).Add();
                    imported++;
                }
            }

            // The message shows even when nothing was added, and then reads 0 new Event Name(s)
            // Created.
            MessageBox.Show(string.Format("{0} new Event Name(s) Created", imported));

            // Update the UI
            EventNames name = EventNames.GetAll();
            // A second fetch picks up the names stored in the loop.
            this.lbEventNames.DataSource = name;

        }

        #endregion

        #region Note Categories
        /// <summary>
        /// Binds lbNoteCategories to a new BindingList over the fetched categories and selects the
        /// first when any exist.
        /// </summary>
        private void InitializeNoteCategories()
        {
            NoteCategorys cats = NoteCategorys.GetAll();

            // BindingList<T>(IList<T>) wraps cats rather than copying it, so Add and Remove on
            // _noteCategories also change cats.
            this._noteCategories = new BindingList<NoteCategory>(cats);
            this.lbNoteCategories.DataSource = this._noteCategories;
            this.lbNoteCategories.DisplayMember = "Name";
            // Each row shows Name, with Id as the value member.
            this.lbNoteCategories.ValueMember = "Id";

            if (cats.Count > 0)
            {
                this.lbNoteCategories.SelectedIndex = 0;
            }
        }

        private void lbNoteCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool item_selected = this.lbNoteCategories.SelectedIndex != -1;

            this.bnDeleteNoteCategory.Enabled = this.bnEditNoteCategory.Enabled = item_selected;
        }

        /// <summary>
        /// Stores a new note category from the dialog and appends it to the bound list.
        /// </summary>
        private void bnAddNoteCategory_Click(object sender, EventArgs e)
        {
            // No ValidateInputCallback is set. The current category names go to the dialog as its
            // fourth argument instead.
            FormSingleInput input =
                new FormSingleInput("New Note Category", "Name : ", "",
                                    this._noteCategories.Select(category => category.Name).ToList());
            if (input.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // update both the local displayed copy and the underlying database
            NoteCategory cat = new NoteCategory(input.InputValue);
            // Stored first, then appended. The box is unsorted, so the new category appears last.
            cat.Add();

            this._noteCategories.Add(cat);
        }

        /// <summary>
        /// Renames the selected category in place and redraws its row.
        /// </summary>
        private void bnEditNoteCategory_Click(object sender, EventArgs e)
        {
            if (this.lbNoteCategories.SelectedItem == null)
            {
                return;
            }

            NoteCategory cat = (NoteCategory)this.lbNoteCategories.SelectedItem;

            // The current name goes in as the third argument, whereas the section, factor and
            // event name dialogs preload it through InputValue.
            FormSingleInput input =
                new FormSingleInput("Edit Note Category", "Name : ", cat.Name, 
                                    this._noteCategories.Select(c => c.Name).ToList());
            if (input.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            cat.Name = input.InputValue;
            cat.Update();

            // lbNoteCategories is not sorted, so SelectedIndex equals the position in
            // _noteCategories. Turning Sorted on would break this index.
            this._noteCategories.ResetItem(this.lbNoteCategories.SelectedIndex);
        }

        private void lbNoteCategories_DoubleClick(object sender, EventArgs e)
        {
            this.bnEditNoteCategory_Click(sender, e);            
        }

        private void bnDeleteNoteCategory_Click(object sender, EventArgs e)
        {
            if (this.lbNoteCategories.SelectedItem == null)
            {
                return;
            }

            NoteCategory cat = (NoteCategory)this.lbNoteCategories.SelectedItem;
            // Deleted without confirmation: from the database first, then from the bound list.
            cat.Delete();

            this._noteCategories.Remove(cat);
        }
        #endregion

        #region Chassis Types
        /// <summary>
        /// Binds lbChassisTypes to a new BindingList over ChassisTypes.GetAll and selects the first
        /// type when any exist.
        /// </summary>
        private void InitializeChassisTypes()
        {
            ChassisTypes chassisTypes = ChassisTypes.GetAll();

            // Wraps chassisTypes without copying, as for note categories. A new BindingList is
            // made on each Initialise.
            this._chassisTypes = new BindingList<ChassisType>(chassisTypes);
            this.lbChassisTypes.DataSource = this._chassisTypes;
            this.lbChassisTypes.DisplayMember = "Name";
            this.lbChassisTypes.ValueMember = "Id";

            if (this._chassisTypes.Count > 0)
            {
                this.lbChassisTypes.SelectedIndex = 0;
            }
        }

        private void lbChassisTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool item_selected = this.lbChassisTypes.SelectedIndex != -1;

            this.bnEditChassisType.Enabled = this.bnDeleteChassisType.Enabled = item_selected;
        }

        /// <summary>
        /// Stores a new chassis type and appends it to the bound list.
        /// </summary>
        private void bnAddChassisType_Click(object sender, EventArgs e)
        {
            // The configured asset or chassis description names the dialog title, so the wording
            // follows the site's term.
            string desc = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute6, LifeCheckSettings.DefaultContainerAttribute6);

            // The current chassis type names go to the dialog as its fourth argument, as for note
            // categories.
            FormSingleInput input =
                new FormSingleInput("New " + desc, "Name : ", "",
                                    this._chassisTypes.Select(chassisType => chassisType.Name).ToList());
            if (input.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // update both the local displayed copy and the underlying database
            ChassisType cat = new ChassisType(input.InputValue);
            cat.Add();

            // The box is unsorted, so the new type is appended at the end.
            this._chassisTypes.Add(cat);
        }

        /// <summary>
        /// Renames the selected chassis type in place, with the configured description in the
        /// dialog title.
        /// </summary>
        private void bnEditChassisType_Click(object sender, EventArgs e)
        {
            if (this.lbChassisTypes.SelectedItem == null)
            {
                return;
            }

            // Read on each edit, so a change to the setting shows in the next dialog title.
            string desc = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute6, LifeCheckSettings.DefaultContainerAttribute6);

            ChassisType cat = (ChassisType)this.lbChassisTypes.SelectedItem;

            FormSingleInput input =
                new FormSingleInput("Edit " + desc, "Name : ", cat.Name, null);
            if (input.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            cat.Name = input.InputValue;
            cat.Update();

            // lbChassisTypes is not sorted, so SelectedIndex is also the position in
            // _chassisTypes.
            this._chassisTypes.ResetItem(this.lbChassisTypes.SelectedIndex);
        }

        private void bnDeleteChassisType_Click(object sender, EventArgs e)
        {
            if (this.lbChassisTypes.SelectedItem == null)
            {
                return;
            }

            ChassisType cat = (ChassisType)this.lbChassisTypes.SelectedItem;
            // No confirmation is asked: the database row goes first, then the list entry.
            cat.Delete();

            this._chassisTypes.Remove(cat);
        }

        private void lbChassisTypes_DoubleClick(object sender, EventArgs e)
        {
            this.bnEditChassisType_Click(sender, e);            
        }
        #endregion

        /// <summary>
        /// Nothing happens when the double-click leaves no section selected, because
        /// bnEditSection_Click returns on -1.
        /// </summary>
        private void lbSections_DoubleClick(object sender, EventArgs e)
        {
            this.bnEditSection_Click(sender, e);            
        }

        /// <summary>
        /// bnEditSubSection_Click returns at once when no sub-section is selected.
        /// </summary>
        private void lbSubSections_DoubleClick(object sender, EventArgs e)
        {
            this.bnEditSubSection_Click(sender, e);            
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components may be null. Only a non-null container is disposed, and only when
            // disposing is true.
            if ( disposing && (components != null) )
            {
                components.Dispose( );
            }
            // The base panel is disposed in both cases, whatever the value of disposing.
            base.Dispose( disposing );
        }

        /// <summary>
        /// All list boxes are Sorted except lbNoteCategories and lbChassisTypes. The handlers above
        /// rely on this: sorted lists use IndexOf, unsorted ones use SelectedIndex directly. Some
        /// buttons are wired to handlers with different names, such as bnAddWeighting to
        /// bnFactorNameAdd_Click and bnDeleteCheck to bnCheckNameDelete_Click.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            this.panelSections = new System.Windows.Forms.Panel();
            this.lbSubSections = new System.Windows.Forms.ListBox();
            this.label8 = new System.Windows.Forms.Label();
            this.bnEditSubSection = new Infragistics.Win.Misc.UltraButton();
            this.lbSections = new System.Windows.Forms.ListBox();
            this.bnDeleteSubSection = new Infragistics.Win.Misc.UltraButton();
            this.bnAddSubSection = new Infragistics.Win.Misc.UltraButton();
            this.bnAddSection = new Infragistics.Win.Misc.UltraButton();
            this.label9 = new System.Windows.Forms.Label();
            this.bnDeleteSection = new Infragistics.Win.Misc.UltraButton();
            this.bnEditSection = new Infragistics.Win.Misc.UltraButton();
            this.bnCalibrationEdit = new Infragistics.Win.Misc.UltraButton();
            this.bnCalibrationDelete = new Infragistics.Win.Misc.UltraButton();
            this.bnCalibrationAdd = new Infragistics.Win.Misc.UltraButton();
            this.lbCalibrations = new System.Windows.Forms.ListBox();
            this.lblCalibrations = new System.Windows.Forms.Label();
            this.bnEditComponentStatus = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteComponentStatus = new Infragistics.Win.Misc.UltraButton();
            this.bnAddComponentStatus = new Infragistics.Win.Misc.UltraButton();
            this.lbComponentStatus = new System.Windows.Forms.ListBox();
            this.label20 = new System.Windows.Forms.Label();
            this.bnEditComponentExtension = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteComponentExtension = new Infragistics.Win.Misc.UltraButton();
            this.bnAddComponentExtension = new Infragistics.Win.Misc.UltraButton();
            this.lbComponentExtensions = new System.Windows.Forms.ListBox();
            this.lblComponentExtensions = new System.Windows.Forms.Label();
            this.bnEditWeighting = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteWeighting = new Infragistics.Win.Misc.UltraButton();
            this.bnAddWeighting = new Infragistics.Win.Misc.UltraButton();
            this.lbFactorNames = new System.Windows.Forms.ListBox();
            this.lblFactors = new System.Windows.Forms.Label();
            this.bnEditServiceSheet = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteServiceSheet = new Infragistics.Win.Misc.UltraButton();
            this.bnAddServiceSheet = new Infragistics.Win.Misc.UltraButton();
            this.lbServiceSheets = new System.Windows.Forms.ListBox();
            this.label19 = new System.Windows.Forms.Label();
            this.bnPartClassEdit = new Infragistics.Win.Misc.UltraButton();
            this.bnPartClassDelete = new Infragistics.Win.Misc.UltraButton();
            this.bnPartClassAdd = new Infragistics.Win.Misc.UltraButton();
            this.lbPartClasses = new System.Windows.Forms.ListBox();
            this.label13 = new System.Windows.Forms.Label();
            this.bnEditCheck = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteCheck = new Infragistics.Win.Misc.UltraButton();
            this.bnAddCheck = new Infragistics.Win.Misc.UltraButton();
            this.lbCheckNames = new System.Windows.Forms.ListBox();
            this.lblChecks = new System.Windows.Forms.Label();
            this.bnEventNamesImport = new Infragistics.Win.Misc.UltraButton();
            this.lbEventNames = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.bnAddEventName = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteEventName = new Infragistics.Win.Misc.UltraButton();
            this.bnEditEventName = new Infragistics.Win.Misc.UltraButton();
            this.lbNoteCategories = new System.Windows.Forms.ListBox();
            this.bnAddNoteCategory = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteNoteCategory = new Infragistics.Win.Misc.UltraButton();
            this.bnEditNoteCategory = new Infragistics.Win.Misc.UltraButton();
            this.lbChassisTypes = new System.Windows.Forms.ListBox();
            this.lblChassisTypes = new System.Windows.Forms.Label();
            this.bnAddChassisType = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteChassisType = new Infragistics.Win.Misc.UltraButton();
            this.bnEditChassisType = new Infragistics.Win.Misc.UltraButton();
            this.label3 = new System.Windows.Forms.Label();
            this.panelSections.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSections
            // 
            this.panelSections.Controls.Add(this.lbSubSections);
            this.panelSections.Controls.Add(this.label8);
            this.panelSections.Controls.Add(this.bnEditSubSection);
            this.panelSections.Controls.Add(this.lbSections);
            this.panelSections.Controls.Add(this.bnDeleteSubSection);
            this.panelSections.Controls.Add(this.bnAddSubSection);
            this.panelSections.Controls.Add(this.bnAddSection);
            this.panelSections.Controls.Add(this.label9);
            this.panelSections.Controls.Add(this.bnDeleteSection);
            this.panelSections.Controls.Add(this.bnEditSection);
            this.panelSections.Location = new System.Drawing.Point(16, 484);
            this.panelSections.Name = "panelSections";
            this.panelSections.Size = new System.Drawing.Size(502, 152);
            this.panelSections.TabIndex = 0;
            this.panelSections.Visible = false;
            // 
            // lbSubSections
            // 
            this.lbSubSections.HorizontalScrollbar = true;
            this.lbSubSections.Location = new System.Drawing.Point(255, 36);
            this.lbSubSections.Name = "lbSubSections";
            this.lbSubSections.Size = new System.Drawing.Size(190, 108);
            this.lbSubSections.Sorted = true;
            this.lbSubSections.TabIndex = 6;
            this.lbSubSections.SelectedIndexChanged += new System.EventHandler(this.lbSubSections_SelectedIndexChanged);
            this.lbSubSections.DoubleClick += new System.EventHandler(this.lbSubSections_DoubleClick);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(3, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 17);
            this.label8.TabIndex = 0;
            this.label8.Text = "Sections";
            // 
            // bnEditSubSection
            // 
            appearance51.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditSubSection.Appearance = appearance51;
            this.bnEditSubSection.Location = new System.Drawing.Point(454, 72);
            this.bnEditSubSection.Name = "bnEditSubSection";
            this.bnEditSubSection.Size = new System.Drawing.Size(30, 30);
            this.bnEditSubSection.TabIndex = 8;
            this.bnEditSubSection.Click += new System.EventHandler(this.bnEditSubSection_Click);
            // 
            // lbSections
            // 
            this.lbSections.HorizontalScrollbar = true;
            this.lbSections.Location = new System.Drawing.Point(0, 36);
            this.lbSections.Name = "lbSections";
            this.lbSections.Size = new System.Drawing.Size(190, 108);
            this.lbSections.Sorted = true;
            this.lbSections.TabIndex = 1;
            this.lbSections.SelectedIndexChanged += new System.EventHandler(this.lbSections_SelectedIndexChanged);
            this.lbSections.DoubleClick += new System.EventHandler(this.lbSections_DoubleClick);
            // 
            // bnDeleteSubSection
            // 
            appearance52.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteSubSection.Appearance = appearance52;
            this.bnDeleteSubSection.Location = new System.Drawing.Point(454, 108);
            this.bnDeleteSubSection.Name = "bnDeleteSubSection";
            this.bnDeleteSubSection.Size = new System.Drawing.Size(30, 30);
            this.bnDeleteSubSection.TabIndex = 9;
            this.bnDeleteSubSection.Click += new System.EventHandler(this.bnDeleteSubSection_Click);
            // 
            // bnAddSubSection
            // 
            appearance53.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddSubSection.Appearance = appearance53;
            this.bnAddSubSection.Location = new System.Drawing.Point(454, 36);
            this.bnAddSubSection.Name = "bnAddSubSection";
            this.bnAddSubSection.Size = new System.Drawing.Size(30, 30);
            this.bnAddSubSection.TabIndex = 7;
            this.bnAddSubSection.Click += new System.EventHandler(this.bnAddSubSection_Click);
            // 
            // bnAddSection
            // 
            appearance54.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddSection.Appearance = appearance54;
            this.bnAddSection.Location = new System.Drawing.Point(199, 36);
            this.bnAddSection.Name = "bnAddSection";
            this.bnAddSection.Size = new System.Drawing.Size(30, 30);
            this.bnAddSection.TabIndex = 2;
            this.bnAddSection.Click += new System.EventHandler(this.bnAddSection_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(252, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(92, 17);
            this.label9.TabIndex = 5;
            this.label9.Text = "Sub-Sections";
            // 
            // bnDeleteSection
            // 
            appearance55.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteSection.Appearance = appearance55;
            this.bnDeleteSection.Location = new System.Drawing.Point(197, 108);
            this.bnDeleteSection.Name = "bnDeleteSection";
            this.bnDeleteSection.Size = new System.Drawing.Size(30, 30);
            this.bnDeleteSection.TabIndex = 4;
            this.bnDeleteSection.Click += new System.EventHandler(this.bnDeleteSection_Click);
            // 
            // bnEditSection
            // 
            appearance56.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditSection.Appearance = appearance56;
            this.bnEditSection.Location = new System.Drawing.Point(199, 72);
            this.bnEditSection.Name = "bnEditSection";
            this.bnEditSection.Size = new System.Drawing.Size(30, 30);
            this.bnEditSection.TabIndex = 3;
            this.bnEditSection.Click += new System.EventHandler(this.bnEditSection_Click);
            // 
            // bnCalibrationEdit
            // 
            appearance57.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnCalibrationEdit.Appearance = appearance57;
            this.bnCalibrationEdit.Location = new System.Drawing.Point(979, 73);
            this.bnCalibrationEdit.Name = "bnCalibrationEdit";
            this.bnCalibrationEdit.Size = new System.Drawing.Size(30, 30);
            this.bnCalibrationEdit.TabIndex = 19;
            this.bnCalibrationEdit.Click += new System.EventHandler(this.bnCalibrationEdit_Click);
            // 
            // bnCalibrationDelete
            // 
            appearance58.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnCalibrationDelete.Appearance = appearance58;
            this.bnCalibrationDelete.Location = new System.Drawing.Point(979, 109);
            this.bnCalibrationDelete.Name = "bnCalibrationDelete";
            this.bnCalibrationDelete.Size = new System.Drawing.Size(30, 30);
            this.bnCalibrationDelete.TabIndex = 20;
            this.bnCalibrationDelete.Click += new System.EventHandler(this.bnCalibrationDelete_Click);
            // 
            // bnCalibrationAdd
            // 
            appearance59.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnCalibrationAdd.Appearance = appearance59;
            this.bnCalibrationAdd.Location = new System.Drawing.Point(979, 37);
            this.bnCalibrationAdd.Name = "bnCalibrationAdd";
            this.bnCalibrationAdd.Size = new System.Drawing.Size(30, 30);
            this.bnCalibrationAdd.TabIndex = 18;
            this.bnCalibrationAdd.Click += new System.EventHandler(this.bnCalibrationAdd_Click);
            // 
            // lbCalibrations
            // 
            this.lbCalibrations.HorizontalScrollbar = true;
            this.lbCalibrations.Location = new System.Drawing.Point(779, 37);
            this.lbCalibrations.Name = "lbCalibrations";
            this.lbCalibrations.Size = new System.Drawing.Size(190, 108);
            this.lbCalibrations.Sorted = true;
            this.lbCalibrations.TabIndex = 17;
            this.lbCalibrations.DoubleClick += new System.EventHandler(this.lbCalibrations_DoubleClick);
            // 
            // lblCalibrations
            // 
            this.lblCalibrations.AutoSize = true;
            this.lblCalibrations.BackColor = System.Drawing.Color.Transparent;
            this.lblCalibrations.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCalibrations.Location = new System.Drawing.Point(777, 10);
            this.lblCalibrations.Name = "lblCalibrations";
            this.lblCalibrations.Size = new System.Drawing.Size(82, 17);
            this.lblCalibrations.TabIndex = 16;
            this.lblCalibrations.Text = "Calibrations";
            // 
            // bnEditComponentStatus
            // 
            appearance60.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditComponentStatus.Appearance = appearance60;
            this.bnEditComponentStatus.Location = new System.Drawing.Point(215, 397);
            this.bnEditComponentStatus.Name = "bnEditComponentStatus";
            this.bnEditComponentStatus.Size = new System.Drawing.Size(30, 30);
            this.bnEditComponentStatus.TabIndex = 44;
            this.bnEditComponentStatus.Click += new System.EventHandler(this.bnEditComponentStatus_Click);
            // 
            // bnDeleteComponentStatus
            // 
            appearance61.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteComponentStatus.Appearance = appearance61;
            this.bnDeleteComponentStatus.Location = new System.Drawing.Point(215, 433);
            this.bnDeleteComponentStatus.Name = "bnDeleteComponentStatus";
            this.bnDeleteComponentStatus.Size = new System.Drawing.Size(30, 30);
            this.bnDeleteComponentStatus.TabIndex = 45;
            this.bnDeleteComponentStatus.Click += new System.EventHandler(this.bnDeleteComponentStatus_Click);
            // 
            // bnAddComponentStatus
            // 
            appearance62.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddComponentStatus.Appearance = appearance62;
            this.bnAddComponentStatus.Location = new System.Drawing.Point(215, 361);
            this.bnAddComponentStatus.Name = "bnAddComponentStatus";
            this.bnAddComponentStatus.Size = new System.Drawing.Size(30, 30);
            this.bnAddComponentStatus.TabIndex = 43;
            this.bnAddComponentStatus.Click += new System.EventHandler(this.bnAddComponentStatus_Click);
            // 
            // lbComponentStatus
            // 
            this.lbComponentStatus.HorizontalScrollbar = true;
            this.lbComponentStatus.Location = new System.Drawing.Point(16, 360);
            this.lbComponentStatus.Name = "lbComponentStatus";
            this.lbComponentStatus.Size = new System.Drawing.Size(190, 108);
            this.lbComponentStatus.Sorted = true;
            this.lbComponentStatus.TabIndex = 42;
            this.lbComponentStatus.SelectedIndexChanged += new System.EventHandler(this.lbComponentStatus_SelectedIndexChanged);
            this.lbComponentStatus.DoubleClick += new System.EventHandler(this.lbComponentStatus_DoubleClick);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(13, 328);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(124, 17);
            this.label20.TabIndex = 41;
            this.label20.Text = "Component Status";
            // 
            // bnEditComponentExtension
            // 
            appearance63.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditComponentExtension.Appearance = appearance63;
            this.bnEditComponentExtension.Location = new System.Drawing.Point(470, 231);
            this.bnEditComponentExtension.Name = "bnEditComponentExtension";
            this.bnEditComponentExtension.Size = new System.Drawing.Size(30, 30);
            this.bnEditComponentExtension.TabIndex = 34;
            this.bnEditComponentExtension.Click += new System.EventHandler(this.bnEditComponentExtension_Click);
            // 
            // bnDeleteComponentExtension
            // 
            appearance64.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteComponentExtension.Appearance = appearance64;
            this.bnDeleteComponentExtension.Location = new System.Drawing.Point(470, 267);
            this.bnDeleteComponentExtension.Name = "bnDeleteComponentExtension";
            this.bnDeleteComponentExtension.Size = new System.Drawing.Size(30, 30);
            this.bnDeleteComponentExtension.TabIndex = 35;
            this.bnDeleteComponentExtension.Click += new System.EventHandler(this.bnDeleteComponentExtension_Click);
            // 
            // bnAddComponentExtension
            // 
            appearance65.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddComponentExtension.Appearance = appearance65;
            this.bnAddComponentExtension.Location = new System.Drawing.Point(470, 195);
            this.bnAddComponentExtension.Name = "bnAddComponentExtension";
            this.bnAddComponentExtension.Size = new System.Drawing.Size(30, 30);
            this.bnAddComponentExtension.TabIndex = 33;
            this.bnAddComponentExtension.Click += new System.EventHandler(this.bnAddComponentExtension_Click);
            // 
            // lbComponentExtensions
            // 
            this.lbComponentExtensions.HorizontalScrollbar = true;
            this.lbComponentExtensions.Location = new System.Drawing.Point(271, 195);
            this.lbComponentExtensions.Name = "lbComponentExtensions";
            this.lbComponentExtensions.Size = new System.Drawing.Size(190, 108);
            this.lbComponentExtensions.Sorted = true;
            this.lbComponentExtensions.TabIndex = 32;
            this.lbComponentExtensions.SelectedIndexChanged += new System.EventHandler(this.lbComponentExtensions_SelectedIndexChanged);
            this.lbComponentExtensions.DoubleClick += new System.EventHandler(this.lbComponentExtensions_DoubleClick);
            // 
            // lblComponentExtensions
            // 
            this.lblComponentExtensions.AutoSize = true;
            this.lblComponentExtensions.BackColor = System.Drawing.Color.Transparent;
            this.lblComponentExtensions.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComponentExtensions.Location = new System.Drawing.Point(268, 168);
            this.lblComponentExtensions.Name = "lblComponentExtensions";
            this.lblComponentExtensions.Size = new System.Drawing.Size(110, 17);
            this.lblComponentExtensions.TabIndex = 31;
            this.lblComponentExtensions.Text = "Extension Fields";
            // 
            // bnEditWeighting
            // 
            appearance66.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditWeighting.Appearance = appearance66;
            this.bnEditWeighting.Location = new System.Drawing.Point(470, 396);
            this.bnEditWeighting.Name = "bnEditWeighting";
            this.bnEditWeighting.Size = new System.Drawing.Size(30, 30);
            this.bnEditWeighting.TabIndex = 49;
            this.bnEditWeighting.Click += new System.EventHandler(this.bnEditWeighting_Click);
            // 
            // bnDeleteWeighting
            // 
            appearance67.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteWeighting.Appearance = appearance67;
            this.bnDeleteWeighting.Location = new System.Drawing.Point(470, 432);
            this.bnDeleteWeighting.Name = "bnDeleteWeighting";
            this.bnDeleteWeighting.Size = new System.Drawing.Size(30, 30);
            this.bnDeleteWeighting.TabIndex = 50;
            this.bnDeleteWeighting.Click += new System.EventHandler(this.bnFactorNameDelete_Click);
            // 
            // bnAddWeighting
            // 
            appearance68.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddWeighting.Appearance = appearance68;
            this.bnAddWeighting.Location = new System.Drawing.Point(470, 360);
            this.bnAddWeighting.Name = "bnAddWeighting";
            this.bnAddWeighting.Size = new System.Drawing.Size(30, 30);
            this.bnAddWeighting.TabIndex = 48;
            this.bnAddWeighting.Click += new System.EventHandler(this.bnFactorNameAdd_Click);
            // 
            // lbFactorNames
            // 
            this.lbFactorNames.HorizontalScrollbar = true;
            this.lbFactorNames.Location = new System.Drawing.Point(271, 360);
            this.lbFactorNames.Name = "lbFactorNames";
            this.lbFactorNames.Size = new System.Drawing.Size(190, 108);
            this.lbFactorNames.Sorted = true;
            this.lbFactorNames.TabIndex = 47;
            this.lbFactorNames.SelectedIndexChanged += new System.EventHandler(this.lbFactorNames_SelectedIndexChanged);
            this.lbFactorNames.DoubleClick += new System.EventHandler(this.lbFactorNames_DoubleClick);
            // 
            // lblFactors
            // 
            this.lblFactors.AutoSize = true;
            this.lblFactors.BackColor = System.Drawing.Color.Transparent;
            this.lblFactors.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFactors.Location = new System.Drawing.Point(267, 326);
            this.lblFactors.Name = "lblFactors";
            this.lblFactors.Size = new System.Drawing.Size(55, 17);
            this.lblFactors.TabIndex = 46;
            this.lblFactors.Text = "Factors";
            // 
            // bnEditServiceSheet
            // 
            appearance69.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditServiceSheet.Appearance = appearance69;
            this.bnEditServiceSheet.Location = new System.Drawing.Point(724, 231);
            this.bnEditServiceSheet.Name = "bnEditServiceSheet";
            this.bnEditServiceSheet.Size = new System.Drawing.Size(30, 30);
            this.bnEditServiceSheet.TabIndex = 39;
            this.bnEditServiceSheet.Click += new System.EventHandler(this.bnEditServiceSheet_Click);
            // 
            // bnDeleteServiceSheet
            // 
            appearance70.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteServiceSheet.Appearance = appearance70;
            this.bnDeleteServiceSheet.Location = new System.Drawing.Point(724, 267);
            this.bnDeleteServiceSheet.Name = "bnDeleteServiceSheet";
            this.bnDeleteServiceSheet.Size = new System.Drawing.Size(30, 30);
            this.bnDeleteServiceSheet.TabIndex = 40;
            this.bnDeleteServiceSheet.Click += new System.EventHandler(this.bnDeleteServiceSheet_Click);
            // 
            // bnAddServiceSheet
            // 
            appearance71.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddServiceSheet.Appearance = appearance71;
            this.bnAddServiceSheet.Location = new System.Drawing.Point(724, 195);
            this.bnAddServiceSheet.Name = "bnAddServiceSheet";
            this.bnAddServiceSheet.Size = new System.Drawing.Size(30, 30);
            this.bnAddServiceSheet.TabIndex = 38;
            this.bnAddServiceSheet.Click += new System.EventHandler(this.bnAddServiceSheet_Click);
            // 
            // lbServiceSheets
            // 
            this.lbServiceSheets.HorizontalScrollbar = true;
            this.lbServiceSheets.Location = new System.Drawing.Point(525, 195);
            this.lbServiceSheets.Name = "lbServiceSheets";
            this.lbServiceSheets.Size = new System.Drawing.Size(190, 108);
            this.lbServiceSheets.Sorted = true;
            this.lbServiceSheets.TabIndex = 37;
            this.lbServiceSheets.SelectedIndexChanged += new System.EventHandler(this.lbServiceSheets_SelectedIndexChanged);
            this.lbServiceSheets.DoubleClick += new System.EventHandler(this.lbServiceSheets_DoubleClick);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(522, 166);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(103, 17);
            this.label19.TabIndex = 36;
            this.label19.Text = "Service Sheets";
            // 
            // bnPartClassEdit
            // 
            appearance72.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnPartClassEdit.Appearance = appearance72;
            this.bnPartClassEdit.Location = new System.Drawing.Point(470, 76);
            this.bnPartClassEdit.Name = "bnPartClassEdit";
            this.bnPartClassEdit.Size = new System.Drawing.Size(30, 30);
            this.bnPartClassEdit.TabIndex = 8;
            this.bnPartClassEdit.Click += new System.EventHandler(this.bnPartClassEdit_Click);
            // 
            // bnPartClassDelete
            // 
            appearance73.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnPartClassDelete.Appearance = appearance73;
            this.bnPartClassDelete.Location = new System.Drawing.Point(470, 112);
            this.bnPartClassDelete.Name = "bnPartClassDelete";
            this.bnPartClassDelete.Size = new System.Drawing.Size(30, 30);
            this.bnPartClassDelete.TabIndex = 9;
            this.bnPartClassDelete.Click += new System.EventHandler(this.bnPartClassDelete_Click);
            // 
            // bnPartClassAdd
            // 
            appearance74.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnPartClassAdd.Appearance = appearance74;
            this.bnPartClassAdd.Location = new System.Drawing.Point(470, 40);
            this.bnPartClassAdd.Name = "bnPartClassAdd";
            this.bnPartClassAdd.Size = new System.Drawing.Size(30, 30);
            this.bnPartClassAdd.TabIndex = 7;
            this.bnPartClassAdd.Click += new System.EventHandler(this.bnPartClassAdd_Click);
            // 
            // lbPartClasses
            // 
            this.lbPartClasses.HorizontalScrollbar = true;
            this.lbPartClasses.Location = new System.Drawing.Point(271, 39);
            this.lbPartClasses.Name = "lbPartClasses";
            this.lbPartClasses.Size = new System.Drawing.Size(190, 108);
            this.lbPartClasses.Sorted = true;
            this.lbPartClasses.TabIndex = 6;
            this.lbPartClasses.SelectedIndexChanged += new System.EventHandler(this.lbPartClass_SelectedIndexChanged);
            this.lbPartClasses.DoubleClick += new System.EventHandler(this.lbPartClasses_DoubleClick);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(268, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(87, 17);
            this.label13.TabIndex = 5;
            this.label13.Text = "Part Classes";
            // 
            // bnEditCheck
            // 
            appearance75.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditCheck.Appearance = appearance75;
            this.bnEditCheck.Location = new System.Drawing.Point(215, 76);
            this.bnEditCheck.Name = "bnEditCheck";
            this.bnEditCheck.Size = new System.Drawing.Size(30, 30);
            this.bnEditCheck.TabIndex = 3;
            this.bnEditCheck.Click += new System.EventHandler(this.bnEditCheck_Click);
            // 
            // bnDeleteCheck
            // 
            appearance76.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteCheck.Appearance = appearance76;
            this.bnDeleteCheck.Location = new System.Drawing.Point(215, 112);
            this.bnDeleteCheck.Name = "bnDeleteCheck";
            this.bnDeleteCheck.Size = new System.Drawing.Size(30, 30);
            this.bnDeleteCheck.TabIndex = 4;
            this.bnDeleteCheck.Click += new System.EventHandler(this.bnCheckNameDelete_Click);
            // 
            // bnAddCheck
            // 
            appearance77.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddCheck.Appearance = appearance77;
            this.bnAddCheck.Location = new System.Drawing.Point(215, 40);
            this.bnAddCheck.Name = "bnAddCheck";
            this.bnAddCheck.Size = new System.Drawing.Size(30, 30);
            this.bnAddCheck.TabIndex = 2;
            this.bnAddCheck.Click += new System.EventHandler(this.bnCheckNameAdd_Click);
            // 
            // lbCheckNames
            // 
            this.lbCheckNames.HorizontalScrollbar = true;
            this.lbCheckNames.Location = new System.Drawing.Point(16, 39);
            this.lbCheckNames.Name = "lbCheckNames";
            this.lbCheckNames.Size = new System.Drawing.Size(190, 108);
            this.lbCheckNames.Sorted = true;
            this.lbCheckNames.TabIndex = 1;
            this.lbCheckNames.SelectedIndexChanged += new System.EventHandler(this.lbCheckNames_SelectedIndexChanged);
            this.lbCheckNames.DoubleClick += new System.EventHandler(this.lbCheckNames_DoubleClick);
            // 
            // lblChecks
            // 
            this.lblChecks.AutoSize = true;
            this.lblChecks.BackColor = System.Drawing.Color.Transparent;
            this.lblChecks.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChecks.Location = new System.Drawing.Point(13, 10);
            this.lblChecks.Name = "lblChecks";
            this.lblChecks.Size = new System.Drawing.Size(54, 17);
            this.lblChecks.TabIndex = 0;
            this.lblChecks.Text = "Checks";
            // 
            // bnEventNamesImport
            // 
            appearance78.Image = global::CALDARIO.LifeCheck.Properties.Resources.importv3_32;
            this.bnEventNamesImport.Appearance = appearance78;
            this.bnEventNamesImport.Location = new System.Drawing.Point(470, 147);
            this.bnEventNamesImport.Name = "bnEventNamesImport";
            this.bnEventNamesImport.Size = new System.Drawing.Size(30, 30);
            this.bnEventNamesImport.TabIndex = 15;
            this.bnEventNamesImport.Click += new System.EventHandler(this.bnEventNamesImport_Click);
            // 
            // lbEventNames
            // 
            this.lbEventNames.HorizontalScrollbar = true;
            this.lbEventNames.Location = new System.Drawing.Point(522, 39);
            this.lbEventNames.Name = "lbEventNames";
            this.lbEventNames.Size = new System.Drawing.Size(190, 108);
            this.lbEventNames.Sorted = true;
            this.lbEventNames.TabIndex = 11;
            this.lbEventNames.SelectedIndexChanged += new System.EventHandler(this.lbEventNames_SelectedIndexChanged);
            this.lbEventNames.DoubleClick += new System.EventHandler(this.lbEventNames_DoubleClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(523, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 17);
            this.label2.TabIndex = 10;
            this.label2.Text = "Event Names";
            // 
            // bnAddEventName
            // 
            appearance79.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddEventName.Appearance = appearance79;
            this.bnAddEventName.Location = new System.Drawing.Point(725, 39);
            this.bnAddEventName.Name = "bnAddEventName";
            this.bnAddEventName.Size = new System.Drawing.Size(30, 30);
            this.bnAddEventName.TabIndex = 12;
            this.bnAddEventName.Click += new System.EventHandler(this.bnEventNameAdd_Click);
            // 
            // bnDeleteEventName
            // 
            appearance80.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteEventName.Appearance = appearance80;
            this.bnDeleteEventName.Location = new System.Drawing.Point(725, 111);
            this.bnDeleteEventName.Name = "bnDeleteEventName";
            this.bnDeleteEventName.Size = new System.Drawing.Size(30, 30);
            this.bnDeleteEventName.TabIndex = 14;
            this.bnDeleteEventName.Click += new System.EventHandler(this.bnEventNameDelete_Click);
            // 
            // bnEditEventName
            // 
            appearance81.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditEventName.Appearance = appearance81;
            this.bnEditEventName.Location = new System.Drawing.Point(725, 75);
            this.bnEditEventName.Name = "bnEditEventName";
            this.bnEditEventName.Size = new System.Drawing.Size(30, 30);
            this.bnEditEventName.TabIndex = 13;
            this.bnEditEventName.Click += new System.EventHandler(this.bnEventNameEdit_Click);
            // 
            // lbNoteCategories
            // 
            this.lbNoteCategories.HorizontalScrollbar = true;
            this.lbNoteCategories.Location = new System.Drawing.Point(526, 360);
            this.lbNoteCategories.Name = "lbNoteCategories";
            this.lbNoteCategories.Size = new System.Drawing.Size(190, 108);
            this.lbNoteCategories.TabIndex = 52;
            this.lbNoteCategories.SelectedIndexChanged += new System.EventHandler(this.lbNoteCategories_SelectedIndexChanged);
            this.lbNoteCategories.DoubleClick += new System.EventHandler(this.lbNoteCategories_DoubleClick);
            // 
            // bnAddNoteCategory
            // 
            appearance82.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddNoteCategory.Appearance = appearance82;
            this.bnAddNoteCategory.Location = new System.Drawing.Point(725, 361);
            this.bnAddNoteCategory.Name = "bnAddNoteCategory";
            this.bnAddNoteCategory.Size = new System.Drawing.Size(30, 30);
            this.bnAddNoteCategory.TabIndex = 53;
            this.bnAddNoteCategory.Click += new System.EventHandler(this.bnAddNoteCategory_Click);
            // 
            // bnDeleteNoteCategory
            // 
            appearance83.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteNoteCategory.Appearance = appearance83;
            this.bnDeleteNoteCategory.Location = new System.Drawing.Point(725, 433);
            this.bnDeleteNoteCategory.Name = "bnDeleteNoteCategory";
            this.bnDeleteNoteCategory.Size = new System.Drawing.Size(30, 30);
            this.bnDeleteNoteCategory.TabIndex = 55;
            this.bnDeleteNoteCategory.Click += new System.EventHandler(this.bnDeleteNoteCategory_Click);
            // 
            // bnEditNoteCategory
            // 
            appearance84.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditNoteCategory.Appearance = appearance84;
            this.bnEditNoteCategory.Location = new System.Drawing.Point(725, 397);
            this.bnEditNoteCategory.Name = "bnEditNoteCategory";
            this.bnEditNoteCategory.Size = new System.Drawing.Size(30, 30);
            this.bnEditNoteCategory.TabIndex = 54;
            this.bnEditNoteCategory.Click += new System.EventHandler(this.bnEditNoteCategory_Click);
            // 
            // lbChassisTypes
            // 
            this.lbChassisTypes.HorizontalScrollbar = true;
            this.lbChassisTypes.Location = new System.Drawing.Point(16, 195);
            this.lbChassisTypes.Name = "lbChassisTypes";
            this.lbChassisTypes.Size = new System.Drawing.Size(190, 108);
            this.lbChassisTypes.TabIndex = 27;
            this.lbChassisTypes.SelectedIndexChanged += new System.EventHandler(this.lbChassisTypes_SelectedIndexChanged);
            this.lbChassisTypes.DoubleClick += new System.EventHandler(this.lbChassisTypes_DoubleClick);
            // 
            // lblChassisTypes
            // 
            this.lblChassisTypes.AutoSize = true;
            this.lblChassisTypes.BackColor = System.Drawing.Color.Transparent;
            this.lblChassisTypes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChassisTypes.Location = new System.Drawing.Point(13, 166);
            this.lblChassisTypes.Name = "lblChassisTypes";
            this.lblChassisTypes.Size = new System.Drawing.Size(100, 17);
            this.lblChassisTypes.TabIndex = 26;
            this.lblChassisTypes.Text = "Chassis Types";
            // 
            // bnAddChassisType
            // 
            appearance85.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddChassisType.Appearance = appearance85;
            this.bnAddChassisType.Location = new System.Drawing.Point(215, 196);
            this.bnAddChassisType.Name = "bnAddChassisType";
            this.bnAddChassisType.Size = new System.Drawing.Size(30, 30);
            this.bnAddChassisType.TabIndex = 28;
            this.bnAddChassisType.Text = "&Add";
            this.bnAddChassisType.Click += new System.EventHandler(this.bnAddChassisType_Click);
            // 
            // bnDeleteChassisType
            // 
            appearance86.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteChassisType.Appearance = appearance86;
            this.bnDeleteChassisType.Location = new System.Drawing.Point(215, 268);
            this.bnDeleteChassisType.Name = "bnDeleteChassisType";
            this.bnDeleteChassisType.Size = new System.Drawing.Size(30, 30);
            this.bnDeleteChassisType.TabIndex = 30;
            this.bnDeleteChassisType.Click += new System.EventHandler(this.bnDeleteChassisType_Click);
            // 
            // bnEditChassisType
            // 
            appearance87.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditChassisType.Appearance = appearance87;
            this.bnEditChassisType.Location = new System.Drawing.Point(215, 232);
            this.bnEditChassisType.Name = "bnEditChassisType";
            this.bnEditChassisType.Size = new System.Drawing.Size(30, 30);
            this.bnEditChassisType.TabIndex = 29;
            this.bnEditChassisType.Click += new System.EventHandler(this.bnEditChassisType_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(523, 328);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 17);
            this.label3.TabIndex = 51;
            this.label3.Text = "Note Categories";
            // 
            // DataSetupPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbNoteCategories);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbFactorNames);
            this.Controls.Add(this.bnAddNoteCategory);
            this.Controls.Add(this.lbComponentStatus);
            this.Controls.Add(this.bnDeleteNoteCategory);
            this.Controls.Add(this.lblFactors);
            this.Controls.Add(this.bnEditNoteCategory);
            this.Controls.Add(this.lbChassisTypes);
            this.Controls.Add(this.bnAddWeighting);
            this.Controls.Add(this.bnAddComponentStatus);
            this.Controls.Add(this.bnDeleteWeighting);
            this.Controls.Add(this.bnEditWeighting);
            this.Controls.Add(this.bnDeleteComponentStatus);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.bnEditComponentStatus);
            this.Controls.Add(this.lblChassisTypes);
            this.Controls.Add(this.bnAddChassisType);
            this.Controls.Add(this.bnDeleteChassisType);
            this.Controls.Add(this.bnEditChassisType);
            this.Controls.Add(this.bnEventNamesImport);
            this.Controls.Add(this.lbEventNames);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bnAddEventName);
            this.Controls.Add(this.bnDeleteEventName);
            this.Controls.Add(this.bnEditEventName);
            this.Controls.Add(this.panelSections);
            this.Controls.Add(this.bnCalibrationEdit);
            this.Controls.Add(this.bnCalibrationDelete);
            this.Controls.Add(this.bnCalibrationAdd);
            this.Controls.Add(this.lbCalibrations);
            this.Controls.Add(this.lblCalibrations);
            this.Controls.Add(this.bnEditComponentExtension);
            this.Controls.Add(this.bnDeleteComponentExtension);
            this.Controls.Add(this.bnAddComponentExtension);
            this.Controls.Add(this.lbComponentExtensions);
            this.Controls.Add(this.lblComponentExtensions);
            this.Controls.Add(this.bnEditServiceSheet);
            this.Controls.Add(this.bnDeleteServiceSheet);
            this.Controls.Add(this.bnAddServiceSheet);
            this.Controls.Add(this.lbServiceSheets);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.bnPartClassEdit);
            this.Controls.Add(this.bnPartClassDelete);
            this.Controls.Add(this.bnPartClassAdd);
            this.Controls.Add(this.lbPartClasses);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.bnEditCheck);
            this.Controls.Add(this.bnDeleteCheck);
            this.Controls.Add(this.bnAddCheck);
            this.Controls.Add(this.lbCheckNames);
            this.Controls.Add(this.lblChecks);
            this.Name = "DataSetupPanel";
            this.Size = new System.Drawing.Size(1024, 650);
            this.panelSections.ResumeLayout(false);
            this.panelSections.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
