/*
 * Shows a calibration's name, display units and type, writes the entries back to the object on
 * save and adds it to the store when its Id is 0.
 */
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Edits a calibration's name, units and type. A new calibration (Id 0) is added on OK; an
    /// existing one is left for the caller to update.
    /// </summary>
    public class FormCalibration : EditDialog
    {
        private readonly Calibration _calibration;
        private readonly TextBox tbName;
        private readonly TextBox tbUnits;
        private readonly ComboBox comboType;

        public FormCalibration(Calibration calibration)
        {
            _calibration = calibration;
            // Id 0 marks an unsaved calibration; it picks the title here and the Add call in Save.
            Text = calibration.Id == 0 ? "New Calibration" : "Edit Calibration";
            tbName = AddField("Name :", new TextBox { Text = calibration.Name ?? "" });
            tbUnits = AddField("Units :", new TextBox { Text = calibration.DisplayUnits ?? "" });
            comboType = AddField("Type :", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            // Every CALIBRATIONTYPE value is listed so the current type can be preselected and
            // Save can cast SelectedItem back to the enum.
            foreach (Calibration.CALIBRATIONTYPE type in System.Enum.GetValues(typeof(Calibration.CALIBRATIONTYPE)))
                comboType.Items.Add(type);
            comboType.SelectedItem = calibration.CalibrationType;
        }

        protected override bool Save()
        {
            // A blank or whitespace-only name is refused; name and units are stored trimmed.
            if (tbName.Text.Trim() == "")
                return Fail("Please enter a name for the calibration.");
            _calibration.Name = tbName.Text.Trim();
            _calibration.DisplayUnits = tbUnits.Text.Trim();
            _calibration.CalibrationType = (Calibration.CALIBRATIONTYPE)comboType.SelectedItem;
            if (_calibration.Id == 0)
                _calibration.Add();
            return true;
        }
    }
}
