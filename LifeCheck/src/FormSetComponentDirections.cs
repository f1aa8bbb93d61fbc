using System.Windows.Forms;
using CALDARIO.LifeCheck.Forms;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Asks for the direction of each component of a part that is being made directional (all of
    /// them when allComponents, else those still Unknown). OK only once every one was set.
    /// </summary>
    public class FormSetComponentDirections : Form
    {
        private readonly Part _part;
        private readonly bool _allComponents;

        public FormSetComponentDirections(Part part, bool allComponents)
        {
            _part = part;
            _allComponents = allComponents;
        }

        public new DialogResult ShowDialog()
        {
            foreach (Component component in _part.Components)
            {
                if (!_allComponents && component.CurrentDirection != Component.Direction.Unknown)
                    continue;
                using (FormSelectComponentDirection form = new FormSelectComponentDirection(component))
                {
                    if (form.ShowDialog() != DialogResult.OK)
                        return DialogResult.Cancel;
                    component.SetCurrentDirection(form.Direction, null, Settings.Default.DistanceMeasurement);
                }
            }
            return DialogResult.OK;
        }
    }
}
