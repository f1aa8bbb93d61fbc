/*
 * Edits the date, value and notes of a CalibrationValue in place; it writes to the object only
 * once the value parses, and storing it is left to the caller.
 */
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Edits one calibration reading: date, value and notes. The caller stores it.
    /// </summary>
    public class FormCalibrationValue : EditDialog
    {
        private readonly CalibrationValue _value;
        private readonly DateTimePicker dtpDate;
        private readonly TextBox tbValue;
        private readonly TextBox tbNotes;

        public FormCalibrationValue(CalibrationValue value)
        {
            _value = value;
            Text = "Calibration Value";
            // A default, unset date is shown as today, so new readings start dated today.
            dtpDate = AddField("Date :", new DateTimePicker { Value = value.Date == default(System.DateTime) ? System.DateTime.Today : value.Date });
            tbValue = AddField("Value :", new TextBox { Text = value.Value.ToString() });
            tbNotes = AddField("Notes :", new TextBox { Multiline = true, Text = value.Notes ?? "" }, 60);
        }

        protected override bool Save()
        {
            // On a parse failure nothing is written to the object, not even the date or notes.
            if (!float.TryParse(tbValue.Text, out float number))
                return Fail("The value must be a number.");
            _value.Date = dtpDate.Value;
            _value.Value = number;
            _value.Notes = tbNotes.Text;
            return true;
        }
    }
}
