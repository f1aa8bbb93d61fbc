using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Asks where an export goes and how: the file (full path), an optional title, the flat,
    /// all-data and missing-data options the caller offers, and whether to open the file after.
    /// ExportOptions holds the answers.
    /// </summary>
    public class FormExportOptions : ShadedForm
    {
        private readonly string _filter;
        private Label lblFile;
        private TextBox tbFileName;
        private Button bnBrowse;
        private Label lblTitle;
        private TextBox tbTitle;
        private CheckBox cbAllData;
        private CheckBox cbMissing;
        private CheckBox cbFlat;
        private CheckBox cbView;
        private Button bnOk;
        private Button bnCancel;

        public ExportOptions ExportOptions { get; } = new ExportOptions();

        public FormExportOptions(string templateFileName, int templateStartRow, string exportFolder, string fileName, string filter,
            string title, bool offerAllData, bool offerMissing, bool offerFlat)
        {
            _filter = filter;
            InitializeComponent();
            ExportOptions.ExportTemplateFileName = templateFileName;
            ExportOptions.ExportTemplateStartRow = templateStartRow;
            tbFileName.Text = Path.Combine(exportFolder ?? "", fileName);
            tbTitle.Text = title;
            cbAllData.Visible = offerAllData;
            cbMissing.Visible = offerMissing;
            cbFlat.Visible = offerFlat;
            cbAllData.Checked = ExportOptions.ExportAllData;
            cbMissing.Checked = ExportOptions.ExportMissing;
            cbFlat.Checked = ExportOptions.ExportFlat;
        }

        private void bnBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = _filter, FileName = Path.GetFileName(tbFileName.Text), InitialDirectory = Path.GetDirectoryName(tbFileName.Text) })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    tbFileName.Text = dlg.FileName;
            }
        }

        private void bnOk_Click(object sender, EventArgs e)
        {
            if (tbFileName.Text.Trim() == "")
            {
                MessageBox.Show(this, "Please choose the file to export to.", "Export");
                DialogResult = DialogResult.None;
                return;
            }
            ExportOptions.ExportFileName = tbFileName.Text.Trim();
            ExportOptions.ExportTitle = tbTitle.Text;
            ExportOptions.ExportAllData = cbAllData.Checked;
            ExportOptions.ExportMissing = cbMissing.Checked;
            ExportOptions.ExportFlat = cbFlat.Checked;
            ExportOptions.ViewExportedFile = cbView.Checked;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblFile = new Label();
            this.tbFileName = new TextBox();
            this.bnBrowse = new Button();
            this.lblTitle = new Label();
            this.tbTitle = new TextBox();
            this.cbAllData = new CheckBox();
            this.cbMissing = new CheckBox();
            this.cbFlat = new CheckBox();
            this.cbView = new CheckBox();
            this.bnOk = new Button();
            this.bnCancel = new Button();
            this.SuspendLayout();
            this.lblFile.Location = new Point(12, 15);
            this.lblFile.Size = new Size(70, 20);
            this.lblFile.Text = "File :";
            this.tbFileName.Location = new Point(88, 12);
            this.tbFileName.Size = new Size(280, 20);
            this.bnBrowse.Location = new Point(374, 10);
            this.bnBrowse.Size = new Size(30, 23);
            this.bnBrowse.Text = "...";
            this.bnBrowse.Click += new EventHandler(this.bnBrowse_Click);
            this.lblTitle.Location = new Point(12, 43);
            this.lblTitle.Size = new Size(70, 20);
            this.lblTitle.Text = "Title :";
            this.tbTitle.Location = new Point(88, 40);
            this.tbTitle.Size = new Size(316, 20);
            this.cbAllData.Location = new Point(88, 68);
            this.cbAllData.Size = new Size(316, 20);
            this.cbAllData.Text = "Export all data";
            this.cbMissing.Location = new Point(88, 90);
            this.cbMissing.Size = new Size(316, 20);
            this.cbMissing.Text = "Export rows with missing data";
            this.cbFlat.Location = new Point(88, 112);
            this.cbFlat.Size = new Size(316, 20);
            this.cbFlat.Text = "Export as a flat list";
            this.cbView.Location = new Point(88, 134);
            this.cbView.Size = new Size(316, 20);
            this.cbView.Text = "Open the file after export";
            this.bnOk.Location = new Point(238, 164);
            this.bnOk.Size = new Size(80, 26);
            this.bnOk.Text = "Export";
            this.bnOk.Click += new EventHandler(this.bnOk_Click);
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new Point(324, 164);
            this.bnCancel.Size = new Size(80, 26);
            this.bnCancel.Text = "Cancel";
            this.AcceptButton = this.bnOk;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new Size(416, 202);
            this.Controls.AddRange(new Control[] { this.lblFile, this.tbFileName, this.bnBrowse, this.lblTitle, this.tbTitle, this.cbAllData, this.cbMissing, this.cbFlat, this.cbView, this.bnOk, this.bnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Export Options";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
