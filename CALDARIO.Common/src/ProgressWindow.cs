using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALDARIO.Common
{
    /// <summary>
    /// A small dialog with a message and a progress bar, driven from a worker thread through
    /// IProgressCallback. End closes it, even when the worker ends before the dialog is shown.
    /// </summary>
    public class ProgressWindow : Form, IProgressCallback
    {
        private readonly Label _label;
        private readonly ProgressBar _progressBar;
        private bool _ended;

        public ProgressWindow()
        {
            _label = new Label { Location = new Point(12, 12), Size = new Size(376, 48) };
            _progressBar = new ProgressBar { Location = new Point(12, 68), Size = new Size(376, 20) };
            Controls.Add(_label);
            Controls.Add(_progressBar);
            ClientSize = new Size(400, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            lock (this)
            {
                if (_ended)
                    Close();
            }
        }

        /// <summary>
        /// Runs the action on the UI thread once the window exists; before that it runs directly.
        /// </summary>
        private void OnUiThread(Action action)
        {
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }

        public void Begin(int minimum, int maximum)
        {
            OnUiThread(() =>
            {
                _progressBar.Style = ProgressBarStyle.Blocks;
                _progressBar.Minimum = minimum;
                _progressBar.Maximum = Math.Max(minimum, maximum);
                _progressBar.Value = minimum;
            });
        }

        public void BeginAsMarquee()
        {
            OnUiThread(() => _progressBar.Style = ProgressBarStyle.Marquee);
        }

        public void SetText(string text)
        {
            OnUiThread(() => _label.Text = text);
        }

        public void Increment(int value)
        {
            OnUiThread(() => _progressBar.Value = Math.Min(_progressBar.Maximum, _progressBar.Value + value));
        }

        public void End()
        {
            lock (this)
            {
                _ended = true;
                if (IsHandleCreated)
                    BeginInvoke(new Action(Close));
            }
        }
    }
}
