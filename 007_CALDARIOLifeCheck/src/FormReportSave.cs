using System;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Edits the name and description of a report before it is saved; the name becomes the file
    /// name, so it must be given.
    /// </summary>
    public class FormReportSave : ShadedForm
    {
        private readonly LifeCheckReport _report;
        private Label lblName;
        private TextBox tbName;
        private Label lblDescription;
        private TextBox tbDescription;
        private Button bnOk;
        private Button bnCancel;

        public FormReportSave(LifeCheckReport report)
        {
            _report = report;
            InitializeComponent();
            tbName.Text = report.Name;
            tbDescription.Text = report.Description;
        }

        private void bnOk_Click(object sender, EventArgs e)
        {
            if (tbName.Text.Trim() == "" || tbName.Text.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) != -1)
            {
                MessageBox.Show(this, "Please enter a report name that can be used as a file name.", "Save Report");
                DialogResult = DialogResult.None;
                return;
            }
            _report.Name = tbName.Text.Trim();
            _report.Description = tbDescription.Text;
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.tbName = new TextBox();
            this.lblDescription = new Label();
            this.tbDescription = new TextBox();
            this.bnOk = new Button();
            this.bnCancel = new Button();
            this.SuspendLayout();
            this.lblName.Location = new Point(12, 15);
            this.lblName.Size = new Size(90, 20);
            this.lblName.Text = "Name :";
            this.tbName.Location = new Point(108, 12);
            this.tbName.Size = new Size(264, 20);
            this.lblDescription.Location = new Point(12, 43);
            this.lblDescription.Size = new Size(90, 20);
            this.lblDescription.Text = "Description :";
            this.tbDescription.Location = new Point(108, 40);
            this.tbDescription.Multiline = true;
            this.tbDescription.Size = new Size(264, 60);
            this.bnOk.DialogResult = DialogResult.OK;
            this.bnOk.Location = new Point(206, 110);
            this.bnOk.Size = new Size(80, 26);
            this.bnOk.Text = "Save";
            this.bnOk.Click += new EventHandler(this.bnOk_Click);
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new Point(292, 110);
            this.bnCancel.Size = new Size(80, 26);
            this.bnCancel.Text = "Cancel";
            this.AcceptButton = this.bnOk;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new Size(384, 148);
            this.Controls.AddRange(new Control[] { this.lblName, this.tbName, this.lblDescription, this.tbDescription, this.bnOk, this.bnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Save Report";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
