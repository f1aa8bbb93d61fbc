using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CALDARIO.Common
{
    /// <summary>
    /// A panel filled with a vertical gradient from PageStartColor at the top to PageEndColor at
    /// the bottom; a background image, when set, is drawn over it.
    /// </summary>
    public class GradientPanel : Panel
    {
        private Color _pageStartColor = SystemColors.Control;
        private Color _pageEndColor = SystemColors.Control;

        public GradientPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public Color PageStartColor
        {
            get { return _pageStartColor; }
            set { _pageStartColor = value; Invalidate(); }
        }

        public Color PageEndColor
        {
            get { return _pageEndColor; }
            set { _pageEndColor = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (ClientRectangle.Width > 0 && ClientRectangle.Height > 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, _pageStartColor, _pageEndColor, LinearGradientMode.Vertical))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            if (BackgroundImage != null)
                e.Graphics.DrawImage(BackgroundImage, ClientRectangle);
        }
    }
}
