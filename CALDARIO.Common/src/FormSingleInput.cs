/*
 * Builds a small modal prompt with one text box and decides in Accept whether the entered text may
 * close it with OK. The caller constructs it with the names already in use, may set AllowBlank,
 * Multiline or ValidateInputCallback before showing it, and reads InputValue once it returns OK.
 * Accept reads the trimmed text through InputValue, runs the blank, duplicate and callback checks
 * in that order, and writes the first failure into the error label. Cancel closes the dialog
 * without running any check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CALDARIO.Common
{
    /// <summary>
    /// A dialog asking for a text. OK is refused while the text is blank (unless AllowBlank), is
    /// one of the names already in use (other than the value it started with), or the validation
    /// callback rejects it; the reason is shown under the text box.
    /// </summary>
    public class FormSingleInput : ShadedForm
    {
        /// <summary>
        /// Called only when the text is neither refused as blank nor as a duplicate; it gets the
        /// trimmed text, and returning false keeps the dialog open and shows the error it set.
        /// </summary>
        public delegate bool ValidateInputDelegate(string input, out string error);

        /// <summary>
        /// Holds the caller's own list, not a copy, so names the caller adds before OK is pressed
        /// are checked too; comparison ignores case.
        /// </summary>
        private readonly List<string> _existingValues;
        private readonly TextBox _textBox;
        private readonly Label _errorLabel;
        /// <summary>
        /// Kept untrimmed while InputValue is trimmed, so a starting value of " Pump " never equals
        /// the entered "Pump", and the duplicate check then applies to it.
        /// </summary>
        private string _initialValue;

        public FormSingleInput(string title, string prompt, string value = "", List<string> existingValues = null)
        {
            _existingValues = existingValues ?? new List<string>();
            _initialValue = value ?? "";

            Text = title;
            // Base height of 120; Multiline adds or removes 60.
            ClientSize = new Size(400, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            Label promptLabel = new Label { Text = prompt, Location = new Point(12, 15), AutoSize = true };
            _textBox = new TextBox { Text = _initialValue, Location = new Point(130, 12), Size = new Size(258, 20) };
            _errorLabel = new Label { ForeColor = Color.Red, Location = new Point(12, 42), Size = new Size(376, 30), BackColor = Color.Transparent };
            // The OK button has no DialogResult of its own, so the dialog stays open until Accept
            // sets one.
            Button okButton = new Button { Text = "OK", Location = new Point(232, 85), Size = new Size(75, 23) };
            // Cancel carries its DialogResult, so it closes the dialog without going through
            // Accept.
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(313, 85), Size = new Size(75, 23) };
            okButton.Click += (sender, e) => Accept();
            Controls.AddRange(new Control[] { promptLabel, _textBox, _errorLabel, okButton, cancelButton });
            // Enter presses OK and so runs Accept, except when Multiline makes the text box take
            // Enter for new lines.
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        public ValidateInputDelegate ValidateInputCallback { get; set; }

        public bool AllowBlank { get; set; }

        /// <summary>
        /// Makes the text box several lines high, for a longer text.
        /// </summary>
        public bool Multiline
        {
            get { return _textBox.Multiline; }
            set
            {
                // Without this guard a repeated set would move the controls and grow the form a
                // second time.
                if (value == _textBox.Multiline)
                    return;
                // Turning it on grows the text box from 20 to 80 high, moves the OK button from 85
                // to 145 and the form from 120 to 180; turning it off reverses the same 60.
                int extra = value ? 60 : -60;
                _textBox.Multiline = value;
                _textBox.ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None;
                _textBox.Height += extra;
                // Every control whose top is greater than the text box's top is shifted by the
                // same amount, so the layout below the box keeps its gaps.
                foreach (Control control in Controls)
                {
                    if (control.Top > _textBox.Top)
                        control.Top += extra;
                }
                ClientSize = new Size(ClientSize.Width, ClientSize.Height + extra);
                _textBox.AcceptsReturn = value;
            }
        }

        /// <summary>
        /// The text entered; setting it before the dialog shows sets the starting value.
        /// </summary>
        public string InputValue
        {
            // Trimmed, so a text of only spaces counts as blank in Accept.
            get { return _textBox.Text.Trim(); }
            // Also resets the starting value, so the new value is the one exempt from the
            // duplicate check.
            set { _textBox.Text = _initialValue = value ?? ""; }
        }

        private void Accept()
        {
            string error = "";
            bool valid = true;
            if (InputValue == "" && !AllowBlank)
            {
                error = "Please enter a value.";
                valid = false;
            }
            else if (InputValue != _initialValue && _existingValues.Exists(v => string.Equals(v, InputValue, StringComparison.OrdinalIgnoreCase)))
            {
                error = "'" + InputValue + "' already exists.";
                valid = false;
            }
            else if (ValidateInputCallback != null)
                valid = ValidateInputCallback(InputValue, out error);

            // Cleared on success so no old message remains if the form is shown again.
            _errorLabel.Text = valid ? "" : error;
            if (valid)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
