namespace CALDARIO.LifeCheck
{
    partial class FormImportPurchaseOrders
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.gbImportFile = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbColumnCount = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbLineCount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.bnBrowse = new System.Windows.Forms.Button();
            this.bnReadFile = new System.Windows.Forms.Button();
            this.tbImportFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbImported = new System.Windows.Forms.ListBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.bnClose = new Infragistics.Win.Misc.UltraButton();
            this.panelResults = new System.Windows.Forms.Panel();
            this.lvResults = new Infragistics.Win.UltraWinListView.UltraListView();
            this.lblResults = new System.Windows.Forms.Label();
            this.bnImport = new System.Windows.Forms.Button();
            this.bnSanityCheck = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gbImportFile)).BeginInit();
            this.gbImportFile.SuspendLayout();
            this.panelResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvResults)).BeginInit();
            this.SuspendLayout();
            // 
            // gbImportFile
            // 
            this.gbImportFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbImportFile.Controls.Add(this.tbColumnCount);
            this.gbImportFile.Controls.Add(this.label5);
            this.gbImportFile.Controls.Add(this.tbLineCount);
            this.gbImportFile.Controls.Add(this.label4);
            this.gbImportFile.Controls.Add(this.bnBrowse);
            this.gbImportFile.Controls.Add(this.bnReadFile);
            this.gbImportFile.Controls.Add(this.tbImportFile);
            this.gbImportFile.Controls.Add(this.label1);
            this.gbImportFile.Location = new System.Drawing.Point(15, 12);
            this.gbImportFile.Name = "gbImportFile";
            this.gbImportFile.Size = new System.Drawing.Size(797, 93);
            this.gbImportFile.TabIndex = 1;
            this.gbImportFile.Text = "Import File";
            // 
            // tbColumnCount
            // 
            this.tbColumnCount.Location = new System.Drawing.Point(701, 32);
            this.tbColumnCount.Name = "tbColumnCount";
            this.tbColumnCount.PasswordChar = '*';
            this.tbColumnCount.ReadOnly = true;
            this.tbColumnCount.Size = new System.Drawing.Size(71, 20);
            this.tbColumnCount.TabIndex = 29;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(598, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 13);
            this.label5.TabIndex = 28;
            this.label5.Text = "Columns per Line : ";
            // 
            // tbLineCount
            // 
            this.tbLineCount.Location = new System.Drawing.Point(510, 32);
            this.tbLineCount.Name = "tbLineCount";
            this.tbLineCount.PasswordChar = '*';
            this.tbLineCount.ReadOnly = true;
            this.tbLineCount.Size = new System.Drawing.Size(71, 20);
            this.tbLineCount.TabIndex = 27;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(438, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 13);
            this.label4.TabIndex = 26;
            this.label4.Text = "Lines in File : ";
            // 
            // bnBrowse
            // 
            this.bnBrowse.Location = new System.Drawing.Point(376, 32);
            this.bnBrowse.Name = "bnBrowse";
            this.bnBrowse.Size = new System.Drawing.Size(33, 23);
            this.bnBrowse.TabIndex = 18;
            this.bnBrowse.Text = "...";
            this.bnBrowse.UseVisualStyleBackColor = true;
            this.bnBrowse.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnReadFile
            // 
            this.bnReadFile.Enabled = false;
            this.bnReadFile.Location = new System.Drawing.Point(275, 58);
            this.bnReadFile.Name = "bnReadFile";
            this.bnReadFile.Size = new System.Drawing.Size(134, 23);
            this.bnReadFile.TabIndex = 17;
            this.bnReadFile.Text = "&Read File";
            this.bnReadFile.UseVisualStyleBackColor = true;
            this.bnReadFile.Click += new System.EventHandler(this.bnReadFile_Click);
            // 
            // tbImportFile
            // 
            this.tbImportFile.Location = new System.Drawing.Point(153, 32);
            this.tbImportFile.Name = "tbImportFile";
            this.tbImportFile.Size = new System.Drawing.Size(217, 20);
            this.tbImportFile.TabIndex = 16;
            this.tbImportFile.TextChanged += new System.EventHandler(this.tbImportFile_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Import File :";
            // 
            // lbImported
            // 
            this.lbImported.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbImported.FormattingEnabled = true;
            this.lbImported.Location = new System.Drawing.Point(2, 20);
            this.lbImported.Name = "lbImported";
            this.lbImported.Size = new System.Drawing.Size(797, 394);
            this.lbImported.TabIndex = 20;
            this.lbImported.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "CSV files|*.csv";
            // 
            // bnClose
            // 
            this.bnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnClose.CausesValidation = false;
            this.bnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnClose.Location = new System.Drawing.Point(745, 556);
            this.bnClose.Name = "bnClose";
            this.bnClose.Size = new System.Drawing.Size(75, 28);
            this.bnClose.TabIndex = 19;
            this.bnClose.Text = "&Close";
            // 
            // panelResults
            // 
            this.panelResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelResults.Controls.Add(this.lbImported);
            this.panelResults.Controls.Add(this.lvResults);
            this.panelResults.Controls.Add(this.lblResults);
            this.panelResults.Location = new System.Drawing.Point(13, 122);
            this.panelResults.Name = "panelResults";
            this.panelResults.Size = new System.Drawing.Size(802, 430);
            this.panelResults.TabIndex = 20;
            // 
            // lvResults
            // 
            this.lvResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvResults.Location = new System.Drawing.Point(2, 16);
            this.lvResults.MainColumn.DataType = typeof(string);
            this.lvResults.MainColumn.Key = "ponumber";
            this.lvResults.MainColumn.Text = "PO Number";
            this.lvResults.Name = "lvResults";
            this.lvResults.Size = new System.Drawing.Size(797, 411);
            this.lvResults.TabIndex = 19;
            this.lvResults.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            // 
            // lblResults
            // 
            this.lblResults.AutoSize = true;
            this.lblResults.Location = new System.Drawing.Point(-1, 0);
            this.lblResults.Name = "lblResults";
            this.lblResults.Size = new System.Drawing.Size(80, 13);
            this.lblResults.TabIndex = 18;
            this.lblResults.Text = "Lines To Import";
            // 
            // bnImport
            // 
            this.bnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnImport.Enabled = false;
            this.bnImport.Location = new System.Drawing.Point(595, 558);
            this.bnImport.Name = "bnImport";
            this.bnImport.Size = new System.Drawing.Size(134, 26);
            this.bnImport.TabIndex = 21;
            this.bnImport.Text = "&Import";
            this.bnImport.UseVisualStyleBackColor = true;
            this.bnImport.Click += new System.EventHandler(this.bnImport_Click);
            // 
            // bnSanityCheck
            // 
            this.bnSanityCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnSanityCheck.Enabled = false;
            this.bnSanityCheck.Location = new System.Drawing.Point(455, 558);
            this.bnSanityCheck.Name = "bnSanityCheck";
            this.bnSanityCheck.Size = new System.Drawing.Size(134, 26);
            this.bnSanityCheck.TabIndex = 22;
            this.bnSanityCheck.Text = "&Sanity Check";
            this.bnSanityCheck.UseVisualStyleBackColor = true;
            this.bnSanityCheck.Click += new System.EventHandler(this.bnSanityCheck_Click);
            // 
            // FormImportPurchaseOrders
            // 
            this.AcceptButton = this.bnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bnClose;
            this.ClientSize = new System.Drawing.Size(832, 596);
            this.Controls.Add(this.bnSanityCheck);
            this.Controls.Add(this.bnImport);
            this.Controls.Add(this.panelResults);
            this.Controls.Add(this.bnClose);
            this.Controls.Add(this.gbImportFile);
            this.MinimumSize = new System.Drawing.Size(840, 630);
            this.Name = "FormImportPurchaseOrders";
            this.Text = "LifeCheck Purchase Order Importer";
            this.Load += new System.EventHandler(this.FormImportPurchaseOrders_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gbImportFile)).EndInit();
            this.gbImportFile.ResumeLayout(false);
            this.gbImportFile.PerformLayout();
            this.panelResults.ResumeLayout(false);
            this.panelResults.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvResults)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraGroupBox gbImportFile;
        private System.Windows.Forms.Button bnBrowse;
        private System.Windows.Forms.Button bnReadFile;
        private System.Windows.Forms.TextBox tbImportFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Infragistics.Win.Misc.UltraButton bnClose;
        private System.Windows.Forms.Panel panelResults;
        private Infragistics.Win.UltraWinListView.UltraListView lvResults;
        private System.Windows.Forms.Label lblResults;
        private System.Windows.Forms.TextBox tbColumnCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbLineCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button bnImport;
        private System.Windows.Forms.ListBox lbImported;
        private System.Windows.Forms.Button bnSanityCheck;
    }
}
