/*
 * Shows the recorded history of one chassis session at a time: a chassis combo drives a session
 * combo, and picking a session fills the read-only detail fields and the embedded component list.
 * Selection changes cascade through event handlers: a chassis index change reloads sessions, and
 * the session reload sets a session index that fills the details. _selectedSession, set only by
 * SelectSession, lets a session reload re-pick the same session by Id. OnPanelOpening rebuilds
 * both combos and tries to restore the prior chassis and session by their displayed text.
 */
using Infragistics.Win.UltraWinListView;
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck 
{
    public partial class SessionHistoryControl : LifeCheckMainPanel
    {
        private LocationList _listChassis;

        protected Location _selectedChassis;
        protected ChassisHistory _selectedSession;

        public SessionHistoryControl()
        {
            InitializeComponent();

            // The Change button appears only for users allowed to edit sessions, and never in
            // detached mode.
            bnUnlock.Visible = 
                GlobalSettings.Instance.LoggedInUser.CanEditSession && !GlobalSettings.Instance.DetachedMode;

            lblContainer.Text = GlobalSettings.Instance.PrimaryContainerName;
        }

        public override void OnPanelClosing()
        {
        }

        /// <summary>
        /// Runs the base refresh first, then rebuilds both combos through the same path the panel
        /// uses on opening.
        /// </summary>
        public override void RefreshPanel()
        {
            base.RefreshPanel();
            OnPanelOpening();
        }

        public override void OnPanelOpening()
        {
            // The current chassis name and session text are captured before the list is rebound,
            // so they can be matched against the new items.
            string selectedChassis = comboChassis.SelectedIndex == -1 ? "" : ((Location) comboChassis.SelectedItem.ListObject).Name;
            string selectedSession = comboSessions.SelectedIndex == -1 ? "" : comboSessions.SelectedItem.DisplayText;

            // The chassis handler ignores index -1, so clearing the selection here does not reload
            // sessions for a chassis about to be replaced.
            comboChassis.SelectedIndex = -1;

            _listChassis = LocationList.GetChassis(
                Properties.Settings.Default.ChassisStartDate,
                Properties.Settings.Default.ChassisBeforeDate.StringToDate(),
                false,
                null,
                0,
                false
                );

            comboChassis.DisplayMember = "Name";
            comboChassis.ValueMember = "ID";
            comboChassis.DataSource = _listChassis;

            if (selectedChassis != "")
            {
                int index = comboChassis.FindStringExact(selectedChassis);
                if (index != -1)
                {
                    comboChassis.SelectedIndex = index;
                }

                // This runs after the chassis is restored, because that selection change reloads
                // comboSessions through UpdateSessions; the session is then matched by its full
                // display text, date included.
                index = comboSessions.FindStringExact(selectedSession);
                if (index != -1)
                {
                    comboSessions.SelectedIndex = index;
                }
            }
            else
            {
                // With nothing selected before, the first chassis in the list is selected, which
                // loads its sessions.
                comboChassis.SelectedIndex = 0;
            }
        }
       
        private void SessionHistoryControl_Load(object sender, EventArgs e)
        {
            // Labels fall back to "Time 1" and "Time 2" when the settings hold no value.
            lblTime1.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel1, "Time 1");
            lblTime2.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel2, "Time 2");
        }

        private void comboChassis_SelectionChanged(object sender, EventArgs e)
        {
            if (comboChassis.SelectedIndex == -1)
                return;

            UpdateSessions();
        }

        private void comboSessions_SelectionChanged(object sender, EventArgs e)
        {
            if (comboSessions.SelectedIndex == -1)
                return;

            ChassisHistory session = (ChassisHistory)comboSessions.SelectedItem.DataValue;

            // ComponentCount is read only after DisplaySessionComponents has filled the list, so
            // the count and the no-history check match this session.
            sessionComponentsControl1.DisplaySessionComponents(session, null);
            tbComponentCount.Text = sessionComponentsControl1.ComponentCount.ToString();
            tbEventName.Text = session.EventName;
            tbDriver.Text = session.DriverName;
            ntbRun.Text = Utility.FormatDouble(session.Distance, Properties.Settings.Default.DistanceDecimalPlaces);
            ntbStarts.Text = session.Starts.ToString();
            ntbPosition.Text = session.Position.ToString();
            // Durations are stored in minutes; 95 minutes is shown as "01:35".
            tbTime1.Text = TimeSpan.FromMinutes(session.Duration1).ToString(@"hh\:mm");
            tbTime2.Text = TimeSpan.FromMinutes(session.Duration2).ToString(@"hh\:mm");
            tbComments.Text = session.Comments;
            // "-" is shown when the session has no user Id or no loaded user.
            tbUser.Text = session.UserId == 0 || session.User == null ? "-" : session.User.Name;

            labelSelectChassis.Visible = false;
            // When the session has no components, the message replaces the component list rather
            // than showing an empty list.
            labelNoHistory.Visible = sessionComponentsControl1.ComponentCount == 0;
            sessionComponentsControl1.Visible = !labelNoHistory.Visible;
        }

        protected void UpdateSessions()
        {
            // Falls back to the first session when no remembered session is found in the new list.
            int selected = 0;

            comboSessions.BeginUpdate();
            comboSessions.Items.Clear();

            // Sessions are loaded for the selected chassis from the date in dteStartDate up to
            // now; that date is bound to the DisplayStartDate setting.
            foreach (ChassisHistory session in ChassisHistoryList.GetChassisHistory(comboChassis.SelectedItem.ListObject as Location, 
                dteStartDate.DateTime, 
                DateTime.Now,
                false))
            {
                // Sessions with an empty name are skipped and never listed.
                if (session.SessionName == "")
                    continue;

                String display = session.Date.ToShortDateString() + "  " + session.FullSessionDescriptionWithEvent;
                var valueListItem = new ValueListItem(session, display);
                int newIndex = comboSessions.Items.Add(valueListItem);

                // Matching by Id rather than by reference keeps the remembered session selected
                // after a reload creates new objects.
                if (_selectedSession != null && _selectedSession.Id == session.Id)
                    selected = newIndex;
            }

            comboSessions.EndUpdate();

            // Setting the index raises comboSessions_SelectionChanged, which fills the details;
            // with no sessions, the selection is left unchanged.
            if (comboSessions.Items.Count != 0)
                comboSessions.SelectedIndex = selected;
        }

        public void SelectSession(Location chassis, ChassisHistory session)
        {
            _selectedChassis = chassis;
            _selectedSession = session;

            // If the selectedChassis is retired, then it will not exist in the current
            // per-loaded Chassis list. We must load it.
            if (_selectedChassis.IsRetired)
            {
                // This load differs from the one in OnPanelOpening only in its third argument, so
                // that the retired chassis is included.
                _listChassis = LocationList.GetChassis(
                    Properties.Settings.Default.ChassisStartDate,
                    Properties.Settings.Default.ChassisBeforeDate.StringToDate(),
                    true,
                    null,
                    0,
                    false
                    );

                comboChassis.DataSource = _listChassis;
            }

            LocationList list = (LocationList)comboChassis.DataSource;

            for (int i = 0; i < list.Count; i++)
            {
                // Chassis are matched by name; if none matches, only the remembered chassis and
                // session change.
                if (list[i].Name == chassis.Name)
                {
                    comboChassis.SelectedIndex = i;
                    // UpdateSessions is called directly because, if the index was already i, no
                    // selection-change event reloads the sessions for the newly remembered
                    // session.
                    UpdateSessions();

                    return;
                }
            }
        }

        private void dteStartDate_ValueChanged(object sender, EventArgs e)
        {
            if (comboChassis.SelectedIndex == -1)
                return;

            UpdateSessions();
        }

        private void bnUnlock_Click(object sender, EventArgs e)
        {
            if (comboChassis.SelectedItem == null || comboSessions.SelectedItem == null)
                return;

            Location chassis = (Location)comboChassis.SelectedItem.ListObject;
            ChassisHistory session = (ChassisHistory)comboSessions.SelectedItem.DataValue;

            // Remembering the session first lets the reload after a successful edit reselect it by
            // Id.
            SelectSession(chassis, session);

            var form = new FormEditSessionDetails(session);
            if (form.ShowDialog() == DialogResult.OK)
            {
                UpdateSessions();
            }
        }

        private void bnRefresh_Click(object sender, EventArgs e)
        {
            OnPanelOpening();
        }

        private void bnDocuments_Click(object sender, EventArgs e)
        {
            if (comboSessions.SelectedItem == null)
                return;

            var s = (ChassisHistory)comboSessions.SelectedItem.DataValue;
            if (s != null)
            {
                var form = new FormSessionDocuments(s);
                form.ShowDialog();
            }
        }
    }
}
