/*
 * Dialog showing the product name with the running version, and a licence summary taken from the
 * product key. A trial key shows either the days left or that the trial has expired. A registered
 * key shows the company and its ID, the user and chassis limits and the licensed options, with the
 * expiry date only when the key will expire.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Shows the program version and what the product key licenses.
    /// </summary>
    public class AboutForm : ShadedForm
    {
        private Label lblProduct;
        private Label lblLicence;
        private Button bnOk;

        public AboutForm(LifeCheckProductKey productKey)
        {
            // Must run first, because it creates the labels that the next lines write to.
            InitializeComponent();
            lblProduct.Text = Properties.Resources.Product + " " + Application.ProductVersion;
            lblLicence.Text = productKey.IsTrial
                ? "Trial version, " + (productKey.IsTrialExpired ? "expired" : productKey.TrialDaysRemaining + " days remaining")
                : "Registered to " + productKey.CompanyName + " (" + productKey.CompanyID + ")\n" +
                  productKey.LicensedUsers + " users, " + productKey.LicenseChassis + " chassis\n" +
                  "Options: " + productKey.LicensedOptions() +
                  (productKey.WillExpire() ? "\nExpires " + productKey.ExpirationDate().ToShortDateString() : "");
        }

        private void InitializeComponent()
        {
            this.lblProduct = new Label();
            this.lblLicence = new Label();
            this.bnOk = new Button();
            this.SuspendLayout();
            this.lblProduct.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.lblProduct.Location = new Point(12, 12);
            this.lblProduct.Size = new Size(360, 24);
            this.lblLicence.Location = new Point(12, 44);
            this.lblLicence.Size = new Size(360, 90);
            this.bnOk.DialogResult = DialogResult.OK;
            this.bnOk.Location = new Point(292, 140);
            this.bnOk.Size = new Size(80, 26);
            this.bnOk.Text = "OK";
            this.AcceptButton = this.bnOk;
            this.ClientSize = new Size(384, 178);
            this.Controls.AddRange(new Control[] { this.lblProduct, this.lblLicence, this.bnOk });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About LifeCheck";
            this.ResumeLayout(false);
        }
    }
}
