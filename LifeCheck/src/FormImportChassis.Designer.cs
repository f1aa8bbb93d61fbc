namespace CALDARIO.LifeCheck
{
    partial class FormImportChassis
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImportChassis));
            this.gbImportFile = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.bnBrowse = new System.Windows.Forms.Button();
            this.tbImportFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bnImport = new System.Windows.Forms.Button();
            this.bnClose = new Infragistics.Win.Misc.UltraButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.gbImport = new Infragistics.Win.Misc.UltraGroupBox();
            this.bnSaveResults = new Infragistics.Win.Misc.UltraButton();
            this.lvResults = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.gbImportFile)).BeginInit();
            this.gbImportFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbImport)).BeginInit();
            this.gbImport.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbImportFile
            // 
            this.gbImportFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.gbImportFile.Appearance = appearance1;
            this.gbImportFile.Controls.Add(this.ultraLabel3);
            this.gbImportFile.Controls.Add(this.bnBrowse);
            this.gbImportFile.Controls.Add(this.tbImportFile);
            this.gbImportFile.Controls.Add(this.label1);
            this.gbImportFile.Location = new System.Drawing.Point(12, 12);
            this.gbImportFile.Name = "gbImportFile";
            this.gbImportFile.Size = new System.Drawing.Size(767, 142);
            this.gbImportFile.TabIndex = 2;
            this.gbImportFile.Text = "Import File";
            // 
            // ultraLabel3
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance2;
            this.ultraLabel3.Location = new System.Drawing.Point(22, 84);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(732, 52);
            this.ultraLabel3.TabIndex = 31;
            this.ultraLabel3.Text = resources.GetString("ultraLabel3.Text");
            // 
            // bnBrowse
            // 
            this.bnBrowse.Location = new System.Drawing.Point(377, 34);
            this.bnBrowse.Name = "bnBrowse";
            this.bnBrowse.Size = new System.Drawing.Size(33, 23);
            this.bnBrowse.TabIndex = 18;
            this.bnBrowse.Text = "...";
            this.bnBrowse.UseVisualStyleBackColor = true;
            this.bnBrowse.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // tbImportFile
            // 
            this.tbImportFile.Location = new System.Drawing.Point(154, 34);
            this.tbImportFile.Name = "tbImportFile";
            this.tbImportFile.Size = new System.Drawing.Size(217, 20);
            this.tbImportFile.TabIndex = 16;
            this.tbImportFile.TextChanged += new System.EventHandler(this.tbImportFile_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Import File :";
            // 
            // bnImport
            // 
            this.bnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnImport.Enabled = false;
            this.bnImport.Location = new System.Drawing.Point(594, 495);
            this.bnImport.Name = "bnImport";
            this.bnImport.Size = new System.Drawing.Size(104, 28);
            this.bnImport.TabIndex = 22;
            this.bnImport.Text = "&Import";
            this.bnImport.UseVisualStyleBackColor = true;
            this.bnImport.Click += new System.EventHandler(this.bnImport_Click);
            // 
            // bnClose
            // 
            this.bnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnClose.CausesValidation = false;
            this.bnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnClose.Location = new System.Drawing.Point(704, 495);
            this.bnClose.Name = "bnClose";
            this.bnClose.Size = new System.Drawing.Size(75, 28);
            this.bnClose.TabIndex = 23;
            this.bnClose.Text = "&Close";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "XML files|*.xml";
            // 
            // gbImport
            // 
            this.gbImport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbImport.Controls.Add(this.bnSaveResults);
            this.gbImport.Controls.Add(this.lvResults);
            this.gbImport.Location = new System.Drawing.Point(12, 169);
            this.gbImport.Name = "gbImport";
            this.gbImport.Size = new System.Drawing.Size(767, 301);
            this.gbImport.TabIndex = 24;
            this.gbImport.Text = "Import Progress";
            // 
            // bnSaveResults
            // 
            this.bnSaveResults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnSaveResults.CausesValidation = false;
            this.bnSaveResults.Enabled = false;
            this.bnSaveResults.Location = new System.Drawing.Point(679, 272);
            this.bnSaveResults.Name = "bnSaveResults";
            this.bnSaveResults.Size = new System.Drawing.Size(75, 23);
            this.bnSaveResults.TabIndex = 2;
            this.bnSaveResults.Text = "&Save Log";
            this.bnSaveResults.Click += new System.EventHandler(this.bnSaveResults_Click);
            // 
            // lvResults
            // 
            this.lvResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvResults.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvResults.HideSelection = false;
            this.lvResults.Location = new System.Drawing.Point(22, 39);
            this.lvResults.MultiSelect = false;
            this.lvResults.Name = "lvResults";
            this.lvResults.ShowGroups = false;
            this.lvResults.Size = new System.Drawing.Size(732, 227);
            this.lvResults.TabIndex = 0;
            this.lvResults.UseCompatibleStateImageBehavior = false;
            this.lvResults.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Import Progress";
            this.columnHeader1.Width = 800;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // FormImportChassis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(791, 533);
            this.Controls.Add(this.gbImport);
            this.Controls.Add(this.bnClose);
            this.Controls.Add(this.bnImport);
            this.Controls.Add(this.gbImportFile);
            this.Name = "FormImportChassis";
            this.Text = "Import Chassis Passport";
            ((System.ComponentModel.ISupportInitialize)(this.gbImportFile)).EndInit();
            this.gbImportFile.ResumeLayout(false);
            this.gbImportFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbImport)).EndInit();
            this.gbImport.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox gbImportFile;
        private System.Windows.Forms.Button bnBrowse;
        private System.Windows.Forms.TextBox tbImportFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bnImport;
        private Infragistics.Win.Misc.UltraButton bnClose;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Infragistics.Win.Misc.UltraGroupBox gbImport;
        private Infragistics.Win.Misc.UltraButton bnSaveResults;
        private System.Windows.Forms.ListView lvResults;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
    }
}
