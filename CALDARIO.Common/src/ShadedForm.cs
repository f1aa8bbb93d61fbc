using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CALDARIO.Common
{
    /// <summary>
    /// The base of the program's dialogs: a form whose background is shaded from its BackColor at
    /// the top to a tone 15% darker at the bottom.
    /// </summary>
    public class ShadedForm : Form
    {
        public ShadedForm()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (BackgroundImage != null || ClientRectangle.Width == 0 || ClientRectangle.Height == 0)
            {
                base.OnPaintBackground(e);
                return;
            }
            Color bottom = Color.FromArgb(BackColor.R * 85 / 100, BackColor.G * 85 / 100, BackColor.B * 85 / 100);
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, BackColor, bottom, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(brush, ClientRectangle);
        }
    }
}
