using System;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Warns that the licence expires soon and takes an extension key; a key is kept only when
    /// LifeCheckProductKey accepts it.
    /// </summary>
    public class FormLicenseExpiry : ShadedForm
    {
        private readonly LifeCheckProductKey _productKey;
        private Label lblMessage;
        private Label lblKey;
        private TextBox tbProductKey;
        private Button bnApply;
        private Button bnClose;

        public FormLicenseExpiry(LifeCheckProductKey productKey)
        {
            _productKey = productKey;
            InitializeComponent();
            lblMessage.Text = "Your LifeCheck licence expires on " + productKey.ExpirationDate().ToShortDateString() +
                " (" + productKey.DaysRemaining() + " days remaining).\n\nPlease contact Vendor Systems, Ltd to obtain an extension key.";
        }

        private void bnApply_Click(object sender, EventArgs e)
        {
            LifeCheckProductKey key = new LifeCheckProductKey(tbProductKey.Text.Trim(), 1, _productKey.CompanyName, _productKey.CompanyID, _productKey.Code1);
            if (key.IsTrial)
            {
                MessageBox.Show(this, "The extension key is not valid.", "Licence Expiry");
                return;
            }
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RegistrationKey, key.ProductKey, true);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.lblKey = new Label();
            this.tbProductKey = new TextBox();
            this.bnApply = new Button();
            this.bnClose = new Button();
            this.SuspendLayout();
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Size = new Size(380, 60);
            this.lblKey.Location = new Point(12, 85);
            this.lblKey.Size = new Size(100, 20);
            this.lblKey.Text = "Extension Key :";
            this.tbProductKey.Location = new Point(118, 82);
            this.tbProductKey.Size = new Size(274, 20);
            this.bnApply.Location = new Point(226, 114);
            this.bnApply.Size = new Size(80, 26);
            this.bnApply.Text = "Apply";
            this.bnApply.Click += new EventHandler(this.bnApply_Click);
            this.bnClose.DialogResult = DialogResult.Cancel;
            this.bnClose.Location = new Point(312, 114);
            this.bnClose.Size = new Size(80, 26);
            this.bnClose.Text = "Close";
            this.CancelButton = this.bnClose;
            this.ClientSize = new Size(404, 152);
            this.Controls.AddRange(new Control[] { this.lblMessage, this.lblKey, this.tbProductKey, this.bnApply, this.bnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Licence Expiry";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
