/*
 * A modal dialog that gathers the choices for updating a run sheet from a spreadsheet workbook for
 * one chassis: which worksheet to use, whether to write to a new file and where, and whether
 * missing build entries are ignored. The constructor keeps the workbook and chassis. The Load
 * handler fills the worksheet, event and circuit combos and then builds a default output path.
 * Text changes in the event and circuit combos rebuild that path, and the Save As button lets the
 * user pick another one. Callers read the results through the public properties after the dialog
 * closes by the DialogResult set on Update or Cancel.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Syncfusion.XlsIO;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck.Forms
{
    public class FormRunSheetSelectUpdate : Common.ShadedForm
    {
        /// <summary>
        /// The workbook whose worksheets are listed. SelectedSheet looks a sheet up in it by the
        /// combo's text.
        /// </summary>
        private IWorkbook _workbook;
        /// <summary>
        /// The chassis whose Name fills the read-only chassis box and starts the generated output
        /// file name.
        /// </summary>
        private Location _forChassis;

        private System.ComponentModel.IContainer components;
        private UltraComboEditor comboWorksheet;
        private System.Windows.Forms.Label label13;
        private UltraButton bnCancel;
        private UltraButton bnOk;
        private TextBox tbTemplate;
        private UltraLabel ultraLabel5;
        private TextBox tbRunSheetOutput;
        private CheckBox cbNewFile;
        private UltraComboEditor comboEventName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private UltraComboEditor comboCircuits;
        private TextBox tbChassis;
        private UltraLabel ultraLabel1;
        private System.Windows.Forms.Label label3;
        private SaveFileDialog saveFileDialog1;
        private UltraButton bnSaveAs;
        private CheckBox cbIgnoreMissing;
        private UltraLabel ultraLabel2;

        /// <summary>
        /// This throws or returns nothing if no worksheet exists. The Load handler keeps Update
        /// disabled in that case.
        /// </summary>
        public IWorksheet SelectedSheet => _workbook.Worksheets[comboWorksheet.Text]; 
        /// <summary>
        /// Returns the box text as it stands, whether generated, typed or picked, with no check
        /// that the path is valid.
        /// </summary>
        public string OutputFileName => tbRunSheetOutput.Text;
        public bool CreateNewFile => cbNewFile.Checked;
        public bool IgnoreMissing => cbIgnoreMissing.Checked;
        /// <summary>
        /// Returns an empty string for the placeholder or when nothing is selected (index -1),
        /// never the "&lt;Select&gt;" text.
        /// </summary>
        public string EventName => comboEventName.SelectedIndex <= 0 ? string.Empty : comboEventName.Text;
        public string Circuit => comboCircuits.SelectedIndex <= 0 ? string.Empty : comboCircuits.Text;

        /// <summary>
        /// Both arguments must be non-null by the time the form loads, because Load reads
        /// _forChassis.Name and _workbook.FullFileName without checks.
        /// </summary>
        public FormRunSheetSelectUpdate(IWorkbook workbook, Location forChassis)
        {
            InitializeComponent();
            _workbook = workbook;
            _forChassis = forChassis;
        }

        /// <summary>
        /// Items are appended without clearing first, which relies on Load firing only once for
        /// each form instance.
        /// </summary>
        private void FormRunSheetUpdate_Load(object sender, EventArgs e)
        {
            tbChassis.Text = _forChassis.Name;
            tbTemplate.Text = _workbook.FullFileName;

            // Sheet names go in as plain strings in workbook order, so SelectedSheet finds the
            // chosen sheet by its name.
            foreach (IWorksheet sheet in _workbook.Worksheets)
            {
                comboWorksheet.Items.Add(sheet.Name);
            }

            comboWorksheet.DisplayMember = "Name";

            if (comboWorksheet.Items.Count > 0)
            {
                comboWorksheet.SelectedIndex = 0;
                bnOk.Enabled = true;
            }
            else
            {
                bnOk.Enabled = false;
            }

            EventNames eventNames = EventNames.GetAll();
            // The "<Select>" placeholder takes index 0, which is why EventName and
            // UpdateRunsheetFilename only use the text when the index is above zero. Because of
            // this insert, the list is never empty at the count check below.
            eventNames.Insert(0, new EventName("<Select>"));
            comboEventName.DataSource = eventNames;
            if (eventNames.Count > 0)
            {
                comboEventName.SelectedIndex = 0;
            }

            CircuitList circuits = CircuitList.GetAll();
            // Slot 0 is the "<Select>" placeholder, so the Circuit property and the file name
            // treat index 0 or below as no circuit chosen. The designer binds this combo's text to
            // the last lifed circuit setting, so the stored text is read first and put back after
            // index 0 is selected.
            string lastCircuit = Settings.Default.LastLifedCircuit;
            circuits.Insert(0, new Circuit("<Select>", 0f));
            comboCircuits.DataSource = circuits;
            if (circuits.Count > 0)
            {
                comboCircuits.SelectedIndex = 0;
            }
            if (!string.IsNullOrEmpty(lastCircuit))
            {
                comboCircuits.Text = lastCircuit;
            }

            // This runs after both combos are filled, since the name reads their selected indexes.
            UpdateRunsheetFilename();
        }

        /// <summary>
        /// The designer starts cbNewFile checked, so these controls start enabled and this handler
        /// only matters when the user toggles the box.
        /// </summary>
        private void cbNewFile_CheckedChanged(object sender, EventArgs e)
        {
            // The event and circuit combos only shape the generated name, so they are disabled
            // together with the output box.
            tbRunSheetOutput.Enabled = cbNewFile.Checked;
            comboCircuits.Enabled = cbNewFile.Checked;
            comboEventName.Enabled = cbNewFile.Checked;
        }

        /// <summary>
        /// The name is rebuilt from the selected index, so text that selects nothing past the
        /// placeholder leaves the event out of the name.
        /// </summary>
        private void comboEventName_TextChanged(object sender, EventArgs e)
        {
            UpdateRunsheetFilename();
        }

        private void comboCircuits_TextChanged(object sender, EventArgs e)
        {
            UpdateRunsheetFilename();
        }

        private void UpdateRunsheetFilename()
        {
            // Builds the default output path next to the template, e.g. template "C:\RS\t.xlsx",
            // chassis "C7", event "Race1" and no circuit give "C:\RS\C7_Race1_runsheet.xlsx".
            string tempRunsheetName = Path.GetDirectoryName(tbTemplate.Text) + "\\" + _forChassis.Name;

            if (comboEventName.SelectedIndex > 0)
            {
                tempRunsheetName = tempRunsheetName + "_" + comboEventName.Text;
            }

            if (comboCircuits.SelectedIndex > 0)
            {
                tempRunsheetName = tempRunsheetName + "_" + comboCircuits.Text;
            }

            // The suffix is always added, so with both combos on the placeholder and chassis "C7"
            // the result is "C:\RS\C7_runsheet.xlsx".
            tempRunsheetName += "_runsheet.xlsx";

            tbRunSheetOutput.Text = tempRunsheetName;
        }

        private void bnSaveAs_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current output path, and its file-type filter comes from a
            // resource string.
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                FileName = tbRunSheetOutput.Text,
                Filter = Resources.MicrosoftExcelSpecification
            };

            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // A path picked here is replaced again whenever the event or circuit text changes.
                tbRunSheetOutput.Text = saveFileDialog.FileName;
            }
        }

        private void bnOk_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Releases the designer's components only on an explicit dispose, and always lets the base
        /// form run its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. Update starts disabled until Load finds a worksheet, both check
        /// boxes start checked, and Cancel skips validation. The circuit combo's Text is bound to
        /// the LastLifedCircuit setting with OnPropertyChanged, so a circuit chosen here is written
        /// back to that setting.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.comboWorksheet = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label13 = new System.Windows.Forms.Label();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOk = new Infragistics.Win.Misc.UltraButton();
            this.tbTemplate = new System.Windows.Forms.TextBox();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.tbRunSheetOutput = new System.Windows.Forms.TextBox();
            this.cbNewFile = new System.Windows.Forms.CheckBox();
            this.comboEventName = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboCircuits = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tbChassis = new System.Windows.Forms.TextBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.bnSaveAs = new Infragistics.Win.Misc.UltraButton();
            this.cbIgnoreMissing = new System.Windows.Forms.CheckBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.comboWorksheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEventName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCircuits)).BeginInit();
            this.SuspendLayout();
            // 
            // comboWorksheet
            // 
            this.comboWorksheet.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.comboWorksheet.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.comboWorksheet.DisplayMember = "Name";
            this.comboWorksheet.LimitToList = true;
            this.comboWorksheet.Location = new System.Drawing.Point(12, 148);
            this.comboWorksheet.Name = "comboWorksheet";
            this.comboWorksheet.Size = new System.Drawing.Size(228, 21);
            this.comboWorksheet.TabIndex = 71;
            this.comboWorksheet.ValueMember = "Id";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(9, 132);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(59, 13);
            this.label13.TabIndex = 70;
            this.label13.Text = "Worksheet";
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = Resources.Cancel;
            this.bnCancel.Appearance = appearance1;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(463, 375);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 69;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOk
            // 
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = Resources.Check_16;
            this.bnOk.Appearance = appearance2;
            this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOk.Enabled = false;
            this.bnOk.Location = new System.Drawing.Point(367, 375);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(90, 28);
            this.bnOk.TabIndex = 68;
            this.bnOk.Text = "Update";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // tbTemplate
            // 
            this.tbTemplate.Location = new System.Drawing.Point(12, 98);
            this.tbTemplate.Name = "tbTemplate";
            this.tbTemplate.ReadOnly = true;
            this.tbTemplate.Size = new System.Drawing.Size(512, 20);
            this.tbTemplate.TabIndex = 73;
            // 
            // ultraLabel5
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Appearance = appearance3;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(12, 78);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(127, 14);
            this.ultraLabel5.TabIndex = 72;
            this.ultraLabel5.Text = "Source Workbook (.xlsx)";
            // 
            // tbRunSheetOutput
            // 
            this.tbRunSheetOutput.Location = new System.Drawing.Point(12, 334);
            this.tbRunSheetOutput.Name = "tbRunSheetOutput";
            this.tbRunSheetOutput.Size = new System.Drawing.Size(489, 20);
            this.tbRunSheetOutput.TabIndex = 74;
            // 
            // cbNewFile
            // 
            this.cbNewFile.AutoSize = true;
            this.cbNewFile.Checked = true;
            this.cbNewFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbNewFile.Location = new System.Drawing.Point(12, 224);
            this.cbNewFile.Name = "cbNewFile";
            this.cbNewFile.Size = new System.Drawing.Size(107, 17);
            this.cbNewFile.TabIndex = 75;
            this.cbNewFile.Text = "Save to New File";
            this.cbNewFile.UseVisualStyleBackColor = true;
            this.cbNewFile.CheckedChanged += new System.EventHandler(this.cbNewFile_CheckedChanged);
            // 
            // comboEventName
            // 
            this.comboEventName.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.comboEventName.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.comboEventName.DisplayMember = "Name";
            this.comboEventName.LimitToList = true;
            this.comboEventName.Location = new System.Drawing.Point(12, 269);
            this.comboEventName.Name = "comboEventName";
            this.comboEventName.Size = new System.Drawing.Size(228, 21);
            this.comboEventName.TabIndex = 81;
            this.comboEventName.ValueMember = "Id";
            this.comboEventName.TextChanged += new System.EventHandler(this.comboEventName_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(293, 253);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 78;
            this.label2.Text = "Circuit";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(9, 253);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 80;
            this.label1.Text = "For Event";
            // 
            // comboCircuits
            // 
            this.comboCircuits.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.comboCircuits.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.comboCircuits.DataBindings.Add(new System.Windows.Forms.Binding("Text", Settings.Default, "LastLifedCircuit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboCircuits.DisplayMember = "Name";
            this.comboCircuits.LimitToList = true;
            this.comboCircuits.Location = new System.Drawing.Point(296, 269);
            this.comboCircuits.Name = "comboCircuits";
            this.comboCircuits.Size = new System.Drawing.Size(228, 21);
            this.comboCircuits.TabIndex = 79;
            this.comboCircuits.Text = Settings.Default.LastLifedCircuit;
            this.comboCircuits.ValueMember = "ID";
            this.comboCircuits.TextChanged += new System.EventHandler(this.comboCircuits_TextChanged);
            // 
            // tbChassis
            // 
            this.tbChassis.Enabled = false;
            this.tbChassis.Location = new System.Drawing.Point(12, 41);
            this.tbChassis.Name = "tbChassis";
            this.tbChassis.ReadOnly = true;
            this.tbChassis.Size = new System.Drawing.Size(228, 20);
            this.tbChassis.TabIndex = 77;
            // 
            // ultraLabel1
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance4;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 22);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(45, 14);
            this.ultraLabel1.TabIndex = 76;
            this.ultraLabel1.Text = "Chassis";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(12, 318);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 13);
            this.label3.TabIndex = 82;
            this.label3.Text = "Output Run Sheet Name";
            // 
            // bnSaveAs
            // 
            this.bnSaveAs.Location = new System.Drawing.Point(507, 334);
            this.bnSaveAs.Name = "bnSaveAs";
            this.bnSaveAs.Size = new System.Drawing.Size(25, 20);
            this.bnSaveAs.TabIndex = 83;
            this.bnSaveAs.Text = "...";
            this.bnSaveAs.Click += new System.EventHandler(this.bnSaveAs_Click);
            // 
            // cbIgnoreMissing
            // 
            this.cbIgnoreMissing.AutoSize = true;
            this.cbIgnoreMissing.Checked = true;
            this.cbIgnoreMissing.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIgnoreMissing.Location = new System.Drawing.Point(296, 152);
            this.cbIgnoreMissing.Name = "cbIgnoreMissing";
            this.cbIgnoreMissing.Size = new System.Drawing.Size(184, 17);
            this.cbIgnoreMissing.TabIndex = 84;
            this.cbIgnoreMissing.Text = "Ignore Missing Entries in the Build";
            this.cbIgnoreMissing.UseVisualStyleBackColor = true;
            // 
            // ultraLabel2
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance5;
            this.ultraLabel2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel2.Location = new System.Drawing.Point(12, 199);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(520, 1);
            this.ultraLabel2.TabIndex = 85;
            // 
            // FormRunSheetSelectUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 415);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.cbIgnoreMissing);
            this.Controls.Add(this.bnSaveAs);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboEventName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboCircuits);
            this.Controls.Add(this.tbChassis);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.cbNewFile);
            this.Controls.Add(this.tbRunSheetOutput);
            this.Controls.Add(this.tbTemplate);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.comboWorksheet);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormRunSheetSelectUpdate";
            this.Text = "Update Run Sheet";
            this.Load += new System.EventHandler(this.FormRunSheetUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboWorksheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEventName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCircuits)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
