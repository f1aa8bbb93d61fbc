using CALDARIO.Common;

namespace CALDARIO.LifeCheck.Forms {
    partial class FormImportChassisBuild {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #region Designer generated code

        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Description");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("LifeCodeOld");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("LifeCodeNew");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.bnBrowse = new System.Windows.Forms.Button();
            this.tbImportFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboWorksheet = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.bnImport = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.bnClose = new Infragistics.Win.Misc.UltraButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.comboOldLifecodeColumn = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.comboNewLifecodeColumn = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label9 = new Infragistics.Win.Misc.UltraLabel();
            this.lvResults = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.bnApplyChanges = new System.Windows.Forms.Button();
            this.upbImport = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.comboWorksheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOldLifecodeColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboNewLifecodeColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvResults)).BeginInit();
            this.SuspendLayout();
            // 
            // bnBrowse
            // 
            this.bnBrowse.Location = new System.Drawing.Point(415, 85);
            this.bnBrowse.Name = "bnBrowse";
            this.bnBrowse.Size = new System.Drawing.Size(33, 23);
            this.bnBrowse.TabIndex = 18;
            this.bnBrowse.Text = "...";
            this.bnBrowse.UseVisualStyleBackColor = true;
            this.bnBrowse.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // tbImportFile
            // 
            this.tbImportFile.Location = new System.Drawing.Point(12, 88);
            this.tbImportFile.Name = "tbImportFile";
            this.tbImportFile.Size = new System.Drawing.Size(395, 20);
            this.tbImportFile.TabIndex = 22;
            this.tbImportFile.TextChanged += new System.EventHandler(this.tbImportFile_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(9, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Import File";
            // 
            // comboWorksheet
            // 
            this.comboWorksheet.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboWorksheet.Location = new System.Drawing.Point(15, 144);
            this.comboWorksheet.Name = "comboWorksheet";
            this.comboWorksheet.Size = new System.Drawing.Size(235, 21);
            this.comboWorksheet.TabIndex = 20;
            this.comboWorksheet.SelectionChanged += new System.EventHandler(this.comboWorksheet_SelectionChanged);
            // 
            // ultraLabel2
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.TextHAlignAsString = "Left";
            this.ultraLabel2.Appearance = appearance1;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(12, 124);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(58, 14);
            this.ultraLabel2.TabIndex = 19;
            this.ultraLabel2.Text = "Worksheet";
            // 
            // bnImport
            // 
            this.bnImport.Enabled = false;
            this.bnImport.Image = global::CALDARIO.LifeCheck.Properties.Resources.import_32;
            this.bnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bnImport.Location = new System.Drawing.Point(660, 134);
            this.bnImport.Name = "bnImport";
            this.bnImport.Size = new System.Drawing.Size(100, 40);
            this.bnImport.TabIndex = 21;
            this.bnImport.Text = "  Import";
            this.bnImport.UseVisualStyleBackColor = true;
            this.bnImport.Click += new System.EventHandler(this.bnImport_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Location = new System.Drawing.Point(12, 26);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(137, 13);
            this.lblTitle.TabIndex = 23;
            this.lblTitle.Text = "Importing Build to Chassis A";
            // 
            // bnClose
            // 
            this.bnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnClose.CausesValidation = false;
            this.bnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnClose.Location = new System.Drawing.Point(685, 459);
            this.bnClose.Name = "bnClose";
            this.bnClose.Size = new System.Drawing.Size(75, 28);
            this.bnClose.TabIndex = 24;
            this.bnClose.Text = "&Close";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "import.csv";
            this.openFileDialog1.Filter = "All Excel Files (*.xls;*.xlsx)|*.xls;*.xlsx";
            // 
            // comboOldLifecodeColumn
            // 
            this.comboOldLifecodeColumn.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboOldLifecodeColumn.Location = new System.Drawing.Point(268, 144);
            this.comboOldLifecodeColumn.Name = "comboOldLifecodeColumn";
            this.comboOldLifecodeColumn.Size = new System.Drawing.Size(180, 21);
            this.comboOldLifecodeColumn.TabIndex = 26;
            // 
            // ultraLabel1
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.TextHAlignAsString = "Left";
            this.ultraLabel1.Appearance = appearance2;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(268, 124);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(137, 14);
            this.ultraLabel1.TabIndex = 25;
            this.ultraLabel1.Text = "Original Life Code Column";
            // 
            // comboNewLifecodeColumn
            // 
            this.comboNewLifecodeColumn.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboNewLifecodeColumn.Location = new System.Drawing.Point(469, 144);
            this.comboNewLifecodeColumn.Name = "comboNewLifecodeColumn";
            this.comboNewLifecodeColumn.Size = new System.Drawing.Size(180, 21);
            this.comboNewLifecodeColumn.TabIndex = 28;
            // 
            // label9
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.TextHAlignAsString = "Left";
            this.label9.Appearance = appearance3;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(469, 124);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(144, 14);
            this.label9.TabIndex = 27;
            this.label9.Text = "Changed Life Code Column";
            // 
            // lvResults
            // 
            this.lvResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvResults.Location = new System.Drawing.Point(12, 220);
            this.lvResults.MainColumn.DataType = typeof(string);
            this.lvResults.MainColumn.Key = "PartNumber";
            this.lvResults.MainColumn.Text = "Part Number";
            this.lvResults.Name = "lvResults";
            this.lvResults.Size = new System.Drawing.Size(748, 222);
            ultraListViewSubItemColumn1.Key = "Description";
            ultraListViewSubItemColumn1.Width = 300;
            ultraListViewSubItemColumn2.Key = "LifeCodeOld";
            ultraListViewSubItemColumn2.Text = "Life Code (Original)";
            ultraListViewSubItemColumn2.Width = 100;
            ultraListViewSubItemColumn3.Key = "LifeCodeNew";
            ultraListViewSubItemColumn3.Text = "Life Code (New)";
            ultraListViewSubItemColumn3.Width = 100;
            this.lvResults.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2,
            ultraListViewSubItemColumn3});
            this.lvResults.TabIndex = 29;
            this.lvResults.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lvResults.ViewSettingsDetails.AllowColumnMoving = false;
            this.lvResults.ViewSettingsDetails.AllowColumnSorting = false;
            this.lvResults.ViewSettingsDetails.FullRowSelect = true;
            // 
            // ultraLabel3
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.TextHAlignAsString = "Left";
            this.ultraLabel3.Appearance = appearance4;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(15, 200);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(85, 14);
            this.ultraLabel3.TabIndex = 30;
            this.ultraLabel3.Text = "Import Changes";
            // 
            // bnApplyChanges
            // 
            this.bnApplyChanges.Image = global::CALDARIO.LifeCheck.Properties.Resources.chassis_import_16;
            this.bnApplyChanges.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bnApplyChanges.Location = new System.Drawing.Point(508, 452);
            this.bnApplyChanges.Name = "bnApplyChanges";
            this.bnApplyChanges.Size = new System.Drawing.Size(158, 40);
            this.bnApplyChanges.TabIndex = 31;
            this.bnApplyChanges.Text = "Apply Changes";
            this.bnApplyChanges.UseVisualStyleBackColor = true;
            this.bnApplyChanges.Click += new System.EventHandler(this.bnApplyChanges_Click);
            // 
            // upbImport
            // 
            this.upbImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.upbImport.Location = new System.Drawing.Point(12, 459);
            this.upbImport.Name = "upbImport";
            this.upbImport.Size = new System.Drawing.Size(490, 23);
            this.upbImport.TabIndex = 32;
            this.upbImport.Text = "[Formatted]";    
            // 
            // FormImportChassisBuild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(772, 499);
            this.Controls.Add(this.upbImport);
            this.Controls.Add(this.bnApplyChanges);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.lvResults);
            this.Controls.Add(this.comboNewLifecodeColumn);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.comboOldLifecodeColumn);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.bnClose);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.bnBrowse);
            this.Controls.Add(this.tbImportFile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboWorksheet);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.bnImport);
            this.Name = "FormImportChassisBuild";
            this.Text = "Import Build";
            this.Load += new System.EventHandler(this.FormImportChassisBuild_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboWorksheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOldLifecodeColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboNewLifecodeColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvResults)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bnBrowse;
        private System.Windows.Forms.TextBox tbImportFile;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboWorksheet;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.Button bnImport;
        private System.Windows.Forms.Label lblTitle;
        private Infragistics.Win.Misc.UltraButton bnClose;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboOldLifecodeColumn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboNewLifecodeColumn;
        private Infragistics.Win.Misc.UltraLabel label9;
        private Infragistics.Win.UltraWinListView.UltraListView lvResults;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private System.Windows.Forms.Button bnApplyChanges;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar upbImport;
    }
}
