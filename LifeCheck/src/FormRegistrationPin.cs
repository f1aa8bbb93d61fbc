/*
 * Modal dialog that needs a non-blank PIN and writes it, trimmed, to the LifeCheck settings when
 * OK is pressed. Cancel closes it without saving anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Asks a registered installation for the registration PIN issued with its licence and keeps
    /// it in the database settings.
    /// </summary>
    public class FormRegistrationPin : ShadedForm
    {
        private Label lblPin;
        private TextBox tbPin;
        private Button bnOk;
        private Button bnCancel;

        public FormRegistrationPin()
        {
            InitializeComponent();
        }

        private void bnOk_Click(object sender, EventArgs e)
        {
            if (tbPin.Text.Trim() == "")
            {
                MessageBox.Show(this, "Please enter the Registration PIN supplied with your licence.", "Registration PIN");
                // The OK button sets DialogResult.OK before this handler runs. Resetting it to
                // None keeps the dialog open after the warning instead of closing as accepted.
                DialogResult = DialogResult.None;
                return;
            }
            // This runs before ShowDialog returns OK, so a caller reads the stored PIN right
            // afterwards.
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RegisteredCustomerPin, tbPin.Text.Trim(), true);
        }

        private void InitializeComponent()
        {
            this.lblPin = new Label();
            this.tbPin = new TextBox();
            this.bnOk = new Button();
            this.bnCancel = new Button();
            this.SuspendLayout();
            this.lblPin.Location = new Point(12, 15);
            this.lblPin.Size = new Size(110, 20);
            this.lblPin.Text = "Registration PIN :";
            this.tbPin.Location = new Point(128, 12);
            this.tbPin.Size = new Size(180, 20);
            this.bnOk.DialogResult = DialogResult.OK;
            this.bnOk.Location = new Point(142, 46);
            this.bnOk.Size = new Size(80, 26);
            this.bnOk.Text = "OK";
            this.bnOk.Click += new EventHandler(this.bnOk_Click);
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new Point(228, 46);
            this.bnCancel.Size = new Size(80, 26);
            this.bnCancel.Text = "Cancel";
            this.AcceptButton = this.bnOk;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new Size(320, 84);
            this.Controls.AddRange(new Control[] { this.lblPin, this.tbPin, this.bnOk, this.bnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Registration PIN";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
