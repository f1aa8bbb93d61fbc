/*
 * Edits a circuit's name and lap distance and adds or updates it in the store depending on whether
 * its ID is 0.
 */
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Adds (Id 0) or edits a circuit: its name and lap distance.
    /// </summary>
    public class FormCircuit : EditDialog
    {
        private readonly Circuit _circuit;
        private readonly TextBox tbName;
        private readonly TextBox tbLapDistance;

        public FormCircuit(Circuit circuit)
        {
            _circuit = circuit;
            Text = circuit.ID == 0 ? "New Circuit" : "Edit Circuit";
            tbName = AddField("Name :", new TextBox { Text = circuit.Name ?? "" });
            tbLapDistance = AddField("Lap Distance (" + Properties.Settings.Default.DistanceMeasurement + ") :", new TextBox { Text = circuit.LapDistance.ToString() });
        }

        protected override bool Save()
        {
            if (tbName.Text.Trim() == "")
                return Fail("Please enter the circuit name.");
            // The lap distance, in the distance unit from settings, must parse as a float and not
            // be negative; 0 is accepted.
            if (!float.TryParse(tbLapDistance.Text, out float lapDistance) || lapDistance < 0)
                return Fail("The lap distance must be a number.");
            _circuit.Name = tbName.Text.Trim();
            _circuit.LapDistance = lapDistance;
            if (_circuit.ID == 0)
                _circuit.Add();
            else
                _circuit.Update();
            return true;
        }
    }
}
