/*
 * Runs one of seven database checks picked from a drop-down and, on request, writes the matching
 * correction back through the data layer. Run fills an UltraDataSource or DataTable and shows one
 * of four grids stacked at the same position. Fix reads those same rows back, taking the Component
 * from each row's Tag and its values by column position. Which grid is visible is shared state:
 * Export and the update worker both choose their data by it. The two long fixes run on a
 * BackgroundWorker behind a modal progress window and a ManualResetEvent, while the detach fixes
 * reset department and chassis flags directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using CALDARIO.Common;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Properties;


using System.Threading;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// Maintenance screen that runs one diagnostic chosen in comboDiagnostics and, through Fix
	/// Errors, applies the matching correction. Run and Fix both dispatch on the combo index, so
	/// the order of the combo items, the notes strings and both switch statements must stay
	/// aligned.
	/// </summary>
	public class FormDatabaseDiagnostics : ShadedForm
	{
		/// <summary>
		/// Notes for combo index 0; diagnostic2 to diagnostic7 are shown for indices 1 to 6 by
		/// comboDiagnostics_SelectedIndexChanged.
		/// </summary>
		private static string diagnostic1 =
			"Diagnostic Notes :  This diagnostics compares the distance run by the component as calculated within LifeCheck by Life New - Life Left against the value calculated by summing the distance run in each session and reports where these values differ.  IMPORTANT: The fix is to set the distance run to the session total + any distance carried forward from an Import.  Weighted Distances are more complex as the original carried forward weighted distance is NOT KNOWN.\nAs such the update will set the Weighted Distance to be that calculated from the session history PLUS that carried forward.";
		private static string diagnostic2 =
			"Diagnostic Notes :  This diagnostics compares the session times run by the component against the value calculated by summing the times run in each session and reports where these values differ.";
		private static string diagnostic3 =
			"Diagnostic Notes :  This diagnostics is used to Clear the Detached Status for the current database and make it the primary database.";
		private static string diagnostic4 =
			"Diagnostic Notes :  This diagnostics is used to Clear the Detached Status for a Detached Department in the FACTORY database.";
		private static string diagnostic5 =
			"Diagnostic Notes :  This diagnostics is used to Check for Components which have become Orphaned from their Parent Component.";
		private static string diagnostic6 =
			"Diagnostic Notes :  This diagnostics is used to Check for Duplicate Chassis / Location Names.";
		private static string diagnostic7 =
			"Diagnostic Notes :  This diagnostics is used to Re-connect to the Factory database and flag this Department as no longer Detached.";
		/// <summary>
		/// Hidden grid that the Load handler adds to the form's controls, with columns set to
		/// resize to fit.
		/// </summary>
		private readonly UltraGrid _exportGrid = new UltraGrid();
		/// <summary>
		/// Shared by the UI thread and the running worker. Each fix method creates a new
		/// unsignalled event before starting its worker, and the worker's DoWork sets it when
		/// finished. The UI thread sits in ShowDialog and then WaitOne while a fix runs, so a
		/// second fix cannot be started from this form meanwhile.
		/// </summary>
		private ManualResetEvent _mre;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button bnRun;
		private Infragistics.Win.Misc.UltraLabel labelDatabaseConfiguration;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.Windows.Forms.Button bnFixErrors;
		private Infragistics.Win.Misc.UltraButton bnOk;
		private System.Windows.Forms.ComboBox comboDiagnostics;
		private Infragistics.Win.Misc.UltraLabel lblErrors;
		private Infragistics.Win.Misc.UltraButton bnExport;
		private Infragistics.Win.Misc.UltraLabel lblNotes;
		private System.Windows.Forms.CheckBox cbIncludeNonLifed;
		/// <summary>
		/// Twelve-column rows built by the mileage check and read back by position in the update
		/// worker; DepartmentChassis also binds gridOrphans to it.
		/// </summary>
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
		private Infragistics.Win.UltraWinGrid.UltraGrid gridMileageCheck;
		private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
		private Infragistics.Win.UltraWinGrid.UltraGrid gridOrphans;
		/// <summary>
		/// Six-column orphan rows filled by IdentifyOrphanedComponents; each row's Tag holds the
		/// Component that the orphan fix moves.
		/// </summary>
		private Infragistics.Win.UltraWinDataSource.UltraDataSource udsOrphans;
		/// <summary>
		/// Twelve-column session time rows filled by IdentifyTimeDiscrepencies and read by position
		/// in the update worker's time branch.
		/// </summary>
		private Infragistics.Win.UltraWinDataSource.UltraDataSource udcTimeVerification;
		private Infragistics.Win.UltraWinGrid.UltraGrid gridSessionTimes;
		/// <summary>
		/// Bound to a DataTable that IdentifyDepartmentChassis builds at run time, not to an
		/// UltraDataSource, so its columns are not fixed by the designer.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid gridResults;
		private System.Windows.Forms.Button bnException;

		#region Constructors

		public FormDatabaseDiagnostics()
		{
			InitializeComponent();
		}

		#endregion

		#region Form Event Handlers

		/// <summary>
		/// Opens the form on the mileage check, index 0. Fix starts disabled from the designer
		/// settings and stays so until Run is pressed.
		/// </summary>
		private void FormDatabaseDiagnostics_Load(object sender, EventArgs e)
		{
			comboDiagnostics.SelectedIndex = 0;
			lblNotes.Text = diagnostic1;
			_exportGrid.Visible = false;
			_exportGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
			Controls.Add(_exportGrid);
		}

		/// <summary>
		/// Shows the notes for the newly selected entry. An index outside 0 to 6 matches no branch
		/// and leaves the previous notes in place.
		/// </summary>
		private void comboDiagnostics_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Fix stays disabled after a selection change until Run is pressed, so a fix is never
			// applied to results from a different diagnostic.
			bnFixErrors.Enabled = false;
			if (comboDiagnostics.SelectedIndex == 0)
			{
				lblNotes.Text = diagnostic1;
			}
			else if (comboDiagnostics.SelectedIndex == 1)
			{
				lblNotes.Text = diagnostic2;
			}
			else if (comboDiagnostics.SelectedIndex == 2)
			{
				lblNotes.Text = diagnostic3;
			}
			else if (comboDiagnostics.SelectedIndex == 3)
			{
				lblNotes.Text = diagnostic4;
			}
			else if (comboDiagnostics.SelectedIndex == 4)
			{
				lblNotes.Text = diagnostic5;
			}
			else if (comboDiagnostics.SelectedIndex == 5)
			{
				lblNotes.Text = diagnostic6;
			}
			else if (comboDiagnostics.SelectedIndex == 6)
			{
				lblNotes.Text = diagnostic7;
			}
			// Only the mileage grid is unbound here; the other grids keep their last data until
			// their own diagnostic runs again.
			gridMileageCheck.DataSource = null;
		}


		/// <summary>
		/// Dispatches to the check for the selected entry. Some checks load rows into a grid and
		/// others only prepare a message, and each enables Fix when there is something to apply.
		/// </summary>
		private void bnRun_Click(object sender, EventArgs e)
		{
			// Case numbers follow the order of comboDiagnostics.Items.
			switch (comboDiagnostics.SelectedIndex)
			{
				case 0:
					ComponentMileageChecking();
					break;

				case 1:
					ComponentTimeChecking();
					break;

				case 2:
					ComponentCancelDetach();
					break;

				case 3:
					ComponentCancelFactoryDetach();
					break;

				case 4:
					OrphanedComponents();
					break;

				case 5:
					DepartmentChassis();
					break;
				// Index 6 runs CancelDetach, and its fix is FixDetachedDepartmentAndReattach.
				// These are separate from index 2's ComponentCancelDetach and FixDetached.
				case 6:
					CancelDetach();
					break;
			}
		}

		/// <summary>
		/// Rebuilds the mileage rows while the grid is unbound, then rebinds it so the grid picks
		/// up the new rows. Hiding the other grids matters because Export and the update worker
		/// decide what to use by which grid is visible.
		/// </summary>
		private void ComponentMileageChecking()
		{
			gridMileageCheck.DataSource = null;
			using (new WaitCursor())
			{
				IdentifyMileageDiscrepencies();
				gridMileageCheck.DataSource = ultraDataSource1;

				gridOrphans.Visible = gridSessionTimes.Visible = false;
				gridMileageCheck.Visible = true;
				// The count is the number of components outside the tolerance, so 0 means every
				// component matched its session history.
				lblErrors.Text = String.Format("Errors Found : {0}", ultraDataSource1.Rows.Count);
				bnFixErrors.Enabled = true;
			}
		}

		/// <summary>
		/// Follows the mileage check's pattern for session times. Hiding gridMileageCheck here is
		/// what sends the update worker down its time branch when Fix is pressed.
		/// </summary>
		private void ComponentTimeChecking()
		{
			gridSessionTimes.DataSource = null;
			using (new WaitCursor())
			{
				IdentifyTimeDiscrepencies();
				gridSessionTimes.DataSource = udcTimeVerification;

				gridMileageCheck.Visible = false;
				gridOrphans.Visible = false;
				gridSessionTimes.Visible = true;
				lblErrors.Text = String.Format("Errors Found : {0}", udcTimeVerification.Rows.Count);
				bnFixErrors.Enabled = true;
			}
		}

		/// <summary>
		/// Makes no database query. It only enables Fix so that FixDetached can be applied to the
		/// database currently connected.
		/// </summary>
		private void ComponentCancelDetach()
		{
			gridMileageCheck.DataSource = null;
			lblErrors.Text = "No Errors Found - Click Fix to Cancel Detach";
			bnFixErrors.Enabled = true;
		}

		/// <summary>
		/// Prepares the fix that points this PC back at the factory database. It checks session
		/// state only and reads no rows.
		/// </summary>
		private void CancelDetach()
		{
			gridMileageCheck.DataSource = null;

			// Both the department flag and the global detached mode must be set; if either is
			// false the fix is never enabled.
			if (!GlobalSettings.Instance.LoggedInDepartment.IsDetached || !GlobalSettings.Instance.DetachedMode)
			{
				var result =
					MessageBox.Show(
						"This function can only be run from the Detached PC - Department is NOT Detached - No Action Taken");
				return;
			}

			lblErrors.Text = "No Errors Found - Click Fix to Cancel Detach";
			bnFixErrors.Enabled = true;
		}

		/// <summary>
		/// Looks up detached departments in the database the application is connected to. With none
		/// found, Fix stays disabled, as the selection change left it.
		/// </summary>
		private void ComponentCancelFactoryDetach()
		{
			gridMileageCheck.DataSource = null;

			Departments departments = Departments.GetDetachedDepartments();

			if (departments.Count == 0)
			{
				var result = MessageBox.Show("No Departments are Detached");
			}
			else
			{
				// Only the first detached department is named, and FixDetachedFactory also works
				// on index 0.
				lblErrors.Text = departments[0].Name + " is Detached - Click Fix to Cancel Detach";
				bnFixErrors.Enabled = true;
			}
		}

		/// <summary>
		/// The data layer decides which components are orphaned; this method only shows its results
		/// in gridOrphans and reports their count.
		/// </summary>
		private void OrphanedComponents()
		{
			gridMileageCheck.DataSource = null;
			using (new WaitCursor())
			{
				IdentifyOrphanedComponents();
				gridOrphans.DataSource = udsOrphans;

				gridOrphans.Visible = true;
				gridMileageCheck.Visible = gridSessionTimes.Visible = false;
				lblErrors.Text = String.Format("Errors Found : {0}", udsOrphans.Rows.Count);
				bnFixErrors.Enabled = true;
			}
		}

		/// <summary>
		/// Builds the chassis name counts shown in gridResults. The fix for this index does not
		/// read these rows; it makes a single data-layer merge call instead.
		/// </summary>
		private void DepartmentChassis()
		{
			gridMileageCheck.DataSource = null;
			using (new WaitCursor())
			{
				IdentifyDepartmentChassis();
				gridOrphans.DataSource = ultraDataSource1;

				gridOrphans.Visible = true;
				gridMileageCheck.Visible = false;
				bnFixErrors.Enabled = true;
			}
		}

		/// <summary>
		/// Writes the visible grid to an .xlsx file the user picks, offering a default file name.
		/// An empty grid stops the export before the dialog opens.
		/// </summary>
		private void bnExport_Click(object sender, EventArgs e)
		{
			// Export takes the visible results grid: mileage, then session times, then the
			// chassis results, otherwise the orphans grid.
			UltraGrid theGrid = gridMileageCheck.Visible ? gridMileageCheck
				: gridSessionTimes.Visible ? gridSessionTimes
				: gridResults.Visible ? gridResults : gridOrphans;
			// An unbound grid has no rows, so it is rejected here in the same way as a check that
			// found nothing.
			if (theGrid.Rows.Count == 0)
			{
				MessageBox.Show("There is no data to Export", "Export Error");
				return;
			}

			var saveFileDialog = new SaveFileDialog();
			saveFileDialog.FileName = String.Format("database_errors.xlsx");
			saveFileDialog.Filter = Resources.MicrosoftExcelSpecification;
			DialogResult dlgResult = saveFileDialog.ShowDialog(this);
			if (dlgResult == DialogResult.OK)
			{
				var ex = new UltraGridExcelExporter();
				ex.Export(theGrid, saveFileDialog.FileName);
				MessageBox.Show(Resources.DataExported, Resources.Success);
			}
		}

		/// <summary>
		/// Applies the fix for the selected entry. Because a selection change disables Fix, the
		/// index here is the one whose check was last run.
		/// </summary>
		private void bnFixErrors_Click(object sender, EventArgs e)
		{
			// Must match the case order in bnRun_Click.
			switch (comboDiagnostics.SelectedIndex)
			{
				case 0:
					FixComponentMileageChecking();
					break;

				case 1:
					FixComponentTimeChecking();
					break;

				case 2:
					FixDetached();
					break;

				case 3:
					FixDetachedFactory();
					break;

				case 4:
					FixOrphanedComponents();
					break;

				case 5:
					FixDepartmentChassis();
					break;

				case 6:
					FixDetachedDepartmentAndReattach();
					break;
			}
		}

		/// <summary>
		/// Asks for confirmation, then runs the mileage update on a worker thread while a modal
		/// progress window is shown. The window is passed as the worker argument and used as its
		/// IProgressCallback.
		/// </summary>
		private void FixComponentMileageChecking()
		{
			DialogResult result =
				MessageBox.Show(
					"Please confirm that you want to correct these errors - this process will change component distances and cannot be reversed!",
					"Confirm", MessageBoxButtons.YesNo);
			if (result == DialogResult.No)
			{
				return;
			}

			var pw = new ProgressWindow();
			pw.Text = "Updating components distance run...";
			// A new unsignalled event is created for each run, so WaitOne cannot return on a
			// signal left set by an earlier fix.
			_mre = new ManualResetEvent(false);

			var bw = new BackgroundWorker();
			// These handlers are shared with FixComponentTimeChecking. DoWork chooses the mileage
			// or time branch by grid visibility, not by which method started it.
			bw.DoWork += backgroundWorkerUpdate_DoWork;
			bw.ProgressChanged += backgroundWorkerUpdate_ProgressChanged;
			bw.RunWorkerCompleted += backgroundWorkerUpdate_RunWorkerCompleted;
			bw.RunWorkerAsync(pw);

			// ShowDialog blocks the UI thread until the progress window closes. WaitOne then holds
			// until DoWork signals _mre, so this method does not return while updates are still
			// running.
			pw.ShowDialog();
			_mre.WaitOne();
		}

		/// <summary>
		/// Same flow as FixComponentMileageChecking. The worker takes the session time branch only
		/// because gridMileageCheck is hidden after the time check.
		/// </summary>
		private void FixComponentTimeChecking()
		{
			DialogResult result =
				MessageBox.Show(
					"Please confirm that you want to correct these errors - this process will change component tiomes and cannot be reversed!",
					"Confirm", MessageBoxButtons.YesNo);
			if (result == DialogResult.No)
			{
				return;
			}

			var pw = new ProgressWindow();
			pw.Text = "Updating components time run...";
			_mre = new ManualResetEvent(false);


			var bw = new BackgroundWorker();
			bw.DoWork += backgroundWorkerUpdate_DoWork;
			bw.ProgressChanged += backgroundWorkerUpdate_ProgressChanged;
			bw.RunWorkerCompleted += backgroundWorkerUpdate_RunWorkerCompleted;
			bw.RunWorkerAsync(pw);

			pw.ShowDialog();
			_mre.WaitOne();
		}

		/// <summary>
		/// Runs on the worker thread, walking the rows of the last check's data source and saving
		/// each tagged Component. e.Result passes either an error message or an empty string to
		/// RunWorkerCompleted.
		/// </summary>
		private void backgroundWorkerUpdate_DoWork(object sender, DoWorkEventArgs e)
		{
			var progress = e.Argument as IProgressCallback;
			e.Result = "";

			// Check names are loaded once, before the loop, and reused for every component.
			CheckNameList ckList = CheckNameList.GetAll();
			try
			{
				// The branch is chosen by which grid is visible, so the diagnostic whose results
				// are being fixed must have been the last one run.
				if (gridMileageCheck.Visible)
				{
					progress.Begin(0, ultraDataSource1.Rows.Count);
					foreach (UltraDataRow row in ultraDataSource1.Rows)
					{
						// The Tag was set to the Component when the row was built, so the object
						// saved is the same one the check compared.
						var component = row.Tag as Component;
						// Columns are read by position from IdentifyMileageDiscrepencies: 6 is
						// Distance Run, 7 is Session Total, 8 is Discrepency and 10 is Session
						// Factored Distance Run. Distance Run less Discrepency less Session Total
						// is the carry forward applied by the check, 0 when the history holds it.
						// For example, C/F 200 plus sessions 800 gives distance 1000.
						var lifeNew = (int) row[6] - (int) row[8] - (int) row[7];
						var lifeLeft = (int) row[7];
						var weightedlifeLeft = (int) row[10];
						// For example, Distance Run 1010, Session Total 800 and Discrepency 10
						// give lifeNew 200 and a distance of 1000. The stored 1010 is then
						// replaced by 1000.
						int distance = lifeNew + lifeLeft;
						// A weighted limit of 0 means weighting is not tracked, so the weighted
						// distance is set equal to the plain distance.
						int weightedDistance = component.LifeWeightedLimit == 0 ? distance : weightedlifeLeft;

						// Both distances are assigned before the single UpdateFull call, so they
						// are saved together.
						component.DistanceRun = distance;
						component.WeightedDistanceRun = weightedDistance;
						component.UpdateFull();
						// Every check is recalculated after the save so that inspections due
						// reflect the new distance.
						foreach (CheckName ck in ckList)
						{
							// use the recalculate method to update the Inspections Due
							ck.Recalculate(component);
						}
						progress.Increment(1);
					}
				}
				else
				{
					// Progress counts every row, including rows that the comparison below leaves
					// untouched.
					progress.Begin(0, udcTimeVerification.Rows.Count);
					foreach (UltraDataRow row in udcTimeVerification.Rows)
					{
						var component = row.Tag as Component;
						// Columns 6 and 7 hold the stored run times; 8 and 10 hold the session
						// totals. Column 9 is the discrepancy and is skipped.
						var time1Run = (int) row[6];
						var time2Run = (int) row[7];
						var sessionTime1 = (int) row[8];
						var sessionTime2 = (int) row[10];

						// Only components whose stored times differ from the session totals are
						// written, so rows within tolerance are left untouched.
						if (time1Run != sessionTime1 || time2Run != sessionTime2)
						{
							// The session totals overwrite both stored times, even when only one
							// of them differs.
							component.Duration1Run = sessionTime1;
							component.Duration2Run = sessionTime2;
							component.UpdateFull();
						}

						progress.Increment(1);
					}
				}
			}
			catch (Exception ex)
			{
				// The exception message is kept in e.Result and the loop stops at the failing row.
				// Rows already processed stay updated.
				e.Result = ex.Message;
			}
			finally
			{
				// End is called whether the loop finished or stopped on an exception.
				progress.End();
			}
			// Signalled only after progress.End so that the UI thread's WaitOne returns once the
			// progress window has been told to finish.
			_mre.Set();
		}

		/// <summary>
		/// Progress goes through the IProgressCallback rather than ReportProgress, so this handler
		/// has nothing to do.
		/// </summary>
		private void backgroundWorkerUpdate_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
		}

		/// <summary>
		/// Runs after DoWork returns. A non-empty e.Result is the caught exception message and is
		/// shown in place of the success message.
		/// </summary>
		private void backgroundWorkerUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			var error = e.Result as string;
			if (!String.IsNullOrEmpty(error))
			{
				MessageBox.Show(error, "Error");
				return;
			}
			MessageBox.Show("All Components validated and updated as required.", Resources.Success);
		}

		/// <summary>
		/// Adds one row per component whose stored distance or weighted distance differs from its
		/// session history by more than 5. Components within tolerance add no row.
		/// </summary>
		private void IdentifyMileageDiscrepencies()
		{
			ultraDataSource1.Rows.Clear();
			ComponentList components = ComponentList.GetAll();

			foreach (Component component in components)
			{
				// Each component's history is fetched by its Id inside the loop.
				ComponentHistoryList histories = ComponentHistoryList.GetForComponent(component.Id);
				bool isCarriedForwardPresent;
				// The out flag reports whether the history already holds a carried-forward entry.
				// The totals are cast to int, so any fractional part is dropped.
				var sessionTotal = (int) histories.TotalDistanceRecorded(out isCarriedForwardPresent);
				var weightedDistanceTotal = (int) histories.FactoredDistanceRecorded();
				// The component's carried-forward life is added only when the history has no
				// carried-forward entry of its own, so it is never counted twice.
				var carryForward = isCarriedForwardPresent ? 0 : (int) component.LifeCarriedForward;
				// Lifed components derive distance as Life New minus Life Left. Non-lifed
				// components use the negated Life Left, so a Life Left of -300 gives 300.
				var componentDistance = component.Lifed
					? (int) (component.LifeLimit1New - component.LifeLeft)
					: -(int) component.LifeLeft;
				var weightedComponentDistance = (int) component.WeightedDistanceRun;

				// Example: a lifed component with Life New 5000 and Life Left 4000 has distance
				// 1000. Sessions of 790 plus a carried-forward 200 that is not in the history give
				// 1000 - 990 = 10, so the component is listed.
				int mileageDiscrepency = componentDistance - (sessionTotal + carryForward);
				int weightedMileageDiscrepency;
				// Without a weighted limit the weighted figure is not compared.
				if (component.LifeWeightedLimit == 0)
				{
					// A zero weighted discrepancy lets a component pass on its plain distance
					// alone.
					weightedMileageDiscrepency = 0;
				}
				else
				{
					weightedMileageDiscrepency = weightedComponentDistance - weightedDistanceTotal;
				}

				// Differences of up to 5 either way are tolerated. For example, a distance of 1000
				// against a session total of 994 gives 6 and is listed, while 995 gives 5 and is
				// not.
				if (Math.Abs(mileageDiscrepency) > 5 || Math.Abs(weightedMileageDiscrepency) > 5)
				{
					// Row column positions are relied on by backgroundWorkerUpdate_DoWork; keep
					// them in step.
					UltraDataRow row = ultraDataSource1.Rows.Add();
					// The Tag carries the Component to the fix, so the worker does not reload it.
					row.Tag = component;
					row[0] = component.PartNumber;
					row[1] = component.Description;
					row[2] = component.LifeCode;
					row[3] = component.Location.Name;
					row[4] = (int) component.LifeLimit1New;
					row[5] = (int) component.LifeCarriedForward;
					row[6] = componentDistance;
					row[7] = sessionTotal;
					row[8] = mileageDiscrepency;
					row[9] = weightedComponentDistance;
					row[10] = weightedDistanceTotal;
					row[11] = weightedMileageDiscrepency;
				}
			}
		}

		/// <summary>
		/// Follows the mileage check's pattern for the two run times: one row per component whose
		/// Duration1Run or Duration2Run is more than 5 away from its session total.
		/// </summary>
		private void IdentifyTimeDiscrepencies()
		{
			udcTimeVerification.Rows.Clear();
			ComponentList components = ComponentList.GetAll();

			foreach (Component component in components)
			{
				ComponentHistoryList histories = ComponentHistoryList.GetForComponent(component.Id);
				bool isCarriedForwardPresent;
				var sessionTotal1 = (int) histories.TotalTime1Recorded(out isCarriedForwardPresent);
				// Both totals write to the same out flag, so only the second call's value remains;
				// the flag is not used in this check.
				var sessionTotal2 = (int) histories.TotalTime2Recorded(out isCarriedForwardPresent);

				// The value is positive when the sessions record more than is stored. For example,
				// sessions totalling 120 against a stored 110 give 10, and the component is
				// listed.
				int discrepency1 = sessionTotal1 - component.Duration1Run;
				int discrepency2 = sessionTotal2 - component.Duration2Run;
				// Uses the same tolerance of 5 as the mileage check, applied to each time
				// separately.
				if (Math.Abs(discrepency1) > 5 || Math.Abs(discrepency2) > 5)
				{
					UltraDataRow row = udcTimeVerification.Rows.Add();
					row.Tag = component;
					row[0] = component.PartNumber;
					row[1] = component.Description;
					row[2] = component.LifeCode;
					row[3] = component.Location.Name;
					row[4] = component.Duration1New;
					row[5] = component.Duration2New;
					row[6] = component.Duration1Run;
					row[7] = component.Duration2Run;
					row[8] = sessionTotal1;
					row[9] = discrepency1;
					row[10] = sessionTotal2;
					row[11] = discrepency2;
				}
			}
		}

		/// <summary>
		/// The data layer detects the orphans; this method only copies the returned components into
		/// udsOrphans.
		/// </summary>
		private void IdentifyOrphanedComponents()
		{
			var dda = new DatabaseDataAccess();
			ComponentList components = dda.Diagnostic_OrphanedComponentCheck();
			// The rows are cleared after the query returns, so a failing query leaves the previous
			// results in place.
			udsOrphans.Rows.Clear();

			foreach (Component component in components)
			{
				UltraDataRow row = udsOrphans.Rows.Add();
				row.Tag = component;
				row[0] = component.PartNumber;
				row[1] = component.LifeCode;
				row[2] = component.Location.Name;
				// "???" marks a component whose parent could not be loaded; the orphan fix treats
				// these differently from those with a known parent.
				row[3] = component.ParentComponent == null ? "???" : component.ParentComponent.PartNumber;
				row[4] = component.ParentComponent == null ? "???" : component.ParentComponent.LifeCode;
				row[5] = component.ParentComponent == null ? "???" : component.ParentComponent.Location.Name;
			}
		}

		private void IdentifyDepartmentChassis()
		{
			// The default string comparer is case-sensitive, so names that differ only in case are
			// counted separately.
			var data = new Dictionary<string, int>();

			// Counts chassis by name. Every name appears in the results, including those with a
			// count of 1, so duplicates are the rows with a count above 1.
			foreach (Location chassis in LocationList.GetChassis())
			{
				if (data.ContainsKey(chassis.Name))
				{
					data[chassis.Name]++;
				}
				else
				{
					data[chassis.Name] = 1;
				}
			}
			// The columns are added without a type, so they hold strings and each count is stored
			// as text.
			var table = new DataTable();
			table.Columns.Add("Name");
			table.Columns.Add("Count");
			foreach (KeyValuePair<string, int> keyValuePair in data)
			{
				DataRow row = table.NewRow();
				row[0] = keyValuePair.Key;
				row[1] = keyValuePair.Value;
				table.Rows.Add(row);
			}
			gridResults.DataSource = table;
			// DataBind makes the grid build its rows from the new table straight away.
			gridResults.DataBind();
			gridResults.Visible = true;
		}

		/// <summary>
		/// Clears the detached flag on the logged-in department, reattaches chassis, then stores 0
		/// for the DetachedDepartment setting.
		/// </summary>
		private void FixDetached()
		{
			DialogResult result =
				MessageBox.Show(
					"Please confirm that you want to cancel the Detached Status of this database and connect to it as if NOT detached.",
					"Confirm", MessageBoxButtons.YesNo);
			if (result == DialogResult.No)
			{
				return;
			}
			// The department is flagged as no longer detached before its chassis are reattached.
			GlobalSettings.Instance.LoggedInDepartment.Detach(false);
			// Unlike the two factory fixes, this loop makes no DetachedDepartmentId check, so
			// every chassis returned is reattached.
			LocationList chassisList = LocationList.GetChassis();
			foreach (Location chassis in chassisList)
			{
				chassis.Reattach();
			}
			// A detach timeout of 0 is stored along with the cancelled detach.
			GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.DetachedDepartment, 0);			
			MessageBox.Show("Detached Database has been Cancelled.  You are now connected to the LOCAL database NON-DETACHED.", "Finished");
		}

		/// <summary>
		/// Works on the first entry of GetDetachedDepartments, which is the department
		/// ComponentCancelFactoryDetach named. When several departments are detached, the others
		/// need further runs.
		/// </summary>
		private void FixDetachedFactory()
		{
			DialogResult result =
				MessageBox.Show(
					"Please confirm that you want to cancel the Detached Status of this department.",
					"Confirm", MessageBoxButtons.YesNo);
			if (result == DialogResult.No)
			{
				return;
			}

			Departments detachedDepartments = Departments.GetDetachedDepartments();
			Department department = detachedDepartments[0];
			department.Detach(false);

			LocationList chassisList = LocationList.GetChassis();
			foreach (Location chassis in chassisList)
			{
				// Only chassis carrying this department's id are reattached.
				if (chassis.DetachedDepartmentId == department.Id)
				{
					chassis.Reattach();
				}
			}
			MessageBox.Show("Detached Department has been Cancelled.", "Finished");
		}

		/// <summary>
		/// Points the shared connection at the factory database. If that connection works, this
		/// method clears the detached flag on the factory department with the logged-in
		/// department's name and reattaches its chassis. It then saves the factory settings as the
		/// local connection and restarts the application.
		/// </summary>
		private void FixDetachedDepartmentAndReattach()
		{
			DialogResult result =
				MessageBox.Show(
					"Please confirm that you want to cancel the Detached Status of this database and re-connect to the FACTORY database.",
					"Confirm", MessageBoxButtons.YesNo);
			if (result == DialogResult.No)
			{
				return;
			}

			// Connect to the Factory Database
			Department detachedDepartment = GlobalSettings.Instance.LoggedInDepartment;

			LifeCheckDataAccess dda = new LifeCheckDataAccess();
			CALDARIODataConnection f = CALDARIODataConnection.Instance;
			// The current connection values are copied so that they can be put back if validation
			// fails.
			var previousTrusted = f.UseTrustedConnection;
			var previousUser = f.ServerUserName;
			var previousPassword = f.ServerPassword;
			var previousServer = f.ServerName;
			var previousDatabase = f.DatabaseName;
			var previousAzure = f.AzureMode;
			// The shared connection instance is pointed at the factory database before validation.
			// From here on, data access uses the factory settings unless validation fails.
			if (Settings.Default.FactoryDatabaseTrustedConnection)
			{
				f.UseTrustedConnection = true;
			}
			else
			{
				f.UseTrustedConnection = false;
				// The user name and password are only needed when a trusted connection is not
				// used.
				f.ServerUserName = Settings.Default.FactoryDatabaseUser;
				f.ServerPassword = Settings.Default.FactoryDatabasePassword;
			}
			f.ServerName = Settings.Default.FactoryDatabaseServer;
			f.DatabaseName = Settings.Default.FactoryDatabaseName;
			f.AzureMode = Settings.Default.FactoryDatabaseAzure;

			// A result of 0 means the connection succeeded; any other value stops before anything
			// is changed.
			int load = dda.ValidateDatabaseConnection();
			if (load != 0)
			{
				// Every copied field is restored, returning the application to the connection it
				// had before this fix started.
				f.UseTrustedConnection = previousTrusted;
				f.ServerUserName = previousUser;
				f.ServerPassword = previousPassword;
				f.ServerName = previousServer;
				f.DatabaseName = previousDatabase;
				f.AzureMode = previousAzure;
				MessageBox.Show("Unable to connect to the Factory Database - Please check your settings and try again", "Error");
				return;
			}

			// load the matching detached department - if not found stop
			var department = Departments.GetDetachedDepartments().Find(detachedDepartment.Name);
			// On this return the shared instance keeps the factory connection values, and the
			// saved Settings are left unchanged.
			if (department == null)
			{
				MessageBox.Show("Department not found in the Factory Database - Please check your settings and try again", "Error");
				return;
			}

			// apply the reconnect
			department.Detach(false);

			LocationList chassisList = LocationList.GetChassis();
			foreach (Location chassis in chassisList)
			{
				// Only chassis detached by this department are reattached; chassis belonging to
				// other detached departments are left alone.
				if (chassis.DetachedDepartmentId == department.Id)
				{
					chassis.Reattach();
				}
			}
			// now save the this connection to the local settings for reconnecting
			Settings.Default.DatabaseServer = f.ServerName;
			Settings.Default.DatabaseName = f.DatabaseName;
			Settings.Default.DatabaseAzure = f.AzureMode;
			Settings.Default.DatabaseTrustedConnection = f.UseTrustedConnection;
			// The credentials are persisted only for non-trusted connections; for trusted
			// connections any previously saved user and password remain.
			if (!Settings.Default.DatabaseTrustedConnection)
			{
				Settings.Default.DatabaseUser = f.ServerUserName;
				Settings.Default.DatabasePassword = f.ServerPassword;
			}
			// Save writes the user settings before Restart, so the new process starts with the
			// factory connection.
			Settings.Default.Save();

			MessageBox.Show("Detached Department has been Cancelled and you are re-connected to the Factory database.\n\nYopu MUST restart LifeCheck now", "Finished");
			// A restart is required because the running session still holds state from the
			// detached database.
			System.Windows.Forms.Application.Restart();
		}

		/// <summary>
		/// Confirms, then relinks the orphans on a worker thread. It uses the same progress-window
		/// and event pattern as the update fixes, but with its own handlers.
		/// </summary>
		private void FixOrphanedComponents()
		{
			DialogResult result =
				MessageBox.Show(
					"Please confirm that you want to correct these errors - this process will change component locations and cannot be reversed!",
					"Confirm", MessageBoxButtons.YesNo);
			if (result == DialogResult.No)
			{
				return;
			}

			var pw = new ProgressWindow();
			pw.Text = "Updating components locations...";
			_mre = new ManualResetEvent(false);


			var bw = new BackgroundWorker();
			bw.DoWork += backgroundWorkerOrphan_DoWork;
			bw.ProgressChanged += backgroundWorkerOrphan_ProgressChanged;
			bw.RunWorkerCompleted += backgroundWorkerOrphan_RunWorkerCompleted;
			bw.RunWorkerAsync(pw);

			pw.ShowDialog();
			_mre.WaitOne();
		}

		/// <summary>
		/// Clears ParentId when no parent loads, or moves the component under its parent otherwise.
		/// There is no catch here, so an exception ends the loop, and BackgroundWorker passes it to
		/// RunWorkerCompleted as e.Error.
		/// </summary>
		private void backgroundWorkerOrphan_DoWork(object sender, DoWorkEventArgs e)
		{
			var progress = e.Argument as IProgressCallback;
			progress.Begin(0, udsOrphans.Rows.Count);
			e.Result = "";
			try
			{
				foreach (UltraDataRow row in udsOrphans.Rows)
				{
					var component = (Component) row.Tag;
					// With no loadable parent, the parent link is cleared. Otherwise the component is
					// moved back under its recorded parent.
					if (component.ParentComponent == null)
					{
						component.ParentId = 0;
						component.Update();
					}
					else
					{
						component.Move(null, component.ParentComponent, false);
					}
					progress.Increment(1);
				}
			}
			finally
			{
				progress.End();
				// Signals the WaitOne in FixOrphanedComponents; it is reached even if a row throws.
				_mre.Set();
			}
		}

		private void backgroundWorkerOrphan_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
		}

		private void backgroundWorkerOrphan_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			MessageBox.Show("All Orphaned Components have been re-located.  Please re-run this check to confirm");
		}

		/// <summary>
		/// Runs with no confirmation and no progress window. The merge is done in a single
		/// data-layer call, and the rows in gridResults are not used.
		/// </summary>
		private void FixDepartmentChassis()
		{
			var dda = new DatabaseDataAccess();
			dda.Diagnostic_Fix_MergeChassis();
			MessageBox.Show("Department / Chassis Mappings have been updated.  Please re-run the diagnostic to check for further issues", "Finished");
		}
		#endregion

		
		/// <summary>
		/// Handler for the Throw Exception button. It builds a new Location, reads its parent
		/// location's name and discards the value.
		/// </summary>
		private void bnException_Click(object sender, EventArgs e)
		{
			Location location = new Location();
			var name = location.ParentLocation.Name;
		}

		/// <summary>
		/// The designer container holds the three data sources and the Excel exporter created with
		/// it, so disposing it releases them before the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// The three UltraDataSource column lists fix the positions that the Identify methods write
		/// and the update worker reads, and each grid band repeats those columns by key. Reordering
		/// a column here shifts the row indices used in code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Part Number");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Description");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Life Code");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Location");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Life New");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Life C/F");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Distance Run");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Session Total");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Discrepency");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Factored Distance Run");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Session Factored Distance Run");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("F/Discrepency ");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Part Number");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDatabaseDiagnostics));
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Life Code");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Location");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Life New");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Life C/F");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Distance Run");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Session Total");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Discrepency");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Factored Distance Run");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Session Factored Distance Run");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("F/Discrepency ");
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
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Part Number");
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Life Code");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Location ID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Parent Part Number");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Parent Life code");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Parent Location");
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Part Number");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Life Code");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Location ID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Parent Part Number");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Parent Life code");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Parent Location");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Part Number");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Description");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Life Code");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Location");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Time 1 New");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Time 2 New");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Time 1 Run");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Time 2 Run");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Session Time 1 Total");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Session Time 1 Discrepency ");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Session Time 2 Total");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Session Time 2 Discrepency ");
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Part Number");
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Life Code");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Location");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Time 1 New");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Time 2 New");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Time 1 Run");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Time 2 Run");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Session Time 1 Total");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Session Time 1 Discrepency ");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Session Time 2 Total");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Session Time 2 Discrepency ");
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
			this.bnRun = new System.Windows.Forms.Button();
			this.labelDatabaseConfiguration = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.bnFixErrors = new System.Windows.Forms.Button();
			this.bnOk = new Infragistics.Win.Misc.UltraButton();
			this.comboDiagnostics = new System.Windows.Forms.ComboBox();
			this.lblErrors = new Infragistics.Win.Misc.UltraLabel();
			this.bnExport = new Infragistics.Win.Misc.UltraButton();
			this.lblNotes = new Infragistics.Win.Misc.UltraLabel();
			this.cbIncludeNonLifed = new System.Windows.Forms.CheckBox();
			this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.gridMileageCheck = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
			this.gridOrphans = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.udsOrphans = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.udcTimeVerification = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.gridSessionTimes = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gridResults = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.bnException = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridMileageCheck)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridOrphans)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udsOrphans)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udcTimeVerification)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridSessionTimes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridResults)).BeginInit();
			this.SuspendLayout();
			// 
			// bnRun
			// 
			this.bnRun.Location = new System.Drawing.Point(447, 23);
			this.bnRun.Name = "bnRun";
			this.bnRun.Size = new System.Drawing.Size(75, 23);
			this.bnRun.TabIndex = 3;
			this.bnRun.Text = "Run";
			this.bnRun.UseVisualStyleBackColor = true;
			this.bnRun.Click += new System.EventHandler(this.bnRun_Click);
			// 
			// labelDatabaseConfiguration
			// 
			appearance1.BackColor = System.Drawing.Color.Transparent;
			this.labelDatabaseConfiguration.Appearance = appearance1;
			this.labelDatabaseConfiguration.AutoSize = true;
			this.labelDatabaseConfiguration.Location = new System.Drawing.Point(12, 28);
			this.labelDatabaseConfiguration.Name = "labelDatabaseConfiguration";
			this.labelDatabaseConfiguration.Size = new System.Drawing.Size(113, 14);
			this.labelDatabaseConfiguration.TabIndex = 1;
			this.labelDatabaseConfiguration.Text = "Diagnostic to Perform";
			// 
			// ultraLabel1
			// 
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Appearance = appearance2;
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(12, 141);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(98, 14);
			this.ultraLabel1.TabIndex = 5;
			this.ultraLabel1.Text = "Diagnostic Results";
			// 
			// bnFixErrors
			// 
			this.bnFixErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bnFixErrors.Enabled = false;
			this.bnFixErrors.Location = new System.Drawing.Point(840, 525);
			this.bnFixErrors.Name = "bnFixErrors";
			this.bnFixErrors.Size = new System.Drawing.Size(75, 28);
			this.bnFixErrors.TabIndex = 6;
			this.bnFixErrors.Text = "Fix Errors";
			this.bnFixErrors.UseVisualStyleBackColor = true;
			this.bnFixErrors.Click += new System.EventHandler(this.bnFixErrors_Click);
			// 
			// bnOk
			// 
			this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance3.Image = Resources.add16;
			this.bnOk.Appearance = appearance3;
			this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bnOk.Location = new System.Drawing.Point(840, 557);
			this.bnOk.Name = "bnOk";
			this.bnOk.Size = new System.Drawing.Size(75, 28);
			this.bnOk.TabIndex = 16;
			this.bnOk.Text = "Close";
			// 
			// comboDiagnostics
			// 
			this.comboDiagnostics.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboDiagnostics.FormattingEnabled = true;
			this.comboDiagnostics.Items.AddRange(new object[] {
			"Component Mileage Verification",
			"Component Time Verification",
			"Cancel Detach and Connect to Local ",
			"Cancel Detached Department (FACTORY DB)",
			"Orphaned Components",
			"Chassis Mappings",
			"Cancel Detach and Re-connect to FACTORY"});
			this.comboDiagnostics.Location = new System.Drawing.Point(144, 23);
			this.comboDiagnostics.Name = "comboDiagnostics";
			this.comboDiagnostics.Size = new System.Drawing.Size(297, 21);
			this.comboDiagnostics.TabIndex = 17;
			this.comboDiagnostics.SelectedIndexChanged += new System.EventHandler(this.comboDiagnostics_SelectedIndexChanged);
			// 
			// lblErrors
			// 
			this.lblErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			appearance4.BackColor = System.Drawing.Color.Transparent;
			this.lblErrors.Appearance = appearance4;
			this.lblErrors.AutoSize = true;
			this.lblErrors.Location = new System.Drawing.Point(130, 530);
			this.lblErrors.Name = "lblErrors";
			this.lblErrors.Size = new System.Drawing.Size(0, 0);
			this.lblErrors.TabIndex = 18;
			// 
			// bnExport
			// 
			this.bnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			appearance5.Image = Resources.excel_16;
			this.bnExport.Appearance = appearance5;
			this.bnExport.Location = new System.Drawing.Point(12, 523);
			this.bnExport.Name = "bnExport";
			this.bnExport.Size = new System.Drawing.Size(98, 28);
			this.bnExport.TabIndex = 19;
			this.bnExport.Text = "Export";
			this.bnExport.Click += new System.EventHandler(this.bnExport_Click);
			// 
			// lblNotes
			// 
			appearance6.BackColor = System.Drawing.Color.Transparent;
			this.lblNotes.Appearance = appearance6;
			this.lblNotes.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
			this.lblNotes.Location = new System.Drawing.Point(13, 64);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new System.Drawing.Size(902, 71);
			this.lblNotes.TabIndex = 20;
			// 
			// cbIncludeNonLifed
			// 
			this.cbIncludeNonLifed.AutoSize = true;
			this.cbIncludeNonLifed.BackColor = System.Drawing.Color.Transparent;
			this.cbIncludeNonLifed.Location = new System.Drawing.Point(743, 27);
			this.cbIncludeNonLifed.Name = "cbIncludeNonLifed";
			this.cbIncludeNonLifed.Size = new System.Drawing.Size(172, 17);
			this.cbIncludeNonLifed.TabIndex = 21;
			this.cbIncludeNonLifed.Text = "Include Non Lifed Components";
			this.cbIncludeNonLifed.UseVisualStyleBackColor = false;
			// 
			// ultraDataSource1
			// 
			ultraDataColumn5.DataType = typeof(int);
			ultraDataColumn6.DataType = typeof(int);
			ultraDataColumn7.DataType = typeof(int);
			ultraDataColumn8.DataType = typeof(int);
			ultraDataColumn9.DataType = typeof(int);
			ultraDataColumn10.DataType = typeof(int);
			ultraDataColumn11.DataType = typeof(int);
			ultraDataColumn12.DataType = typeof(int);
			this.ultraDataSource1.Band.Columns.AddRange(new object[] {
			ultraDataColumn1,
			ultraDataColumn2,
			ultraDataColumn3,
			ultraDataColumn4,
			ultraDataColumn5,
			ultraDataColumn6,
			ultraDataColumn7,
			ultraDataColumn8,
			ultraDataColumn9,
			ultraDataColumn10,
			ultraDataColumn11,
			ultraDataColumn12});
			// 
			// gridMileageCheck
			// 
			this.gridMileageCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gridMileageCheck.DataSource = this.ultraDataSource1;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			appearance7.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.gridMileageCheck.DisplayLayout.Appearance = appearance7;
			this.gridMileageCheck.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			appearance8.Image = resources.GetObject("appearance8.Image");
			ultraGridColumn1.CellAppearance = appearance8;
			ultraGridColumn1.ColumnChooserCaption = "Part Number";
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Width = 118;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn6.Header.VisiblePosition = 5;
			ultraGridColumn7.Header.VisiblePosition = 6;
			ultraGridColumn8.Header.VisiblePosition = 7;
			appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			ultraGridColumn9.CellAppearance = appearance9;
			ultraGridColumn9.Header.VisiblePosition = 8;
			ultraGridColumn10.Header.VisiblePosition = 9;
			ultraGridColumn11.Header.VisiblePosition = 10;
			appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			ultraGridColumn12.CellAppearance = appearance10;
			ultraGridColumn12.Header.VisiblePosition = 11;
			ultraGridBand1.Columns.AddRange(new object[] {
			ultraGridColumn1,
			ultraGridColumn2,
			ultraGridColumn3,
			ultraGridColumn4,
			ultraGridColumn5,
			ultraGridColumn6,
			ultraGridColumn7,
			ultraGridColumn8,
			ultraGridColumn9,
			ultraGridColumn10,
			ultraGridColumn11,
			ultraGridColumn12});
			this.gridMileageCheck.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.gridMileageCheck.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridMileageCheck.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance11.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance11.BorderColor = System.Drawing.SystemColors.Window;
			this.gridMileageCheck.DisplayLayout.GroupByBox.Appearance = appearance11;
			appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridMileageCheck.DisplayLayout.GroupByBox.BandLabelAppearance = appearance12;
			this.gridMileageCheck.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridMileageCheck.DisplayLayout.GroupByBox.Hidden = true;
			appearance13.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance13.BackColor2 = System.Drawing.SystemColors.Control;
			appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridMileageCheck.DisplayLayout.GroupByBox.PromptAppearance = appearance13;
			this.gridMileageCheck.DisplayLayout.MaxColScrollRegions = 1;
			this.gridMileageCheck.DisplayLayout.MaxRowScrollRegions = 1;
			appearance14.BackColor = System.Drawing.SystemColors.Window;
			appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gridMileageCheck.DisplayLayout.Override.ActiveCellAppearance = appearance14;
			appearance15.BackColor = System.Drawing.SystemColors.Highlight;
			appearance15.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gridMileageCheck.DisplayLayout.Override.ActiveRowAppearance = appearance15;
			this.gridMileageCheck.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.gridMileageCheck.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
			this.gridMileageCheck.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gridMileageCheck.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.gridMileageCheck.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.gridMileageCheck.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridMileageCheck.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance16.BackColor = System.Drawing.SystemColors.Window;
			this.gridMileageCheck.DisplayLayout.Override.CardAreaAppearance = appearance16;
			appearance17.BorderColor = System.Drawing.Color.Silver;
			appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.gridMileageCheck.DisplayLayout.Override.CellAppearance = appearance17;
			this.gridMileageCheck.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.gridMileageCheck.DisplayLayout.Override.CellPadding = 0;
			appearance18.BackColor = System.Drawing.SystemColors.Control;
			appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance18.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance18.BorderColor = System.Drawing.SystemColors.Window;
			this.gridMileageCheck.DisplayLayout.Override.GroupByRowAppearance = appearance18;
			appearance19.TextHAlignAsString = "Left";
			this.gridMileageCheck.DisplayLayout.Override.HeaderAppearance = appearance19;
			this.gridMileageCheck.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gridMileageCheck.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance20.BackColor = System.Drawing.SystemColors.Window;
			appearance20.BorderColor = System.Drawing.Color.Silver;
			this.gridMileageCheck.DisplayLayout.Override.RowAppearance = appearance20;
			this.gridMileageCheck.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
			this.gridMileageCheck.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
			appearance21.BackColor = System.Drawing.SystemColors.ControlLight;
			this.gridMileageCheck.DisplayLayout.Override.TemplateAddRowAppearance = appearance21;
			this.gridMileageCheck.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.gridMileageCheck.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridMileageCheck.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.gridMileageCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gridMileageCheck.Location = new System.Drawing.Point(13, 161);
			this.gridMileageCheck.Name = "gridMileageCheck";
			this.gridMileageCheck.Size = new System.Drawing.Size(903, 356);
			this.gridMileageCheck.TabIndex = 22;
			this.gridMileageCheck.Text = "ultraGrid1";
			this.gridMileageCheck.Visible = false;
			// 
			// gridOrphans
			// 
			this.gridOrphans.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gridOrphans.DataSource = this.udsOrphans;
			appearance22.BackColor = System.Drawing.SystemColors.Window;
			appearance22.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.gridOrphans.DisplayLayout.Appearance = appearance22;
			this.gridOrphans.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			appearance23.Image = resources.GetObject("appearance23.Image");
			ultraGridColumn13.CellAppearance = appearance23;
			ultraGridColumn13.ColumnChooserCaption = "Part Number";
			ultraGridColumn13.Header.VisiblePosition = 0;
			ultraGridColumn13.Width = 118;
			ultraGridColumn14.Header.VisiblePosition = 1;
			ultraGridColumn15.Header.VisiblePosition = 2;
			ultraGridColumn16.Header.VisiblePosition = 3;
			ultraGridColumn17.Header.VisiblePosition = 4;
			ultraGridColumn18.Header.VisiblePosition = 5;
			ultraGridBand2.Columns.AddRange(new object[] {
			ultraGridColumn13,
			ultraGridColumn14,
			ultraGridColumn15,
			ultraGridColumn16,
			ultraGridColumn17,
			ultraGridColumn18});
			this.gridOrphans.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.gridOrphans.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridOrphans.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance24.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance24.BorderColor = System.Drawing.SystemColors.Window;
			this.gridOrphans.DisplayLayout.GroupByBox.Appearance = appearance24;
			appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridOrphans.DisplayLayout.GroupByBox.BandLabelAppearance = appearance25;
			this.gridOrphans.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridOrphans.DisplayLayout.GroupByBox.Hidden = true;
			appearance26.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance26.BackColor2 = System.Drawing.SystemColors.Control;
			appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance26.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridOrphans.DisplayLayout.GroupByBox.PromptAppearance = appearance26;
			this.gridOrphans.DisplayLayout.MaxColScrollRegions = 1;
			this.gridOrphans.DisplayLayout.MaxRowScrollRegions = 1;
			appearance27.BackColor = System.Drawing.SystemColors.Window;
			appearance27.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gridOrphans.DisplayLayout.Override.ActiveCellAppearance = appearance27;
			appearance28.BackColor = System.Drawing.SystemColors.Highlight;
			appearance28.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gridOrphans.DisplayLayout.Override.ActiveRowAppearance = appearance28;
			this.gridOrphans.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.gridOrphans.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
			this.gridOrphans.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gridOrphans.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.gridOrphans.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.gridOrphans.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridOrphans.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance29.BackColor = System.Drawing.SystemColors.Window;
			this.gridOrphans.DisplayLayout.Override.CardAreaAppearance = appearance29;
			appearance30.BorderColor = System.Drawing.Color.Silver;
			appearance30.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.gridOrphans.DisplayLayout.Override.CellAppearance = appearance30;
			this.gridOrphans.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.gridOrphans.DisplayLayout.Override.CellPadding = 0;
			appearance31.BackColor = System.Drawing.SystemColors.Control;
			appearance31.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance31.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance31.BorderColor = System.Drawing.SystemColors.Window;
			this.gridOrphans.DisplayLayout.Override.GroupByRowAppearance = appearance31;
			appearance32.TextHAlignAsString = "Left";
			this.gridOrphans.DisplayLayout.Override.HeaderAppearance = appearance32;
			this.gridOrphans.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gridOrphans.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance33.BackColor = System.Drawing.SystemColors.Window;
			appearance33.BorderColor = System.Drawing.Color.Silver;
			this.gridOrphans.DisplayLayout.Override.RowAppearance = appearance33;
			this.gridOrphans.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
			this.gridOrphans.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
			appearance34.BackColor = System.Drawing.SystemColors.ControlLight;
			this.gridOrphans.DisplayLayout.Override.TemplateAddRowAppearance = appearance34;
			this.gridOrphans.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.gridOrphans.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridOrphans.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.gridOrphans.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gridOrphans.Location = new System.Drawing.Point(13, 161);
			this.gridOrphans.Name = "gridOrphans";
			this.gridOrphans.Size = new System.Drawing.Size(903, 356);
			this.gridOrphans.TabIndex = 23;
			this.gridOrphans.Text = "ultraGrid1";
			this.gridOrphans.Visible = false;
			// 
			// udsOrphans
			// 
			this.udsOrphans.Band.Columns.AddRange(new object[] {
			ultraDataColumn13,
			ultraDataColumn14,
			ultraDataColumn15,
			ultraDataColumn16,
			ultraDataColumn17,
			ultraDataColumn18});
			// 
			// udcTimeVerification
			// 
			ultraDataColumn23.DataType = typeof(int);
			ultraDataColumn24.DataType = typeof(int);
			ultraDataColumn25.DataType = typeof(int);
			ultraDataColumn26.DataType = typeof(int);
			ultraDataColumn27.DataType = typeof(int);
			ultraDataColumn28.DataType = typeof(int);
			ultraDataColumn29.DataType = typeof(int);
			ultraDataColumn30.DataType = typeof(int);
			this.udcTimeVerification.Band.Columns.AddRange(new object[] {
			ultraDataColumn19,
			ultraDataColumn20,
			ultraDataColumn21,
			ultraDataColumn22,
			ultraDataColumn23,
			ultraDataColumn24,
			ultraDataColumn25,
			ultraDataColumn26,
			ultraDataColumn27,
			ultraDataColumn28,
			ultraDataColumn29,
			ultraDataColumn30});
			// 
			// gridSessionTimes
			// 
			this.gridSessionTimes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gridSessionTimes.DataSource = this.udcTimeVerification;
			appearance35.BackColor = System.Drawing.SystemColors.Window;
			appearance35.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.gridSessionTimes.DisplayLayout.Appearance = appearance35;
			this.gridSessionTimes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			appearance36.Image = resources.GetObject("appearance36.Image");
			ultraGridColumn19.CellAppearance = appearance36;
			ultraGridColumn19.ColumnChooserCaption = "Part Number";
			ultraGridColumn19.Header.VisiblePosition = 0;
			ultraGridColumn19.Width = 118;
			ultraGridColumn20.Header.VisiblePosition = 1;
			ultraGridColumn21.Header.VisiblePosition = 2;
			ultraGridColumn22.Header.VisiblePosition = 3;
			ultraGridColumn23.Header.VisiblePosition = 4;
			ultraGridColumn24.Header.VisiblePosition = 5;
			ultraGridColumn25.Header.VisiblePosition = 6;
			ultraGridColumn26.Header.VisiblePosition = 7;
			ultraGridColumn27.Header.VisiblePosition = 8;
			ultraGridColumn28.Header.VisiblePosition = 9;
			ultraGridColumn29.Header.VisiblePosition = 10;
			ultraGridColumn30.Header.VisiblePosition = 11;
			ultraGridBand3.Columns.AddRange(new object[] {
			ultraGridColumn19,
			ultraGridColumn20,
			ultraGridColumn21,
			ultraGridColumn22,
			ultraGridColumn23,
			ultraGridColumn24,
			ultraGridColumn25,
			ultraGridColumn26,
			ultraGridColumn27,
			ultraGridColumn28,
			ultraGridColumn29,
			ultraGridColumn30});
			this.gridSessionTimes.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
			this.gridSessionTimes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridSessionTimes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance37.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance37.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance37.BorderColor = System.Drawing.SystemColors.Window;
			this.gridSessionTimes.DisplayLayout.GroupByBox.Appearance = appearance37;
			appearance38.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridSessionTimes.DisplayLayout.GroupByBox.BandLabelAppearance = appearance38;
			this.gridSessionTimes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridSessionTimes.DisplayLayout.GroupByBox.Hidden = true;
			appearance39.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance39.BackColor2 = System.Drawing.SystemColors.Control;
			appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridSessionTimes.DisplayLayout.GroupByBox.PromptAppearance = appearance39;
			this.gridSessionTimes.DisplayLayout.MaxColScrollRegions = 1;
			this.gridSessionTimes.DisplayLayout.MaxRowScrollRegions = 1;
			appearance40.BackColor = System.Drawing.SystemColors.Window;
			appearance40.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gridSessionTimes.DisplayLayout.Override.ActiveCellAppearance = appearance40;
			appearance41.BackColor = System.Drawing.SystemColors.Highlight;
			appearance41.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gridSessionTimes.DisplayLayout.Override.ActiveRowAppearance = appearance41;
			this.gridSessionTimes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.gridSessionTimes.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
			this.gridSessionTimes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gridSessionTimes.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.gridSessionTimes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.gridSessionTimes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridSessionTimes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance42.BackColor = System.Drawing.SystemColors.Window;
			this.gridSessionTimes.DisplayLayout.Override.CardAreaAppearance = appearance42;
			appearance43.BorderColor = System.Drawing.Color.Silver;
			appearance43.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.gridSessionTimes.DisplayLayout.Override.CellAppearance = appearance43;
			this.gridSessionTimes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.gridSessionTimes.DisplayLayout.Override.CellPadding = 0;
			appearance44.BackColor = System.Drawing.SystemColors.Control;
			appearance44.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance44.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance44.BorderColor = System.Drawing.SystemColors.Window;
			this.gridSessionTimes.DisplayLayout.Override.GroupByRowAppearance = appearance44;
			appearance45.TextHAlignAsString = "Left";
			this.gridSessionTimes.DisplayLayout.Override.HeaderAppearance = appearance45;
			this.gridSessionTimes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gridSessionTimes.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance46.BackColor = System.Drawing.SystemColors.Window;
			appearance46.BorderColor = System.Drawing.Color.Silver;
			this.gridSessionTimes.DisplayLayout.Override.RowAppearance = appearance46;
			this.gridSessionTimes.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
			this.gridSessionTimes.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
			appearance47.BackColor = System.Drawing.SystemColors.ControlLight;
			this.gridSessionTimes.DisplayLayout.Override.TemplateAddRowAppearance = appearance47;
			this.gridSessionTimes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.gridSessionTimes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridSessionTimes.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.gridSessionTimes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gridSessionTimes.Location = new System.Drawing.Point(12, 161);
			this.gridSessionTimes.Name = "gridSessionTimes";
			this.gridSessionTimes.Size = new System.Drawing.Size(903, 356);
			this.gridSessionTimes.TabIndex = 24;
			this.gridSessionTimes.Text = "ultraGrid1";
			this.gridSessionTimes.Visible = false;
			// 
			// gridResults
			// 
			this.gridResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			appearance48.BackColor = System.Drawing.SystemColors.Window;
			appearance48.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.gridResults.DisplayLayout.Appearance = appearance48;
			this.gridResults.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			this.gridResults.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridResults.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance49.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance49.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance49.BorderColor = System.Drawing.SystemColors.Window;
			this.gridResults.DisplayLayout.GroupByBox.Appearance = appearance49;
			appearance50.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridResults.DisplayLayout.GroupByBox.BandLabelAppearance = appearance50;
			this.gridResults.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridResults.DisplayLayout.GroupByBox.Hidden = true;
			appearance51.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance51.BackColor2 = System.Drawing.SystemColors.Control;
			appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance51.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridResults.DisplayLayout.GroupByBox.PromptAppearance = appearance51;
			this.gridResults.DisplayLayout.MaxColScrollRegions = 1;
			this.gridResults.DisplayLayout.MaxRowScrollRegions = 1;
			appearance52.BackColor = System.Drawing.SystemColors.Window;
			appearance52.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gridResults.DisplayLayout.Override.ActiveCellAppearance = appearance52;
			appearance53.BackColor = System.Drawing.SystemColors.Highlight;
			appearance53.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gridResults.DisplayLayout.Override.ActiveRowAppearance = appearance53;
			this.gridResults.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.gridResults.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
			this.gridResults.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gridResults.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.gridResults.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.gridResults.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridResults.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance54.BackColor = System.Drawing.SystemColors.Window;
			this.gridResults.DisplayLayout.Override.CardAreaAppearance = appearance54;
			appearance55.BorderColor = System.Drawing.Color.Silver;
			appearance55.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.gridResults.DisplayLayout.Override.CellAppearance = appearance55;
			this.gridResults.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.gridResults.DisplayLayout.Override.CellPadding = 0;
			appearance56.BackColor = System.Drawing.SystemColors.Control;
			appearance56.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance56.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance56.BorderColor = System.Drawing.SystemColors.Window;
			this.gridResults.DisplayLayout.Override.GroupByRowAppearance = appearance56;
			appearance57.TextHAlignAsString = "Left";
			this.gridResults.DisplayLayout.Override.HeaderAppearance = appearance57;
			this.gridResults.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gridResults.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance58.BackColor = System.Drawing.SystemColors.Window;
			appearance58.BorderColor = System.Drawing.Color.Silver;
			this.gridResults.DisplayLayout.Override.RowAppearance = appearance58;
			this.gridResults.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
			this.gridResults.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
			appearance59.BackColor = System.Drawing.SystemColors.ControlLight;
			this.gridResults.DisplayLayout.Override.TemplateAddRowAppearance = appearance59;
			this.gridResults.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.gridResults.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridResults.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.gridResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gridResults.Location = new System.Drawing.Point(13, 161);
			this.gridResults.Name = "gridResults";
			this.gridResults.Size = new System.Drawing.Size(903, 356);
			this.gridResults.TabIndex = 25;
			this.gridResults.Text = "ultraGrid1";
			this.gridResults.Visible = false;
			// 
			// bnException
			// 
			this.bnException.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bnException.Location = new System.Drawing.Point(12, 557);
			this.bnException.Name = "bnException";
			this.bnException.Size = new System.Drawing.Size(98, 28);
			this.bnException.TabIndex = 26;
			this.bnException.Text = "Throw Exception";
			this.bnException.UseVisualStyleBackColor = true;
			this.bnException.Click += new System.EventHandler(this.bnException_Click);
			// 
			// FormDatabaseDiagnostics
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(927, 597);
			this.Controls.Add(this.bnException);
			this.Controls.Add(this.gridResults);
			this.Controls.Add(this.gridSessionTimes);
			this.Controls.Add(this.gridMileageCheck);
			this.Controls.Add(this.cbIncludeNonLifed);
			this.Controls.Add(this.lblNotes);
			this.Controls.Add(this.bnExport);
			this.Controls.Add(this.lblErrors);
			this.Controls.Add(this.comboDiagnostics);
			this.Controls.Add(this.bnOk);
			this.Controls.Add(this.bnFixErrors);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.bnRun);
			this.Controls.Add(this.labelDatabaseConfiguration);
			this.Controls.Add(this.gridOrphans);
			this.Name = "FormDatabaseDiagnostics";
			this.Text = "Database Diagnostics";
			this.Load += new System.EventHandler(this.FormDatabaseDiagnostics_Load);
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridMileageCheck)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridOrphans)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udsOrphans)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udcTimeVerification)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridSessionTimes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridResults)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
