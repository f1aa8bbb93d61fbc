// Stand-in for the WizardBase wizard control library that the setup wizard's designer code uses:
// written from its callers, with only the members they use.
using System.Drawing;
using System.Windows.Forms;

namespace WizardBase
{
    /// <summary>
    /// A step of a WizardControl: a panel holding the step's controls, with a title and subtitle
    /// drawn in its header.
    /// </summary>
    public abstract class WizardStep : Panel
    {
        private string _title = "";
        private string _subtitle = "";

        protected WizardStep()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            TitleFont = new Font("Verdana", 12F, FontStyle.Bold);
            SubtitleFont = new Font("Verdana", 8.25F);
        }

        public string Title
        {
            get { return _title; }
            set { _title = value ?? ""; Invalidate(); }
        }

        public string Subtitle
        {
            get { return _subtitle; }
            set { _subtitle = value ?? ""; Invalidate(); }
        }

        public Font TitleFont { get; set; }

        public Font SubtitleFont { get; set; }

        /// <summary>
        /// The picture of the header: a banner across the top of an intermediate step, a strip
        /// down the left of the start step.
        /// </summary>
        public Image BindingImage { get; set; }
    }

    /// <summary>
    /// The first step: the binding image down the left side, the title and subtitle beside it.
    /// </summary>
    public class StartStep : WizardStep
    {
        private const int SideWidth = 164;

        /// <summary>
        /// A small picture drawn at the top right of the step.
        /// </summary>
        public Image Icon { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BindingImage != null)
                e.Graphics.DrawImage(BindingImage, 0, 0, SideWidth, Height);
            if (Icon != null)
                e.Graphics.DrawImage(Icon, Width - Icon.Width - 8, 8);
            TextRenderer.DrawText(e.Graphics, Title, TitleFont, new Rectangle(SideWidth + 12, 12, Width - SideWidth - 24, 60), ForeColor, TextFormatFlags.WordBreak);
            TextRenderer.DrawText(e.Graphics, Subtitle, SubtitleFont, new Rectangle(SideWidth + 12, 76, Width - SideWidth - 24, 60), ForeColor, TextFormatFlags.WordBreak);
        }
    }

    /// <summary>
    /// A step between the first and the last: the binding image as a banner across the top with
    /// the title and subtitle on it.
    /// </summary>
    public class IntermediateStep : WizardStep
    {
        private const int BannerHeight = 64;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BindingImage != null)
                e.Graphics.DrawImage(BindingImage, 0, 0, Width, BannerHeight);
            TextRenderer.DrawText(e.Graphics, Title, TitleFont, new Point(12, 8), ForeColor);
            TextRenderer.DrawText(e.Graphics, Subtitle, SubtitleFont, new Rectangle(24, 32, Width - 36, BannerHeight - 32), ForeColor, TextFormatFlags.WordBreak);
        }
    }

    /// <summary>
    /// The last step; it shows its background image and controls, and its Next button reads
    /// Finish.
    /// </summary>
    public class FinishStep : WizardStep
    {
    }
}
