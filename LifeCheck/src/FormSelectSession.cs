/*
 * Shows a component's chassis history sessions within a date range so the user can pick some to
 * add or remove, with the mode fixed by the constructor flag. In add mode a chassis combo further
 * filters the list; in remove mode the combo and its label are hidden. Each filter control's
 * change handler stores its value in Settings.Default and refills the list through
 * DisplaySessions. The caller reads SelectedSessions once the dialog closes, and list column
 * widths are restored on load and saved on closing.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using CALDARIO.LifeCheck.Properties;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck {
    public partial class FormSelectSession : FormSizedShaded {

        private readonly Component _component;
        private readonly bool _addSession;
        /// <summary>
        /// Set before InitializeComponent and cleared only near the end of Load, so the change
        /// events fired while Load fills the combo and dates return early from DisplaySessions
        /// instead of querying with half-set filters.
        /// </summary>
        private bool _initialising = false;

        /// <summary>
        /// Builds a new list on every read from the Tag of each selected row.
        /// </summary>
        public ChassisHistoryList SelectedSessions {
            get {
                ChassisHistoryList sessions = new ChassisHistoryList();
                foreach (UltraListViewItem item in lvSessions.SelectedItems) {
                    sessions.Add(item.Tag as ChassisHistory);
                }
                return sessions;
            }
        }

        public FormSelectSession(Component component, bool addSession) {
            _component = component;
            _addSession = addSession;
            _initialising = true;
            InitializeComponent();
        }

        private void FormSelectSession_Load(object sender, EventArgs e) {
            if (!_addSession) {
                labelForChassis.Visible = cbChassis.Visible = false;
                this.Text = "Remove Sessions";
                bnOk.Text = "Remove";
                bnOk.Appearance.Image = Resources.delete16;
            } else {
                cbChassis.Visible = true;
                this.Text = "Add Sessions";
                bnOk.Text = "Add";
                bnOk.Appearance.Image = Resources.add16;
                // The chassis list is loaded before the saved chassis is looked up, because
                // FindSessionFilterChassis searches the combo's items.
                cbChassis.DataSource = LocationList.GetChassis(Settings.Default.ChassisStartDate, Settings.Default.ChassisBeforeDate.StringToDate(), false, null, 0, false);
                cbChassis.SelectedIndex = FindSessionFilterChassis();
            }

            // Load always resets the range to the 12 months ending today; the saved start and end
            // dates are written by the handlers but not read here.
            uccStartDate.Value = DateTime.Today.AddMonths(-12);
            uccEndDate.Value = DateTime.Today;

            _initialising = false;

            DisplaySessions();

            WindowSizes.RestoreListViewColumnSizes(lvSessions);
        }

        private void cbChassis_SelectionChanged(object sender, EventArgs e) {
            Location chassis = cbChassis.SelectedItem.ListObject as Location;
            Settings.Default.SessionFilterChassis = chassis.Id;
            DisplaySessions();
        }

        private void uccStartDate_ValueChanged(object sender, EventArgs e) {
            // Clearing the combo leaves DBNull, which the DateTime cast below would reject, so the
            // default is put back first.
            if (uccStartDate.Value == DBNull.Value) uccStartDate.Value = DateTime.Today.AddMonths(-12);
            Settings.Default.SessionFilterStartDate = (DateTime)uccStartDate.Value;
            DisplaySessions();
        }

        private void uccEndDate_ValueChanged(object sender, EventArgs e) {
            if (uccEndDate.Value == DBNull.Value) uccEndDate.Value = DateTime.Today;
            Settings.Default.SessionFilterEndDate = (DateTime)uccEndDate.Value;
            DisplaySessions();
        }

        private void DisplaySessions() {
            if (_initialising) return;

            lvSessions.Items.Clear();

            if (_addSession) {
                DisplaySessionsToAdd();
            } else {
                DisplaySessionsToRemove();
            }

            // Pre-selects the first row when the query returned anything.
            if (lvSessions.Items.Count > 0) lvSessions.SelectedItems.Add(lvSessions.Items[0]);
        }

        private void DisplaySessionsToAdd() {
            Location chassis = cbChassis.SelectedItem.ListObject as Location;
            DateTime startDate = (DateTime)uccStartDate.Value;
            DateTime endDate = (DateTime)uccEndDate.Value;
            ChassisHistoryList sessions = _component.GetComponentSessionsToAdd(chassis, startDate, endDate);
            lvSessions.Items.Clear();
            foreach (ChassisHistory session in sessions) {
                var subItems = new[] {
                    new UltraListViewSubItem { Value = session.Description },
                    new UltraListViewSubItem { Value = session.FullSessionName(true) },
                    new UltraListViewSubItem { Value = session.Chassis.Name },
                };

                // The main column sorts by DateTime, so adding the Id as ticks keeps sessions with
                // the same Date distinct and ordered by Id: Ids 7 and 9 on one date become 7 and 9
                // ticks past it, and 7 sorts first.
                var item = new UltraListViewItem(session.Date.AddTicks(session.Id), subItems) { Tag = session };

                lvSessions.Items.Add(item);
            }
        }

        private void DisplaySessionsToRemove() {
            DateTime startDate = (DateTime)uccStartDate.Value;
            DateTime endDate = (DateTime)uccEndDate.Value;
            foreach (ChassisHistory session in _component.GetComponentSessionsToRemove(startDate, endDate)) {

                var subItems = new[] {
                    new UltraListViewSubItem { Value = session.Description },
                    new UltraListViewSubItem { Value = session.FullSessionName(true) },
                    new UltraListViewSubItem { Value = session.Chassis?.Name ?? "-" },
                };

                // Unlike the add list, the plain Date is used as the sort value here.
                var item = new UltraListViewItem(session.Date, subItems) {Tag = session};

                lvSessions.Items.Add(item);
            }
        }

        /// <summary>
        /// Returns the combo index of the chassis saved in settings, or 0 when no Id above zero is
        /// saved or no item matches.
        /// </summary>
        private int FindSessionFilterChassis() {
            int id = Settings.Default.SessionFilterChassis;
            if (id > 0) {
                foreach (Infragistics.Win.ValueListItem item in cbChassis.Items) {
                    if (((Location)item.ListObject).Id == id) {
                        return item.ListIndex;
                    }
                }
            }
            return 0;
        }

        private void lvSessions_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e) {
            // Ensure action button is only enabled if one or more session selected
            bnOk.Enabled = lvSessions.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Saves the column widths that Load restored.
        /// </summary>
        private void FormSelectSession_FormClosing(object sender, FormClosingEventArgs e) {
            WindowSizes.SaveListViewColumnSizes(lvSessions);
        }
    }
}
