using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CALDARIO.Common
{
    /// <summary>
    /// The buttons a wizard page enables.
    /// </summary>
    [Flags]
    public enum WizardButton
    {
        None = 0,
        Back = 1,
        Next = 2,
        Finish = 4
    }

    /// <summary>
    /// A dialog that shows its wizard pages one at a time, in the order they were added to its
    /// controls, with Back, Next, Finish and Cancel buttons below a separator. Finish closes it
    /// with DialogResult.OK and Cancel with DialogResult.Cancel.
    /// </summary>
    public class WizardForm : Form
    {
        /// <summary>
        /// Returned by a page's OnWizardNext to stay on the page.
        /// </summary>
        public const string NoPageChange = "*NoPageChange*";

        protected Button _backButton;
        protected Button _nextButton;
        protected Button _cancelButton;
        protected Button _finishButton;
        protected Label _separator;

        private readonly List<InteriorWizardPage> _pages = new List<InteriorWizardPage>();
        private readonly Stack<int> _history = new Stack<int>();
        private int _current = -1;

        public WizardForm()
        {
            ClientSize = new Size(544, 418);
            _backButton = new Button { Text = "< &Back", Location = new Point(295, 383), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            _nextButton = new Button { Text = "&Next >", Location = new Point(376, 383), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            _cancelButton = new Button { Text = "Cancel", Location = new Point(457, 383), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            _finishButton = new Button { Text = "&Finish", Location = new Point(376, 383), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Visible = false };
            _separator = new Label { Location = new Point(-8, 367), Size = new Size(557, 10), Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            _separator.Paint += (sender, e) => ControlPaint.DrawBorder3D(e.Graphics, 0, _separator.Height / 2 - 1, _separator.Width, 2, Border3DStyle.Etched, Border3DSide.Top);

            _backButton.Click += (sender, e) => Back();
            _nextButton.Click += (sender, e) => Next();
            _finishButton.Click += (sender, e) => Finish();
            _cancelButton.Click += (sender, e) => Close();

            Controls.AddRange(new Control[] { _backButton, _nextButton, _cancelButton, _finishButton, _separator });
            CancelButton = _cancelButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
        }

        /// <summary>
        /// Pages are collected as they are added and stay hidden until their turn.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            InteriorWizardPage page = e.Control as InteriorWizardPage;
            if (page != null)
            {
                page.Visible = false;
                _pages.Add(page);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_pages.Count > 0)
                ActivatePage(0);
        }

        /// <summary>
        /// Enables the buttons named; Finish takes the place of Next.
        /// </summary>
        public void SetWizardButtons(WizardButton buttons)
        {
            _backButton.Enabled = (buttons & WizardButton.Back) != 0;
            bool finish = (buttons & WizardButton.Finish) != 0;
            _finishButton.Visible = finish;
            _finishButton.Enabled = finish;
            _nextButton.Visible = !finish;
            _nextButton.Enabled = (buttons & WizardButton.Next) != 0;
        }

        /// <summary>
        /// Back once a page has been left for this one, Finish on the last page, else Next.
        /// </summary>
        internal WizardButton DefaultButtons(InteriorWizardPage page)
        {
            WizardButton buttons = _history.Count > 0 ? WizardButton.Back : WizardButton.None;
            return buttons | (_pages.IndexOf(page) == _pages.Count - 1 ? WizardButton.Finish : WizardButton.Next);
        }

        /// <summary>
        /// Shows the page at the index once its OnSetActive agrees; a page that refuses is passed
        /// over in the direction of travel.
        /// </summary>
        private void ActivatePage(int index)
        {
            int step = index >= _current ? 1 : -1;
            while (index >= 0 && index < _pages.Count)
            {
                InteriorWizardPage page = _pages[index];
                if (_current >= 0)
                    _pages[_current].Visible = false;
                page.Bounds = new Rectangle(0, 0, ClientSize.Width, _separator.Top);
                page.Visible = true;
                _current = index;
                if (page.OnSetActive())
                    return;
                index += step;
            }
        }

        /// <summary>
        /// The current page's OnWizardNext names the page to go to: null or "" for the next one,
        /// NoPageChange to stay.
        /// </summary>
        private void Next()
        {
            string target = _pages[_current].OnWizardNext();
            if (target == NoPageChange)
                return;
            int index = string.IsNullOrEmpty(target) ? _current + 1 : _pages.FindIndex(p => p.Name == target);
            if (index < 0 || index >= _pages.Count)
                return;
            _history.Push(_current);
            ActivatePage(index);
        }

        /// <summary>
        /// Returns to the page that was showing before the current one.
        /// </summary>
        private void Back()
        {
            if (_history.Count > 0)
                ActivatePage(_history.Pop());
        }

        private void Finish()
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
