// Stand-in for the WizardBase wizard control library that the setup wizard's designer code uses:
// written from its callers, with only the members they use.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace WizardBase
{
    /// <summary>
    /// Arguments of WizardControl.NextButtonClick: the handler may change the step to go to.
    /// </summary>
    public class WizardNextButtonClickEventArgs : EventArgs
    {
        public WizardNextButtonClickEventArgs(int nextStepIndex)
        {
            NextStepIndex = nextStepIndex;
        }

        public int NextStepIndex { get; set; }
    }

    public delegate void WizardNextButtonClickEventHandler(WizardControl sender, WizardNextButtonClickEventArgs args);

    /// <summary>
    /// The steps of a WizardControl, in order; adding one places it in the control.
    /// </summary>
    public class WizardStepCollection : Collection<WizardStep>
    {
        private readonly WizardControl _owner;

        internal WizardStepCollection(WizardControl owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, WizardStep item)
        {
            base.InsertItem(index, item);
            _owner.StepAdded(item);
        }
    }

    /// <summary>
    /// A wizard that shows its steps one at a time above a row of Back, Next and Cancel buttons.
    /// Next raises NextButtonClick while CurrentStepIndex is still the step being left, then
    /// moves to the step the handler left in NextStepIndex (the next one unless changed). On the
    /// last step Next reads Finish and raises FinishButtonClick; Cancel raises CancelButtonClick.
    /// Back returns to the step shown before. The form decides when Back and Next are enabled.
    /// </summary>
    public class WizardControl : UserControl
    {
        private const int ButtonBarHeight = 48;

        private readonly Button _backButton = new Button { Text = "< Back", Size = new Size(80, 25) };
        private readonly Button _nextButton = new Button { Text = "Next >", Size = new Size(80, 25) };
        private readonly Button _cancelButton = new Button { Text = "Cancel", Size = new Size(80, 25) };
        private readonly Stack<int> _history = new Stack<int>();
        private bool _backButtonEnabled = true;
        private bool _nextButtonEnabled = true;

        public WizardControl()
        {
            WizardSteps = new WizardStepCollection(this);
            CurrentStepIndex = -1;
            Controls.AddRange(new Control[] { _backButton, _nextButton, _cancelButton });
            _backButton.Click += (sender, e) => GoBack();
            _nextButton.Click += (sender, e) => GoNext();
            _cancelButton.Click += (sender, e) => CancelButtonClick?.Invoke(this, EventArgs.Empty);
        }

        public event WizardNextButtonClickEventHandler NextButtonClick;
        public event EventHandler FinishButtonClick;
        public event EventHandler CancelButtonClick;

        public WizardStepCollection WizardSteps { get; private set; }

        public int CurrentStepIndex { get; private set; }

        public bool BackButtonEnabled
        {
            get { return _backButtonEnabled; }
            set { _backButtonEnabled = value; UpdateButtons(); }
        }

        public bool BackButtonVisible
        {
            get { return _backButton.Visible; }
            set { _backButton.Visible = value; }
        }

        public bool NextButtonEnabled
        {
            get { return _nextButtonEnabled; }
            set { _nextButtonEnabled = value; UpdateButtons(); }
        }

        public bool NextButtonVisible
        {
            get { return _nextButton.Visible; }
            set { _nextButton.Visible = value; }
        }

        public bool CancelButtonEnabled
        {
            get { return _cancelButton.Enabled; }
            set { _cancelButton.Enabled = value; }
        }

        public bool CancelButtonVisible
        {
            get { return _cancelButton.Visible; }
            set { _cancelButton.Visible = value; }
        }

        /// <summary>
        /// No step of the program offers help, so these only keep what the designer sets.
        /// </summary>
        public bool HelpButtonEnabled { get; set; }

        public bool HelpButtonVisible { get; set; }

        internal void StepAdded(WizardStep step)
        {
            step.Visible = false;
            Controls.Add(step);
            if (CurrentStepIndex < 0)
                ShowStep(0);
            UpdateButtons();
            PerformLayout();
        }

        private bool IsLastStep
        {
            get { return CurrentStepIndex == WizardSteps.Count - 1; }
        }

        private void ShowStep(int index)
        {
            if (CurrentStepIndex >= 0 && CurrentStepIndex < WizardSteps.Count)
                WizardSteps[CurrentStepIndex].Visible = false;
            CurrentStepIndex = index;
            WizardSteps[index].Visible = true;
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            _backButton.Enabled = _backButtonEnabled && _history.Count > 0;
            _nextButton.Enabled = _nextButtonEnabled;
            _nextButton.Text = IsLastStep ? "Finish" : "Next >";
        }

        private void GoNext()
        {
            if (IsLastStep)
            {
                FinishButtonClick?.Invoke(this, EventArgs.Empty);
                return;
            }
            WizardNextButtonClickEventArgs args = new WizardNextButtonClickEventArgs(CurrentStepIndex + 1);
            NextButtonClick?.Invoke(this, args);
            if (args.NextStepIndex < 0 || args.NextStepIndex >= WizardSteps.Count)
                return;
            _history.Push(CurrentStepIndex);
            ShowStep(args.NextStepIndex);
        }

        private void GoBack()
        {
            if (_history.Count > 0)
                ShowStep(_history.Pop());
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            foreach (WizardStep step in WizardSteps)
                step.Bounds = new Rectangle(0, 0, Width, Math.Max(0, Height - ButtonBarHeight));
            int top = Height - ButtonBarHeight + (ButtonBarHeight - _nextButton.Height) / 2;
            _cancelButton.Location = new Point(Width - 12 - _cancelButton.Width, top);
            _nextButton.Location = new Point(_cancelButton.Left - 12 - _nextButton.Width, top);
            _backButton.Location = new Point(_nextButton.Left - 4 - _backButton.Width, top);
        }
    }
}
