/*
 * A multiline text box in which Ctrl plus the mouse wheel changes the font size instead of
 * scrolling. Each wheel event adds or removes FontSizeIncrement, clamped between MinimumFontSize
 * and MaximumFontSize. A new Font is created only when the clamped size differs from the current
 * one. Wheel input without Ctrl goes to normal handling.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck.Forms
{
    public class ZoomableTextBox : TextBox
    {
        [Category("Behavior")]
        [Description("Determines whether Ctrl+mouse wheel changes the font size.")]
        [DefaultValue(true)]
        public bool Zoomable { get; set; } = true;

        [Category("Behavior")]
        [DefaultValue(6f)]
        public float MinimumFontSize { get; set; } = 6f;

        [Category("Behavior")]
        [DefaultValue(30f)]
        public float MaximumFontSize { get; set; } = 30f;

        [Category("Behavior")]
        [DefaultValue(1f)]
        public float FontSizeIncrement { get; set; } = 1f;

        public ZoomableTextBox()
        {
            // Set in the constructor, so every instance, including derived ones, starts as
            // multiline.
            Multiline = true;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (Zoomable && (Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                float step = e.Delta > 0 ? FontSizeIncrement : -FontSizeIncrement;

                // Example: at 29.5 with a step of 1, the result 30.5 is clamped to 30.
                var size = Math.Max(
                    MinimumFontSize,
                    Math.Min(MaximumFontSize, Font.Size + step));

                // At a limit the clamped size equals the current one, so repeated notches do not
                // build a new Font.
                if (size != Font.Size)
                {
                    // Only the size changes; family, style and unit are kept, so the size is
                    // measured in the font's existing unit.
                    Font = new System.Drawing.Font(
                        Font.FontFamily,
                        size,
                        Font.Style,
                        Font.Unit);
                }

                return;
            }

            base.OnMouseWheel(e);
        }
    }
}
