/*
 * Lets the user pick a chassis and see its calibrated components, then the recorded readings for
 * the one selected. Refreshing fills the chassis list and selects the first entry, and that
 * selection change lists the chassis's components. Selecting a component lists every reading taken
 * for it under each calibration of its part. Double-clicking a component opens its properties and
 * then reloads the readings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// The Calibrations View panel: the calibrated components fitted to a chassis and, for the one
    /// selected, the readings of each of its part's calibrations.
    /// </summary>
    public class CalibrationView : LifeCheckMainPanel
    {
        private ComboBox comboChassis;
        private ListView lvComponents;
        private ListView lvValues;

        public CalibrationView()
        {
            InitializeComponent();
        }

        public override void OnPanelOpening()
        {
            base.OnPanelOpening();
            // The chassis list is rebuilt each time the panel opens, so it reflects the current
            // data and settings.
            RefreshPanel();
        }

        public override void RefreshPanel()
        {
            // After the list is refilled, setting index 0 raises SelectedIndexChanged, which lists
            // that chassis's components; with no chassis, nothing is selected.
            comboChassis.Items.Clear();
            foreach (Location chassis in LocationList.GetChassis(Settings.Default.ChassisStartDate, Settings.Default.ChassisBeforeDate.StringToDate()))
                comboChassis.Items.Add(chassis);
            if (comboChassis.Items.Count > 0)
                comboChassis.SelectedIndex = 0;
        }

        private void DisplayComponents()
        {
            lvComponents.Items.Clear();
            // The readings belonged to the previous component selection, so they are cleared as
            // well.
            lvValues.Items.Clear();
            Location chassis = comboChassis.SelectedItem as Location;
            if (chassis == null)
                return;
            using (new WaitCursor())
            {
                foreach (Component component in ComponentList.PopulateCalibrationsForChassis(chassis))
                {
                    ListViewItem item = new ListViewItem(new[] { component.PartNumber, component.LifeCode, component.Part.Description });
                    // Keeps the Component itself on the row, so the selection and double-click
                    // handlers read it without another lookup.
                    item.Tag = component;
                    lvComponents.Items.Add(item);
                }
            }
        }

        private void DisplayValues()
        {
            lvValues.Items.Clear();
            if (lvComponents.SelectedItems.Count == 0)
                return;
            Component component = (Component)lvComponents.SelectedItems[0].Tag;
            // One row is added per reading; a part with three calibrations of two readings each
            // gives six rows, each labelled with its calibration's name.
            foreach (Calibration calibration in CalibrationList.GetPartCalibrations(component.PartId))
            {
                foreach (CalibrationValue value in CalibrationValueList.GetAll(calibration.Id, component.Id, false))
                {
                    lvValues.Items.Add(new ListViewItem(new[] { calibration.Name, value.Date.ToShortDateString(), value.Value.ToString(),
                        Utility.FormatDouble(value.Distance, Settings.Default.DistanceDecimalPlaces), value.Notes }));
                }
            }
        }

        private void lvComponents_DoubleClick(object sender, EventArgs e)
        {
            if (lvComponents.SelectedItems.Count > 0)
            {
                new FormComponentProperties((Component)lvComponents.SelectedItems[0].Tag).ShowDialog(this);
                // Runs after the properties dialog closes, so the readings shown match the data as
                // it now stands.
                DisplayValues();
            }
        }

        private void InitializeComponent()
        {
            this.comboChassis = new ComboBox();
            this.lvComponents = new ListView();
            this.lvValues = new ListView();
            this.SuspendLayout();
            this.comboChassis.DisplayMember = "Name";
            this.comboChassis.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboChassis.Location = new Point(8, 8);
            this.comboChassis.Size = new Size(300, 21);
            this.comboChassis.SelectedIndexChanged += (s, e) => DisplayComponents();
            this.lvComponents.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lvComponents.Columns.Add("Part Number", 140);
            this.lvComponents.Columns.Add("Life Code", 90);
            this.lvComponents.Columns.Add("Description", 200);
            this.lvComponents.FullRowSelect = true;
            this.lvComponents.HideSelection = false;
            this.lvComponents.Location = new Point(8, 36);
            this.lvComponents.Size = new Size(440, 556);
            this.lvComponents.View = View.Details;
            this.lvComponents.SelectedIndexChanged += (s, e) => DisplayValues();
            this.lvComponents.DoubleClick += new EventHandler(this.lvComponents_DoubleClick);
            this.lvValues.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvValues.Columns.Add("Calibration", 140);
            this.lvValues.Columns.Add("Date", 90);
            this.lvValues.Columns.Add("Value", 80);
            this.lvValues.Columns.Add("Distance", 90);
            this.lvValues.Columns.Add("Notes", 200);
            this.lvValues.Location = new Point(456, 36);
            this.lvValues.Size = new Size(536, 556);
            this.lvValues.View = View.Details;
            this.Controls.AddRange(new Control[] { this.comboChassis, this.lvComponents, this.lvValues });
            this.Dock = DockStyle.Fill;
            this.Size = new Size(1000, 600);
            this.ResumeLayout(false);
        }
    }
}
