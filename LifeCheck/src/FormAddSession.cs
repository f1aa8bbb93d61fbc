/*
 * Records a session run by a chassis and passes its distance, with per-factor multipliers taken
 * from the chosen circuit, to the life-tracking data access. The constructor builds the controls,
 * fills the lists from the stored chassis, events, circuits, sessions and drivers, and restores
 * the last chassis, circuit, session and driver from settings. Each Add click checks the chassis
 * and distance, may ask for confirmation, stores a ChassisHistory, then calls RecordSession with
 * every check name and the factor map, and writes the choices back to settings. Distance and
 * comments are cleared after each add while the other fields stay for the next entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Add Miles: records a session run by a chassis (date, event, circuit, session, driver,
    /// distance, starts and times), which adds the distance to every component on the chassis.
    /// It stays open, modeless, so several sessions can be entered one after another.
    /// </summary>
    public class FormAddSession : ShadedForm
    {
        private ComboBox comboChassis;
        private DateTimePicker dtpDate;
        private ComboBox comboEvent;
        private ComboBox comboCircuit;
        private ComboBox comboSession;
        private ComboBox comboDriver;
        private TextBox tbDistance;
        private NumericUpDown nupStarts;
        private NumericUpDown nupPosition;
        private NumericUpDown nupDuration1;
        private NumericUpDown nupDuration2;
        private TextBox tbComments;
        /// <summary>
        /// Labels whose text depends on settings; the constructor fills them after
        /// InitializeComponent, which hands them to Place with null text.
        /// </summary>
        private Label lblDistance;
        private Label lblDuration1;
        private Label lblDuration2;
        private Button bnAdd;
        private Button bnClose;

        public FormAddSession()
        {
            InitializeComponent();
            Text = "Add Session - " + GlobalSettings.Instance.PrimaryContainerName;
            lblDistance.Text = "Distance (" + Settings.Default.DistanceMeasurement + ") :";
            // Duration labels come from LifeCheck settings, falling back to "Time 1" and "Time 2",
            // with the minutes unit added.
            lblDuration1.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel1, "Time 1") + " (mins) :";
            lblDuration2.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel2, "Time 2") + " (mins) :";

            // Chassis are limited by the start and before dates in settings; this combo holds
            // Location objects so bnAdd_Click can cast SelectedItem back, while the other combos
            // hold plain names.
            foreach (Location chassis in LocationList.GetChassis(Settings.Default.ChassisStartDate, Settings.Default.ChassisBeforeDate.StringToDate()))
                comboChassis.Items.Add(chassis);
            foreach (EventName eventName in EventNames.GetAll())
                comboEvent.Items.Add(eventName.Name);
            foreach (Circuit circuit in CircuitList.GetAll())
                comboCircuit.Items.Add(circuit.Name);
            foreach (Session session in SessionList.GetAll())
                comboSession.Items.Add(session.Name);
            foreach (Driver driver in DriverList.GetAll(false))
                comboDriver.Items.Add(driver.Name);

            // Reselects the last chassis by exact display text; FindStringExact gives -1 when it
            // is absent, and Math.Max then falls back to the first item, or stays -1 on an empty
            // list. Example: found at index 2 gives 2; not found among 5 items gives max(-1, 0) =
            // 0.
            comboChassis.SelectedIndex = Math.Max(comboChassis.FindStringExact(Settings.Default.LifeLastChassis), comboChassis.Items.Count > 0 ? 0 : -1);
            // The editable combos take the last values as text, so a name no longer in its list is
            // still restored.
            comboCircuit.Text = Settings.Default.LastLifedCircuit;
            comboSession.Text = Settings.Default.LifeLastSession;
            comboDriver.Text = Settings.Default.LifeLastDriver;
        }

        /// <summary>
        /// Each click records one session; the form stays open and keeps its choices for the next
        /// one.
        /// </summary>
        private void bnAdd_Click(object sender, EventArgs e)
        {
            Location chassis = comboChassis.SelectedItem as Location;
            if (chassis == null)
            {
                MessageBox.Show(this, "Please select the " + GlobalSettings.Instance.PrimaryContainerName + ".", Text);
                return;
            }
            // Distance must parse as a float in the current culture and not be negative; 0 is
            // accepted.
            if (!float.TryParse(tbDistance.Text, out float distance) || distance < 0)
            {
                MessageBox.Show(this, "Please enter the distance run.", Text);
                return;
            }
            // Confirmation is asked only when the UserWarnAddMiles setting is on; any answer but
            // Yes returns with nothing stored.
            if (Settings.Default.UserWarnAddMiles &&
                MessageBox.Show(this, "Add " + distance + " " + Settings.Default.DistanceMeasurement + " to " + chassis.Name + " and all of its components?",
                    "Confirm Add Session", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // The circuit text is stored as Description; event, session and driver are free text
            // from editable combos, so they need not match a list entry, and the NumericUpDown
            // decimals are cast to int.
            ChassisHistory session = new ChassisHistory
            {
                ChassisId = chassis.Id,
                UserId = GlobalSettings.Instance.LoggedInUser.Id,
                Date = dtpDate.Value,
                EventName = comboEvent.Text,
                Description = comboCircuit.Text,
                SessionName = comboSession.Text,
                DriverName = comboDriver.Text,
                Distance = distance,
                Starts = (int)nupStarts.Value,
                Position = (int)nupPosition.Value,
                Duration1 = (int)nupDuration1.Value,
                Duration2 = (int)nupDuration2.Value,
                Comments = tbComments.Text
            };

            // the components with no factor (key 0) run the plain distance; the others the circuit's factor of it
            Dictionary<int, float> factors = new Dictionary<int, float> { { 0, 1.0f } };
            // Looked up from the combo text; a typed name that matches no circuit leaves only key
            // 0 in the map.
            Circuit circuit = CircuitList.GetAll().Find(comboCircuit.Text);
            if (circuit != null)
            {
                FactorValueList factorValues = FactorValueList.GetAll(circuit.ID);
                // Every factor in the global list gets an entry; where the circuit has no stored
                // value for a factor, a new FactorValue for that circuit and factor supplies its
                // Value.
                foreach (FactorName factorName in GlobalSettings.Instance.FactorList)
                    factors[factorName.ID] = (factorValues.FindForFactor(factorName.ID) ?? new FactorValue(circuit.ID, factorName.ID)).Value;
            }

            // The session is added first and then passed to RecordSession with every check name
            // and the factor map; the wait cursor covers both calls.
            using (new WaitCursor())
            {
                session.Add();
                new LifeCheckDataAccess().RecordSession(session, CheckNameList.GetAll(), factors);
            }

            // These remembered choices become the constructor's defaults the next time the form
            // opens.
            Settings.Default.LifeLastChassis = chassis.Name;
            Settings.Default.LastLifedCircuit = comboCircuit.Text;
            Settings.Default.LifeLastSession = comboSession.Text;
            Settings.Default.LifeLastDriver = comboDriver.Text;

            MessageBox.Show(this, "The session has been recorded for " + chassis.Name + ".", Text);
            // Only distance and comments are cleared, so a second click with nothing changed fails
            // the distance check until a new distance is typed.
            tbDistance.Text = "";
            tbComments.Text = "";
        }

        /// <summary>
        /// Lays out one row: the label at x 12, 3 lower to line up with the field at x 148;
        /// NumericUpDown fields are 80 wide, others 240, and a multiline TextBox is 60 tall.
        /// Example: y 320 puts Comments at (148, 320), ending at 380, just above the buttons at
        /// 390. Null text keeps a passed label's own text.
        /// </summary>
        private static void Place(Control parent, string text, Control field, int y, Label label = null)
        {
            label = label ?? new Label();
            label.Location = new Point(12, y + 3);
            label.Size = new Size(130, 20);
            if (text != null)
                label.Text = text;
            field.Location = new Point(148, y);
            field.Size = new Size(field is NumericUpDown ? 80 : 240, field is TextBox && ((TextBox)field).Multiline ? 60 : 20);
            parent.Controls.Add(label);
            parent.Controls.Add(field);
        }

        /// <summary>
        /// Rows are 28 apart from y 12 to 320 and dates carry hours and minutes through the custom
        /// format; Add is the AcceptButton, so Enter records a session, and Close only closes the
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboChassis = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" };
            this.dtpDate = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy HH:mm" };
            this.comboEvent = new ComboBox();
            this.comboCircuit = new ComboBox();
            this.comboSession = new ComboBox();
            this.comboDriver = new ComboBox();
            this.tbDistance = new TextBox();
            this.nupStarts = new NumericUpDown { Maximum = 1000 };
            this.nupPosition = new NumericUpDown { Maximum = 1000 };
            this.nupDuration1 = new NumericUpDown { Maximum = 100000 };
            this.nupDuration2 = new NumericUpDown { Maximum = 100000 };
            this.tbComments = new TextBox { Multiline = true };
            this.lblDistance = new Label();
            this.lblDuration1 = new Label();
            this.lblDuration2 = new Label();
            this.bnAdd = new Button();
            this.bnClose = new Button();
            this.SuspendLayout();
            Place(this, GlobalSettings.Instance.PrimaryContainerName + " :", this.comboChassis, 12);
            Place(this, "Date :", this.dtpDate, 40);
            Place(this, "Event :", this.comboEvent, 68);
            Place(this, "Circuit :", this.comboCircuit, 96);
            Place(this, "Session :", this.comboSession, 124);
            Place(this, "Driver :", this.comboDriver, 152);
            Place(this, null, this.tbDistance, 180, this.lblDistance);
            Place(this, "Starts :", this.nupStarts, 208);
            Place(this, "Position :", this.nupPosition, 236);
            Place(this, null, this.nupDuration1, 264, this.lblDuration1);
            Place(this, null, this.nupDuration2, 292, this.lblDuration2);
            Place(this, "Comments :", this.tbComments, 320);
            this.bnAdd.Location = new Point(222, 390);
            this.bnAdd.Size = new Size(80, 26);
            this.bnAdd.Text = "Add";
            this.bnAdd.Click += new EventHandler(this.bnAdd_Click);
            this.bnClose.Location = new Point(308, 390);
            this.bnClose.Size = new Size(80, 26);
            this.bnClose.Text = "Close";
            this.bnClose.Click += (s, e) => Close();
            this.Controls.Add(this.bnAdd);
            this.Controls.Add(this.bnClose);
            this.AcceptButton = this.bnAdd;
            this.ClientSize = new Size(400, 428);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
