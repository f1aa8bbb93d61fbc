/*
 * Lets the user edit one recorded chassis history session. The constructor takes the record, and
 * the Load handler copies its fields into the controls and fills the circuit and session
 * drop-downs. The OK handler compares the controls with the record, asks for confirmation, then
 * writes the changes back and persists them. Choosing another session type recomputes the
 * sub-session number in a label, which the OK handler later parses back into the record.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
	public partial class FormEditSessionDetails : ShadedForm
	{
		private ChassisHistory _chassishistory;
		/// <summary>
		/// Set from construction until Load finishes, so that selecting the initial session in Load
		/// does not run the sub-session lookup or show its message box.
		/// </summary>
		private bool _initialising;

		public FormEditSessionDetails(ChassisHistory session)
		{
			InitializeComponent();
			_chassishistory = session;
			_initialising = true;
		}

		private void FormEditSessionDetails_Load(object sender, EventArgs e)
		{
			// container
			lblTitle.Text = GlobalSettings.Instance.PrimaryContainerName + " : ";
			tbChassis.Text = _chassishistory.Chassis.Name;
			tbEventName.Text = _chassishistory.EventName;

			// data 
			udte_SessionDate.DateTime = _chassishistory.Date;
			tbDriver.Text = _chassishistory.DriverName;
			tbComments.Text = _chassishistory.Comments;
			lblSubsession.Text = _chassishistory.Subsession.ToString();
			nupPosition.Value = _chassishistory.Position;
			nupStarts.Value = _chassishistory.Starts;
			ntbRun.Text = Utility.FormatDouble(_chassishistory.Distance, Properties.Settings.Default.DistanceDecimalPlaces);

			// components count
			ComponentList components = ComponentList.PopulateForChassisHistory(_chassishistory);
			tbComponentCount.Text = components.Count.ToString();

			// circuits
			CircuitList circuits = CircuitList.GetAll();
			comboCircuits.DataSource = circuits;
			comboCircuits.DisplayMember = "Name";
			comboCircuits.ValueMember = "ID";
			// Circuits are matched by name against the record's Description. When there is no
			// exact match (-1), the first circuit is selected, and that counts as a change at OK.
			int index = comboCircuits.FindStringExact(_chassishistory.Description);
			comboCircuits.SelectedIndex = (index == -1) ? 0 : index;

			// sessions
			SessionList sessions = SessionList.GetAll();
			comboSessions.DataSource = sessions;
			comboSessions.DisplayMember = "Name";
			comboSessions.ValueMember = "ID";
			index = comboSessions.FindStringExact(_chassishistory.SessionName);
			comboSessions.SelectedIndex = (index == -1) ? 0 : index;

			lblTime1.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel1, "Time 1");
			lblTime2.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel2, "Time 2");

			// Durations are whole minutes shown as a time after midnight; for example, 90 becomes
			// 01:30. The OK handler reads them back through TimeOfDay, which drops any whole days.
			dtpDuration1.Value = DateTime.Today.AddMinutes(_chassishistory.Duration1);
			dtpDuration2.Value = DateTime.Today.AddMinutes(_chassishistory.Duration2);

			_initialising = false;
		}

		private void comboSessions_ValueChanged(object sender, EventArgs e)
		{
			if (_initialising)
				return;

			Session session = comboSessions.SelectedItem.ListObject as Session;
			// Going back to the record's own session type restores its stored sub-session instead
			// of looking one up.
			if (session.Name == _chassishistory.SessionName)
			{
				lblSubsession.Text = _chassishistory.Subsession.ToString();
				return;
			}

			LifeCheckDataAccess db = new LifeCheckDataAccess();
			// The lookup uses only the date part of the session date. The result plus one is the
			// sub-session shown; for example, a lookup result of 2 gives sub-session 3 and the
			// warning below, while 0 gives 1 and no warning.
			int sub_session = db.GetSubSessionIndex(session.Name, _chassishistory.ChassisId, udte_SessionDate.DateTime.Date) + 1;
			if (sub_session != 1)
				MessageBox.Show(String.Format("A session for this Chassis / Date / Session Type has already been recorded.  If you keep these changes, sub-session {0} will be recorded",
					sub_session), "Session Recorded", MessageBoxButtons.OK);
			lblSubsession.Text = sub_session.ToString();
		}

		private void bnOk_Click(object sender, EventArgs e)
		{
			Circuit circuit = comboCircuits.SelectedItem.ListObject as Circuit;
			Session session = comboSessions.SelectedItem.ListObject as Session;

			// Distance is compared as text formatted with the same decimal places used in Load, so
			// the two sides line up when the field is untouched.
			if (circuit.Name != _chassishistory.Description
				|| udte_SessionDate.DateTime != _chassishistory.Date
				|| tbEventName.Text != _chassishistory.EventName
				|| session.Name != _chassishistory.SessionName
				|| tbDriver.Text != _chassishistory.DriverName
				|| tbComments.Text != _chassishistory.Comments
				|| nupPosition.Value != _chassishistory.Position
				|| nupStarts.Value != _chassishistory.Starts
				|| ntbRun.Text != Utility.FormatDouble(_chassishistory.Distance, Properties.Settings.Default.DistanceDecimalPlaces)
				|| (int)dtpDuration1.Value.TimeOfDay.TotalMinutes != _chassishistory.Duration1
				|| (int)dtpDuration2.Value.TimeOfDay.TotalMinutes != _chassishistory.Duration2
				)
			{
				if (MessageBox.Show("Please confirm that you would like to commit these changes made to this Recorded Session.",
					"Confirm Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
				{
					// Taken before Date is overwritten, because a date change alone must still
					// trigger the distance update below.
					bool dateChange = _chassishistory.Date != udte_SessionDate.DateTime;
					_chassishistory.Description = circuit.Name;
					_chassishistory.EventName = tbEventName.Text;
					_chassishistory.SessionName = session.Name;
					// The label holds either the stored sub-session or the one computed when the
					// session type changed.
					_chassishistory.Subsession = int.Parse(lblSubsession.Text);
					_chassishistory.Comments = tbComments.Text;
					_chassishistory.Starts = (int)nupStarts.Value;
					_chassishistory.DriverName = tbDriver.Text;
					_chassishistory.Position = (int)nupPosition.Value;
					_chassishistory.Date = udte_SessionDate.DateTime;
					// Distance and durations are not assigned here; they go through their own
					// update calls after this one.
					_chassishistory.Update();

					using (new WaitCursor())
					{
						//this must be done after updating the history itself
						//due to the way the distance updates are handled in the persistent layer
						if (_chassishistory.Distance != ntbRun.FloatValue || dateChange)
						{
							_chassishistory.UpdateDistanceRun(ntbRun.FloatValue);
						}
						if (_chassishistory.Duration1 != (int)dtpDuration1.Value.TimeOfDay.TotalMinutes || _chassishistory.Duration2 != (int)dtpDuration2.Value.TimeOfDay.TotalMinutes)
						{
							_chassishistory.UpdateDurationsRun((int)dtpDuration1.Value.TimeOfDay.TotalMinutes, (int)dtpDuration2.Value.TimeOfDay.TotalMinutes);
						}
					}

					MessageBox.Show("Changes to the Session have been made.", Properties.Resources.Success);
					return;
				}
			}
			// Reached when nothing changed or the user answered No. It replaces the OK button's
			// result, so the caller sees Cancel.
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
