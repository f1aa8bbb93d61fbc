/*
 * Shows and edits one life-tracked component in a tabbed properties dialog. The constructor stores
 * the component, and the Load handler then sets up the form in order. It reads the limit labels
 * from settings, binds the status list and shows or hides options by product key. It loads the
 * lookup lists and then calls DisplayComponent, which fills the header fields and runs each tab
 * initializer. DisplayComponent also picks the starting tab, overlays read-only pages for
 * read-only users and binds the owner-department and team combos. Closing the form saves the
 * history grid's column widths.
 */
using System;
using System.Web.Script.Serialization;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Globalization;
using System.Windows.Forms;
using CALDARIO.Common;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinCalcManager;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;

namespace CALDARIO.LifeCheck {
    /// <summary>
    /// Summary description for FormComponentProperties.
    /// </summary>
    public partial class FormComponentProperties : FormSizedShaded {
        /// <summary>
        /// Starting tabs a caller can request through InitialTab. There is no entry for the
        /// calibrations, extension or faults tabs, so those can never be the first tab shown.
        /// </summary>
        public enum Tabs {
            General,
            Checks,
            Documents,
            History,
            Notes
        }
        /// <summary>
        /// Defaults to General. DisplayComponent reads it once during Load, so InitialTab must be
        /// set before the form is shown for the choice to take effect.
        /// </summary>
        private Tabs _initialTab = Tabs.General;
        private global::CALDARIO.LifeCheck.Component _component;

        /// <summary>
        /// Filled in Load before DisplayComponent runs, together with _calibrationValues and
        /// _listExtensions.
        /// </summary>
        private CheckNameList checks = null;
        private ComponentExtensionList _listExtensions = null;
        private CalibrationValueList _calibrationValues = null;
        private ComponentHistoryList _componentHistory = null;

        /// <summary>
        /// Captions for the two limit types, read from settings in Load with the library defaults
        /// as fallback, and used to build the limit label texts.
        /// </summary>
        private string _limit1Name;
        private string _limit2Name;

        private System.ComponentModel.IContainer components = null;
        private UltraTabControl ultraTabControl1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl utpcLifeValues;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl utpcHistory;
        private System.Windows.Forms.CheckBox cbAccident;
        private System.Windows.Forms.TextBox tbDateAdded;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbIssueNumber;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbBatchNumber;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.Misc.UltraButton bnCancel;
        private Infragistics.Win.Misc.UltraButton bnOk;
        private System.Windows.Forms.TextBox tbLifeCode;
        private System.Windows.Forms.Label label3;
        private UltraTabPageControl utpcChecks;
        private UltraTabPageControl utpcDocuments;
        private UltraTabPageControl utpcNotes;
        private NotesControl notesControl1;
        private DocumentsControl documentsControl1;
        private System.Windows.Forms.TextBox tbPartNumber;
        private System.Windows.Forms.Label lblPartNumber;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridHistory;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource dsHistory;
        private System.Windows.Forms.ContextMenuStrip cmsHistory;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportExcel;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportPDF;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportXPS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem addSessionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeSessionToolStripMenuItem;
        private System.Windows.Forms.Panel panelTargetTop;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteHistoryBaseDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.TextBox tbLocation;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.TextBox tbDistanceShown;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private Infragistics.Win.Misc.UltraButton bnRemoveSession;
        private Infragistics.Win.Misc.UltraButton bnAddSession;
        private System.Windows.Forms.Label lblSundryCount;
        private System.Windows.Forms.NumericUpDown nupSundryCount;
        private Infragistics.Win.Misc.UltraButton bnPart;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbPartImage;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ddlStatus;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.Misc.UltraButton bnTechnicalDrawing;
        private UltraTabPageControl utpcCalibrations;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridCalibrationValues;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsCalibrations;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboCalibrations;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraButton bnCalibrationDelete;
        private Infragistics.Win.Misc.UltraButton bnCalibrationAdd;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Infragistics.Win.Misc.UltraButton bnCalibrationEdit;
        private System.Windows.Forms.ContextMenuStrip cmsCalibrations;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiCalibrationsExportExcel;
        private System.Windows.Forms.ToolStripMenuItem tsmiCalibrationsExportPdf;
        private System.Windows.Forms.ToolStripMenuItem tsmiCalibrationsExportXps;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiCalibrationsEditValue;
        private System.Windows.Forms.ToolStripMenuItem tsmiCalibrationsAddValue;
        private System.Windows.Forms.ToolStripMenuItem tsmiCalibrationsDeleteValue;
        private System.Windows.Forms.ToolStripMenuItem tsmiCalibrationsGraph;
        private Infragistics.Win.Misc.UltraButton bnCalibrationGraph;
        private System.Windows.Forms.Panel panelCalibrations;
        private Infragistics.Win.Misc.UltraButton bnCalibrationUpdateLimits;
        private Infragistics.Win.Misc.UltraLabel lblUnits;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel lblMaximum;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel lblMinimum;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraButton bnPartsCatalogue;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tbClass;
        private CALDARIO.Common.NumericTextBox ntbWeight;
        private System.Windows.Forms.Label label10;
        private Infragistics.Win.Misc.UltraLabel lblCarriedForward;
        private Infragistics.Win.Misc.UltraButton bnExport;
        private System.Windows.Forms.TextBox tbBarcode;
        private System.Windows.Forms.Label lblBarcode;
        private Infragistics.Win.Misc.UltraButton bnNextComponent;
        private Infragistics.Win.Misc.UltraButton bnPrevComponent;
        private System.Windows.Forms.Label label27;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceUnitPrice;
        private UltraTabPageControl utpcExtensionFields;
        private Infragistics.Win.Misc.UltraGroupBox ugbExtensionFields;
        private System.Windows.Forms.Label lblComponentExtensions;
        protected System.Windows.Forms.Label lblPartImage;
        private System.Windows.Forms.TextBox tbAdditionalInformation;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ToolStripMenuItem tsmiServiceSheet;
        private Infragistics.Win.Misc.UltraButton bnServiceSheets;
        private System.Windows.Forms.Label lblNoChecks;
        private CALDARIO.Common.NumericTextBox ntbTime1LimitHours;
        private CALDARIO.Common.NumericTextBox ntbTime1LeftMinutes;
        private System.Windows.Forms.Label lblTime1Limit;
        private System.Windows.Forms.Label lblTime2Limit;
        private CALDARIO.Common.NumericTextBox ntbTime2LeftMinutes;
        private CALDARIO.Common.NumericTextBox ntbTime2LimitHours;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblTestTimeUnitsHours;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lblRaceTimeUnitsHours;
        private System.Windows.Forms.Label label23;
        private CALDARIO.Common.NumericTextBox ntbTime2LimitMinutes;
        private System.Windows.Forms.Label lblTestTimeUnitsMinutes;
        private CALDARIO.Common.NumericTextBox ntbTime1LimitMinutes;
        private System.Windows.Forms.Label lblTime1Left;
        private System.Windows.Forms.Label lblRaceTimeUnitsMinutes;
        private System.Windows.Forms.Label lblTime2Left;
        private CALDARIO.Common.NumericTextBox ntbTime1LeftHours;
        private CALDARIO.Common.NumericTextBox ntbTime2LeftHours;
        private System.Windows.Forms.Label label24;
        private CALDARIO.Common.NumericTextBox ntbTime2Minutes;
        private System.Windows.Forms.Label label25;
        private CALDARIO.Common.NumericTextBox ntbTime2Hours;
        private System.Windows.Forms.Label lblTime2Run;
        private System.Windows.Forms.Label label21;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo dtpExpiryDate;
        private System.Windows.Forms.Label lblExpiryDate;
        private CALDARIO.Common.NumericTextBox ntbTime1Minutes;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label20;
        private CALDARIO.Common.NumericTextBox ntbRun;
        private CALDARIO.Common.NumericTextBox ntbTime1Hours;
        private System.Windows.Forms.Label labelRunFactored;
        private System.Windows.Forms.Label lblTime1;
        private CALDARIO.Common.NumericTextBox ntbFactored;
        private Infragistics.Win.Misc.UltraButton bnUnlock;
        private System.Windows.Forms.Panel panelLifeValues;
        private CALDARIO.Common.NumericTextBox ntbFactoredRaceLimit;
        private System.Windows.Forms.Label label8;
        private CALDARIO.Common.NumericTextBox ntbLimit1Limit;
        private CALDARIO.Common.NumericTextBox ntbLimit2Left;
        private System.Windows.Forms.NumericUpDown nupStarts;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblLimit2Left;
        private CALDARIO.Common.NumericTextBox ntbLimit2Limit;
        private CALDARIO.Common.NumericTextBox ntbLimit1Left;
        private System.Windows.Forms.Label lblLimit2Limit;
        private System.Windows.Forms.Label lblLimit1Left;
        private System.Windows.Forms.Label lblLimit1Limit;
        private System.Windows.Forms.Label lblTime2;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbParentAssembly;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboOwnerDepartment;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lblMessage;
        private UltraTabPageControl utpcFaults;
        private CALDARIO.LifeCheck.UserControls.FaultsGridUserControl faultsGridUserControl1;
        private System.Windows.Forms.Panel panelFaultsTop;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ullFaultTrackingLicense;
        private System.Windows.Forms.ToolStripMenuItem tsmiGotoSessionHistory;
        private Infragistics.Win.UltraWinCalcManager.UltraCalcManager ultraCalcManager1;
        private CALDARIO.Common.NumericTextBox ntbFactoredRaceLeft;
        private System.Windows.Forms.Label label12;
        private Infragistics.Win.Misc.UltraButton bnDocuments;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboTeam;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblUsageData;
        private UltraTabPageControl utpcGeneral;
        private System.Windows.Forms.CheckBox cbSingleUse;
        private System.Windows.Forms.CheckBox cbNonLifedPart;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboDirection;
        private System.Windows.Forms.Label lblDirection;
        private System.Windows.Forms.ToolStripMenuItem csmiCopy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.TextBox tbUiilNotes;
        private System.Windows.Forms.Label lblUiilNotes;
        private System.Windows.Forms.Panel panelCycles;
        private System.Windows.Forms.NumericUpDown nupCycles;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Only the constructor assigns _component. Every later step of the form reads the
        /// component through that field.
        /// </summary>
        public FormComponentProperties(global::CALDARIO.LifeCheck.Component component) {
            _component = component;
            InitializeComponent();
        }

        private void FormComponentProperties_Load(object sender, System.EventArgs e) {
            // The wait cursor covers the whole setup, including the database lists and
            // DisplayComponent, and is released when the using block ends.
            using (new CALDARIO.Common.WaitCursor()) {
                // Set the settings names.
                LifeCheckSettings settings = CALDARIO.LifeCheck.GlobalSettings.Instance.LifeCheckSettings;
                // GetSetting returns the stored label or the given default name, so the two limit
                // captions always have text.
                _limit1Name = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name);
                _limit2Name = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name);
                lblLimit1Limit.Text = _limit1Name + " Limit : ";
                lblLimit2Limit.Text = _limit2Name + " Limit : ";

                // Status
                ddlStatus.Items.Clear();
                // Items are cleared before binding so the combo lists only the bound statuses.
                // InitializeGeneralTab later selects one by its displayed Name, which only works
                // because this binding happens first.
                ddlStatus.DataSource = GlobalSettings.Instance.ComponentStatuses;
                ddlStatus.DisplayMember = "Name";
                ddlStatus.ValueMember = "Id";

                LifeCheckProductKey key = GlobalSettings.Instance.ProductKey;

                //Accident
                cbAccident.Visible = key.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.AccidentDamageRecording);

                // The second limit's labels and boxes are shown whatever the settings say.
                lblLimit2Left.Visible = lblLimit2Limit.Visible = ntbLimit2Left.Visible = ntbLimit2Limit.Visible = true;


                // The unlock button is only ever made visible here, for users who can add
                // sessions. Otherwise it keeps its initial visibility.
                if (GlobalSettings.Instance.LoggedInUser.CanAddSessions) {
                    bnUnlock.Visible = true;
                }

                // Show the part image.
                string imageName = _component.Part.ImagePath;
                // An empty image path means there is no picture. The image box is cleared and the
                // "no image" label shown instead. Any other path is loaded from disk with
                // Image.FromFile.
                if (imageName == "") {
                    pbPartImage.Image = null;
                } else {
                    pbPartImage.Image = Image.FromFile(imageName);
                }
                lblPartImage.Visible = (imageName == "");

                // Show technical drawing button
                bnTechnicalDrawing.Visible = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DrawingsFolder, "") != "";
                bnPartsCatalogue.Visible = false;

                // Show the component extensions tab.
                this.ultraTabControl1.Tabs["Extension"].Visible = key.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.ComponentExtensionFields);

                // Calibrations
                this.ultraTabControl1.Tabs["Calibrations"].Visible = key.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.CalibrationRecording);

                // Sort the components by life code.
                _component.Part.Components.Sort(delegate (CALDARIO.LifeCheck.Component c1, CALDARIO.LifeCheck.Component c2) { return c1.LifeCode.CompareTo(c2.LifeCode); });

                // Get the checks
                checks = CheckNameList.GetAll();

                // Get the known calibration values.
                _calibrationValues = new CalibrationValueList();

                // Get the component extensions.
                _listExtensions = ComponentExtensionList.GetAll();

                // Everything above must already be in place, because DisplayComponent fills the
                // fields and runs the tab initializers.
                DisplayComponent();

                // If this isn't a Life Based part, don't allow the sessions to be added.
                if (_component.PartType == Part.PARTTYPE.FlightHours || _component.PartType == Part.PARTTYPE.Time) {
                    bnRemoveSession.Visible = bnAddSession.Visible = false;
                }

                // ActiveControl is assigned last, so Cancel ends up as the form's active control.
                tbAdditionalInformation.Focus();
                this.ActiveControl = bnCancel;
            }
        }

        /// <summary>
        /// Write-only. It only affects the first tab if set before Load, and DisplayComponent falls
        /// back to Documents when the requested tab is hidden.
        /// </summary>
        public Tabs InitialTab { set { _initialTab = value; } }

        /// <summary>
        /// Stores the history grid's column widths when the dialog closes.
        /// </summary>
        private void FormComponentProperties_FormClosing(object sender, FormClosingEventArgs e) {
            // Save the print column widths.
            WindowSizes.SaveGridColumnSizes(gridHistory);
        }

        #region MakeReadOnly
        /// <summary>
        /// Puts the whole dialog into view-only mode. It is called from DisplayComponent after
        /// every tab has been initialized, so the overlays cover pages that are already filled.
        /// </summary>
        private void MakeReadOnly() {
            // Only the form's direct child controls are visited. Anything other than the tab
            // control and top-level UltraButtons is disabled, which keeps the OK and Cancel
            // buttons clickable. Controls inside tab pages are not reached by this loop, which is
            // why each page gets an overlay below.
            foreach (Control c in this.Controls) {
                //Disable all controls except the OK/Cancel buttons.
                if (!(c is UltraTabControl || c is UltraButton)) {
                    c.Enabled = false;
                }
            }

            // Add an alpha panel to the life check tab.
            AlphaPanel alpha = new AlphaPanel();
            alpha.Dock = DockStyle.Fill;
            utpcLifeValues.Controls.Add(alpha);
            alpha.BringToFront();

            // Add an alpha panel to the general tab.
            alpha = new AlphaPanel();
            alpha.Dock = DockStyle.Fill;
            utpcGeneral.Controls.Add(alpha);
            alpha.BringToFront();

            // Add an alpha panel to the checks tab.
            alpha = new AlphaPanel();
            alpha.Dock = DockStyle.Fill;
            utpcChecks.Controls.Add(alpha);
            alpha.BringToFront();

            // Add an alpha panel to the component extensions tab.
            alpha = new AlphaPanel();
            alpha.Dock = DockStyle.Fill;
            utpcExtensionFields.Controls.Add(alpha);
            alpha.BringToFront();

            // Disable editing on the documents and notes tabs.
            documentsControl1.AllowEditing = false;
            notesControl1.AllowEditing = false;

            // Add the alpha panel to the calibrations tab.
            alpha = new AlphaPanel();
            alpha.Dock = DockStyle.Fill;
            utpcCalibrations.Controls.Add(alpha);
            alpha.BringToFront();

            // Add the alpha panel to the faults tab.
            alpha = new AlphaPanel();
            alpha.Dock = DockStyle.Fill;
            utpcFaults.Controls.Add(alpha);
            alpha.BringToFront();

            // Disable the calibrations context menu
            cmsCalibrations.Enabled = false;

            // Disable the history context menu
            cmsHistory.Enabled = false;

            // Disable the add and remove session buttons.
            bnAddSession.Enabled = false;
            bnRemoveSession.Enabled = false;

            // Only allow this screen to be closed.
            bnOk.Visible = false;
            bnCancel.Text = "&Close";
        }
        #endregion

        #region DisplayComponent

        /// <summary>
        /// Fills the header fields from _component, applies the rules about locks and permissions,
        /// runs each tab initializer, selects the starting tab, switches to read-only when needed
        /// and finally binds the department and team combos.
        /// </summary>
        private void DisplayComponent() {
            this.Text = "Component Properties for  : " + _component.Part.PartNumber + " [ " + _component.DisplayLifeCode + " ]";

            // A retired part takes precedence. Its part number is shown white on red with a
            // retired banner, and the lock banner is then never shown, even if the component is
            // locked.
            if (_component.Part.IsRetired) {
                tbPartNumber.BackColor = lblPartNumber.BackColor = Color.Red;
                tbPartNumber.ForeColor = lblPartNumber.ForeColor = Color.White;
                this.lblMessage.Text = "THIS PART HAS BEEN RETIRED";
                this.lblMessage.Visible = true;
            } else {
                if (_component.IsLocked) {
                    // The banner names the department that holds the lock, looked up by
                    // LockDepartmentId.
                    this.lblMessage.Text = "ASSEMBLY LOCKED BY " + Department.GetDepartment(_component.LockDepartmentId).Name;
                    this.lblMessage.Visible = true;
                }
            }

            tbPartNumber.Text = _component.Part.PartNumber;
            tbDescription.Text = _component.Part.Description;
            tbBatchNumber.Text = _component.BatchNumber;
            tbIssueNumber.Text = _component.IssueNumber;
            cbAccident.Checked = _component.Accident;
            // The date is formatted with the invariant culture, so it looks the same whatever the
            // user's regional settings are.
            tbDateAdded.Text = _component.DateAdded.ToString(CultureInfo.InvariantCulture);
            tbLifeCode.Text = _component.DisplayLifeCode;
            // Parts of type Other get the whole tab control disabled, along with the life code and
            // accident fields.
            if (_component.PartType == Part.PARTTYPE.Other) {
                this.ultraTabControl1.Enabled = false;
                this.tbLifeCode.Enabled = false;
                this.cbAccident.Enabled = false;
            }


            // The life code is locked only when all three hold: the component is saved (Id not
            // zero), the user is not an administrator, and the setting is exactly "Y". A new
            // component with Id 0 always keeps it editable.
            if ((_component.Id != 0) && (GlobalSettings.Instance.LoggedInUser.IsAdministrator == false) && (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DisableNonAdministratorLifeCodeChange, "N") == "Y")) {
                tbLifeCode.Enabled = false;
            }

            tbLocation.Text = _component.Location.FullNameIncludingDepartment;
            // A PartClassID of 0 shows "None" rather than reading PartClass. A ParentId of 0
            // likewise shows "-"; otherwise the text is the parent's part number followed by its
            // life code in brackets.
            tbClass.Text = (_component.Part.PartClassID == 0 ? "None" : _component.Part.PartClass.FullName);
            tbBarcode.Text = _component.Barcode;
            tbAdditionalInformation.Text = _component.FreeNotes;
            tbParentAssembly.Text = (_component.ParentId == 0 ? "-" : _component.ParentComponent.Part.PartNumber + " [ " + _component.ParentComponent.DisplayLifeCode + " ]");
            // The checkbox is the inverse of the part's Lifed flag.
            cbNonLifedPart.Checked = !_component.Part.Lifed;
            cbSingleUse.Checked = _component.Part.SingleUse;
            if (_component.Part.Directional) {
                // With no recorded direction change, the change distance counts as 0.
                ChassisHistory chassisHistory = _component.GetLastDirectionChange;
                double changeDistance = chassisHistory != null ? chassisHistory.Distance : 0;
                // The lock only takes effect once the component has run past its last direction
                // change. Locked with a change at 120 and DistanceRun 120 leaves the combo
                // enabled; DistanceRun 150 disables it.
                bool directionLocked = _component.DirectionLocked && (changeDistance != _component.DistanceRun);
                comboDirection.Enabled = !directionLocked;
                // None is offered only when it is the current direction, or when the component is
                // neither on a chassis nor direction-locked, so a fitted or locked component
                // cannot be reset to None.
                if (_component.CurrentDirection == Component.Direction.None || ((!_component.Location.IsChassis && !_component.DirectionLocked))) {
                    comboDirection.Items.Add(Component.Direction.None, Component.Directions[(int)Component.Direction.None]);
                }
                comboDirection.Items.Add(Component.Direction.Forward, Component.Directions[(int)Component.Direction.Forward]);
                comboDirection.Items.Add(Component.Direction.Reverse, Component.Directions[(int)Component.Direction.Reverse]);
                // The current direction is selected by matching its display text. Because None is
                // added only under the condition above, every current direction has a matching
                // item.
                comboDirection.SelectedIndex = comboDirection.FindStringExact(Component.Directions[(int)_component.CurrentDirection]);
                // The red background follows the stored DirectionLocked flag, even when the combo
                // is enabled because no distance has been run since the change. Light grey marks
                // an unlocked component with no direction.
                if (_component.DirectionLocked) {
                    comboDirection.Appearance.BackColor = Color.Red;
                } else if (_component.CurrentDirection == Component.Direction.None) {
                    comboDirection.Appearance.BackColor = Color.LightGray;
                }
            } else {
                lblDirection.Visible = comboDirection.Visible = false;
            }
            uceUnitPrice.Value = _component.Cost;

            // The count box is shown only for sundry units, but its value is set for every part
            // type. NumericUpDown throws if Count lies outside the control's Minimum and Maximum.
            lblSundryCount.Visible = nupSundryCount.Visible = _component.Part.PartType == Part.PARTTYPE.SundryUnit;
            nupSundryCount.Value = _component.Count;

            // Visibility of the session buttons here depends only on the user's permission. Load
            // hides them again afterwards for FlightHours and Time parts.
            bnAddSession.Visible = bnRemoveSession.Visible = GlobalSettings.Instance.LoggedInUser.CanAddSessions;

            // The barcode row is shown only when the setting is exactly "Y". Any other value, or a
            // missing setting that falls back to "N", hides it.
            lblBarcode.Visible = tbBarcode.Visible = (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DisplayBarcodeOfComponents, "N") == "Y");

            InitializeGeneralTab();
            InitializeChecksTab();
            InitializeDocumentsTab();
            InitializeNotesTab();
            InitializeHistoryTab();
            // These optional tabs are initialized only if Load left them visible, so hidden
            // options do no loading work.
            if (this.ultraTabControl1.Tabs["Calibrations"].Visible) {
                InitializeCalibrationsTab();
            }
            if (this.ultraTabControl1.Tabs["Extension"].Visible) {
                InitializeComponentExtensionsTab();
            }
            InitializeFaultTracking();

            // Goto the requested tab.
            UltraTab tab;
            // Maps the requested Tabs value to its tab key. Any value outside the enum falls back
            // to General.
            switch (_initialTab) {
                case Tabs.General:
                    tab = this.ultraTabControl1.Tabs["General"];
                    break;
                case Tabs.Checks:
                    tab = this.ultraTabControl1.Tabs["Checks"];
                    break;
                case Tabs.Documents:
                    tab = this.ultraTabControl1.Tabs["Documents"];
                    break;
                case Tabs.History:
                    tab = this.ultraTabControl1.Tabs["History"];
                    break;
                case Tabs.Notes:
                    tab = this.ultraTabControl1.Tabs["Notes"];
                    break;
                default:
                    tab = this.ultraTabControl1.Tabs["General"];
                    break;
            }
            // If the requested tab was hidden, Documents is selected instead.
            this.ultraTabControl1.SelectedTab = (tab.Visible ? tab : this.ultraTabControl1.Tabs["Documents"]);

            // Read-only mode is applied after every tab has been initialized and the starting tab
            // chosen, so the overlays go onto pages that are already filled.
            if (GlobalSettings.Instance.LoggedInUser.IsReadOnly)
                MakeReadOnly();

            Departments departments = Departments.GetDepartments(false);
            // A blank "<Select>" entry is inserted at index 0, so index 0 stands for "no owner
            // department".
            Department blank = new Department();
            blank.Name = "<Select>";
            departments.Insert(0, blank);
            // BeginUpdate and EndUpdate bracket the rebinding so the combo redraws once, after its
            // data source and selection are set.
            comboOwnerDepartment.BeginUpdate();
            comboOwnerDepartment.DataSource = departments;
            comboOwnerDepartment.DisplayMember = "Name";
            comboOwnerDepartment.ValueMember = "ID";
            //the owning department
            if (_component.OwnerDepartmentId == 0) {
                comboOwnerDepartment.SelectedIndex = 0;
            } else {
                int index = 0;
                Department department = departments.Find(_component.OwnerDepartmentId);
                if (department != null)
                    index = this.comboOwnerDepartment.FindStringExact(department.Name);
                this.comboOwnerDepartment.SelectedIndex = index == -1 ? 0 : index;
            }
            comboOwnerDepartment.EndUpdate();

            //now to teams
            Teams teamsList = Teams.GetAll();
            // A Team built from Constants.None is inserted at index 0 as the "no team" entry.
            Team blankTeam = new Team(Constants.None);
            teamsList.Insert(0, blankTeam);
            comboTeam.BeginUpdate();
            comboTeam.DataSource = teamsList;
            comboTeam.DisplayMember = "Name";
            comboTeam.ValueMember = "ID";
            // The same fallback as for departments. A TeamId of 0, an unknown id, or an unmatched
            // name selects the blank entry at index 0.
            if (_component.TeamId == 0) {
                comboTeam.SelectedIndex = 0;
            } else {
                Team team = teamsList.Find(_component.TeamId);
                int index = team == null ? -1 : this.comboTeam.FindStringExact(team.Name);
                this.comboTeam.SelectedIndex = index == -1 ? 0 : index;
            }
            comboTeam.EndUpdate();
        }
        #endregion

        #region InitializeGeneralTab

        /// <summary>
        /// Fills the General tab from _component: life values, cycles, starts, factored run,
        /// weight, duration captions, status, usage dates and the linked-program notes.
        /// </summary>
        private void InitializeGeneralTab() {
            // Life Values
            DisplayLifeValues();

            // The cycles panel is shown only for FlightHours and Time parts, the same part types
            // for which Load hides the session buttons. The cycles value is still assigned for
            // every part type and must fit the control's range.
            panelCycles.Visible = (_component.PartType == Part.PARTTYPE.FlightHours || _component.PartType == Part.PARTTYPE.Time);
            nupCycles.Value = (decimal)_component.Cycles;

            // Starts
            nupStarts.Value = _component.StartCount;

            // Factored Run
            ntbFactored.Text = CALDARIO.Common.Utility.FormatDouble(_component.WeightedDistanceRun, CALDARIO.LifeCheck.Properties.Settings.Default.DistanceDecimalPlaces);

            // Parts Catalogue
            bnPartsCatalogue.Enabled = (_component.Part.CatalogPage != 0);

            // Weight
            ntbWeight.Text = _component.Weight.ToString(CultureInfo.InvariantCulture);

            // Set the page headings.
            string time1 = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel1, "Time 1");
            string time2 = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel2, "Time 2");
            lblTime1.Text = time1;
            lblTime2.Text = time2;

            // Status
            ddlStatus.SelectedIndex = ddlStatus.FindStringExact(_component.StatusText);

            // FirstUsed is nullable. Usage text is built only when it has a value whose ticks are
            // not zero. The "On" part is added only when FirstUsedOn is non-empty, and Last Used
            // only when its ticks are not zero. Otherwise the label is cleared.
            if (_component.FirstUsed is DateTime && !_component.FirstUsed.Value.Equals(new DateTime(0))) {
                lblUsageData.Text = "First Used: " + _component.FirstUsed.Value.ToShortDateString();
                if (!string.IsNullOrEmpty(_component.FirstUsedOn)) {
                    lblUsageData.Text += "     On " + GlobalSettings.Instance.PrimaryContainerName + " " + _component.FirstUsedOn;
                }
                if (!(_component.LastUsed.Ticks == 0))
                    lblUsageData.Text += "     Last Used: " + _component.LastUsed.ToShortDateString();
            } else {
                lblUsageData.Text = "";
            }

            // The notes box and its label are shown only when the product key has the option for
            // usage information imported from linked programs, although the text is set either
            // way.
            tbUiilNotes.Visible = lblUiilNotes.Visible = GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.UsageInformationImportedFromLinkedPrograms);
            tbUiilNotes.Text = _component.UiilNotes;
        }
        #endregion

        #region TabEvents
        /// <summary>
        /// Double-clicking the part picture hands off to the part's own image viewer.
        /// </summary>
        private void pbPartImage_DoubleClick(object sender, EventArgs e) {
            _component.Part.ViewPartImage();
        }
        #endregion
    }
}
