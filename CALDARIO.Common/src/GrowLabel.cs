using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALDARIO.Common
{
    /// <summary>
    /// A label that wraps its text at its width and grows down to show all of it. With AutoSize
    /// set, the label sizes itself as any label does, wrapping within MaximumSize.
    /// </summary>
    public class GrowLabel : Label
    {
        private bool _growing;

        private void Grow()
        {
            if (_growing || AutoSize || Width <= 0)
                return;
            _growing = true;
            try
            {
                Size size = TextRenderer.MeasureText(Text, Font, new Size(Width - Padding.Horizontal, int.MaxValue), TextFormatFlags.WordBreak);
                Height = size.Height + Padding.Vertical;
            }
            finally
            {
                _growing = false;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Grow();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            Grow();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Grow();
        }
    }
}
