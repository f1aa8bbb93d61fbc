/*
 * Shows the run sheet options as row counters, column letter lists and two mode panels, and writes
 * them back on OK. The mode option set drives the panels. Index 0, a new sheet, enables the
 * session list and raises the row minimums to 1. Index 1, an existing sheet, enables the part
 * column lists and allows row 0. Column letters are stored as text from SelectedItem and found
 * again with FindStringExact on the next load. A "-" entry means no column in the lists that have
 * one.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck.Forms
{
	/// <summary>
	/// Dialog that edits the stored run sheet export options. They are saved only when OK passes
	/// validation.
	/// </summary>
	public class FormRunSheetOptions : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owns the tool tip manager created in InitializeComponent, and is disposed with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraButton bnCancel;
		private Infragistics.Win.Misc.UltraButton bnOk;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private System.Windows.Forms.CheckedListBox clbSessions;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSessionName;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSessionDistance;
		private System.Windows.Forms.TextBox tbTemplate;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraButton bnBrowseTemplate;
		private System.Windows.Forms.TextBox tbRunsheetDefaultFolder;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.Misc.UltraButton bnBrowseFolder;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSessionLaps;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private System.Windows.Forms.NumericUpDown nupChassisNameRow;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboChassisColumn;
		private Infragistics.Win.Misc.UltraLabel ultraLabel12;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboCircuitColumn;
		private Infragistics.Win.Misc.UltraLabel ultraLabel13;
		private System.Windows.Forms.NumericUpDown nupCircuitNameRow;
		private Infragistics.Win.Misc.UltraLabel ultraLabel14;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEventColumn;
		private Infragistics.Win.Misc.UltraLabel ultraLabel15;
		private System.Windows.Forms.NumericUpDown nupEventNameRow;
		private Infragistics.Win.Misc.UltraLabel ultraLabel16;
		private System.Windows.Forms.Panel panelNewSheetOptions;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.Windows.Forms.NumericUpDown nupSessionStartRow;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
		private System.Windows.Forms.Panel panelExistingSheetOptions;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboPartNumberColumn;
		private Infragistics.Win.Misc.UltraLabel ultraLabel17;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboBaseLifecodeColumn;
		private Infragistics.Win.Misc.UltraLabel ultraLabel18;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboCommentColumn;
		private Infragistics.Win.Misc.UltraLabel ultraLabel19;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet optsetRunsheetType;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbExportGroups;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboDescription;
		private Infragistics.Win.Misc.UltraLabel ultraLabel20;
		private System.Windows.Forms.Panel panelSessionsRow;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbIgnoreUnrecognisedSessions;

		public FormRunSheetOptions()
		{
			InitializeComponent();
		}

		#region Form event handlers

		/// <summary>
		/// Copies the stored options into the controls. The mode is applied last, so its side
		/// effects run on filled lists.
		/// </summary>
		private void FormRunSheetOptions_Load(object sender, System.EventArgs e)
		{
			// The values shown come from this instance; bnOk_Click later builds a separate one and
			// saves that.
			var opts = new RunSheetOptions();

			// Both paths are shown as stored; nothing here checks that the file or folder exists.
			tbTemplate.Text = opts.Template;
			tbRunsheetDefaultFolder.Text = opts.DefaultFolder;

			// An empty stored list gives no entries, so no session starts checked.
			var selectedSessions = opts.Sessions.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

			// populate session names, check entries to be included in new run sheet
			foreach (var s in SessionList.GetAll())
			{
				// A session is pre-checked only if its name exactly matches an entry in the stored
				// list.
				clbSessions.Items.Add(s.Name, selectedSessions.Contains(s.Name));
			}

			// Rows are set while Minimum is still the designer default of 0. A stored value
			// outside the control's range throws here.
			nupEventNameRow.Value = opts.EventRow;
			nupCircuitNameRow.Value = opts.CircuitRow;
			nupChassisNameRow.Value = opts.ChassisRow;

			nupSessionStartRow.Value = opts.SessionsFirstRow;

			// Only these six lists get a "-" entry at index 0. In the name, part number, comment
			// and base lifecode lists, index 0 is "A".
			comboEventColumn.Items.Add("-");
			comboCircuitColumn.Items.Add("-");
			comboChassisColumn.Items.Add("-");
			comboSessionLaps.Items.Add("-");
			comboSessionDistance.Items.Add("-");
			comboDescription.Items.Add("-");

			// The items are char values. FindStringExact compares their display text, and ToString
			// gives the letter back when saving. The session name list ends with 26 items starting
			// at A, and the others with 27, with A at index 1.
			for (var c = 'A'; c <= 'Z'; c++)
			{
				comboEventColumn.Items.Add(c);
				comboCircuitColumn.Items.Add(c);
				comboChassisColumn.Items.Add(c);
				comboSessionName.Items.Add(c);
				comboSessionDistance.Items.Add(c);
				comboSessionLaps.Items.Add(c);
				comboPartNumberColumn.Items.Add(c);
				comboCommentColumn.Items.Add(c);
				comboBaseLifecodeColumn.Items.Add(c);
				comboDescription.Items.Add(c);
			}

			var eventColumn = opts.EventColumn;
			var circuitColumn = opts.CircuitColumn;
			var chassisColumn = opts.ChassisColumn;
			var sessionNameColumn = opts.SessionNameColumn;
			var sessionDistanceColumn = opts.SessionDistanceColumn;

			// FindStringExact gives -1 when the stored text is not in the list. Index 0 is then
			// used, which is "-" for the lists above and "A" for the others.
			comboEventColumn.SelectedIndex = (comboEventColumn.FindStringExact(eventColumn) == -1) ? 0 : comboEventColumn.FindStringExact(eventColumn);
			comboCircuitColumn.SelectedIndex = (comboCircuitColumn.FindStringExact(circuitColumn) == -1) ? 0 : comboCircuitColumn.FindStringExact(circuitColumn);
			comboChassisColumn.SelectedIndex = (comboChassisColumn.FindStringExact(chassisColumn) == -1) ? 0 : comboChassisColumn.FindStringExact(chassisColumn);

			// This list has no "-" entry, so an unknown stored column falls back to A.
			comboSessionName.SelectedIndex = (comboSessionName.FindStringExact(sessionNameColumn) == -1) ? 0 : comboSessionName.FindStringExact(sessionNameColumn);

			comboSessionDistance.SelectedIndex = (comboSessionDistance.FindStringExact(sessionDistanceColumn) == -1) ? 0 : comboSessionDistance.FindStringExact(sessionDistanceColumn);

			// A stored "-" is found at index 0, the entry that bnOk_Click writes for whichever of
			// laps and distance is unused.
			comboSessionLaps.SelectedIndex = (comboSessionLaps.FindStringExact(opts.SessionLapsColumn) == -1) ? 0 : comboSessionLaps.FindStringExact(opts.SessionLapsColumn);

			comboPartNumberColumn.SelectedIndex = (comboPartNumberColumn.FindStringExact(opts.PartNumberColumn) == -1) ? 0 : comboPartNumberColumn.FindStringExact(opts.PartNumberColumn);
			comboCommentColumn.SelectedIndex = (comboCommentColumn.FindStringExact(opts.CommentColumn) == -1) ? 0 : comboCommentColumn.FindStringExact(opts.CommentColumn);
			comboBaseLifecodeColumn.SelectedIndex = (comboBaseLifecodeColumn.FindStringExact(opts.BaseLifecodeColumn) == -1) ? 0 : comboBaseLifecodeColumn.FindStringExact(opts.BaseLifecodeColumn);
			comboDescription.SelectedIndex = (comboDescription.FindStringExact(opts.DescriptionColumn) == -1) ? 0 : comboDescription.FindStringExact(opts.DescriptionColumn);

			// Both boxes start checked in the designer; the stored values replace that.
			cbExportGroups.Checked = opts.ExportGroups;
			cbIgnoreUnrecognisedSessions.Checked = opts.IgnoreUnrecognisedSessions;
			// This can raise ValueChanged after the combos are filled. In new-sheet mode the part,
			// comment, description and base lifecode columns are then reset to A to D, replacing
			// the stored values.
			optsetRunsheetType.CheckedIndex = ((opts.UpdateExistingSheet) ? 1 : 0);
		}

		private void bnBrowseTemplate_Click(object sender, System.EventArgs e)
		{
			var fd = new OpenFileDialog();

			fd.DefaultExt = "xlsx";
			fd.FileName = "runsheet_template.xlsx";
			fd.Filter = "All Excel Files (*.xls;*.xlsx;*.xlsm)|*.xls;*.xlsx;*.xlsm";
			fd.Title = "Select Run Sheet Template file";

			// Only the chosen path is copied into the text box; cancelling leaves the text
			// unchanged.
			if (fd.ShowDialog() == DialogResult.OK)
			{
				tbTemplate.Text = fd.FileName;
			}
		}

		private void bnBrowseFolder_Click(object sender, System.EventArgs e)
		{
			// The browser starts from the stored setting rather than from the text box.
			folderBrowserDialog1.SelectedPath = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetDefaultFolder, string.Empty);

			// Cancelling leaves the folder text as it was.
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				tbRunsheetDefaultFolder.Text = folderBrowserDialog1.SelectedPath;
			}
		}

		/// <summary>
		/// Index 0 creates a new workbook from the template; index 1 updates an existing one. Each
		/// mode enables only its own panel.
		/// </summary>
		private void optsetRunsheetType_ValueChanged(object sender, System.EventArgs e)
		{
			// Update mode keeps whatever columns are already selected; only new-sheet mode forces
			// defaults.
			if (optsetRunsheetType.CheckedIndex == 1)
			{
				panelNewSheetOptions.Enabled = false;
				panelExistingSheetOptions.Enabled = true;
				// The template box is disabled here, but bnOk_Click still saves its text whatever
				// the mode.
				tbTemplate.Enabled = bnBrowseTemplate.Enabled = false;

				// Rows may be 0 only when updating an existing sheet.
				nupSessionStartRow.Minimum = 0;
				nupEventNameRow.Minimum = 0;
				nupCircuitNameRow.Minimum = 0;
				nupChassisNameRow.Minimum = 0;
			}
			else
			{
				// Switching to new-sheet mode always overwrites the four existing-sheet columns
				// with A to D, even though their panel is disabled.
				panelExistingSheetOptions.Enabled = false;
				panelNewSheetOptions.Enabled = true;
				tbTemplate.Enabled = bnBrowseTemplate.Enabled = true;

				// Lookup by text, not fixed indexes, because the lists differ. "A" is index 0 in
				// the part number list, while "C" is index 3 in the description list, which starts
				// with "-".
				comboPartNumberColumn.SelectedIndex = comboPartNumberColumn.FindStringExact("A");
				comboCommentColumn.SelectedIndex = comboCommentColumn.FindStringExact("B");
				comboDescription.SelectedIndex = comboDescription.FindStringExact("C");

				comboBaseLifecodeColumn.SelectedIndex = comboBaseLifecodeColumn.FindStringExact("D");

				// Raising Minimum lifts any row currently at 0 up to 1, so new sheets never get a
				// zero row.
				nupSessionStartRow.Minimum = 1;
				nupEventNameRow.Minimum = 1;
				nupCircuitNameRow.Minimum = 1;
				nupChassisNameRow.Minimum = 1;
			}
		}

		/// <summary>
		/// Every check runs before anything is assigned. A rejected click never reaches Save and
		/// leaves stored options unchanged.
		/// </summary>
		private void bnOk_Click(object sender, System.EventArgs e)
		{
			// check that they have either selected a session distance or a number of laps column
			if (comboSessionDistance.SelectedIndex > 0 && comboSessionLaps.SelectedIndex > 0)
			{
				// Reached when both lists hold a real column, for example distance C (index 3) and
				// laps D (index 4).
				MessageBox.Show("You cannot specify both distance and laps in the run sheet", "Invalid column selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// OK has no DialogResult of its own, so clearing it keeps the dialog open for
				// correction.
				DialogResult = DialogResult.None;
				return;
			}

			// Index 0 in both lists means neither distance nor laps was chosen.
			if (comboSessionDistance.SelectedIndex == 0 && comboSessionLaps.SelectedIndex == 0)
			{
				MessageBox.Show("You must specify one of distance or laps in the run sheet", "Invalid column selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
				DialogResult = DialogResult.None;
				return;
			}

			// check that they havent specified the same column for the session name and the distance or lap counts
			int column = (comboSessionDistance.SelectedIndex > 0) ? comboSessionDistance.SelectedIndex : comboSessionLaps.SelectedIndex;
			// comboSessionName has no "-" entry, so its indexes sit one below those of the
			// distance and laps lists. For example, column C is index 2 here but index 3 in
			// comboSessionDistance, hence column - 1.
			if (comboSessionName.SelectedIndex == (column - 1))
			{
				// Only the distance or laps column is compared with the session name column. The
				// event, circuit and chassis columns are not compared with either.
				MessageBox.Show("You cannot select the same column for both the session name and distance", "Invalid column selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
				DialogResult = DialogResult.None;
				return;
			}

			var options = new RunSheetOptions();

			options.Template = tbTemplate.Text;
			// Any mode index other than 0 counts as updating an existing sheet.
			options.UpdateExistingSheet = this.optsetRunsheetType.CheckedIndex != 0;
			// This dialog always saves this value empty.
			options.ExistingSheetName = string.Empty;
			// The folder is saved from the text box as typed, not from the stored setting that the
			// browser starts from.
			options.DefaultFolder = tbRunsheetDefaultFolder.Text;

			// Sessions is only built in new-sheet mode. In update mode it is not assigned here.
			if (this.optsetRunsheetType.CheckedIndex == 0)
			{
				// check they have selected at least one item to include in the run sheet
				if (clbSessions.CheckedItems.Count == 0)
				{
					MessageBox.Show("You must select at least one session to include in the run sheet", "No sessions selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
					DialogResult = DialogResult.None;
					return;
				}

				// Stored as names each followed by ";", e.g. "FP1;FP2;". Load splits this with
				// RemoveEmptyEntries, so the trailing separator is harmless.
				options.Sessions = string.Empty;

				// The checked items are the session name strings added in Load.
				foreach (string selection in clbSessions.CheckedItems)
				{
					options.Sessions += selection + ";";
				}
			}

			// The row controls show no decimal places, so the cast keeps the whole row number.
			options.EventRow = (int)nupEventNameRow.Value;
			// A "-" choice is stored as "". On load that text is not found, so the list falls back
			// to "-" at index 0.
			options.EventColumn = ((comboEventColumn.SelectedIndex == 0) ? "" : comboEventColumn.SelectedItem.ToString());
			options.CircuitRow = (int)nupCircuitNameRow.Value;
			options.CircuitColumn = ((comboCircuitColumn.SelectedIndex == 0) ? "" : comboCircuitColumn.SelectedItem.ToString());
			options.ChassisRow = (int)nupChassisNameRow.Value;
			options.ChassisColumn = ((comboChassisColumn.SelectedIndex == 0) ? "" : comboChassisColumn.SelectedItem.ToString());
			options.SessionsFirstRow = (int)nupSessionStartRow.Value;
			// The session name list has no "-", so a real column letter is always saved.
			options.SessionNameColumn = comboSessionName.SelectedItem.ToString();

			// The checks above leave exactly one of laps and distance chosen, so this branch runs
			// only when laps is the one.
			if (comboSessionLaps.SelectedIndex > 0)
			{
				options.SessionLapsColumn = comboSessionLaps.SelectedItem.ToString();
				// The unused one of distance and laps is stored as "-", which Load finds again at
				// index 0.
				options.SessionDistanceColumn = "-";
			}
			else
			{
				options.SessionDistanceColumn = comboSessionDistance.SelectedItem.ToString();
				options.SessionLapsColumn = "-";
			}

			// These four lists have no "-" entry, so each one always saves a letter.
			options.PartNumberColumn = comboPartNumberColumn.SelectedItem.ToString();
			options.CommentColumn = comboCommentColumn.SelectedItem.ToString();
			options.BaseLifecodeColumn = comboBaseLifecodeColumn.SelectedItem.ToString();
			options.DescriptionColumn = comboDescription.SelectedItem.ToString();

			// Both check boxes are saved in either mode, even when the panel holding one of them
			// is disabled.
			options.ExportGroups = cbExportGroups.Checked;
			options.IgnoreUnrecognisedSessions = cbIgnoreUnrecognisedSessions.Checked;

			// Setting OK after Save closes the modal dialog with a result the caller can test.
			options.Save();
			DialogResult = DialogResult.OK;
		}

		#endregion

		#region Windows Forms Designer generated code

		/// <summary>
		/// The container is disposed only on an explicit Dispose, not from a finalizer; the base
		/// form then releases its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The row counters start at 1 inside their default range. OK carries no DialogResult, so
		/// bnOk_Click decides when the dialog closes. Cancel closes with Cancel and skips
		/// validation. Load is wired here, so FormRunSheetOptions_Load fills the controls before
		/// the dialog is first shown.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRunSheetOptions));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo appearance6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This is the name of the Excel Workbook which is to either be used as a Template or which" +
					" is to be updated with the run sheet details", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo appearance8 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Default folder into which NEW run sheets will be saved.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo appearance20 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This is the row number containing the session names (FP1, FP2 etc)", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			this.bnCancel = new Infragistics.Win.Misc.UltraButton();
			this.bnOk = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.clbSessions = new System.Windows.Forms.CheckedListBox();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.comboSessionName = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.comboSessionDistance = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.tbTemplate = new System.Windows.Forms.TextBox();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.bnBrowseTemplate = new Infragistics.Win.Misc.UltraButton();
			this.tbRunsheetDefaultFolder = new System.Windows.Forms.TextBox();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.bnBrowseFolder = new Infragistics.Win.Misc.UltraButton();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.comboSessionLaps = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.nupChassisNameRow = new System.Windows.Forms.NumericUpDown();
			this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
			this.comboChassisColumn = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
			this.comboCircuitColumn = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
			this.nupCircuitNameRow = new System.Windows.Forms.NumericUpDown();
			this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
			this.comboEventColumn = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
			this.nupEventNameRow = new System.Windows.Forms.NumericUpDown();
			this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
			this.panelNewSheetOptions = new System.Windows.Forms.Panel();
			this.cbExportGroups = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.nupSessionStartRow = new System.Windows.Forms.NumericUpDown();
			this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.panelExistingSheetOptions = new System.Windows.Forms.Panel();
			this.comboDescription = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.comboCommentColumn = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
			this.comboPartNumberColumn = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
			this.comboBaseLifecodeColumn = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.optsetRunsheetType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.panelSessionsRow = new System.Windows.Forms.Panel();
			this.cbIgnoreUnrecognisedSessions = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			((System.ComponentModel.ISupportInitialize)(this.comboSessionName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSessionDistance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSessionLaps)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupChassisNameRow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboChassisColumn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboCircuitColumn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupCircuitNameRow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboEventColumn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupEventNameRow)).BeginInit();
			this.panelNewSheetOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbExportGroups)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupSessionStartRow)).BeginInit();
			this.panelExistingSheetOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboDescription)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboCommentColumn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboPartNumberColumn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBaseLifecodeColumn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.optsetRunsheetType)).BeginInit();
			this.panelSessionsRow.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbIgnoreUnrecognisedSessions)).BeginInit();
			this.SuspendLayout();
			// 
			// bnCancel
			// 
			this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			this.bnCancel.Appearance = appearance1;
			this.bnCancel.CausesValidation = false;
			this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bnCancel.Location = new System.Drawing.Point(547, 637);
			this.bnCancel.Name = "bnCancel";
			this.bnCancel.Size = new System.Drawing.Size(75, 28);
			this.bnCancel.TabIndex = 40;
			this.bnCancel.Text = "&Cancel";
			// 
			// bnOk
			// 
			this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
			this.bnOk.Appearance = appearance2;
			this.bnOk.Location = new System.Drawing.Point(451, 637);
			this.bnOk.Name = "bnOk";
			this.bnOk.Size = new System.Drawing.Size(90, 28);
			this.bnOk.TabIndex = 39;
			this.bnOk.Text = "OK";
			this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
			// 
			// ultraLabel2
			// 
			appearance3.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel2.Appearance = appearance3;
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Location = new System.Drawing.Point(11, 5);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(97, 14);
			this.ultraLabel2.TabIndex = 41;
			this.ultraLabel2.Text = "Session to Include";
			// 
			// clbSessions
			// 
			this.clbSessions.CheckOnClick = true;
			this.clbSessions.FormattingEnabled = true;
			this.clbSessions.Location = new System.Drawing.Point(12, 25);
			this.clbSessions.Name = "clbSessions";
			this.clbSessions.Size = new System.Drawing.Size(215, 169);
			this.clbSessions.TabIndex = 42;
			// 
			// ultraLabel3
			// 
			appearance4.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel3.Appearance = appearance4;
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Location = new System.Drawing.Point(133, 5);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(34, 14);
			this.ultraLabel3.TabIndex = 44;
			this.ultraLabel3.Text = "Name";
			// 
			// ultraLabel4
			// 
			appearance5.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel4.Appearance = appearance5;
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.Location = new System.Drawing.Point(215, 7);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(48, 14);
			this.ultraLabel4.TabIndex = 45;
			this.ultraLabel4.Text = "Distance";
			// 
			// comboSessionName
			// 
			this.comboSessionName.DisplayMember = "Name";
			this.comboSessionName.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.comboSessionName.Location = new System.Drawing.Point(133, 27);
			this.comboSessionName.Name = "comboSessionName";
			this.comboSessionName.Size = new System.Drawing.Size(52, 21);
			this.comboSessionName.TabIndex = 46;
			this.comboSessionName.ValueMember = "Index";
			// 
			// comboSessionDistance
			// 
			this.comboSessionDistance.DisplayMember = "Name";
			this.comboSessionDistance.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.comboSessionDistance.Location = new System.Drawing.Point(215, 27);
			this.comboSessionDistance.Name = "comboSessionDistance";
			this.comboSessionDistance.Size = new System.Drawing.Size(52, 21);
			this.comboSessionDistance.TabIndex = 48;
			this.comboSessionDistance.ValueMember = "Index";
			// 
			// tbTemplate
			// 
			this.tbTemplate.Location = new System.Drawing.Point(12, 83);
			this.tbTemplate.Name = "tbTemplate";
			this.tbTemplate.Size = new System.Drawing.Size(354, 20);
			this.tbTemplate.TabIndex = 1;
			appearance6.ToolTipText = "This is the name of the Excel Workbook which is to either be used as a Template or" +
    " which is to be updated with the run sheet details";
			this.ultraToolTipManager1.SetUltraToolTip(this.tbTemplate, appearance6);
			// 
			// ultraLabel5
			// 
			appearance7.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel5.Appearance = appearance7;
			this.ultraLabel5.AutoSize = true;
			this.ultraLabel5.Location = new System.Drawing.Point(12, 63);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(184, 14);
			this.ultraLabel5.TabIndex = 0;
			this.ultraLabel5.Text = "Template / Source Workbook (.xlsx)";
			// 
			// bnBrowseTemplate
			// 
			this.bnBrowseTemplate.Location = new System.Drawing.Point(372, 82);
			this.bnBrowseTemplate.Name = "bnBrowseTemplate";
			this.bnBrowseTemplate.Size = new System.Drawing.Size(29, 23);
			this.bnBrowseTemplate.TabIndex = 51;
			this.bnBrowseTemplate.Text = "...";
			this.bnBrowseTemplate.Click += new System.EventHandler(this.bnBrowseTemplate_Click);
			// 
			// tbRunsheetDefaultFolder
			// 
			this.tbRunsheetDefaultFolder.Location = new System.Drawing.Point(12, 135);
			this.tbRunsheetDefaultFolder.Name = "tbRunsheetDefaultFolder";
			this.tbRunsheetDefaultFolder.Size = new System.Drawing.Size(354, 20);
			this.tbRunsheetDefaultFolder.TabIndex = 3;
			appearance8.ToolTipText = "Default folder into which NEW run sheets will be saved.";
			this.ultraToolTipManager1.SetUltraToolTip(this.tbRunsheetDefaultFolder, appearance8);
			// 
			// ultraLabel6
			// 
			appearance9.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel6.Appearance = appearance9;
			this.ultraLabel6.AutoSize = true;
			this.ultraLabel6.Location = new System.Drawing.Point(12, 114);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(132, 14);
			this.ultraLabel6.TabIndex = 2;
			this.ultraLabel6.Text = "Default Run Sheet Folder";
			// 
			// bnBrowseFolder
			// 
			this.bnBrowseFolder.Location = new System.Drawing.Point(372, 135);
			this.bnBrowseFolder.Name = "bnBrowseFolder";
			this.bnBrowseFolder.Size = new System.Drawing.Size(29, 23);
			this.bnBrowseFolder.TabIndex = 54;
			this.bnBrowseFolder.Text = "...";
			this.bnBrowseFolder.Click += new System.EventHandler(this.bnBrowseFolder_Click);
			// 
			// ultraLabel9
			// 
			appearance10.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel9.Appearance = appearance10;
			this.ultraLabel9.AutoSize = true;
			this.ultraLabel9.Location = new System.Drawing.Point(279, 31);
			this.ultraLabel9.Name = "ultraLabel9";
			this.ultraLabel9.Size = new System.Drawing.Size(21, 14);
			this.ultraLabel9.TabIndex = 58;
			this.ultraLabel9.Text = "OR";
			// 
			// comboSessionLaps
			// 
			this.comboSessionLaps.DisplayMember = "Name";
			this.comboSessionLaps.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.comboSessionLaps.Location = new System.Drawing.Point(314, 27);
			this.comboSessionLaps.Name = "comboSessionLaps";
			this.comboSessionLaps.Size = new System.Drawing.Size(52, 21);
			this.comboSessionLaps.TabIndex = 60;
			this.comboSessionLaps.ValueMember = "Index";
			// 
			// ultraLabel10
			// 
			appearance11.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel10.Appearance = appearance11;
			this.ultraLabel10.AutoSize = true;
			this.ultraLabel10.Location = new System.Drawing.Point(314, 5);
			this.ultraLabel10.Name = "ultraLabel10";
			this.ultraLabel10.Size = new System.Drawing.Size(29, 14);
			this.ultraLabel10.TabIndex = 59;
			this.ultraLabel10.Text = "Laps";
			// 
			// nupChassisNameRow
			// 
			this.nupChassisNameRow.Location = new System.Drawing.Point(419, 85);
			this.nupChassisNameRow.Name = "nupChassisNameRow";
			this.nupChassisNameRow.Size = new System.Drawing.Size(52, 20);
			this.nupChassisNameRow.TabIndex = 62;
			this.nupChassisNameRow.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// ultraLabel11
			// 
			appearance12.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel11.Appearance = appearance12;
			this.ultraLabel11.AutoSize = true;
			this.ultraLabel11.Location = new System.Drawing.Point(419, 65);
			this.ultraLabel11.Name = "ultraLabel11";
			this.ultraLabel11.Size = new System.Drawing.Size(103, 14);
			this.ultraLabel11.TabIndex = 61;
			this.ultraLabel11.Text = "Chassis Name Row";
			// 
			// comboChassisColumn
			// 
			this.comboChassisColumn.DisplayMember = "Name";
			this.comboChassisColumn.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.comboChassisColumn.Location = new System.Drawing.Point(540, 85);
			this.comboChassisColumn.Name = "comboChassisColumn";
			this.comboChassisColumn.Size = new System.Drawing.Size(52, 21);
			this.comboChassisColumn.TabIndex = 64;
			this.comboChassisColumn.ValueMember = "Index";
			// 
			// ultraLabel12
			// 
			appearance13.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel12.Appearance = appearance13;
			this.ultraLabel12.AutoSize = true;
			this.ultraLabel12.Location = new System.Drawing.Point(540, 67);
			this.ultraLabel12.Name = "ultraLabel12";
			this.ultraLabel12.Size = new System.Drawing.Size(43, 14);
			this.ultraLabel12.TabIndex = 63;
			this.ultraLabel12.Text = "Column";
			// 
			// comboCircuitColumn
			// 
			this.comboCircuitColumn.DisplayMember = "Name";
			this.comboCircuitColumn.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.comboCircuitColumn.Location = new System.Drawing.Point(337, 85);
			this.comboCircuitColumn.Name = "comboCircuitColumn";
			this.comboCircuitColumn.Size = new System.Drawing.Size(52, 21);
			this.comboCircuitColumn.TabIndex = 68;
			this.comboCircuitColumn.ValueMember = "Index";
			// 
			// ultraLabel13
			// 
			appearance14.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel13.Appearance = appearance14;
			this.ultraLabel13.AutoSize = true;
			this.ultraLabel13.Location = new System.Drawing.Point(337, 67);
			this.ultraLabel13.Name = "ultraLabel13";
			this.ultraLabel13.Size = new System.Drawing.Size(43, 14);
			this.ultraLabel13.TabIndex = 67;
			this.ultraLabel13.Text = "Column";
			// 
			// nupCircuitNameRow
			// 
			this.nupCircuitNameRow.Location = new System.Drawing.Point(216, 85);
			this.nupCircuitNameRow.Name = "nupCircuitNameRow";
			this.nupCircuitNameRow.Size = new System.Drawing.Size(52, 20);
			this.nupCircuitNameRow.TabIndex = 66;
			this.nupCircuitNameRow.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// ultraLabel14
			// 
			appearance15.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel14.Appearance = appearance15;
			this.ultraLabel14.AutoSize = true;
			this.ultraLabel14.Location = new System.Drawing.Point(216, 65);
			this.ultraLabel14.Name = "ultraLabel14";
			this.ultraLabel14.Size = new System.Drawing.Size(95, 14);
			this.ultraLabel14.TabIndex = 65;
			this.ultraLabel14.Text = "Circuit Name Row";
			// 
			// comboEventColumn
			// 
			this.comboEventColumn.DisplayMember = "Name";
			this.comboEventColumn.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.comboEventColumn.Location = new System.Drawing.Point(133, 84);
			this.comboEventColumn.Name = "comboEventColumn";
			this.comboEventColumn.Size = new System.Drawing.Size(52, 21);
			this.comboEventColumn.TabIndex = 72;
			this.comboEventColumn.ValueMember = "Index";
			// 
			// ultraLabel15
			// 
			appearance16.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel15.Appearance = appearance16;
			this.ultraLabel15.AutoSize = true;
			this.ultraLabel15.Location = new System.Drawing.Point(133, 66);
			this.ultraLabel15.Name = "ultraLabel15";
			this.ultraLabel15.Size = new System.Drawing.Size(43, 14);
			this.ultraLabel15.TabIndex = 71;
			this.ultraLabel15.Text = "Column";
			// 
			// nupEventNameRow
			// 
			this.nupEventNameRow.Location = new System.Drawing.Point(12, 85);
			this.nupEventNameRow.Name = "nupEventNameRow";
			this.nupEventNameRow.Size = new System.Drawing.Size(52, 20);
			this.nupEventNameRow.TabIndex = 70;
			this.nupEventNameRow.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// ultraLabel16
			// 
			appearance17.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel16.Appearance = appearance17;
			this.ultraLabel16.AutoSize = true;
			this.ultraLabel16.Location = new System.Drawing.Point(12, 65);
			this.ultraLabel16.Name = "ultraLabel16";
			this.ultraLabel16.Size = new System.Drawing.Size(92, 14);
			this.ultraLabel16.TabIndex = 69;
			this.ultraLabel16.Text = "Event Name Row";
			// 
			// panelNewSheetOptions
			// 
			this.panelNewSheetOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelNewSheetOptions.Controls.Add(this.cbExportGroups);
			this.panelNewSheetOptions.Controls.Add(this.clbSessions);
			this.panelNewSheetOptions.Controls.Add(this.ultraLabel2);
			this.panelNewSheetOptions.Location = new System.Drawing.Point(12, 171);
			this.panelNewSheetOptions.Name = "panelNewSheetOptions";
			this.panelNewSheetOptions.Size = new System.Drawing.Size(604, 208);
			this.panelNewSheetOptions.TabIndex = 7;
			// 
			// cbExportGroups
			// 
			this.cbExportGroups.Checked = true;
			this.cbExportGroups.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbExportGroups.Location = new System.Drawing.Point(246, 25);
			this.cbExportGroups.Name = "cbExportGroups";
			this.cbExportGroups.Size = new System.Drawing.Size(127, 20);
			this.cbExportGroups.TabIndex = 79;
			this.cbExportGroups.Text = "Export as Groups";
			// 
			// ultraLabel1
			// 
			appearance18.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Appearance = appearance18;
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(12, 7);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(76, 14);
			this.ultraLabel1.TabIndex = 77;
			this.ultraLabel1.Text = "Sessions Row";
			// 
			// nupSessionStartRow
			// 
			this.nupSessionStartRow.Location = new System.Drawing.Point(12, 27);
			this.nupSessionStartRow.Name = "nupSessionStartRow";
			this.nupSessionStartRow.Size = new System.Drawing.Size(52, 20);
			this.nupSessionStartRow.TabIndex = 78;
			appearance20.ToolTipText = "This is the row number containing the session names (FP1, FP2 etc)";
			this.ultraToolTipManager1.SetUltraToolTip(this.nupSessionStartRow, appearance20);
			this.nupSessionStartRow.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// ultraToolTipManager1
			// 
			this.ultraToolTipManager1.ContainingControl = this;
			// 
			// panelExistingSheetOptions
			// 
			this.panelExistingSheetOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelExistingSheetOptions.Controls.Add(this.cbIgnoreUnrecognisedSessions);
			this.panelExistingSheetOptions.Controls.Add(this.comboDescription);
			this.panelExistingSheetOptions.Controls.Add(this.ultraLabel20);
			this.panelExistingSheetOptions.Controls.Add(this.ultraLabel7);
			this.panelExistingSheetOptions.Controls.Add(this.comboCommentColumn);
			this.panelExistingSheetOptions.Controls.Add(this.ultraLabel17);
			this.panelExistingSheetOptions.Controls.Add(this.ultraLabel19);
			this.panelExistingSheetOptions.Controls.Add(this.comboPartNumberColumn);
			this.panelExistingSheetOptions.Controls.Add(this.ultraLabel18);
			this.panelExistingSheetOptions.Controls.Add(this.comboBaseLifecodeColumn);
			this.panelExistingSheetOptions.Location = new System.Drawing.Point(12, 541);
			this.panelExistingSheetOptions.Name = "panelExistingSheetOptions";
			this.panelExistingSheetOptions.Size = new System.Drawing.Size(604, 87);
			this.panelExistingSheetOptions.TabIndex = 6;
			// 
			// comboDescription
			// 
			this.comboDescription.DisplayMember = "Name";
			this.comboDescription.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.comboDescription.Location = new System.Drawing.Point(211, 47);
			this.comboDescription.Name = "comboDescription";
			this.comboDescription.Size = new System.Drawing.Size(52, 21);
			this.comboDescription.TabIndex = 5;
			this.comboDescription.ValueMember = "Index";
			// 
			// ultraLabel20
			// 
			appearance21.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel20.Appearance = appearance21;
			this.ultraLabel20.AutoSize = true;
			this.ultraLabel20.Location = new System.Drawing.Point(211, 29);
			this.ultraLabel20.Name = "ultraLabel20";
			this.ultraLabel20.Size = new System.Drawing.Size(61, 14);
			this.ultraLabel20.TabIndex = 4;
			this.ultraLabel20.Text = "Description";
			// 
			// ultraLabel7
			// 
			appearance22.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel7.Appearance = appearance22;
			this.ultraLabel7.AutoSize = true;
			this.ultraLabel7.Location = new System.Drawing.Point(12, 5);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(91, 14);
			this.ultraLabel7.TabIndex = 0;
			this.ultraLabel7.Text = "Parts > Headings";
			// 
			// comboCommentColumn
			// 
			this.comboCommentColumn.DisplayMember = "Name";
			this.comboCommentColumn.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.comboCommentColumn.Location = new System.Drawing.Point(133, 47);
			this.comboCommentColumn.Name = "comboCommentColumn";
			this.comboCommentColumn.Size = new System.Drawing.Size(52, 21);
			this.comboCommentColumn.TabIndex = 3;
			this.comboCommentColumn.ValueMember = "Index";
			// 
			// ultraLabel17
			// 
			appearance23.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel17.Appearance = appearance23;
			this.ultraLabel17.AutoSize = true;
			this.ultraLabel17.Location = new System.Drawing.Point(44, 27);
			this.ultraLabel17.Name = "ultraLabel17";
			this.ultraLabel17.Size = new System.Drawing.Size(68, 14);
			this.ultraLabel17.TabIndex = 0;
			this.ultraLabel17.Text = "Part Number";
			// 
			// ultraLabel19
			// 
			appearance24.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel19.Appearance = appearance24;
			this.ultraLabel19.AutoSize = true;
			this.ultraLabel19.Location = new System.Drawing.Point(133, 29);
			this.ultraLabel19.Name = "ultraLabel19";
			this.ultraLabel19.Size = new System.Drawing.Size(53, 14);
			this.ultraLabel19.TabIndex = 2;
			this.ultraLabel19.Text = "Comment";
			// 
			// comboPartNumberColumn
			// 
			this.comboPartNumberColumn.DisplayMember = "Name";
			this.comboPartNumberColumn.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.comboPartNumberColumn.Location = new System.Drawing.Point(44, 47);
			this.comboPartNumberColumn.Name = "comboPartNumberColumn";
			this.comboPartNumberColumn.Size = new System.Drawing.Size(52, 21);
			this.comboPartNumberColumn.TabIndex = 1;
			this.comboPartNumberColumn.ValueMember = "Index";
			// 
			// ultraLabel18
			// 
			appearance25.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel18.Appearance = appearance25;
			this.ultraLabel18.AutoSize = true;
			this.ultraLabel18.Location = new System.Drawing.Point(300, 27);
			this.ultraLabel18.Name = "ultraLabel18";
			this.ultraLabel18.Size = new System.Drawing.Size(76, 14);
			this.ultraLabel18.TabIndex = 6;
			this.ultraLabel18.Text = "Base Lifecode";
			// 
			// comboBaseLifecodeColumn
			// 
			this.comboBaseLifecodeColumn.DisplayMember = "Name";
			this.comboBaseLifecodeColumn.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.comboBaseLifecodeColumn.Location = new System.Drawing.Point(303, 47);
			this.comboBaseLifecodeColumn.Name = "comboBaseLifecodeColumn";
			this.comboBaseLifecodeColumn.Size = new System.Drawing.Size(52, 21);
			this.comboBaseLifecodeColumn.TabIndex = 7;
			this.comboBaseLifecodeColumn.ValueMember = "Index";
			// 
			// optsetRunsheetType
			// 
			this.optsetRunsheetType.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			valueListItem1.DataValue = "new";
			valueListItem1.DisplayText = "Create a New Workbook / Sheet";
			valueListItem2.DataValue = "existing";
			valueListItem2.DisplayText = "Update an existing Externally Generated Workbook / Sheet";
			this.optsetRunsheetType.Items.Add(valueListItem1);
			this.optsetRunsheetType.Items.Add(valueListItem2);
			this.optsetRunsheetType.ItemSpacingHorizontal = 60;
			this.optsetRunsheetType.ItemSpacingVertical = 10;
			this.optsetRunsheetType.Location = new System.Drawing.Point(28, 20);
			this.optsetRunsheetType.Name = "optsetRunsheetType";
			this.optsetRunsheetType.Size = new System.Drawing.Size(568, 28);
			this.optsetRunsheetType.TabIndex = 5;
			this.optsetRunsheetType.ValueChanged += new System.EventHandler(this.optsetRunsheetType_ValueChanged);
			// 
			// panelSessionsRow
			// 
			this.panelSessionsRow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelSessionsRow.Controls.Add(this.ultraLabel1);
			this.panelSessionsRow.Controls.Add(this.nupSessionStartRow);
			this.panelSessionsRow.Controls.Add(this.ultraLabel3);
			this.panelSessionsRow.Controls.Add(this.comboEventColumn);
			this.panelSessionsRow.Controls.Add(this.comboSessionName);
			this.panelSessionsRow.Controls.Add(this.ultraLabel15);
			this.panelSessionsRow.Controls.Add(this.ultraLabel4);
			this.panelSessionsRow.Controls.Add(this.comboCircuitColumn);
			this.panelSessionsRow.Controls.Add(this.comboSessionDistance);
			this.panelSessionsRow.Controls.Add(this.nupEventNameRow);
			this.panelSessionsRow.Controls.Add(this.ultraLabel13);
			this.panelSessionsRow.Controls.Add(this.comboChassisColumn);
			this.panelSessionsRow.Controls.Add(this.comboSessionLaps);
			this.panelSessionsRow.Controls.Add(this.ultraLabel11);
			this.panelSessionsRow.Controls.Add(this.ultraLabel9);
			this.panelSessionsRow.Controls.Add(this.ultraLabel12);
			this.panelSessionsRow.Controls.Add(this.nupCircuitNameRow);
			this.panelSessionsRow.Controls.Add(this.nupChassisNameRow);
			this.panelSessionsRow.Controls.Add(this.ultraLabel16);
			this.panelSessionsRow.Controls.Add(this.ultraLabel14);
			this.panelSessionsRow.Controls.Add(this.ultraLabel10);
			this.panelSessionsRow.Location = new System.Drawing.Point(12, 395);
			this.panelSessionsRow.Name = "panelSessionsRow";
			this.panelSessionsRow.Size = new System.Drawing.Size(604, 129);
			this.panelSessionsRow.TabIndex = 79;
			// 
			// cbIgnoreUnrecognisedSessions
			// 
			this.cbIgnoreUnrecognisedSessions.Checked = true;
			this.cbIgnoreUnrecognisedSessions.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbIgnoreUnrecognisedSessions.Location = new System.Drawing.Point(399, 47);
			this.cbIgnoreUnrecognisedSessions.Name = "cbIgnoreUnknownSessions";
			this.cbIgnoreUnrecognisedSessions.Size = new System.Drawing.Size(184, 20);
			this.cbIgnoreUnrecognisedSessions.TabIndex = 80;
			this.cbIgnoreUnrecognisedSessions.Text = "Ignore Un-Recognised Sessions";
			// 
			// FormRunSheetOptions
			// 
			this.AcceptButton = this.bnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bnCancel;
			this.ClientSize = new System.Drawing.Size(634, 677);
			this.ControlBox = false;
			this.Controls.Add(this.panelNewSheetOptions);
			this.Controls.Add(this.optsetRunsheetType);
			this.Controls.Add(this.panelExistingSheetOptions);
			this.Controls.Add(this.tbRunsheetDefaultFolder);
			this.Controls.Add(this.ultraLabel6);
			this.Controls.Add(this.bnBrowseFolder);
			this.Controls.Add(this.tbTemplate);
			this.Controls.Add(this.ultraLabel5);
			this.Controls.Add(this.bnBrowseTemplate);
			this.Controls.Add(this.bnCancel);
			this.Controls.Add(this.bnOk);
			this.Controls.Add(this.panelSessionsRow);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormRunSheetOptions";
			this.Text = "Run Sheet Options";
			this.Load += new System.EventHandler(this.FormRunSheetOptions_Load);
			((System.ComponentModel.ISupportInitialize)(this.comboSessionName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSessionDistance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSessionLaps)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupChassisNameRow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboChassisColumn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboCircuitColumn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupCircuitNameRow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboEventColumn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupEventNameRow)).EndInit();
			this.panelNewSheetOptions.ResumeLayout(false);
			this.panelNewSheetOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbExportGroups)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupSessionStartRow)).EndInit();
			this.panelExistingSheetOptions.ResumeLayout(false);
			this.panelExistingSheetOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboDescription)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboCommentColumn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboPartNumberColumn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBaseLifecodeColumn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.optsetRunsheetType)).EndInit();
			this.panelSessionsRow.ResumeLayout(false);
			this.panelSessionsRow.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbIgnoreUnrecognisedSessions)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
