using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace CALDARIOCommon
{
    /// <summary>
    /// A borderless start-up window sized to its background image. Close keeps it on screen until
    /// MinimumDuration has passed since it was shown.
    /// </summary>
    public class SplashScreen : Form
    {
        private readonly Stopwatch _shownFor = new Stopwatch();

        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackgroundImageLayout = ImageLayout.Stretch;
            DoubleBuffered = true;
        }

        public TimeSpan MinimumDuration { get; set; }

        protected override void OnBackgroundImageChanged(EventArgs e)
        {
            base.OnBackgroundImageChanged(e);
            if (BackgroundImage != null)
                ClientSize = BackgroundImage.Size;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _shownFor.Start();
        }

        /// <summary>
        /// Waits, still painting, for the rest of MinimumDuration before the window closes.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            while (_shownFor.IsRunning && _shownFor.Elapsed < MinimumDuration)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            base.OnFormClosing(e);
        }
    }
}
