using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CALDARIO.Common
{
    /// <summary>
    /// Asks where and how to export: the file to write, an optional template and its first row, a
    /// title, whether to export all data, missing items and flat, and whether to open the file
    /// afterwards. On OK the choices are in ExportOptions.
    /// </summary>
    public class FormExportOptions : ShadedForm
    {
        private readonly TextBox _fileName;
        private readonly TextBox _template;
        private readonly NumericUpDown _templateRow;
        private readonly TextBox _title;
        private readonly CheckBox _allData;
        private readonly CheckBox _missing;
        private readonly CheckBox _flat;
        private readonly CheckBox _view;
        private readonly string _fileFilter;

        public FormExportOptions(string templateFileName, int templateStartRow, string exportFolder, string exportFileName,
            string fileFilter, string title, bool exportAllData, bool exportMissing, bool exportFlat)
        {
            ExportOptions = new ExportOptions();
            _fileFilter = fileFilter;

            Text = "Export Options";
            ClientSize = new Size(470, 270);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;

            _fileName = new TextBox { Text = Path.Combine(exportFolder ?? "", exportFileName ?? ""), Location = new Point(110, 12), Size = new Size(310, 20) };
            _template = new TextBox { Text = templateFileName ?? "", Location = new Point(110, 42), Size = new Size(310, 20) };
            _templateRow = new NumericUpDown { Minimum = 1, Maximum = 65536, Value = Math.Max(1, templateStartRow), Location = new Point(110, 72), Size = new Size(70, 20) };
            _title = new TextBox { Text = title ?? "", Location = new Point(110, 102), Size = new Size(310, 20) };
            _allData = new CheckBox { Text = "Export all data", Checked = exportAllData, Location = new Point(110, 132), AutoSize = true };
            _missing = new CheckBox { Text = "Export missing items", Checked = exportMissing, Location = new Point(110, 156), AutoSize = true };
            _flat = new CheckBox { Text = "Export flat", Checked = exportFlat, Location = new Point(110, 180), AutoSize = true };
            _view = new CheckBox { Text = "Open the file after export", Location = new Point(110, 204), AutoSize = true };
            Button browseFile = new Button { Text = "...", Location = new Point(426, 11), Size = new Size(32, 22) };
            Button browseTemplate = new Button { Text = "...", Location = new Point(426, 41), Size = new Size(32, 22) };
            Button okButton = new Button { Text = "OK", Location = new Point(302, 236), Size = new Size(75, 23) };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(383, 236), Size = new Size(75, 23) };

            browseFile.Click += (sender, e) => BrowseFile();
            browseTemplate.Click += (sender, e) => BrowseTemplate();
            okButton.Click += (sender, e) => Accept();

            Controls.AddRange(new Control[]
            {
                new Label { Text = "Export to :", Location = new Point(12, 15), AutoSize = true },
                new Label { Text = "Template :", Location = new Point(12, 45), AutoSize = true },
                new Label { Text = "Template row :", Location = new Point(12, 75), AutoSize = true },
                new Label { Text = "Title :", Location = new Point(12, 105), AutoSize = true },
                _fileName, _template, _templateRow, _title, _allData, _missing, _flat, _view,
                browseFile, browseTemplate, okButton, cancelButton
            });
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        public ExportOptions ExportOptions { get; private set; }

        private void BrowseFile()
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = _fileFilter, FileName = _fileName.Text })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    _fileName.Text = dialog.FileName;
            }
        }

        private void BrowseTemplate()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = _fileFilter, FileName = _template.Text })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    _template.Text = dialog.FileName;
            }
        }

        private void Accept()
        {
            if (_fileName.Text.Trim() == "")
                return;
            ExportOptions.ExportFileName = _fileName.Text.Trim();
            ExportOptions.ExportTemplateFileName = _template.Text.Trim();
            ExportOptions.ExportTemplateStartRow = (int)_templateRow.Value;
            ExportOptions.ExportTitle = _title.Text;
            ExportOptions.ExportAllData = _allData.Checked;
            ExportOptions.ExportMissing = _missing.Checked;
            ExportOptions.ExportFlat = _flat.Checked;
            ExportOptions.ViewExportedFile = _view.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
