/*
 * Reads optional minimum and maximum values for a calibration, shown in its display units, and
 * exposes them as nullable properties after a successful save; it stores nothing itself.
 */
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Asks for the optional minimum and maximum of a calibration on a part; an empty box means no
    /// limit.
    /// </summary>
    public class FormCalibrationLimit : EditDialog
    {
        private readonly TextBox tbMinimum;
        private readonly TextBox tbMaximum;

        /// <summary>
        /// Null means no limit; both stay null until Save succeeds.
        /// </summary>
        public float? MinimumValue { get; private set; }
        public float? MaximumValue { get; private set; }

        public FormCalibrationLimit(Calibration calibration)
        {
            Text = "Limits - " + calibration.Name;
            tbMinimum = AddField("Minimum (" + calibration.DisplayUnits + ") :", new TextBox());
            tbMaximum = AddField("Maximum (" + calibration.DisplayUnits + ") :", new TextBox());
        }

        /// <summary>
        /// Shared parse rule for limit boxes, also used by FormCalibrationLimitChange: blank or
        /// whitespace text succeeds with null, text that float.TryParse accepts in the current
        /// culture gives that number, anything else fails. Example: " " gives true and null, "abc"
        /// gives false.
        /// </summary>
        internal static bool TryRead(string text, out float? value)
        {
            value = null;
            if (text.Trim() == "")
                return true;
            if (!float.TryParse(text, out float number))
                return false;
            value = number;
            return true;
        }

        protected override bool Save()
        {
            if (!TryRead(tbMinimum.Text, out float? min) || !TryRead(tbMaximum.Text, out float? max))
                return Fail("The limits must be numbers, or empty for no limit.");
            // Order is checked only when both are set: min 5 with no max passes, min 5 and max 3
            // fails, equal values pass.
            if (min.HasValue && max.HasValue && min > max)
                return Fail("The minimum must not be above the maximum.");
            MinimumValue = min;
            MaximumValue = max;
            return true;
        }
    }
}
