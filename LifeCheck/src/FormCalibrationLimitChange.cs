/*
 * Loads the PartCalibration for the calibration and the component's part, shows its current
 * limits, and on save writes the new ones back and updates the record.
 */
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Changes the minimum and maximum of a calibration for the part of the component handed in.
    /// </summary>
    public class FormCalibrationLimitChange : EditDialog
    {
        private readonly PartCalibration _limits;
        private readonly TextBox tbMinimum;
        private readonly TextBox tbMaximum;

        public FormCalibrationLimitChange(Calibration calibration, Component component)
        {
            _limits = PartCalibration.GetPartCalibration(calibration.Id, component.PartId);
            Text = "Limits - " + calibration.Name + " - " + component.PartNumber;
            // An unset limit shows as an empty box, which TryRead then reads back as no limit.
            tbMinimum = AddField("Minimum (" + calibration.DisplayUnits + ") :", new TextBox { Text = _limits.MinimumSet ? _limits.Minimum.ToString() : "" });
            tbMaximum = AddField("Maximum (" + calibration.DisplayUnits + ") :", new TextBox { Text = _limits.MaximumSet ? _limits.Maximum.ToString() : "" });
        }

        protected override bool Save()
        {
            if (!FormCalibrationLimit.TryRead(tbMinimum.Text, out float? min) || !FormCalibrationLimit.TryRead(tbMaximum.Text, out float? max))
                return Fail("The limits must be numbers, or empty for no limit.");
            if (min.HasValue && max.HasValue && min > max)
                return Fail("The minimum must not be above the maximum.");
            // Each limit is kept as a set flag plus a value; a cleared box stores flag false with
            // value 0, and the constructor shows such a limit as empty because it reads the flag
            // first.
            _limits.MinimumSet = min.HasValue;
            _limits.Minimum = min ?? 0;
            _limits.MaximumSet = max.HasValue;
            _limits.Maximum = max ?? 0;
            _limits.Update();
            return true;
        }
    }
}
