using System.Drawing;
using System.Windows.Forms;

namespace CALDARIO.Common
{
    /// <summary>
    /// A label with a transparent background, so the controls and pictures under it show through.
    /// </summary>
    public class TransparentLabel : Label
    {
        public TransparentLabel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }
    }
}
