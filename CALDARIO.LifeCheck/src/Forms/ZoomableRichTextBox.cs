/*
 * A rich text box in which Ctrl plus the mouse wheel adjusts the built-in ZoomFactor instead of
 * scrolling. Each wheel event moves the zoom by ZoomIncrement, clamped to the minimum and maximum.
 * All other wheel input keeps the normal behaviour.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck.Forms
{
    public class ZoomableRichTextBox : RichTextBox
    {
        [Category("Behavior")]
        [Description("Determines whether Ctrl+mouse wheel changes the display zoom.")]
        [DefaultValue(true)]
        public bool Zoomable { get; set; } = true;

        [Category("Behavior")]
        [DefaultValue(0.5f)]
        public float MinimumZoomFactor { get; set; } = 0.5f;

        [Category("Behavior")]
        [DefaultValue(3f)]
        public float MaximumZoomFactor { get; set; } = 3f;

        [Category("Behavior")]
        [DefaultValue(0.10f)]
        public float ZoomIncrement { get; set; } = 0.10f;

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (Zoomable && (Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                // Only the sign of the delta matters, so a delta of 240 still moves one increment,
                // and a delta of zero counts as zooming out.
                float step = e.Delta > 0 ? ZoomIncrement : -ZoomIncrement;

                // Example: at 2.95 with a step of 0.10, the result 3.05 is capped to 3.
                ZoomFactor = Math.Max(
                    MinimumZoomFactor,
                    Math.Min(MaximumZoomFactor, ZoomFactor + step));

                // Returning without calling base keeps the same wheel event from also scrolling
                // the text.
                return;
            }

            base.OnMouseWheel(e);
        }
    }
}
