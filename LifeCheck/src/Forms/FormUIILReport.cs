/*
 * Collects a revision, a new sheet name, an event and a session, then adds a UIIL worksheet to an
 * existing Excel workbook whose path comes from a setting. On load, the form fills its combos from
 * settings and lists. It rebuilds the wheel-set tree whenever the event box loses focus. Clicking
 * generate runs a chain of checks in GenerateUiilReport and hands the loaded workbook to a
 * UIILReport. On success, its completion callback Uiil_OnCompleted saves the workbook, records
 * settings and a submission, then closes the form. The callback reads _uiilSourceFile and
 * _workbook, which GenerateUiilReport sets first, so it relies on that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using CALDARIO.Common;
using Infragistics.Win;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinTree;


namespace CALDARIO.LifeCheck.Forms {
 public partial class FormUiilReport : ShadedForm {

  /// <summary>
  /// Set by GenerateUiilReport and read by Uiil_OnCompleted to build the output path.
  /// </summary>
  private string _uiilSourceFile;
  /// <summary>
  /// Loaded in GenerateUiilReport, passed to the report, and saved by the completion callback.
  /// </summary>
  private Workbook _workbook;
  /// <summary>
  /// Kept so the callback can read the added and total line counts for the success message.
  /// </summary>
  private UIILReport _uiilReport;

  public FormUiilReport() {
   InitializeComponent();
  }

  private void FormUiilReport_Load(object sender, EventArgs e) {
   // Defaults to "0" when no revision has been stored; the stored value is only updated after a
   // non-draft report.
   tbRevision.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_LastRevision, "0");
   comboReportType.Value = 0;
   comboEventName.DataSource = EventNames.GetAll();
   // When the setting is "Y" the event must come from the list, so the first event is preselected
   // if any exist; otherwise free text is allowed.
   if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.ForceEventNameSelection, "N") == "Y") {
    comboEventName.DropDownStyle = DropDownStyle.DropDownList;
    if (comboEventName.Items.Count > 0) {
     comboEventName.SelectedIndex = 0;
    }
   } else {
    comboEventName.DropDownStyle = DropDownStyle.DropDown;
   }
   // Builds the tree for the event chosen above; later changes rebuild it only when the event box
   // loses focus.
   UpdateWheelsUsed();
   SessionList sessions = SessionList.GetAll();
   // The "<Select>" placeholder sits at index 0, and UpdateReportButton treats index 0 as no session
   // chosen.
   sessions.Insert(0, new Session("<Select>", 0.0f, 0));
   comboSessions.DataSource = sessions;
   comboSessions.SelectedIndex = 0;

   cbIncludeWheels.Checked = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_IncludeWheels, "Y") == "Y";

   LocationList chassisList = new LocationList();
    // With explicit selection on, the list shows chassis from LocationList.GetChassis; otherwise
    // it holds a single "<All>" entry with id 0.
    if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UiilExplicitSelection, true) == true)
    {
      chassisList = LocationList.GetChassis(null, null, false, null, -1, true);
    }
    else {
      chassisList.Add(new Location(0, "<All>"));
    }
    lbChassis.DataSource = chassisList;
    lbChassis.DisplayMember = "Name";
    lbChassis.ValueMember = "Id";

    upbProgress.Minimum = 0;
    upbProgress.Value = 0;
    upbProgress.PercentFormat = "P0";
    // Marquee style animates without a value; the bar stays hidden until generate is clicked.
    upbProgress.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Marquee;
    upbProgress.TextVisible = true;
  }

  /// <summary>
  /// Shared by the report type, sheet name, event, session and revision controls.
  /// </summary>
  private void formentry_TextChanged(object sender, EventArgs e) {
   UpdateReportButton();
  }

  private void cbIncludeWheels_CheckedChanged(object sender, EventArgs e) {
   // Stores the choice as a setting, which the load handler reads back; unchecking disables the
   // tree rather than clearing it.
   GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_IncludeWheels, cbIncludeWheels.Checked ? "Y" : "N");
   tvWheelSetsUsed.Enabled = cbIncludeWheels.Checked;
  }

  private void comboEventName_Leave(object sender, EventArgs e) {
   UpdateWheelsUsed();
  }


  /// <summary>
  /// Only histories with ParentId 0 and a component become root nodes; no child nodes are added
  /// here.
  /// </summary>
  private void UpdateWheelsUsed() {
    WheelHistories wheelHistories = WheelHistories.GetForEvent(comboEventName.Text, string.Empty);
    tvWheelSetsUsed.Nodes.Clear();
    foreach (WheelHistory wheelHistory in wheelHistories) {
      if (wheelHistory.ParentId == 0 && wheelHistory.Component != null) {
        AddToUsedWheelSets(null, wheelHistory, wheelHistory.Component, wheelHistory.ChassisHistory, wheelHistory.DistanceRun);
      }
    }
  }

  /// <summary>
  /// Adds one row under parentNode, or at the root when it is null, with the history in Tag; wheel
  /// sets get an expansion indicator checked on expand, other parts none.
  /// </summary>
  private UltraTreeNode AddToUsedWheelSets(UltraTreeNode parentNode, WheelHistory wheelHistory, Component component, ChassisHistory session, double distance) {
    UltraTreeNode node;
    if (parentNode == null) {
      node = tvWheelSetsUsed.Nodes.Add();
    } else {
      node = parentNode.Nodes.Add();
    }
    node.Tag = wheelHistory;
    node.Cells["Part Number"].Value = component.PartNumber;
    node.Cells["Part Number"].Appearance.Image = PartIcon.GetIconForComponent(component);
    node.Cells["Session"].Value = session.SessionName;
    node.Cells["Life Code"].Value = component.LifeCode;
    node.Override.ShowExpansionIndicator = component.Part.IsWheelSet ? ShowExpansionIndicator.CheckOnExpand : ShowExpansionIndicator.Never;
    return node;
  }

  /// <summary>
  /// Unlike UpdateWheelsUsed, takes every history with a component whatever its ParentId, so child
  /// components are included too.
  /// </summary>
  private ComponentList GetWheelsUsedInEvent() {
    ComponentList workingList = new ComponentList();
    WheelHistories wheels = WheelHistories.GetForEvent(comboEventName.Text, "");
    foreach (WheelHistory wheelHistory in wheels) {
      if (wheelHistory.Component != null) {
        workingList.Add(wheelHistory.Component);
      }
    }
    return workingList;
  }

  /// <summary>
  /// Index 0 of comboSessions is the placeholder, so the button stays off until a real session is
  /// picked; the report type is not part of the test.
  /// </summary>
  private void UpdateReportButton() {
   bnReport.Enabled = (
    tbRevision.Text !="" &&
    tbSheetName.Text !="" &&
    comboEventName.Text != "" &&
    comboSessions.SelectedIndex != 0);
  }

  private void bnGenerate_Click(object sender, EventArgs e) {
   // Re-enabled either by the catch below or by the completion callback.
   bnReport.Enabled = false;
  upbProgress.Visible = true;
    try {
      GenerateUiilReport();
    } catch (Exception ex) {
      // Every validation failure in GenerateUiilReport arrives here as an exception whose message
      // is shown.
      MessageBox.Show(ex.Message);
      bnReport.Enabled = true;
    }
  }


  private void GenerateUiilReport() {

   // Each check throws on failure, so the report only starts once the source setting, folder write
   // access, template, workbook with a sheet and unused sheet name all pass, in that order.
   _uiilSourceFile = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_SourceFile, "");
   if (_uiilSourceFile == "") {
    throw new Exception("The UIIL Source File has not been defined");
   }

   string uiilFolder = Path.GetDirectoryName(_uiilSourceFile);

   try {
    // Probes write access by creating a randomly named file that is deleted when the handle
    // closes, so nothing is left behind.
    using (File.Create(Path.Combine(uiilFolder, Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose)) { }
   } catch (Exception ex) {
    throw new Exception("Cannot write to the UIIL folder " + uiilFolder + ".  Reason: " + ex.Message + "\n\nPlease correct and try again.");
   }

   string templateFile = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_TemplateLayout, "");
   if (templateFile == "") {
    throw new Exception("The Template File has not been defined");
   }

   if (!File.Exists(templateFile)) {
    throw new Exception("The specified UIIL template Layout file [" + templateFile + "] Could not be found.");
   }

   try {
    _workbook = Workbook.Load(_uiilSourceFile);
   } catch (Exception ex) {
    throw new Exception("Failed to read the UIIL Source file [" + _uiilSourceFile + "].  Reason: " + ex.Message);
   }

   if (_workbook.Worksheets.Count == 0) {
    throw new Exception("There must be at least 1 worksheet in the workbook '" + _uiilSourceFile + "].");
   }

   // Comparison is exact and case-sensitive, so "Rev A" and "rev a" count as different names here.
   foreach (Worksheet worksheet in _workbook.Worksheets) {
    if (tbSheetName.Text == worksheet.Name)
    {
     throw new Exception("There is already a Worksheet with this name ('" + tbSheetName.Text + "'), Worksheets must have unique names.");
    }
   }

   string revision = tbRevision.Text;
   ComponentList uiilComponents = ComponentList.PopulateUIIL();

   if (cbIncludeWheels.Checked) {
    ComponentList wheelList = GetWheelsUsedInEvent();
    // With no wheels found the user must confirm; No is the default button and stops before any
    // report is made.
    if ((wheelList.Count == 0) && (MessageBox.Show("There are no wheels allocated to the selected event, do you want to continue?", "No Wheels", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)) {
     return;
    }
    uiilComponents.AddRange(wheelList);
   }

   Cursor.Current = Cursors.WaitCursor;
    _uiilReport = new UIILReport(templateFile);
    // Attached before GenerateReport so a completion raised during that call is still received.
    _uiilReport.OnCompleted += Uiil_OnCompleted;
   _uiilReport.GenerateReport(_workbook, tbSheetName.Text, upbProgress, uiilComponents, GlobalSettings.Instance.LoggedInUser.Name, revision);
  }

  void Uiil_OnCompleted(bool status) {

    bnReport.Enabled = true;
   // On failure the form stays open with the button enabled so the user can retry.
   if (!status) {
    MessageBox.Show("Failed to generate the UIIL Report.", "Report Failed");
    return;
   }
   string fileName;
   // Draft picks the first unused name: for Source.xlsx it tries Source_DRAFT.xlsx, then
   // Source_DRAFT_1.xlsx, Source_DRAFT_2.xlsx and so on; Revision overwrites the source file
   // itself.
   if (comboReportType.SelectedIndex == 0) {
    int i = 0;
    do {
     if (i == 0) {
      fileName = Path.Combine(Path.GetDirectoryName(_uiilSourceFile),Path.GetFileNameWithoutExtension(_uiilSourceFile)) + "_DRAFT" + Path.GetExtension(_uiilSourceFile);
     } else {
      fileName = Path.Combine(Path.GetDirectoryName(_uiilSourceFile), Path.GetFileNameWithoutExtension(_uiilSourceFile)) + "_DRAFT_" + i.ToString() + Path.GetExtension(_uiilSourceFile);
     }
     i++;
    } while (File.Exists(fileName));
   } else {
    fileName = _uiilSourceFile;
   }

   try {
    _workbook.Save(fileName);
   } catch (Exception ex) {
    MessageBox.Show("Failed to create the output UIIL Report File [" + fileName + "].  The error was " + ex.Message, "Report Failed");
    return;
   }

   MessageBox.Show(string.Format("UIIL Report File Created as [{0}].\n\n{1} Line(s) were added to the UIIL.\n\nThe UIIL now contains {2} Lines", fileName, _uiilReport.UIILLinesAdded, _uiilReport.UIILLineCount), "Success");

   if (comboReportType.SelectedIndex == 1)  //Only do this if its not a draft
   {
    GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_LastRevision, tbRevision.Text);
    GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_LastRevisionDate, DateTime.Today);
    GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_LastRevisionUser, GlobalSettings.Instance.LoggedInUser.Name);
    GlobalSettings.Instance.LifeCheckSettings.UpdateSettings();
   }

   // Written for drafts and revisions alike, using the display text of the chosen report type and
   // session.
   UiilSubmission uiil = new UiilSubmission() {
    UiilType = comboReportType.SelectedItem.DisplayText,
    CreatedBy = GlobalSettings.Instance.LoggedInUser.Name,
    CreatedDate = DateTime.Now,
    Revision = tbRevision.Text,
    FileName = fileName,
    SheetName = tbSheetName.Text,
    SessionName = comboSessions.SelectedItem.DisplayText,
    EventName = comboEventName.Text
   };

   uiil.Add();

   uiil.View();

   this.Close();
   DialogResult = DialogResult.OK;
  }
 }
}
