/*
 * Asks a trial user for a product key at start-up and stores the key once it is valid. The
 * constructor fills the status text and company fields from the key passed in, and it disables
 * Continue Trial once the trial has expired. Register builds a new key from the typed values and
 * saves it to the LifeCheck settings. On close, a key that is still an expired trial ends the
 * process, so after expiry only a valid key lets the program go on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Shown at start-up while LifeCheck runs as a trial: tells the days left and takes a product
    /// key. A key is kept only when LifeCheckProductKey accepts it; an expired trial without one
    /// ends the program.
    /// </summary>
    public class RegistrationForm : ShadedForm
    {
        private Label lblStatus;
        private Label lblKey;
        private TextBox tbProductKey;
        private Label lblCompany;
        private TextBox tbCompanyName;
        private Label lblCompanyId;
        private TextBox tbCompanyID;
        private Button bnRegister;
        private Button bnContinue;

        public LifeCheckProductKey ProductKey { get; private set; }

        public RegistrationForm(LifeCheckProductKey productKey)
        {
            ProductKey = productKey;
            InitializeComponent();

            lblStatus.Text = productKey.IsTrialExpired
                ? "Your LifeCheck trial has expired. Please enter a product key to continue."
                : "LifeCheck is running as a trial, " + productKey.TrialDaysRemaining + " days remaining.";
            tbCompanyName.Text = productKey.CompanyName;
            // A Company ID of 0 shows as an empty box rather than "0".
            tbCompanyID.Text = productKey.CompanyID == 0 ? "" : productKey.CompanyID.ToString();
            bnContinue.Enabled = !productKey.IsTrialExpired;
        }

        private void bnRegister_Click(object sender, EventArgs e)
        {
            // A non-numeric Company ID, including an empty one, stops here before any key is
            // built.
            if (!Int32.TryParse(tbCompanyID.Text, out int companyId))
            {
                MessageBox.Show(this, "The Company ID must be a number.", "Registration");
                return;
            }

            // Code1 is carried over from the current key. The typed key counts as accepted only
            // when the resulting key is not a trial.
            LifeCheckProductKey key = new LifeCheckProductKey(tbProductKey.Text.Trim(), 1, tbCompanyName.Text.Trim(), companyId, ProductKey.Code1);
            if (key.IsTrial)
            {
                MessageBox.Show(this, "The product key is not valid for this company.", "Registration");
                return;
            }

            LifeCheckSettings settings = GlobalSettings.Instance.LifeCheckSettings;
            settings.SetSetting(LifeCheckSettings.LifeCheckSetting.RegistrationKey, key.ProductKey, false);
            settings.SetSetting(LifeCheckSettings.LifeCheckSetting.RegisteredCompanyName, key.CompanyName, false);
            settings.SetSetting(LifeCheckSettings.LifeCheckSetting.RegisteredCompanyId, key.CompanyID, false);
            // All three settings are set first and then written in a single UpdateSettings call.
            settings.UpdateSettings();

            // ProductKey must be replaced before Close, because FormClosed checks this property. A
            // registered key therefore no longer triggers the exit.
            ProductKey = key;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void bnContinue_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void RegistrationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This runs on every close, including the title-bar close. An expired trial that
            // closes the form any way other than registering ends the program here.
            if (ProductKey.IsTrial && ProductKey.IsTrialExpired)
                Environment.Exit(0);
        }

        private void InitializeComponent()
        {
            this.lblStatus = new Label();
            this.lblKey = new Label();
            this.tbProductKey = new TextBox();
            this.lblCompany = new Label();
            this.tbCompanyName = new TextBox();
            this.lblCompanyId = new Label();
            this.tbCompanyID = new TextBox();
            this.bnRegister = new Button();
            this.bnContinue = new Button();
            this.SuspendLayout();
            this.lblStatus.Location = new Point(12, 12);
            this.lblStatus.Size = new Size(400, 36);
            this.lblKey.Location = new Point(12, 58);
            this.lblKey.Size = new Size(110, 20);
            this.lblKey.Text = "Product Key :";
            this.tbProductKey.Location = new Point(128, 55);
            this.tbProductKey.Size = new Size(284, 20);
            this.lblCompany.Location = new Point(12, 86);
            this.lblCompany.Size = new Size(110, 20);
            this.lblCompany.Text = "Company Name :";
            this.tbCompanyName.Location = new Point(128, 83);
            this.tbCompanyName.Size = new Size(284, 20);
            this.lblCompanyId.Location = new Point(12, 114);
            this.lblCompanyId.Size = new Size(110, 20);
            this.lblCompanyId.Text = "Company ID :";
            this.tbCompanyID.Location = new Point(128, 111);
            this.tbCompanyID.Size = new Size(100, 20);
            this.bnRegister.Location = new Point(236, 146);
            this.bnRegister.Size = new Size(85, 26);
            this.bnRegister.Text = "Register";
            this.bnRegister.Click += new EventHandler(this.bnRegister_Click);
            this.bnContinue.Location = new Point(327, 146);
            this.bnContinue.Size = new Size(85, 26);
            this.bnContinue.Text = "Continue Trial";
            this.bnContinue.Click += new EventHandler(this.bnContinue_Click);
            this.AcceptButton = this.bnContinue;
            this.ClientSize = new Size(424, 184);
            this.Controls.AddRange(new Control[] { this.lblStatus, this.lblKey, this.tbProductKey, this.lblCompany, this.tbCompanyName, this.lblCompanyId, this.tbCompanyID, this.bnRegister, this.bnContinue });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "LifeCheck Registration";
            this.FormClosed += new FormClosedEventHandler(this.RegistrationForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
