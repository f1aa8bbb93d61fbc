namespace CALDARIO.LifeCheck.Forms.Admin
{
    partial class DataImportPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            this.bnValidateSheet = new Infragistics.Win.Misc.UltraButton();
            this.bnReadFile = new Infragistics.Win.Misc.UltraButton();
            this.comboWorksheet = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.bnBrowse = new System.Windows.Forms.Button();
            this.tbImportFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bnImport = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.gridImport = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cbIgnoreDuplicateLifecodes = new System.Windows.Forms.CheckBox();
            this.bnViewErrors = new Infragistics.Win.Misc.UltraButton();
            this.bnSaveChanges = new Infragistics.Win.Misc.UltraButton();
            this.upbImport = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.lbImported = new System.Windows.Forms.ListBox();
            this.workerImport = new System.ComponentModel.BackgroundWorker();
            this.lblRefresh = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.comboWorksheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridImport)).BeginInit();
            this.SuspendLayout();
            // 
            // bnValidateSheet
            // 
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.validate;
            this.bnValidateSheet.Appearance = appearance1;
            this.bnValidateSheet.Enabled = false;
            this.bnValidateSheet.Location = new System.Drawing.Point(669, 63);
            this.bnValidateSheet.Name = "bnValidateSheet";
            this.bnValidateSheet.Size = new System.Drawing.Size(116, 28);
            this.bnValidateSheet.TabIndex = 21;
            this.bnValidateSheet.Text = "Validate";
            this.bnValidateSheet.Click += new System.EventHandler(this.bnValidateSheet_Click);
            // 
            // bnReadFile
            // 
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.readfile_32;
            this.bnReadFile.Appearance = appearance2;
            this.bnReadFile.Enabled = false;
            this.bnReadFile.Location = new System.Drawing.Point(353, 29);
            this.bnReadFile.Name = "bnReadFile";
            this.bnReadFile.Size = new System.Drawing.Size(87, 28);
            this.bnReadFile.TabIndex = 20;
            this.bnReadFile.Text = "Read File";
            this.bnReadFile.Click += new System.EventHandler(this.bnReadFile_Click);
            // 
            // comboWorksheet
            // 
            this.comboWorksheet.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboWorksheet.Location = new System.Drawing.Point(460, 32);
            this.comboWorksheet.Name = "comboWorksheet";
            this.comboWorksheet.Size = new System.Drawing.Size(203, 21);
            this.comboWorksheet.TabIndex = 18;
            this.comboWorksheet.SelectionChanged += new System.EventHandler(this.comboWorksheet_SelectionChanged);
            // 
            // ultraLabel4
            // 
            appearance3.TextHAlignAsString = "Left";
            this.ultraLabel4.Appearance = appearance3;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(460, 16);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(58, 14);
            this.ultraLabel4.TabIndex = 17;
            this.ultraLabel4.Text = "Worksheet";
            // 
            // bnBrowse
            // 
            this.bnBrowse.Location = new System.Drawing.Point(310, 31);
            this.bnBrowse.Name = "bnBrowse";
            this.bnBrowse.Size = new System.Drawing.Size(33, 23);
            this.bnBrowse.TabIndex = 1;
            this.bnBrowse.Text = "...";
            this.bnBrowse.UseVisualStyleBackColor = true;
            this.bnBrowse.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // tbImportFile
            // 
            this.tbImportFile.Location = new System.Drawing.Point(20, 32);
            this.tbImportFile.Name = "tbImportFile";
            this.tbImportFile.Size = new System.Drawing.Size(284, 20);
            this.tbImportFile.TabIndex = 16;
            this.tbImportFile.TextChanged += new System.EventHandler(this.tbImportFile_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Import File :";
            // 
            // bnImport
            // 
            this.bnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnImport.Enabled = false;
            this.bnImport.Image = global::CALDARIO.LifeCheck.Properties.Resources.import_32;
            this.bnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bnImport.Location = new System.Drawing.Point(685, 647);
            this.bnImport.Name = "bnImport";
            this.bnImport.Size = new System.Drawing.Size(100, 40);
            this.bnImport.TabIndex = 6;
            this.bnImport.Text = "  Import";
            this.bnImport.UseVisualStyleBackColor = true;
            this.bnImport.Click += new System.EventHandler(this.bnImport_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "import.csv";
            this.openFileDialog1.Filter = "Excel files|*.xlsx";
            // 
            // gridImport
            // 
            this.gridImport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridImport.DisplayLayout.Appearance = appearance4;
            this.gridImport.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            appearance5.TextHAlignAsString = "Center";
            ultraGridBand1.Header.Appearance = appearance5;
            this.gridImport.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridImport.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridImport.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.gridImport.DisplayLayout.GroupByBox.Appearance = appearance6;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridImport.DisplayLayout.GroupByBox.BandLabelAppearance = appearance7;
            this.gridImport.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridImport.DisplayLayout.GroupByBox.Hidden = true;
            appearance8.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridImport.DisplayLayout.GroupByBox.PromptAppearance = appearance8;
            this.gridImport.DisplayLayout.MaxColScrollRegions = 1;
            this.gridImport.DisplayLayout.MaxRowScrollRegions = 1;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridImport.DisplayLayout.Override.ActiveCellAppearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Highlight;
            appearance10.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridImport.DisplayLayout.Override.ActiveRowAppearance = appearance10;
            this.gridImport.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridImport.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridImport.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridImport.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridImport.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridImport.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            this.gridImport.DisplayLayout.Override.CardAreaAppearance = appearance11;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridImport.DisplayLayout.Override.CellAppearance = appearance12;
            this.gridImport.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridImport.DisplayLayout.Override.CellPadding = 0;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.gridImport.DisplayLayout.Override.GroupByRowAppearance = appearance13;
            appearance14.TextHAlignAsString = "Left";
            this.gridImport.DisplayLayout.Override.HeaderAppearance = appearance14;
            this.gridImport.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this.gridImport.DisplayLayout.Override.RowAppearance = appearance15;
            this.gridImport.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridImport.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridImport.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridImport.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridImport.DisplayLayout.Override.TemplateAddRowAppearance = appearance16;
            this.gridImport.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridImport.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridImport.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridImport.Location = new System.Drawing.Point(8, 108);
            this.gridImport.Name = "gridImport";
            this.gridImport.Size = new System.Drawing.Size(777, 496);
            this.gridImport.TabIndex = 29;
            this.gridImport.Text = "ultraGrid1";
            this.gridImport.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridImport_InitializeLayout);
            this.gridImport.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridImport_InitializeRow);
            this.gridImport.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridImport_CellChange);
            this.gridImport.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridImport_KeyUp);
            // 
            // cbIgnoreDuplicateLifecodes
            // 
            this.cbIgnoreDuplicateLifecodes.AutoSize = true;
            this.cbIgnoreDuplicateLifecodes.Location = new System.Drawing.Point(20, 68);
            this.cbIgnoreDuplicateLifecodes.Name = "cbIgnoreDuplicateLifecodes";
            this.cbIgnoreDuplicateLifecodes.Size = new System.Drawing.Size(217, 17);
            this.cbIgnoreDuplicateLifecodes.TabIndex = 42;
            this.cbIgnoreDuplicateLifecodes.Text = "Ignore Duplicate Life Codes in Validation";
            this.cbIgnoreDuplicateLifecodes.UseVisualStyleBackColor = true;
            this.cbIgnoreDuplicateLifecodes.CheckedChanged += new System.EventHandler(this.cbIgnoreDuplicateLifecodes_CheckedChanged);
            // 
            // bnViewErrors
            // 
            this.bnViewErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance17.Image = global::CALDARIO.LifeCheck.Properties.Resources.Search_16;
            this.bnViewErrors.Appearance = appearance17;
            this.bnViewErrors.Location = new System.Drawing.Point(8, 647);
            this.bnViewErrors.Name = "bnViewErrors";
            this.bnViewErrors.Size = new System.Drawing.Size(100, 40);
            this.bnViewErrors.TabIndex = 43;
            this.bnViewErrors.Text = "Errors";
            this.bnViewErrors.Click += new System.EventHandler(this.bnViewErrors_Click);
            // 
            // bnSaveChanges
            // 
            appearance18.Image = global::CALDARIO.LifeCheck.Properties.Resources.Save_16;
            this.bnSaveChanges.Appearance = appearance18;
            this.bnSaveChanges.Enabled = false;
            this.bnSaveChanges.Location = new System.Drawing.Point(669, 29);
            this.bnSaveChanges.Name = "bnSaveChanges";
            this.bnSaveChanges.Size = new System.Drawing.Size(116, 28);
            this.bnSaveChanges.TabIndex = 44;
            this.bnSaveChanges.Text = "Save Changes";
            this.bnSaveChanges.Click += new System.EventHandler(this.bnSaveChanges_Click);
            // 
            // upbImport
            // 
            this.upbImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.upbImport.Location = new System.Drawing.Point(8, 610);
            this.upbImport.Name = "upbImport";
            this.upbImport.Size = new System.Drawing.Size(777, 23);
            this.upbImport.TabIndex = 45;
            this.upbImport.Text = "[Formatted]";
            // 
            // lbImported
            // 
            this.lbImported.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbImported.FormattingEnabled = true;
            this.lbImported.Location = new System.Drawing.Point(19, 132);
            this.lbImported.Name = "lbImported";
            this.lbImported.Size = new System.Drawing.Size(740, 459);
            this.lbImported.TabIndex = 46;
            this.lbImported.Visible = false;
            // 
            // workerImport
            // 
            this.workerImport.WorkerReportsProgress = true;
            this.workerImport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.workerImport_DoWork);
            this.workerImport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.workerImport_ProgressChanged);
            this.workerImport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.workerImport_RunWorkerCompleted);
            // 
            // lblRefresh
            // 
            appearance19.ForeColor = System.Drawing.Color.Red;
            appearance19.TextHAlignAsString = "Left";
            this.lblRefresh.Appearance = appearance19;
            this.lblRefresh.AutoSize = true;
            this.lblRefresh.Location = new System.Drawing.Point(502, 71);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(150, 14);
            this.lblRefresh.TabIndex = 47;
            this.lblRefresh.Text = "Re-validate after changes -->";
            this.lblRefresh.Visible = false;
            // 
            // DataImportPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblRefresh);
            this.Controls.Add(this.upbImport);
            this.Controls.Add(this.bnSaveChanges);
            this.Controls.Add(this.bnViewErrors);
            this.Controls.Add(this.bnValidateSheet);
            this.Controls.Add(this.bnReadFile);
            this.Controls.Add(this.comboWorksheet);
            this.Controls.Add(this.cbIgnoreDuplicateLifecodes);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.bnBrowse);
            this.Controls.Add(this.gridImport);
            this.Controls.Add(this.tbImportFile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bnImport);
            this.Controls.Add(this.lbImported);
            this.Name = "DataImportPanel";
            this.Size = new System.Drawing.Size(800, 700);
            ((System.ComponentModel.ISupportInitialize)(this.comboWorksheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridImport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button bnBrowse;
        private System.Windows.Forms.TextBox tbImportFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bnImport;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboWorksheet;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Infragistics.Win.Misc.UltraButton bnReadFile;
        private Infragistics.Win.Misc.UltraButton bnValidateSheet;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridImport;
        private System.Windows.Forms.CheckBox cbIgnoreDuplicateLifecodes;
        private Infragistics.Win.Misc.UltraButton bnViewErrors;
        private Infragistics.Win.Misc.UltraButton bnSaveChanges;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar upbImport;
        private System.Windows.Forms.ListBox lbImported;
        private System.ComponentModel.BackgroundWorker workerImport;
        private Infragistics.Win.Misc.UltraLabel lblRefresh;
    }
}
