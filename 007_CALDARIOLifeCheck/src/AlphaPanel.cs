using System.Drawing;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// A see-through panel laid over a read-only tab: the controls beneath show dimmed, and the
    /// panel takes the mouse so they cannot be used.
    /// </summary>
    public class AlphaPanel : Panel
    {
        public AlphaPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.FromArgb(60, SystemColors.Control);
            Cursor = Cursors.No;
        }
    }
}
