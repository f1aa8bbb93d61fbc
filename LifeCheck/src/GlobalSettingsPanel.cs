/*
 * Settings panel that loads the application-wide LifeCheck settings into its controls the first
 * time it opens and writes them all back in one batch when it closes, but only if any control
 * raised a change event. Every editable control is wired in the designer to
 * GlobalSettings_Changed, which only sets the dirty flag. It also manages a two-level tree of
 * holding area locations: each add, edit or delete dialog that succeeds is followed by a refresh
 * of the cached tables and a rebuild of the tree. Further buttons open modal dialogs for
 * terminology, UIIL and run sheet options, and one runs the update check, which can exit the
 * application.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using CALDARIO.LifeCheck.Properties;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Forms;
using CALDARIO.LifeCheck.Forms.Admin;

namespace CALDARIO.LifeCheck
{
    public partial class GlobalSettingsPanel : LifeCheckMainPanel
    {
        /// <summary>
        /// Set by any control change event and cleared after a save; OnPanelClosing writes nothing
        /// while it is false.
        /// </summary>
        private bool _settingsAreDirty;
        /// <summary>
        /// Display name of the primary container, read in Initialise and substituted into the
        /// chassis builder group box and check box captions.
        /// </summary>
        private string _primaryContainer;

        /// <summary>
        /// True until the first OnPanelOpening has run Initialise, so later openings keep the
        /// current control values instead of reloading them.
        /// </summary>
        private bool _initialising = true;
        private Infragistics.Win.Misc.UltraGroupBox gbChassisBuilderSettings;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbGlobalDisableChassisRemoveExtras;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbGlobalDisableChassisEditing;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox6;
        private CALDARIO.Common.NumericTextBox ntbDefaultCheck;
        private Infragistics.Win.Misc.UltraLabel ultraLabel24;
        private System.Windows.Forms.TextBox tbUserPrefix;
        private CALDARIO.Common.NumericTextBox ntbDefaultTest;
        private CALDARIO.Common.NumericTextBox ntbDefaultRace;
        private Infragistics.Win.Misc.UltraLabel lblDefaultLimit2;
        private Infragistics.Win.Misc.UltraLabel lblDefaultLimit1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox15;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbEnableAuditing;
        private System.Windows.Forms.ComboBox comboDefaultPartType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel95;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private System.Windows.Forms.ComboBox comboGlobalUnits;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private System.Windows.Forms.TextBox tbGlobalHeading;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox12;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAddSessionRequireEvent;
        private Infragistics.Win.Misc.UltraButton bnTerminology;
        private System.Windows.Forms.OpenFileDialog selectImageDialog;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbDisableUsageLogging;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpLogonPanelBackground;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.TextBox tbLogonImage;
        private Infragistics.Win.Misc.UltraLabel ultraLabel54;
        private Infragistics.Win.Misc.UltraButton bnBrowseLogonImage;
        private Infragistics.Win.Misc.UltraButton bnUpdates;
        private Infragistics.Win.Misc.UltraButton bnAddChild;
        private Infragistics.Win.Misc.UltraButton bnEditLocation;
        private Infragistics.Win.Misc.UltraButton bnAddLocation;
        private Infragistics.Win.UltraWinTree.UltraTree tvHoldingLocations;
        private Infragistics.Win.Misc.UltraButton bnDeleteLocation;
        private NumericTextBox ntbMaximumNodes;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbDisableLifeCodeChange;
        private Infragistics.Win.Misc.UltraButton bnUIIL;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPartAddService;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboTemplates;
        private Infragistics.Win.Misc.UltraButton bnRunSheetSettings;

        public GlobalSettingsPanel()
        {
            InitializeComponent();

            var ds = new LifeCheckDataAccess();
            // The UIIL button stays visible only when the data access object does not report Web
            // API use and the logged-in user may access UIIL settings.
            if (ds.UseWebAPI || !GlobalSettings.Instance.LoggedInUser.CanAccessUiilSettings)
            {
                bnUIIL.Visible = false;
            }
        }

        /// <summary>
        /// Called when the panel closes; when the dirty flag is set, pushes every control's value
        /// into the shared settings object and then commits them together.
        /// </summary>
        public override void OnPanelClosing()
        {
            // save the global settings if changed
            if (_settingsAreDirty)
            {
                var settings = GlobalSettings.Instance.LifeCheckSettings;
                // Each call passes false as the last argument; the single UpdateSettings call at
                // the end follows them all.
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.Units, comboGlobalUnits.SelectedItem.ToString(), false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.Heading, tbGlobalHeading.Text, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.PartNumberPrefix, tbUserPrefix.Text, false);
                // The Race box maps to DefaultLimit1Life, Test to DefaultLimit2Life and Check to
                // DefaultRaceService. Keep this pairing the same as in Initialise.
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.DefaultLimit1Life, ntbDefaultRace.FloatValue.ToString(), false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.DefaultLimit2Life, ntbDefaultTest.FloatValue.ToString(), false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.DefaultRaceService, ntbDefaultCheck.FloatValue.ToString(), false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.MaxNodes, ntbMaximumNodes.IntValue.ToString(), false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.PartAddService, cbPartAddService.Checked ? "Y" : "N", false);
                // Stores only the first character of the selected item, so "Standard Part" is
                // saved as 'S' and "Assembly" as 'A'; Initialise maps "A" back to index 1 and
                // anything else to index 0.
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.DefaultPartType, ((string)comboDefaultPartType.SelectedItem)[0], false);

                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.AuditingEnabled, cbEnableAuditing.Checked ? "Y" : "N", false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.RequireEventAddSession, cbAddSessionRequireEvent.Checked ? "Y" : "N", false);

                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.DisableChassisEditing, cbGlobalDisableChassisEditing.Checked ? "Y" : "N", false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.DisableChassisRemoveExtras, cbGlobalDisableChassisRemoveExtras.Checked ? "Y" : "N", false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.LogonLogoImage, tbLogonImage.Text, false);
                // The picker's colour is stored in HTML form, which Initialise reads back with
                // ColorTranslator.FromHtml.
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.LogonPanelBackground, ucpLogonPanelBackground.ColorHtml, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.DisableUsageLogging, cbDisableUsageLogging.Checked ? "Y" : "N", false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.DisableNonAdministratorLifeCodeChange, cbDisableLifeCodeChange.Checked ? "Y" : "N", false);

                // Initialise binds a list that starts with an inserted none-template; a stored id
                // that matches no template leaves nothing selected, which is saved as none (0). The
                // combo sits in a hidden group box but is still saved.
                var templateId = comboTemplates.SelectedItem == null ? 0 : ((BuildTemplate)comboTemplates.SelectedItem.ListObject).Id;
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.AllocationChassisTemplateId, templateId, false);

                // Commits the batch of values set above in one call.
                settings.UpdateSettings();

                // Cleared so a later close without further edits writes nothing.
                _settingsAreDirty = false;
            }
        }

        /// <summary>
        /// Runs Initialise only on the first opening of this panel instance.
        /// </summary>
        public override void OnPanelOpening()
        {
            if (_initialising)
            {
                Initialise();
                _initialising = false;
            }
        }

        /// <summary>
        /// Fills every control from the stored settings, supplying a default wherever a setting is
        /// absent; because the change handlers are already wired by the designer, the values
        /// assigned here can also raise them.
        /// </summary>
        private void Initialise()
        {
            var settings = GlobalSettings.Instance.LifeCheckSettings;

            _primaryContainer = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PrimaryContainerName, LifeCheckSettings.DEF_PRIMARYCONTAINERNAME);
            tbGlobalHeading.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.Heading, "LifeCheck");
            // With a primary container name of, say, "Car", the group box reads "Car Builder
            // Settings" and the check box reads "Disable changes to 'Car' outside of 'Car
            // Builder'".
            gbChassisBuilderSettings.Text = string.Format("{0} Builder Settings", _primaryContainer);
            cbGlobalDisableChassisEditing.Text = string.Format("Disable changes to '{0}' outside of '{0} Builder'", _primaryContainer);
            cbGlobalDisableChassisEditing.Checked = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.DisableChassisEditing, "N") == "Y";
            cbGlobalDisableChassisRemoveExtras.Text = string.Format("Disable removal of 'Extra Components' in '{0} Builder' unless Admin", _primaryContainer);
            cbGlobalDisableChassisRemoveExtras.Checked = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.DisableChassisRemoveExtras, "N") == "Y";

            cbDisableUsageLogging.Checked = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.DisableUsageLogging, "N") == "Y";

            InitialiseHoldingLocations();

            comboGlobalUnits.SelectedItem = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.Units, "Kilometers");
            // With no stored value the default "A" selects index 1, "Assembly".
            comboDefaultPartType.SelectedIndex = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultPartType, "A") ==  "A" ? 1 : 0;
            tbUserPrefix.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PartNumberPrefix, "");
            cbPartAddService.Checked = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PartAddService, "Y") == "Y";

            // The Race box is filled from DefaultLimit1Life, Test from DefaultLimit2Life and Check
            // from DefaultRaceService, matching the pairing used when saving.
            ntbDefaultRace.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultLimit1Life, "5000");
            ntbDefaultTest.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultLimit2Life, "10000");
            ntbDefaultCheck.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultRaceService, "3000");
            // The limit captions take their names from the LimitLabel settings, so a stored label
            // "Race" yields "Default Race Limit : ".
            lblDefaultLimit1.Text = "Default " + settings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name) + " Limit : ";
            lblDefaultLimit2.Text = "Default " + settings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name) + " Limit : ";
            ntbMaximumNodes.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.MaxNodes, "3000");

            cbEnableAuditing.Checked = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.AuditingEnabled, "N") == "Y";
            cbAddSessionRequireEvent.Checked = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.RequireEventAddSession, "N") == "Y";

            tbLogonImage.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.LogonLogoImage, "");
            // A missing setting falls back to "#FFFFFF", i.e. white.
            ucpLogonPanelBackground.Color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.LogonPanelBackground, "#FFFFFF"));

            cbDisableLifeCodeChange.Checked = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.DisableNonAdministratorLifeCodeChange, "N") == "Y";

            // The fetched list gets a none entry inserted at position 0 so that "no template" can
            // be selected; DisplayMember and ValueMember are set again before binding.
            var allTemplates = BuildTemplates.GetAll(BuildTemplate.TemplateType.None, false);
            allTemplates.Insert(0, new BuildTemplate("", Constants.None, BuildTemplate.TemplateType.None));
            comboTemplates.DisplayMember = "Name";
            comboTemplates.ValueMember = "Id";
            comboTemplates.DataSource = allTemplates;
            comboTemplates.DataBind();

            var templateId = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.AllocationChassisTemplateId, 0);
            // Selects by the "Id" value member; with the default of 0 nothing is selected unless a
            // bound item has that id.
            comboTemplates.Value = templateId;
        }
        /// <summary>
        /// Shared handler for every editable control; it only marks the settings as needing a save
        /// on close.
        /// </summary>
        private void GlobalSettings_Changed(object sender, EventArgs e)
        {
            _settingsAreDirty = true;
        }
        private void bnTerminology_Click(object sender, EventArgs e)
        {
            new FormTerminology().ShowDialog();
        }
        /// <summary>
        /// The file dialog starts on the user's desktop; on OK the chosen path is saved straight
        /// away with true as the last argument, unlike the batch save, and is also shown in the
        /// text box.
        /// </summary>
        private void bnBrowseLogonImage_Click(object sender, EventArgs e)
        {
            selectImageDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (selectImageDialog.ShowDialog() == DialogResult.OK)
            {
                GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.LogonLogoImage, selectImageDialog.FileName, true);
                // Setting the text raises TextChanged, which marks the panel dirty so the path is
                // saved again with the batch on close.
                tbLogonImage.Text = selectImageDialog.FileName;
            }
        }

        private void bnUpdates_click(object sender, EventArgs e)
        {
            var updateMessage = "";
            // A result of 1 means an update is available, and updateMessage then holds what is
            // passed to Process.Start; 0 means up to date; any other result shows nothing here.
            var result = ApplicationUpdater.CheckForUpdates(FormMain.UpdateUrl, out updateMessage);
            if (result == 1)
            {
                MessageBox.Show("LifeCheck will now exit to install the upgrade", "Upgrading", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Launches the update before exiting so the installer can run once LifeCheck has
                // closed.
                Process.Start(updateMessage);
                Application.Exit();
                return;
            }

            if (result == 0)
            {
                MessageBox.Show("LifeCheck is up to date", "Up to Date", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Rebuilds the holding location tree from the holding department's locations, with
        /// top-level locations as root nodes and each one's ChildLocations as a single level of
        /// sub-nodes; each node's Tag holds its Location for the click handlers.
        /// </summary>
        private void InitialiseHoldingLocations()
        {
            LocationList holdingLocations = LocationList.GetLocations(Department.HoldingDepartment, -1).BuildTree();

            // Clearing first means each rebuild replaces the tree, and the previous selection is
            // lost.
            tvHoldingLocations.Nodes.Clear();
            foreach (var holding in holdingLocations)
            {
                var node = tvHoldingLocations.Nodes.Add();
                node.Text = holding.Name;
                node.Tag = holding;
                foreach (var child in holding.ChildLocations)
                {
                    var subNode = node.Nodes.Add();
                    subNode.Text = child.Name;
                    subNode.Tag = child;
                }
            }

            // After a rebuild the first root node is selected whenever the tree has nodes, which
            // raises AfterSelect and so resets the button states.
            if (tvHoldingLocations.Nodes.Count != 0 && tvHoldingLocations.SelectedNodes.Count == 0)
            {
                tvHoldingLocations.Nodes[0].Selected = true;
            }
        }

        /// <summary>
        /// Enables buttons to match the selection: a top-level node (ParentId 0) allows Add Child
        /// and allows Delete only when it has no sub-nodes, while a child node disables Add Child,
        /// which keeps the tree to two levels.
        /// </summary>
        private void tvHoldingLocations_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            var enabled = tvHoldingLocations.SelectedNodes.Count != 0;
            if (enabled)
            {
                if (((Location)tvHoldingLocations.SelectedNodes[0].Tag).ParentId == 0)
                {
                    bnAddLocation.Enabled = bnAddChild.Enabled = true;
                    bnDeleteLocation.Enabled = (!tvHoldingLocations.SelectedNodes[0].HasNodes); // Cannot delete if has children!
                }
                else
                {
                    bnAddLocation.Enabled = true;
                    bnAddChild.Enabled = false;
                    bnDeleteLocation.Enabled = true;
                }
                // Only reached when a node is selected, so this always enables Edit.
                bnEditLocation.Enabled = enabled;
            }
            else
            {
                bnAddLocation.Enabled = true;
                bnAddChild.Enabled = false;
                bnDeleteLocation.Enabled = false;
            }
        }

        /// <summary>
        /// Double-clicking the tree performs the same edit as the Edit button, including its guard
        /// for an empty selection.
        /// </summary>
        private void tvHoldingLocations_DoubleClick(object sender, EventArgs e)
        {
            bnEditLocation_Click(sender, e);
        }

        private void bnAddLocation_Click(object sender, EventArgs e)
        {
            // Both arguments null opens the dialog for a new top-level location.
            var form = new FormHoldingAreaLocation(null, null);
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // After a successful dialog the cached tables are refreshed and the tree rebuilt; a
            // cancelled dialog changes nothing.
            GlobalSettings.Instance.RefreshCachedTables();
            InitialiseHoldingLocations();
        }

        private void bnAddChild_Click(object sender, EventArgs e)
        {
            // Passes the selected node's Location as the first argument, the parent of the new
            // child; the button is only enabled by AfterSelect when a top-level node is selected.
            var form = new FormHoldingAreaLocation((Location)tvHoldingLocations.SelectedNodes[0].Tag, null);
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            GlobalSettings.Instance.RefreshCachedTables();
            InitialiseHoldingLocations();
        }

        private void bnEditLocation_Click(object sender, EventArgs e)
        {
            if (tvHoldingLocations.SelectedNodes.Count == 0)
                return;

            var location = (Location)tvHoldingLocations.SelectedNodes[0].Tag;
            // The selected location goes in as the second argument, so the dialog edits it rather
            // than creating a child.
            var form = new FormHoldingAreaLocation(null, location);
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            GlobalSettings.Instance.RefreshCachedTables();
            InitialiseHoldingLocations();
        }

        private void bnDeleteLocation_Click(object sender, EventArgs e)
        {
            if (tvHoldingLocations.SelectedNodes.Count == 0)
                return;

            var l = (Location)tvHoldingLocations.SelectedNodes[0].Tag;

            // Nodes.Count counts only root nodes, so with three top-level locations any node may
            // be deleted, but with two the delete is refused, even when the selected node is a
            // child.
            if (tvHoldingLocations.Nodes.Count <= 2)
            {
                MessageBox.Show("You cannot delete the last 2 Holding Area Locations", "Delete Fail");
                return;
            }
            // A location that still holds components is refused before any confirmation is shown.
            if (l.ComponentCount() != 0)
            {
                MessageBox.Show("This location cannot be deleted as it contains components", "Delete Fail");
                return;
            }
            // Only Yes goes ahead; No and Cancel both leave the location in place.
            if (MessageBox.Show("Are you sure that you want to delete this location?", Resources.ConfirmDelete, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // After the delete the cached tables are refreshed and the tree rebuilt, which
            // reselects the first root node.
            l.Delete();
            GlobalSettings.Instance.RefreshCachedTables();
            InitialiseHoldingLocations();
        }
        /// <summary>
        /// Opens the UIIL settings dialog modally; the button is hidden by the constructor for Web
        /// API use or for users without UIIL access.
        /// </summary>
        private void bnUIIL_Click(object sender, EventArgs e)
        {
            new FormUiilSetup().ShowDialog();
        }

        /// <summary>
        /// Opens the run sheet options dialog modally; nothing on this panel is refreshed
        /// afterwards.
        /// </summary>
        private void bnRunSheetSettings_Click(object sender, EventArgs e)
        {
            var form = new FormRunSheetOptions();
            form.ShowDialog();
        }
    }
}
