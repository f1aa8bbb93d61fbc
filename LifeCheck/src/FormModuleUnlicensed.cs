/*
 * Shows a fixed-size notice, centred on its parent, that names the unlicensed module; a single OK
 * button closes it and is also the accept button. InitializeComponent must run first because it
 * creates the label whose text the constructor then sets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Tells the user that the module behind a ribbon tool is not part of the licence.
    /// </summary>
    public class FormModuleUnlicensed : ShadedForm
    {
        private Label lblMessage;
        private Button bnOk;

        public FormModuleUnlicensed(string moduleName)
        {
            InitializeComponent();
            lblMessage.Text = "The " + moduleName + " module is not included in your LifeCheck licence.\n\nPlease contact Vendor Systems, Ltd to add it to your licence.";
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.bnOk = new Button();
            this.SuspendLayout();
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Size = new Size(360, 70);
            this.bnOk.DialogResult = DialogResult.OK;
            this.bnOk.Location = new Point(292, 90);
            this.bnOk.Size = new Size(80, 26);
            this.bnOk.Text = "OK";
            this.AcceptButton = this.bnOk;
            this.ClientSize = new Size(384, 128);
            this.Controls.AddRange(new Control[] { this.lblMessage, this.bnOk });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Module Not Licensed";
            this.ResumeLayout(false);
        }
    }
}
