/*
 * Dialog that edits a report's name and description and, for a LifeReport only, its offline
 * schedule, folder and e-mail. The constructor copies the report's values into the controls. The
 * Save handler checks the name and then writes the values back into the same report object. Cancel
 * skips that handler, so the report is left unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Edits the name and description of a report before it is saved; the name becomes the file
    /// name, so it must be given. A life report also gets its offline run: every so many days the
    /// background service exports it to a folder (and e-mails it).
    /// </summary>
    public class FormReportSave : ShadedForm
    {
        /// <summary>
        /// The report being edited. On Save, values are written straight into this object.
        /// </summary>
        private readonly LifeCheckReport _report;
        private Label lblName;
        private TextBox tbName;
        private Label lblDescription;
        private TextBox tbDescription;
        private CheckBox cbOffline;
        private Label lblDays;
        private NumericUpDown nupDays;
        private Label lblFolder;
        private TextBox tbFolder;
        private Label lblEmail;
        private TextBox tbEmail;
        private Button bnOk;
        private Button bnCancel;

        public FormReportSave(LifeCheckReport report)
        {
            _report = report;
            InitializeComponent();
            tbName.Text = report.Name;
            tbDescription.Text = report.Description;
            if (report is LifeReport lifeReport)
            {
                cbOffline.Checked = lifeReport.OfflineMode;
                // The value is raised to at least 1 because nupDays has a Minimum of 1. A stored
                // OfflineDays of 0 shows as 1 and is saved back as 1.
                nupDays.Value = Math.Max(lifeReport.OfflineDays, 1);
                tbFolder.Text = lifeReport.OfflineFolder;
                tbEmail.Text = lifeReport.OfflineEmail;
            }
            else
            {
                // Other reports hide every offline control. The buttons move up to 110 and the
                // window shrinks from 254 to 148 high, so no empty gap is left.
                foreach (Control c in new Control[] { cbOffline, lblDays, nupDays, lblFolder, tbFolder, lblEmail, tbEmail })
                    c.Visible = false;
                bnOk.Top = bnCancel.Top = 110;
                ClientSize = new Size(384, 148);
            }
        }

        private void bnOk_Click(object sender, EventArgs e)
        {
            // The name must not be blank and must not contain any character from
            // Path.GetInvalidFileNameChars, because it becomes the file name. For example, "Q1/Q2"
            // fails on the slash.
            if (tbName.Text.Trim() == "" || tbName.Text.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) != -1)
            {
                MessageBox.Show(this, "Please enter a report name that can be used as a file name.", "Save Report");
                // Setting None stops the Save button's OK result from closing the dialog, so the
                // user can correct the name.
                DialogResult = DialogResult.None;
                return;
            }
            _report.Name = tbName.Text.Trim();
            _report.Description = tbDescription.Text;
            if (_report is LifeReport lifeReport)
            {
                lifeReport.OfflineMode = cbOffline.Checked;
                // The control allows 1 to 365, so the days written back always fall in that range.
                lifeReport.OfflineDays = (int)nupDays.Value;
                lifeReport.OfflineFolder = tbFolder.Text.Trim();
                lifeReport.OfflineEmail = tbEmail.Text.Trim();
            }
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.tbName = new TextBox();
            this.lblDescription = new Label();
            this.tbDescription = new TextBox();
            this.cbOffline = new CheckBox();
            this.lblDays = new Label();
            this.nupDays = new NumericUpDown();
            this.lblFolder = new Label();
            this.tbFolder = new TextBox();
            this.lblEmail = new Label();
            this.tbEmail = new TextBox();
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
            this.cbOffline.Location = new Point(12, 110);
            this.cbOffline.Size = new Size(360, 20);
            this.cbOffline.Text = "Run offline (background service)";
            this.lblDays.Location = new Point(12, 137);
            this.lblDays.Size = new Size(90, 20);
            this.lblDays.Text = "Every (days) :";
            this.nupDays.Location = new Point(108, 134);
            this.nupDays.Minimum = 1;
            this.nupDays.Maximum = 365;
            this.nupDays.Size = new Size(60, 20);
            this.lblFolder.Location = new Point(12, 163);
            this.lblFolder.Size = new Size(90, 20);
            this.lblFolder.Text = "To folder :";
            this.tbFolder.Location = new Point(108, 160);
            this.tbFolder.Size = new Size(264, 20);
            this.lblEmail.Location = new Point(12, 189);
            this.lblEmail.Size = new Size(90, 20);
            this.lblEmail.Text = "E-mail to :";
            this.tbEmail.Location = new Point(108, 186);
            this.tbEmail.Size = new Size(264, 20);
            this.bnOk.DialogResult = DialogResult.OK;
            this.bnOk.Location = new Point(206, 216);
            this.bnOk.Size = new Size(80, 26);
            this.bnOk.Text = "Save";
            this.bnOk.Click += new EventHandler(this.bnOk_Click);
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new Point(292, 216);
            this.bnCancel.Size = new Size(80, 26);
            this.bnCancel.Text = "Cancel";
            this.AcceptButton = this.bnOk;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new Size(384, 254);
            this.Controls.AddRange(new Control[] { this.lblName, this.tbName, this.lblDescription, this.tbDescription, this.cbOffline, this.lblDays, this.nupDays,
                this.lblFolder, this.tbFolder, this.lblEmail, this.tbEmail, this.bnOk, this.bnCancel });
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
