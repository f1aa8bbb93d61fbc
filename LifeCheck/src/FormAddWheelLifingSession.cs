/*
 * Shows a dialog for allocating part of a chassis session's distance, plus an on/off count, to a
 * wheelset. Load reads the decimal-place setting, looks up the circuit from the session
 * description, fills the read-only boxes, sets the input mask and then draws the figures. Either
 * radio button redraws the totals in distance units or in laps, where laps are distances divided
 * by the circuit's lap distance. The amount entered is read back through DistanceAllocated, in
 * distance units, and the count through Cycles.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
    public partial class FormAddWheelLifingSession : CALDARIO.Common.ShadedForm
    {
        private ChassisHistory _session = null;
        private Component _wheelset = null;
        /// <summary>
        /// Distance already allocated from this session, in distance units; remaining is the
        /// session distance minus this.
        /// </summary>
        private double _distanceRecorded = 0;

        private decimal _decimalPlaces = 0;

        private Circuit _selectedCircuit;

        public int Cycles
        {
            // The designer limits this to 1 through 9999, starting at 1.
            get { return (int)nupCycles.Value; }
        }

        public float DistanceAllocated
        {
            get 
            {
                decimal distance = (decimal)(uneDistance.Value);
                if (!rdDistance.Checked)
                {
                    // Laps mode converts back to distance, e.g. 4 laps at a lap distance of 2.5
                    // gives 10. Add is only enabled in laps mode when a circuit was found.
                    return (float)distance * _selectedCircuit.LapDistance;
                }
                return (float)distance;  ;
            }
        }

        public FormAddWheelLifingSession(ChassisHistory session, Component wheelset, float alreadyRecorded)
        {
            InitializeComponent();

            _session = session;
            _distanceRecorded = alreadyRecorded;
            _wheelset = wheelset;
        }

        private void FormAddWheelLifingSession_Load(object sender, EventArgs e)
        {
            _decimalPlaces = Properties.Settings.Default.DistanceDecimalPlaces;

            lblPrimaryAssembly.Text = GlobalSettings.Instance.PrimaryContainerName;

            // Can come back null when no circuit matches; laps mode then shows 0 rather than
            // dividing.
            _selectedCircuit = Circuit.FindByName(_session.Description);

            tbChassis.Text = _session.Chassis.Name;
            tbSession.Text = _session.FullSessionDescription;

            tbWheelset.Text = _wheelset.PartNumber + " [" + _wheelset.LifeCode + "]";

            // One mask per setting value; any value above 2 uses three decimals, e.g. 1 gives
            // "nnnn.n".
            if (_decimalPlaces == 0)
            {
                uneDistance.MaskInput = "nnnn";
            }
            else if (_decimalPlaces == 1)
            {
                uneDistance.MaskInput = "nnnn.n";
            }
            else if (_decimalPlaces == 2)
            {
                uneDistance.MaskInput = "nnnn.nn";
            }
            else
            {
                uneDistance.MaskInput = "nnnn.nnn";
            }
            // Must run after _selectedCircuit is set, because laps mode divides by its lap
            // distance. The designer checks rdLaps, so the dialog opens in laps mode.
            UpdateDistanceDisplay();
        }

        private void rdLaps_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons use this handler, so one toggle can call it twice; it reads only
            // rdDistance.Checked, so a repeat call gives the same values.
            UpdateDistanceDisplay();
        }

        private void UpdateDistanceDisplay()
        {
            decimal max;
            string dist;
            if (rdDistance.Checked)
            {
                // The four unit labels all show the measurement name from settings.
                lblTotalDistance.Text = lblRemainingDistance.Text = lblRecordedDistance.Text = lblDistance.Text = dist = Properties.Settings.Default.DistanceMeasurement;
                tbSessionDistance.Text = CALDARIO.Common.Utility.FormatDouble(_session.Distance, _decimalPlaces);
                tbSessionAllocated.Text = CALDARIO.Common.Utility.FormatDouble(_distanceRecorded, _decimalPlaces);
                tbSessionRemaining.Text = CALDARIO.Common.Utility.FormatDouble(_session.Distance - _distanceRecorded, _decimalPlaces);
                max = (decimal)(_session.Distance - _distanceRecorded);
                // In distance mode the editor is capped at the remaining distance and prefilled
                // with it, e.g. session 10.0, recorded 3.5 gives max and value 6.5. Laps mode caps
                // the editor at the remaining laps instead.
                uneDistance.MaxValue = max;
                uneDistance.Value = max;
            }
            else
            {
                lblTotalDistance.Text = lblRemainingDistance.Text = lblRecordedDistance.Text = lblDistance.Text = dist = "Laps";
                // Each figure is divided by the lap distance, e.g. session 10.0 and lap 2.5 show 4
                // laps. With no circuit, the editor's maximum and value become 0, which keeps Add
                // disabled.
                tbSessionDistance.Text = _selectedCircuit == null ? "0" : CALDARIO.Common.Utility.FormatDouble(_session.Distance / _selectedCircuit.LapDistance, _decimalPlaces);
                tbSessionAllocated.Text = _selectedCircuit == null ? "0" : CALDARIO.Common.Utility.FormatDouble(_distanceRecorded / _selectedCircuit.LapDistance, _decimalPlaces);
                tbSessionRemaining.Text = _selectedCircuit == null ? "0" : CALDARIO.Common.Utility.FormatDouble((_session.Distance - _distanceRecorded) / _selectedCircuit.LapDistance, _decimalPlaces);
                decimal val = _selectedCircuit == null ? 0 : (decimal)((_session.Distance - _distanceRecorded) / _selectedCircuit.LapDistance);
                uneDistance.MaxValue = val;
                uneDistance.Value = val;
            }
        }

        private void uneDistance_ValueChanged(object sender, EventArgs e)
        {
            // Add stays disabled until the amount is above zero and, in laps mode, a circuit is
            // known; Close does not validate, so it works regardless.
            this.bnOk.Enabled = (decimal)uneDistance.Value > 0 && (rdDistance.Checked || _selectedCircuit != null);
        }

        /// <summary>
        /// Add closes the dialog through the DialogResult of OK set in the designer.
        /// </summary>
        private void bnOk_Click(object sender, EventArgs e)
        {

        }
    }
}
