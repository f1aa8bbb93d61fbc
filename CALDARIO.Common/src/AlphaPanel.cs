using System.Drawing;
using System.Windows.Forms;

namespace CALDARIO.Common
{
    /// <summary>
    /// A half-transparent white panel laid over read-only content: what is under it stays
    /// visible, faded, and the mouse and keyboard reach the panel instead.
    /// </summary>
    public class AlphaPanel : Panel
    {
        public AlphaPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.FromArgb(128, Color.White);
        }
    }
}
