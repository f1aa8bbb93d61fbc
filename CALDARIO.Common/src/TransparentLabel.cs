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

        /// <summary>
        /// A transparent back colour paints only the parent's background, so the visible controls
        /// behind this one that it overlaps are drawn over it, back to front, at their offsets.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (Parent == null) return;

            int ownIndex = Parent.Controls.GetChildIndex(this);
            for (int i = Parent.Controls.Count - 1; i > ownIndex; i--)
            {
                Control control = Parent.Controls[i];
                if (!control.Visible || control.Width == 0 || control.Height == 0 || !control.Bounds.IntersectsWith(Bounds)) continue;

                using (Bitmap bitmap = new Bitmap(control.Width, control.Height))
                {
                    control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
                    e.Graphics.DrawImage(bitmap, control.Left - Left, control.Top - Top);
                }
            }
        }
    }
}
