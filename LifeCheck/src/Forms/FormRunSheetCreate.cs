/*
 * Dialog that gathers the options for creating a run sheet for one chassis location: event,
 * circuit, whether to add comment columns, and how many sub-sessions to include. On load it fills
 * both combos, each with a "<Select>" entry at index 0, and proposes a file name. Each selection
 * change rebuilds that name, and OK is enabled only while the name box is non-empty. The caller
 * reads the choices back through the public properties after the dialog closes.
 */
using System;

using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid.ExcelExport;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck.Forms
{
    public partial class FormRunSheetCreate : ShadedForm
    {
        private Location _forChassis;

        public string RunSheetFileName { get { return tbRunSheet.Text; } }
        /// <summary>
        /// Index 0 is the "&lt;Select&gt;" placeholder added on load, so choosing it yields an
        /// empty name.
        /// </summary>
        public string EventName { get { return comboEventName.SelectedIndex != 0 ? comboEventName.Text : ""; } }
        public string CircuitName { get { return comboCircuits.SelectedIndex != 0 ? comboCircuits.Text : ""; } }
        public bool IncludeComments { get { return cbIncludeComments.Checked; } }
        /// <summary>
        /// The designer limits the spinner to 1–9, so the cast cannot overflow.
        /// </summary>
        public int SubSessions { get { return (int)nupSubSessions.Value; } }

        public FormRunSheetCreate(Location forChassis)
        {
            InitializeComponent();

            _forChassis = forChassis;
        }

        private void FormCreateRunSheet_Load(object sender, EventArgs e)
        {
            tbChassis.Text = _forChassis.Name;

            EventNames eventNames = EventNames.GetAll();
            // The placeholder must sit at index 0, because every index check in this form treats 0
            // as "nothing chosen".
            eventNames.Insert(0, new EventName("<Select>"));
            comboEventName.DataSource = eventNames;

            CircuitList circuitList = CircuitList.GetAll();
            circuitList.Insert(0, new Circuit("<Select>", 0));
            comboCircuits.DataSource = circuitList;

            UpdateRunsheetFilename();

            lblRunSheetName.Text = "Create Run Sheet Named [in " + GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetDefaultFolder, String.Empty) + "]";
        }

        private void CreateValid(object sender, EventArgs e)
        {
            if (tbRunSheet.Text != "")
                bnOk.Enabled = true;
            else
                bnOk.Enabled = false;
        }

        private void bnOptions_Click(object sender, EventArgs e)
        {
            FormRunSheetOptions dlg = new FormRunSheetOptions();
            dlg.ShowDialog();
        }

        private void comboEventName_SelectionChanged(object sender, EventArgs e)
        {
            UpdateRunsheetFilename();
        }

        private void comboCircuit_SelectionChanged(object sender, EventArgs e)
        {
            UpdateRunsheetFilename();
        }

        /// <summary>
        /// For example, chassis "A" with only event "E" chosen gives "A_E_runsheet.xlsx". Any
        /// manual edit in the box is overwritten.
        /// </summary>
        private void UpdateRunsheetFilename()
        {
            string fileName = _forChassis.Name;

            if (comboEventName.SelectedIndex > 0)
                fileName += "_" + comboEventName.Text;

            if (comboCircuits.SelectedIndex > 0)
                fileName += "_" + comboCircuits.Text;

            fileName += "_runsheet.xlsx";

            tbRunSheet.Text = fileName;
        }

        private void bnOk_Click(object sender, EventArgs e)
        {
            // Runs before the OK button's DialogResult closes the dialog.
            Properties.Settings.Default.RunSheetFileName = tbRunSheet.Text;
        }
    }
}
