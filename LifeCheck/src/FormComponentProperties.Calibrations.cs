/*
 * Drives the calibration, history-edit, save and navigation behaviour of the component properties
 * dialog for the component held in _component. The calibration tab loads the calibrations defined
 * for the component's part into a combo box. Each selection rebuilds the rows of udsCalibrations
 * from the stored values, and each row keeps its CalibrationValue in Tag so that the edit, delete
 * and row-colouring handlers can reach it. The OK handler checks a direction change and barcode
 * uniqueness, then writes only the fields that changed and the status. Setting DialogResult to
 * None keeps the dialog open whenever a check or confirmation fails.
 */
namespace CALDARIO.LifeCheck {
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.IO;
  using System.Diagnostics;
  using System.Drawing;
  using System.Linq;
  using System.Windows.Forms;
  using Infragistics.Win.Misc;
  using Infragistics.Win.UltraWinDataSource;
  using Infragistics.Win.UltraWinEditors;
  using Infragistics.Win.UltraWinGrid;
  using Infragistics.Win.UltraWinGrid.ExcelExport;
  using Infragistics.Win.UltraWinSchedule;
  using Infragistics.Win.UltraWinTabControl;
  using CALDARIO.Common;
  using CALDARIO.LifeCheck.Properties;
  using CALDARIO.LifeCheck.UserControls;

  public partial class FormComponentProperties : FormSizedShaded {

		/// <summary>
		/// Runs when editing a history grid cell ends. It acts only for a Date cell whose row
		/// carries a ComponentHistory linked to a chassis history entry, whose date really changed,
		/// and whose description contains "Reset". The check name is the text before "Reset", less
		/// the one character just before it. For example, "Oil Change Reset" gives IndexOf 11, and
		/// Substring(0, 10) gives "Oil Change". That check's reset date is moved to the new date,
		/// and then the history tab and check values are reloaded to reflect it.
		/// </summary>
		private void gridHistory_AfterExitEditMode(object sender, EventArgs e)
		{
			var activeCell = gridHistory.ActiveCell;
			var dataRow = activeCell.Row.ListObject as UltraDataRow;
			if (!(dataRow.Tag is ComponentHistory))
				return;
			var componentHistory = (ComponentHistory)dataRow.Tag;
			var chassisHistory2 = componentHistory.ChassisHistory;
			if (chassisHistory2 == null)
				return;
			// Edits to any column other than Date leave the check reset dates untouched.
			if (activeCell.Column.Key != "Date")
				return;
			DateTime dateTime = (DateTime)activeCell.Value;
			if (dateTime == chassisHistory2.Date)
				return;
			int num = chassisHistory2.Description.IndexOf("Reset", 0);
			if (num == -1)
				return;
			string checkName2 = chassisHistory2.Description.Substring(0, num - 1);
			CheckName checkName3 = checks.Find(checkName2);
			if (checkName3 == null)
				return;
			checkName3.UpdateResetDate(chassisHistory2.Id, dateTime, componentHistory.ComponentID);
			InitializeHistoryTab();
			ResetCheckValues();
		}

    #region Calibrations Tab
		/// <summary>
		/// Binds the calibrations defined for the component's part. With none, the add and graph
		/// buttons are disabled and no selection is made, so the values panel is not populated.
		/// </summary>
		private void InitializeCalibrationsTab() {
			var calibrations = CalibrationList.GetPartCalibrations(_component.PartId);
			comboCalibrations.DataSource = calibrations;
			if (calibrations.Count<=0) {
				bnCalibrationAdd.Enabled = false;
				bnCalibrationGraph.Enabled = false;
        return;
      }

			// Moving to -1 first makes the assignment to 0 a real change, so
			// comboCalibrations_SelectionChanged runs and refreshes the panel even when the first
			// item was already selected.
			if (comboCalibrations.SelectedIndex == 0)
				comboCalibrations.SelectedIndex = -1;
			comboCalibrations.SelectedIndex = 0;

		}

		/// <summary>
		/// With no selection the values panel is hidden. Otherwise the grid is refilled and the
		/// limits for this calibration on the part are shown, with "-" for a limit that is not set.
		/// The grid caption set here is later used as the title of PDF and XPS exports.
		/// </summary>
		private void comboCalibrations_SelectionChanged(object sender, EventArgs e) {
			if (comboCalibrations.SelectedIndex == -1) {
				panelCalibrations.Visible = false;
				return;
			}
			var calibration = (Calibration)comboCalibrations.SelectedItem.ListObject;

			panelCalibrations.Visible = true;

			PopulateCalibrationValues();

			var partCalibration = PartCalibration.GetPartCalibration(calibration.Id, _component.PartId);
			this.lblMaximum.Text = partCalibration.MaximumSet ? partCalibration.Maximum.ToString() : "-";
			this.lblMinimum.Text = partCalibration.MinimumSet ? partCalibration.Minimum.ToString() : "-";
			this.lblUnits.Text = calibration.DisplayUnits;
			this.gridCalibrationValues.Text = "Calibration: " + calibration.Name + "  Component : " + _component.PartNumber;
		}

		/// <summary>
		/// Reloads every stored value for the selected calibration and this component into
		/// _calibrationValues and rebuilds the data source rows in list order.
		/// </summary>
		private void PopulateCalibrationValues()
		{
			var calibration = (Calibration)comboCalibrations.SelectedItem.ListObject;

			_calibrationValues = CalibrationValueList.GetAll(calibration.Id, _component.Id, false);

			udsCalibrations.Rows.Clear();
			int runningTotal = 0;
		 	// Entries whose Value and Distance are both zero get no row. Each Value is truncated
		 	// to int before being added to the running total, so values 3.7 then 2.2 give totals 3
		 	// and then 5.
		 	foreach (CalibrationValue calibrationValue in _calibrationValues) {
				if (calibrationValue.Value == 0 && calibrationValue.Distance == 0)
					continue;
				var row = udsCalibrations.Rows.Add();
				row.Tag = calibrationValue;
				row["Date"] = calibrationValue.Date.ToShortDateString();
				row["Name"] = calibration.Name;
				row["Value"] = calibrationValue.Value;
				row["Distance"] = CALDARIO.Common.Utility.FormatDouble(calibrationValue.Distance, Settings.Default.DistanceDecimalPlaces);
				row["Factored Distance"] = CALDARIO.Common.Utility.FormatDouble(calibrationValue.FactoredDistance, Settings.Default.DistanceDecimalPlaces);
				row["Notes"] = calibrationValue.Notes;
				row["Running Total"] = (runningTotal += (int)calibrationValue.Value);
			}

      // Uses the full loaded count, so the graph stays enabled even when every value was skipped
      // as all-zero.
      bnCalibrationGraph.Enabled = _calibrationValues.Count > 0;

      // Stress-limited calibrations judge each value on its own, so their running total is hidden.
      // Other types are coloured by the total in gridCalibrationValues_InitializeRow.
      gridCalibrationValues.DisplayLayout.Bands[0].Columns["Running Total"].Hidden = (calibration.CalibrationType == Calibration.CALIBRATIONTYPE.Stress_Limited);
		}

    private void gridCalibrationValues_AfterRowActivate(object sender, EventArgs e)
    {
      // Edit and delete act on the active row, so they are enabled only while one exists.
      bnCalibrationDelete.Enabled = bnCalibrationEdit.Enabled = gridCalibrationValues.ActiveRow != null && gridCalibrationValues.ActiveRow != null;
    }

    #region Calibration Buttons

    /// <summary>
    /// The new value is created from the calibration for this component but saved with Add() only
    /// when the form returns OK. A cancelled dialog stores nothing.
    /// </summary>
    private void bnCalibrationAdd_Click(object sender, EventArgs e)
    {
      if (comboCalibrations.SelectedItem == null)
        return;
      Calibration calibration = (Calibration) comboCalibrations.SelectedItem.ListObject;
      CalibrationValue calibrationValue = calibration.AddValue(_component);
      using (FormCalibrationValue formCalibrationValue = new FormCalibrationValue(calibrationValue))
      {
        if (formCalibrationValue.ShowDialog() != DialogResult.OK)
          return;
        calibrationValue.Add();
        PopulateCalibrationValues();
      }
    }

    /// <summary>
    /// Asks for confirmation with No as the default button. The value is deleted and the grid
    /// rebuilt only on Yes.
    /// </summary>
    private void bnCalibrationDelete_Click(object sender, EventArgs e)
    {
      if (gridCalibrationValues.ActiveRow == null)
        return;
      var dataRow = (UltraDataRow)gridCalibrationValues.ActiveRow.ListObject;
      CalibrationValue calibrationValue = (CalibrationValue)dataRow.Tag;
      if (MessageBox.Show(Resources.ConfirmDeleteCalibration, Resources.ConfirmDelete, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
        return;
      calibrationValue.Delete();
      PopulateCalibrationValues();
    }

    /// <summary>
    /// The CalibrationValue held in the row's Tag is given to the form, and Update() then saves it
    /// and the grid is rebuilt, only when the form returns OK.
    /// </summary>
    private void bnCalibrationEdit_Click(object sender, EventArgs e)
    {
      if (gridCalibrationValues.ActiveRow == null)
        return;
      var dataRow = (UltraDataRow) gridCalibrationValues.ActiveRow.ListObject;
      CalibrationValue calibrationValue = (CalibrationValue) dataRow.Tag;
      using (FormCalibrationValue formCalibrationValue = new FormCalibrationValue(calibrationValue))
      {
        if (formCalibrationValue.ShowDialog() != DialogResult.OK)
          return;
        calibrationValue.Update();
        PopulateCalibrationValues();
      }
    }

    /// <summary>
    /// Opens the graph for the selected calibration, the component's part and the component itself.
    /// </summary>
    private void bnCalibrationGraph_Click(object sender, EventArgs e)
    {
      FormCalibrationGraph formCalibrationGraph = new FormCalibrationGraph((Calibration) comboCalibrations.SelectedItem.ListObject, _component.Part, _component);
      formCalibrationGraph.ShowDialog();
    }

    /// <summary>
    /// After a confirmed limit change, the part calibration is read again so the minimum and
    /// maximum labels show the stored limits.
    /// </summary>
    private void bnCalibrationUpdateLimits_Click(object sender, EventArgs e)
    {
      var calibration = (Calibration) comboCalibrations.SelectedItem.ListObject;
      if (new FormCalibrationLimitChange(calibration, _component).ShowDialog() != DialogResult.OK)
        return;
      var partCalibration = PartCalibration.GetPartCalibration(calibration.Id, _component.PartId);
      this.lblMaximum.Text = partCalibration.MaximumSet ? partCalibration.Maximum.ToString() : "-";
      this.lblMinimum.Text = partCalibration.MinimumSet ? partCalibration.Minimum.ToString() : "-";
    }

    #endregion

    /// <summary>
    /// Colours one cell per data row by how close it is to the limits held on the row's
    /// CalibrationValue, checking red, then orange, then green, and stopping at the first match.
    /// </summary>
    private void gridCalibrationValues_InitializeRow(object sender,InitializeRowEventArgs e)
    {
      UltraGridRow row = e.Row;
      // Rows that are not data rows have no CalibrationValue in Tag to read.
      if (!row.IsDataRow)
        return;
      var dataRow = (UltraDataRow) row.ListObject;
      CalibrationValue calibrationValue = (CalibrationValue) dataRow.Tag;
      if (calibrationValue.Calibration.CalibrationType == Calibration.CALIBRATIONTYPE.Stress_Limited)
      {
        // For stress-limited values, a value at or beyond either set limit is red, within 10% is
        // orange, and within 25% is green. With a maximum of 100, a value of 100 is red, 92 is
        // orange, 80 is green and 70 stays uncoloured. With a minimum of 10, a value of 10 is red,
        // 10.5 is orange (10.5 is at most 11) and 12 is green (12 is at most 12.5).
        if ((calibrationValue.Limit.MinimumSet && calibrationValue.Value <= calibrationValue.Limit.Minimum) || (calibrationValue.Limit.MaximumSet && calibrationValue.Value >= calibrationValue.Limit.Maximum))
        {
          row.Cells["Value"].Appearance.BackColor = Color.Red;
          return;
        }
        if ((calibrationValue.Limit.MinimumSet && calibrationValue.Value <= calibrationValue.Limit.Minimum * 1.1) || (calibrationValue.Limit.MaximumSet && calibrationValue.Value >= calibrationValue.Limit.Maximum * 0.9))
        {
          row.Cells["Value"].Appearance.BackColor = Color.Orange;
          return;
        }
        if ((calibrationValue.Limit.MinimumSet && calibrationValue.Value <= calibrationValue.Limit.Minimum * 1.25) || (calibrationValue.Limit.MaximumSet && calibrationValue.Value >= calibrationValue.Limit.Maximum * 0.75))
          row.Cells["Value"].Appearance.BackColor = Color.Green;
      }
      else
      {
        // Other calibration types use the running total stored by PopulateCalibrationValues and
        // only a maximum limit. With a maximum of 200, a total of 200 is red, 185 is orange (185
        // is at least 180) and 160 is green (160 is at least 150).
        int runningTotal = (int) dataRow["Running Total"];
        if (calibrationValue.Limit.MaximumSet && runningTotal >= calibrationValue.Limit.Maximum)
        {
          row.Cells["Running Total"].Appearance.BackColor = Color.Red;
          return;
        }
        if (calibrationValue.Limit.MaximumSet && runningTotal >= calibrationValue.Limit.Maximum * 0.9)
        {
          row.Cells["Running Total"].Appearance.BackColor = Color.Orange;
          return;
        }
        if (calibrationValue.Limit.MaximumSet && runningTotal >= calibrationValue.Limit.Maximum * 0.75)
          row.Cells["Running Total"].Appearance.BackColor = Color.Green;
      }
    }

    /// <summary>
    /// Only the edit and delete menu items depend on an active row. The other menu items are left
    /// as they are.
    /// </summary>
    private void cmsCalibrations_Opening(object sender, CancelEventArgs e)
    {
      if (gridCalibrationValues.ActiveRow == null)
      {
        tsmiCalibrationsDeleteValue.Enabled = false;
        tsmiCalibrationsEditValue.Enabled = false;
      }
      else
      {
        tsmiCalibrationsDeleteValue.Enabled = true;
        tsmiCalibrationsEditValue.Enabled = true;
      }
    }

    /// <summary>
    /// Proposes a name built from the calibration and part number, for example
    /// "calibrations-Torque-AB-1.xlsx". The grid is exported only when the save dialog returns OK.
    /// </summary>
    private void tsmiCalibrationsExportExcel_Click(object sender, EventArgs e)
    {
      var calibration = (Calibration) comboCalibrations.SelectedItem.ListObject;
      using (SaveFileDialog saveFileDialog = new SaveFileDialog())
      {
        saveFileDialog.FileName = "calibrations-" + calibration.Name + "-" + _component.PartNumber + ".xlsx";
        saveFileDialog.Filter = Resources.MicrosoftExcelSpecification;
        if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
          return;
        new UltraGridExcelExporter().Export(gridCalibrationValues, saveFileDialog.FileName);
        MessageBox.Show(Resources.DataExported, Resources.Success);
      }
    }

    private void tsmiCalibrationsExportPdf_Click(object sender, EventArgs e)
    {
      Calibration calibration = (Calibration) comboCalibrations.SelectedItem.ListObject;
      // Switches the grid to resize all columns for the report and restores the user's setting
      // afterwards, whether or not a file was chosen.
      AutoFitStyle autoFitStyle = gridCalibrationValues.DisplayLayout.AutoFitStyle;
      gridCalibrationValues.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
      using (SaveFileDialog saveFileDialog = new SaveFileDialog())
      {
        saveFileDialog.FileName = "calibrations-" + calibration.Name + "-" + _component.PartNumber + ".pdf";
        saveFileDialog.Filter = Resources.AdobePdfSpecification;
        if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
        {
          // The report title is the grid caption set when the calibration was selected.
          UltraGridExporter.Export(saveFileDialog.FileName, gridCalibrationValues.Text, Resources.GeneratedBy, "", gridCalibrationValues, Infragistics.Documents.Reports.Report.FileFormat.PDF);
          MessageBox.Show(Resources.DataExported, Resources.Success);
        }
      }
      gridCalibrationValues.DisplayLayout.AutoFitStyle = autoFitStyle;
    }

    private void tsmiCalibrationsExportXps_Click(object sender, EventArgs e)
    {
      Calibration calibration = (Calibration) comboCalibrations.SelectedItem.ListObject;
      using (SaveFileDialog saveFileDialog = new SaveFileDialog())
      {
        saveFileDialog.FileName = "calibrations-" + calibration.Name + "-" + _component.PartNumber + ".xps";
        saveFileDialog.Filter = Resources.XmlSpecification;
        if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
          return;
        UltraGridExporter.Export(saveFileDialog.FileName, gridCalibrationValues.Text, Resources.GeneratedBy, "", gridCalibrationValues, Infragistics.Documents.Reports.Report.FileFormat.XPS);
        MessageBox.Show(Resources.DataExported, Resources.Success);
      }
    }

    /// <summary>
    /// The context menu items call the matching button handlers, so their checks and refresh
    /// behaviour stay identical.
    /// </summary>
    private void tsmiCalibrationsAddValue_Click(object sender, EventArgs e)
    {
      bnCalibrationAdd_Click(sender, e);
    }

    private void tsmiCalibrationsEditValue_Click(object sender, EventArgs e)
    {
      bnCalibrationEdit_Click(sender, e);
    }

    private void tsmiCalibrationsDeleteValue_Click(object sender, EventArgs e)
    {
      bnCalibrationDelete_Click(sender, e);
    }

    private void tsmiCalibrationsGraph_Click(object sender, EventArgs e)
    {
      bnCalibrationGraph_Click(sender, e);
    }

    #endregion

    /// <summary>
    /// Applies a team change at once when the selection changes, separately from the OK button. For
    /// parts that can have children, the user chooses whether the components inside the assembly
    /// also take the new team.
    /// </summary>
    private void comboTeam_SelectionChanged(object sender, EventArgs e)
    {
      Team team = (Team) comboTeam.SelectedItem.ListObject;
      if (_component.TeamId == team.Id)
        return;
      bool setChildren = false;
      if (Part.CanHaveChildren(_component.PartType))
        setChildren = MessageBox.Show("Would you like to also change the Team for all components within this Assembly?", "Update Team", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
      _component.SetTeam(team, setChildren);
    }

    /// <summary>
    /// Saves the dialog in stages: direction, then the editable fields, then accident, starts and
    /// status. Where a step must stop, DialogResult is set to None so the form stays open with the
    /// user's edits.
    /// </summary>
    private void bnOk_Click(object sender, EventArgs e)
    {
      // The direction is checked only for directional parts when a direction is chosen that
      // differs from the current one. Confirming uses No as the default.
      if (_component.Part.Directional && comboDirection.Value != null && _component.CurrentDirection != (Component.Direction) comboDirection.Value)
      {
        if (MessageBox.Show("Are you certain you want to change the direction of this Component?", "Confirm Direction Change", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
        {
          DialogResult = DialogResult.None;
          return;
        }
        Component.Direction direction = (Component.Direction)(comboDirection.Value);
        var validation = _component.ValidateDirectionChange(direction);
        ComponentList children = validation.Item2;
        // A validation result of 1 means directional child components will be changed too, so the
        // user must confirm. A result of -1 means the component or some of its children are
        // locked, and the message depends on whether any locked children were returned. Any other
        // result goes straight to the change.
        switch (validation.Item1) {
        case 1:
          if (MessageBox.Show(string.Format("There are {0} Directionally Lifed child component(s) within this assembly which will also have their direction set.\n\nAre you sure you want to continue?", children.Count), "Update Assembly", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes) {
            DialogResult = DialogResult.None;
            return;
          }
          break;
        case -1:
          if (children == null || children.Count == 0)
            MessageBox.Show("This component is Directionally Locked and cannot have its direction changed.", "Locked", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          else
            MessageBox.Show(string.Format("There are {0} Directionally Lifed child component(s) within this assembly which have previously had their direction set and cannot be changed.", children.Count), "Locked Children", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          DialogResult = DialogResult.None;
          return;
        }
        _component.SetCurrentDirection(direction, children, Settings.Default.DistanceMeasurement);
      }
      // Saves the fields only if at least one differs from the component. An empty expiry picker
      // counts as equal to a stored expiry with zero or negative ticks.
      if (!(_component.BatchNumber == tbBatchNumber.Text && _component.IssueNumber == tbIssueNumber.Text && (_component.Count == (int) nupSundryCount.Value && (dtpExpiryDate.Value == DBNull.Value && _component.ExpiryDate.Ticks <= 0L || dtpExpiryDate.Value != DBNull.Value && _component.ExpiryDate == (DateTime) dtpExpiryDate.Value) && (_component.Weight == ntbWeight.FloatValue && _component.FreeNotes == tbAdditionalInformation.Text && _component.UiilNotes == tbUiilNotes.Text && (_component.Barcode == tbBarcode.Text && _component.Cost == uceUnitPrice.Value &&  _component.OwnerDepartmentId == ((Department)comboOwnerDepartment.SelectedItem.ListObject).Id)))))
      {
        // An empty barcode is not looked up. A non-empty barcode already held by another component
        // stops the save, while finding the same component is allowed.
        Component component = string.IsNullOrEmpty(tbBarcode.Text) ? null : Component.FindFromBarcode(tbBarcode.Text);
        if (component != null && component.Id != _component.Id)
        {
          MessageBox.Show("This barcode is already been used by " + component.PartNumber + " [" + component.LifeCode + "].  Barcodes must be unique for each component.", "Duplicate barcode", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          DialogResult = DialogResult.None;
          return;
        }
        _component.BatchNumber = tbBatchNumber.Text;
        _component.IssueNumber = tbIssueNumber.Text;
        _component.Weight = ntbWeight.FloatValue;
        _component.Count = (int) nupSundryCount.Value;
        _component.Barcode = tbBarcode.Text;
        _component.FreeNotes = tbAdditionalInformation.Text;
        _component.UiilNotes = tbUiilNotes.Text;
        _component.OwnerDepartmentId = ((Department)comboOwnerDepartment.SelectedItem.ListObject).Id;            
        // Expiry is written only for parts that expire, and an empty picker is stored as a
        // DateTime of 0 ticks.
        if (_component.Part.PartExpires)
          _component.ExpiryDate = dtpExpiryDate.Value == DBNull.Value ? new DateTime(0L) : (DateTime) dtpExpiryDate.Value;
        _component.Cost = uceUnitPrice.Value;
        _component.Update();
      }
      // Accident and starts are saved through their own update calls and only when they changed.
      if (_component.Accident != cbAccident.Checked)
        _component.UpdateAccident(cbAccident.Checked);
      if (_component.StartCount != nupStarts.Value)
        _component.UpdateStarts((int) nupStarts.Value);
      // No status chosen, or an unchanged status, closes the dialog as OK without a status update.
      if (ddlStatus.SelectedItem == null || _component.Status == (int) ddlStatus.SelectedItem.DataValue)
      {
        DialogResult = DialogResult.OK;
        return;
      }

      // For assemblies the user decides whether the new status also goes to every component
      // inside, with Yes as the default.
      bool updateChildren = false;
      if (_component.Part.IsAssembly) {
            string title = "Confirm";
            string question = String.Format("{0} [{1}] is an Assembly - do you want to reset the status of ALL components within this assembly also?", _component.PartNumber, _component.LifeCode);
            DialogResult result = MessageBox.Show(question, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            updateChildren = (result == DialogResult.Yes);
      }

      ComponentStatus componentStatus = (ComponentStatus) ddlStatus.SelectedItem.ListObject;
      Component.UpdateStatus(new System.Collections.Generic.List<Component> { _component }, componentStatus, updateChildren);
      DialogResult = DialogResult.OK;
    }

		private void bnExport_Click(object sender, EventArgs e)
		{
			new FormExportComponent(gridHistory, _component).ShowDialog();
		}

    /// <summary>
    /// Steps to the previous component in the part's component list and redisplays it. At the first
    /// entry it shows a message instead.
    /// </summary>
    private void bnPrevComponent_Click(object sender, EventArgs e)
    {
      int index = _component.Part.Components.IndexOf(_component);
      if (index == 0)
      {
        MessageBox.Show(Resources.NoPreviousComponents);
      }
      else
      {
        _component = _component.Part.Components[index - 1];
        DisplayComponent();
      }
    }

    /// <summary>
    /// Steps to the next component in the part's component list. At the last entry it shows a
    /// message instead of moving.
    /// </summary>
    private void bnNextComponent_Click(object sender, EventArgs e)
    {
      int index = _component.Part.Components.IndexOf(_component);
      if (index >= _component.Part.Components.Count - 1)
      {
        MessageBox.Show(Resources.NoFurtherComponents);
      }
      else
      {
        _component = _component.Part.Components[index + 1];
        DisplayComponent();
      }
    }

    #region Service Sheets

    private void bnServiceSheets_Click(object sender, EventArgs e)
    {
      new FormServiceSheets(null, _component.Part, _component).ShowDialog();
    }

    #endregion

    private void InitializeFaultTracking() {
      //  Only turn the panel on if the correct license is set.
      if (!GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.FaultTracking)) {
        this.panelFaultsTop.Visible = false;
        this.ullFaultTrackingLicense.Visible = true;
        return;
      }
      this.panelFaultsTop.Visible = true;
      this.ullFaultTrackingLicense.Visible = false;

      // With the option licensed, the faults recorded for this component are shown in a flat list
      // for its part.
      var faults = Faults.GetAll(_component);
      faultsGridUserControl1.DisplayFlat = true;
      faultsGridUserControl1.LoadFaults(faults, _component.Part, _component);
    }



    /// <summary>
    /// An empty DocumentsFolder shows an error. Otherwise the directory part of the stored path,
    /// everything before the last separator, is opened through the shell.
    /// </summary>
    private void bnDocuments_Click(object sender, EventArgs e)
    {
      if (_component.Part.DocumentsFolder == "")
        MessageBox.Show("No folder set", "Error");
      else
        Process.Start(Path.GetDirectoryName(_component.Part.DocumentsFolder));
    }

    #region Dispose

    /// <summary>
    /// Disposes the designer component container only on an explicit dispose, then lets the base
    /// form release its own resources.
    /// </summary>
    protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
