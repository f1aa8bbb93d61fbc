namespace CALDARIO.LifeCheck
{
    partial class GlobalFoldersPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalFoldersPanel));
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblSqlLastBackup = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel88 = new Infragistics.Win.Misc.UltraLabel();
            this.tbSqlBackupFolder = new System.Windows.Forms.TextBox();
            this.ultraLabel89 = new Infragistics.Win.Misc.UltraLabel();
            this.bnBrowseSqlBackupFolder = new Infragistics.Win.Misc.UltraButton();
            this.label21 = new System.Windows.Forms.Label();
            this.nupBackupDays = new System.Windows.Forms.NumericUpDown();
            this.cbAutoSqlBackup = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tbCustomIconsFolder = new System.Windows.Forms.TextBox();
            this.ultraLabel76 = new Infragistics.Win.Misc.UltraLabel();
            this.bnCustomIconsLocation = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox35 = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbBuildTemplateOutputFolder = new System.Windows.Forms.TextBox();
            this.ultraLabel75 = new Infragistics.Win.Misc.UltraLabel();
            this.bnBuildSheetsOutput = new Infragistics.Win.Misc.UltraButton();
            this.tbBuildSheetFolder = new System.Windows.Forms.TextBox();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.bnBuildSheetsLocation = new Infragistics.Win.Misc.UltraButton();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.ultraLabel71 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox9 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel46 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel58 = new Infragistics.Win.Misc.UltraLabel();
            this.tbDrawingsExtension = new System.Windows.Forms.TextBox();
            this.tbDrawingsRootFolder = new System.Windows.Forms.TextBox();
            this.ultraLabel59 = new Infragistics.Win.Misc.UltraLabel();
            this.bnDrawingsLocation = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox11 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel56 = new Infragistics.Win.Misc.UltraLabel();
            this.tbDocumentRootFolder = new System.Windows.Forms.TextBox();
            this.ultraLabel55 = new Infragistics.Win.Misc.UltraLabel();
            this.bnDocumentslocation = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox25 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel57 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel37 = new Infragistics.Win.Misc.UltraLabel();
            this.tbPartImageExtension = new System.Windows.Forms.TextBox();
            this.tbPartImageLocation = new System.Windows.Forms.TextBox();
            this.ultraLabel54 = new Infragistics.Win.Misc.UltraLabel();
            this.bnPartImageLocation = new Infragistics.Win.Misc.UltraButton();
            this.tbSharedReports = new System.Windows.Forms.TextBox();
            this.ultraLabel53 = new Infragistics.Win.Misc.UltraLabel();
            this.bnSharedReportsBrowse = new Infragistics.Win.Misc.UltraButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.folderBrowserDialogNetwork = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupBackupDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutoSqlBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox35)).BeginInit();
            this.ultraGroupBox35.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox9)).BeginInit();
            this.ultraGroupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox11)).BeginInit();
            this.ultraGroupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox25)).BeginInit();
            this.ultraGroupBox25.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblSqlLastBackup);
            this.groupBox1.Controls.Add(this.ultraLabel88);
            this.groupBox1.Controls.Add(this.tbSqlBackupFolder);
            this.groupBox1.Controls.Add(this.ultraLabel89);
            this.groupBox1.Controls.Add(this.bnBrowseSqlBackupFolder);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.nupBackupDays);
            this.groupBox1.Controls.Add(this.cbAutoSqlBackup);
            this.groupBox1.Location = new System.Drawing.Point(17, 464);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(767, 127);
            this.groupBox1.TabIndex = 84;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "SQL Database Backup";
            // 
            // lblSqlLastBackup
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.lblSqlLastBackup.Appearance = appearance1;
            this.lblSqlLastBackup.AutoSize = true;
            this.lblSqlLastBackup.Location = new System.Drawing.Point(448, 90);
            this.lblSqlLastBackup.Name = "lblSqlLastBackup";
            this.lblSqlLastBackup.Size = new System.Drawing.Size(131, 14);
            this.lblSqlLastBackup.TabIndex = 7;
            this.lblSqlLastBackup.Text = "Last Backed up on Never";
            // 
            // ultraLabel88
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel88.Appearance = appearance2;
            this.ultraLabel88.AutoSize = true;
            this.ultraLabel88.Location = new System.Drawing.Point(13, 60);
            this.ultraLabel88.Name = "ultraLabel88";
            this.ultraLabel88.Size = new System.Drawing.Size(728, 14);
            this.ultraLabel88.TabIndex = 3;
            this.ultraLabel88.Text = "This is the folder into which database backups will be created.  Please note that this is a folder on the Database Server and NOT on the local PC!";
            // 
            // tbSqlBackupFolder
            // 
            this.tbSqlBackupFolder.Location = new System.Drawing.Point(107, 87);
            this.tbSqlBackupFolder.Name = "tbSqlBackupFolder";
            this.tbSqlBackupFolder.Size = new System.Drawing.Size(272, 20);
            this.tbSqlBackupFolder.TabIndex = 5;
            this.tbSqlBackupFolder.TextChanged += new System.EventHandler(this.GlobalFolderSettings_Changed);
            // 
            // ultraLabel89
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel89.Appearance = appearance3;
            this.ultraLabel89.AutoSize = true;
            this.ultraLabel89.Location = new System.Drawing.Point(18, 90);
            this.ultraLabel89.Name = "ultraLabel89";
            this.ultraLabel89.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel89.TabIndex = 4;
            this.ultraLabel89.Text = "Backup Folder :";
            // 
            // bnBrowseSqlBackupFolder
            // 
            this.bnBrowseSqlBackupFolder.Location = new System.Drawing.Point(385, 87);
            this.bnBrowseSqlBackupFolder.Name = "bnBrowseSqlBackupFolder";
            this.bnBrowseSqlBackupFolder.Size = new System.Drawing.Size(25, 20);
            this.bnBrowseSqlBackupFolder.TabIndex = 6;
            this.bnBrowseSqlBackupFolder.Text = "...";
            this.bnBrowseSqlBackupFolder.Click += new System.EventHandler(this.bnBrowseSqlBackupFolder_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Location = new System.Drawing.Point(348, 31);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(31, 13);
            this.label21.TabIndex = 2;
            this.label21.Text = "Days";
            // 
            // nupBackupDays
            // 
            this.nupBackupDays.Enabled = false;
            this.nupBackupDays.Location = new System.Drawing.Point(278, 29);
            this.nupBackupDays.Name = "nupBackupDays";
            this.nupBackupDays.Size = new System.Drawing.Size(55, 20);
            this.nupBackupDays.TabIndex = 1;
            this.nupBackupDays.ValueChanged += new System.EventHandler(this.GlobalFolderSettings_Changed);
            // 
            // cbAutoSqlBackup
            // 
            this.cbAutoSqlBackup.Location = new System.Drawing.Point(15, 28);
            this.cbAutoSqlBackup.Name = "cbAutoSqlBackup";
            this.cbAutoSqlBackup.Size = new System.Drawing.Size(257, 20);
            this.cbAutoSqlBackup.TabIndex = 0;
            this.cbAutoSqlBackup.Text = "Perform an Automatic Database Backup every";
            this.cbAutoSqlBackup.CheckedChanged += new System.EventHandler(this.cbAutoSqlBackup_CheckedChanged);
            // 
            // tbCustomIconsFolder
            // 
            this.tbCustomIconsFolder.Location = new System.Drawing.Point(395, 90);
            this.tbCustomIconsFolder.Name = "tbCustomIconsFolder";
            this.tbCustomIconsFolder.Size = new System.Drawing.Size(327, 20);
            this.tbCustomIconsFolder.TabIndex = 1;
            this.tbCustomIconsFolder.TextChanged += new System.EventHandler(this.GlobalFolderSettings_Changed);
            // 
            // ultraLabel76
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel76.Appearance = appearance4;
            this.ultraLabel76.AutoSize = true;
            this.ultraLabel76.Location = new System.Drawing.Point(395, 70);
            this.ultraLabel76.Name = "ultraLabel76";
            this.ultraLabel76.Size = new System.Drawing.Size(132, 14);
            this.ultraLabel76.TabIndex = 0;
            this.ultraLabel76.Text = "Custom Part Icons Folder";
            // 
            // bnCustomIconsLocation
            // 
            this.bnCustomIconsLocation.Location = new System.Drawing.Point(728, 90);
            this.bnCustomIconsLocation.Name = "bnCustomIconsLocation";
            this.bnCustomIconsLocation.Size = new System.Drawing.Size(25, 20);
            this.bnCustomIconsLocation.TabIndex = 2;
            this.bnCustomIconsLocation.Text = "...";
            this.bnCustomIconsLocation.Click += new System.EventHandler(this.bnCustomIconsLocation_Click);
            // 
            // ultraGroupBox35
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox35.Appearance = appearance5;
            appearance6.BorderColor = System.Drawing.Color.FromArgb(180, 198, 214);
            this.ultraGroupBox35.ContentAreaAppearance = appearance6;
            this.ultraGroupBox35.Controls.Add(this.tbBuildTemplateOutputFolder);
            this.ultraGroupBox35.Controls.Add(this.ultraLabel75);
            this.ultraGroupBox35.Controls.Add(this.bnBuildSheetsOutput);
            this.ultraGroupBox35.Controls.Add(this.tbBuildSheetFolder);
            this.ultraGroupBox35.Controls.Add(this.ultraLabel16);
            this.ultraGroupBox35.Controls.Add(this.bnBuildSheetsLocation);
            this.ultraGroupBox35.Controls.Add(this.label15);
            this.ultraGroupBox35.Controls.Add(this.comboBox1);
            this.ultraGroupBox35.Controls.Add(this.label16);
            this.ultraGroupBox35.Location = new System.Drawing.Point(406, 279);
            this.ultraGroupBox35.Name = "ultraGroupBox35";
            this.ultraGroupBox35.Size = new System.Drawing.Size(378, 90);
            this.ultraGroupBox35.TabIndex = 82;
            this.ultraGroupBox35.Text = "Build Templates";
            // 
            // tbBuildTemplateOutputFolder
            // 
            this.tbBuildTemplateOutputFolder.Location = new System.Drawing.Point(101, 51);
            this.tbBuildTemplateOutputFolder.Name = "tbBuildTemplateOutputFolder";
            this.tbBuildTemplateOutputFolder.Size = new System.Drawing.Size(226, 20);
            this.tbBuildTemplateOutputFolder.TabIndex = 4;
            this.tbBuildTemplateOutputFolder.TextChanged += new System.EventHandler(this.GlobalFolderSettings_Changed);
            // 
            // ultraLabel75
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel75.Appearance = appearance7;
            this.ultraLabel75.AutoSize = true;
            this.ultraLabel75.Location = new System.Drawing.Point(21, 59);
            this.ultraLabel75.Name = "ultraLabel75";
            this.ultraLabel75.Size = new System.Drawing.Size(44, 14);
            this.ultraLabel75.TabIndex = 3;
            this.ultraLabel75.Text = "Output :";
            // 
            // bnBuildSheetsOutput
            // 
            this.bnBuildSheetsOutput.Location = new System.Drawing.Point(333, 49);
            this.bnBuildSheetsOutput.Name = "bnBuildSheetsOutput";
            this.bnBuildSheetsOutput.Size = new System.Drawing.Size(25, 20);
            this.bnBuildSheetsOutput.TabIndex = 5;
            this.bnBuildSheetsOutput.Text = "...";
            this.bnBuildSheetsOutput.Click += new System.EventHandler(this.bnBuildSheetsOutput_Click);
            // 
            // tbBuildSheetFolder
            // 
            this.tbBuildSheetFolder.Location = new System.Drawing.Point(101, 25);
            this.tbBuildSheetFolder.Name = "tbBuildSheetFolder";
            this.tbBuildSheetFolder.Size = new System.Drawing.Size(226, 20);
            this.tbBuildSheetFolder.TabIndex = 1;
            this.tbBuildSheetFolder.TextChanged += new System.EventHandler(this.GlobalFolderSettings_Changed);
            // 
            // ultraLabel16
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel16.Appearance = appearance8;
            this.ultraLabel16.AutoSize = true;
            this.ultraLabel16.Location = new System.Drawing.Point(15, 28);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(63, 14);
            this.ultraLabel16.TabIndex = 0;
            this.ultraLabel16.Text = "Templates :";
            // 
            // bnBuildSheetsLocation
            // 
            this.bnBuildSheetsLocation.Location = new System.Drawing.Point(333, 25);
            this.bnBuildSheetsLocation.Name = "bnBuildSheetsLocation";
            this.bnBuildSheetsLocation.Size = new System.Drawing.Size(25, 20);
            this.bnBuildSheetsLocation.TabIndex = 2;
            this.bnBuildSheetsLocation.Text = "...";
            this.bnBuildSheetsLocation.Click += new System.EventHandler(this.bnBuildSheetsLocation_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(396, 343);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(62, 13);
            this.label15.TabIndex = 20;
            this.label15.Text = "BoM Units :";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "Kilometers",
            "Miles"});
            this.comboBox1.Location = new System.Drawing.Point(469, 340);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(100, 21);
            this.comboBox1.TabIndex = 19;
            this.comboBox1.Text = "Kilometers";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(339, 289);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(366, 48);
            this.label16.TabIndex = 6;
            this.label16.Text = "Define the units of measurement used within the BoM.  If these units do not match those used within LifeCheck, all distances will be converted as the BoM is reconciled with the LifeCheck database.";
            // 
            // ultraLabel71
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.Image = global::CALDARIO.LifeCheck.Properties.Resources.global_folders_48;
            appearance9.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance9.TextHAlignAsString = "Center";
            appearance9.TextVAlignAsString = "Middle";
            this.ultraLabel71.Appearance = appearance9;
            this.ultraLabel71.AutoSize = true;
            this.ultraLabel71.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel71.ImageSize = new System.Drawing.Size(48, 48);
            this.ultraLabel71.Location = new System.Drawing.Point(17, 5);
            this.ultraLabel71.Name = "ultraLabel71";
            this.ultraLabel71.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel71.Size = new System.Drawing.Size(210, 48);
            this.ultraLabel71.TabIndex = 0;
            this.ultraLabel71.Text = "Global Folders";
            // 
            // ultraGroupBox9
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox9.Appearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.FromArgb(180, 198, 214);
            this.ultraGroupBox9.ContentAreaAppearance = appearance11;
            this.ultraGroupBox9.Controls.Add(this.ultraLabel46);
            this.ultraGroupBox9.Controls.Add(this.ultraLabel58);
            this.ultraGroupBox9.Controls.Add(this.tbDrawingsExtension);
            this.ultraGroupBox9.Controls.Add(this.tbDrawingsRootFolder);
            this.ultraGroupBox9.Controls.Add(this.ultraLabel59);
            this.ultraGroupBox9.Controls.Add(this.bnDrawingsLocation);
            this.ultraGroupBox9.Location = new System.Drawing.Point(406, 129);
            this.ultraGroupBox9.Name = "ultraGroupBox9";
            this.ultraGroupBox9.Size = new System.Drawing.Size(378, 132);
            this.ultraGroupBox9.TabIndex = 81;
            this.ultraGroupBox9.Text = "Technical Drawings";
            // 
            // ultraLabel46
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel46.Appearance = appearance12;
            this.ultraLabel46.Location = new System.Drawing.Point(15, 24);
            this.ultraLabel46.Name = "ultraLabel46";
            this.ultraLabel46.Size = new System.Drawing.Size(343, 51);
            this.ultraLabel46.TabIndex = 0;
            this.ultraLabel46.Text = "By Setting a root folder for Technical Drawings, LifeCheck can automatically look for a document in the specified folder beginning with the Part Number and ending with the specified file extension.";
            // 
            // ultraLabel58
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel58.Appearance = appearance13;
            this.ultraLabel58.AutoSize = true;
            this.ultraLabel58.Location = new System.Drawing.Point(22, 106);
            this.ultraLabel58.Name = "ultraLabel58";
            this.ultraLabel58.Size = new System.Drawing.Size(99, 14);
            this.ultraLabel58.TabIndex = 4;
            this.ultraLabel58.Text = "Default Extension :";
            // 
            // tbDrawingsExtension
            // 
            this.tbDrawingsExtension.Location = new System.Drawing.Point(146, 102);
            this.tbDrawingsExtension.Name = "tbDrawingsExtension";
            this.tbDrawingsExtension.Size = new System.Drawing.Size(54, 20);
            this.tbDrawingsExtension.TabIndex = 5;
            this.tbDrawingsExtension.TextChanged += new System.EventHandler(this.GlobalFolderSettings_Changed);
            // 
            // tbDrawingsRootFolder
            // 
            this.tbDrawingsRootFolder.Location = new System.Drawing.Point(101, 76);
            this.tbDrawingsRootFolder.Name = "tbDrawingsRootFolder";
            this.tbDrawingsRootFolder.Size = new System.Drawing.Size(226, 20);
            this.tbDrawingsRootFolder.TabIndex = 2;
            this.tbDrawingsRootFolder.TextChanged += new System.EventHandler(this.GlobalFolderSettings_Changed);
            // 
            // ultraLabel59
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel59.Appearance = appearance14;
            this.ultraLabel59.AutoSize = true;
            this.ultraLabel59.Location = new System.Drawing.Point(22, 82);
            this.ultraLabel59.Name = "ultraLabel59";
            this.ultraLabel59.Size = new System.Drawing.Size(43, 14);
            this.ultraLabel59.TabIndex = 1;
            this.ultraLabel59.Text = "Folder : ";
            // 
            // bnDrawingsLocation
            // 
            this.bnDrawingsLocation.Location = new System.Drawing.Point(333, 77);
            this.bnDrawingsLocation.Name = "bnDrawingsLocation";
            this.bnDrawingsLocation.Size = new System.Drawing.Size(25, 20);
            this.bnDrawingsLocation.TabIndex = 3;
            this.bnDrawingsLocation.Text = "...";
            this.bnDrawingsLocation.Click += new System.EventHandler(this.bnDrawingsLocation_Click);
            // 
            // ultraGroupBox11
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox11.Appearance = appearance15;
            appearance16.BorderColor = System.Drawing.Color.FromArgb(180, 198, 214);
            this.ultraGroupBox11.ContentAreaAppearance = appearance16;
            this.ultraGroupBox11.Controls.Add(this.ultraLabel56);
            this.ultraGroupBox11.Controls.Add(this.tbDocumentRootFolder);
            this.ultraGroupBox11.Controls.Add(this.ultraLabel55);
            this.ultraGroupBox11.Controls.Add(this.bnDocumentslocation);
            this.ultraGroupBox11.Location = new System.Drawing.Point(17, 129);
            this.ultraGroupBox11.Name = "ultraGroupBox11";
            this.ultraGroupBox11.Size = new System.Drawing.Size(367, 132);
            this.ultraGroupBox11.TabIndex = 78;
            this.ultraGroupBox11.Text = "Documents";
            // 
            // ultraLabel56
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel56.Appearance = appearance17;
            this.ultraLabel56.Location = new System.Drawing.Point(15, 22);
            this.ultraLabel56.Name = "ultraLabel56";
            this.ultraLabel56.Size = new System.Drawing.Size(343, 56);
            this.ultraLabel56.TabIndex = 0;
            this.ultraLabel56.Text = resources.GetString("ultraLabel56.Text");
            // 
            // tbDocumentRootFolder
            // 
            this.tbDocumentRootFolder.Location = new System.Drawing.Point(101, 89);
            this.tbDocumentRootFolder.Name = "tbDocumentRootFolder";
            this.tbDocumentRootFolder.Size = new System.Drawing.Size(226, 20);
            this.tbDocumentRootFolder.TabIndex = 2;
            this.tbDocumentRootFolder.TextChanged += new System.EventHandler(this.GlobalFolderSettings_Changed);
            // 
            // ultraLabel55
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel55.Appearance = appearance18;
            this.ultraLabel55.AutoSize = true;
            this.ultraLabel55.Location = new System.Drawing.Point(22, 92);
            this.ultraLabel55.Name = "ultraLabel55";
            this.ultraLabel55.Size = new System.Drawing.Size(69, 14);
            this.ultraLabel55.TabIndex = 1;
            this.ultraLabel55.Text = "Root Folder :";
            // 
            // bnDocumentslocation
            // 
            this.bnDocumentslocation.Location = new System.Drawing.Point(333, 89);
            this.bnDocumentslocation.Name = "bnDocumentslocation";
            this.bnDocumentslocation.Size = new System.Drawing.Size(25, 20);
            this.bnDocumentslocation.TabIndex = 3;
            this.bnDocumentslocation.Text = "...";
            this.bnDocumentslocation.Click += new System.EventHandler(this.bnDocumentsRootFolderLocation_Click);
            // 
            // ultraGroupBox25
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox25.Appearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.FromArgb(180, 198, 214);
            this.ultraGroupBox25.ContentAreaAppearance = appearance20;
            this.ultraGroupBox25.Controls.Add(this.ultraLabel57);
            this.ultraGroupBox25.Controls.Add(this.ultraLabel37);
            this.ultraGroupBox25.Controls.Add(this.tbPartImageExtension);
            this.ultraGroupBox25.Controls.Add(this.tbPartImageLocation);
            this.ultraGroupBox25.Controls.Add(this.ultraLabel54);
            this.ultraGroupBox25.Controls.Add(this.bnPartImageLocation);
            this.ultraGroupBox25.Location = new System.Drawing.Point(17, 279);
            this.ultraGroupBox25.Name = "ultraGroupBox25";
            this.ultraGroupBox25.Size = new System.Drawing.Size(367, 166);
            this.ultraGroupBox25.TabIndex = 79;
            this.ultraGroupBox25.Text = "Part Images";
            // 
            // ultraLabel57
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel57.Appearance = appearance21;
            this.ultraLabel57.Location = new System.Drawing.Point(15, 29);
            this.ultraLabel57.Name = "ultraLabel57";
            this.ultraLabel57.Size = new System.Drawing.Size(343, 51);
            this.ultraLabel57.TabIndex = 0;
            this.ultraLabel57.Text = resources.GetString("ultraLabel57.Text");
            // 
            // ultraLabel37
            // 
            appearance22.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel37.Appearance = appearance22;
            this.ultraLabel37.AutoSize = true;
            this.ultraLabel37.Location = new System.Drawing.Point(22, 127);
            this.ultraLabel37.Name = "ultraLabel37";
            this.ultraLabel37.Size = new System.Drawing.Size(99, 14);
            this.ultraLabel37.TabIndex = 4;
            this.ultraLabel37.Text = "Default Extension :";
            // 
            // tbPartImageExtension
            // 
            this.tbPartImageExtension.Location = new System.Drawing.Point(136, 124);
            this.tbPartImageExtension.Name = "tbPartImageExtension";
            this.tbPartImageExtension.Size = new System.Drawing.Size(54, 20);
            this.tbPartImageExtension.TabIndex = 5;
            this.tbPartImageExtension.TextChanged += new System.EventHandler(this.GlobalFolderSettings_Changed);
            // 
            // tbPartImageLocation
            // 
            this.tbPartImageLocation.Location = new System.Drawing.Point(101, 98);
            this.tbPartImageLocation.Name = "tbPartImageLocation";
            this.tbPartImageLocation.Size = new System.Drawing.Size(226, 20);
            this.tbPartImageLocation.TabIndex = 2;
            this.tbPartImageLocation.TextChanged += new System.EventHandler(this.GlobalFolderSettings_Changed);
            // 
            // ultraLabel54
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel54.Appearance = appearance23;
            this.ultraLabel54.AutoSize = true;
            this.ultraLabel54.Location = new System.Drawing.Point(22, 101);
            this.ultraLabel54.Name = "ultraLabel54";
            this.ultraLabel54.Size = new System.Drawing.Size(43, 14);
            this.ultraLabel54.TabIndex = 1;
            this.ultraLabel54.Text = "Folder : ";
            // 
            // bnPartImageLocation
            // 
            this.bnPartImageLocation.Location = new System.Drawing.Point(333, 98);
            this.bnPartImageLocation.Name = "bnPartImageLocation";
            this.bnPartImageLocation.Size = new System.Drawing.Size(25, 20);
            this.bnPartImageLocation.TabIndex = 3;
            this.bnPartImageLocation.Text = "...";
            this.bnPartImageLocation.Click += new System.EventHandler(this.bnPartImageLocation_Click);
            // 
            // tbSharedReports
            // 
            this.tbSharedReports.Location = new System.Drawing.Point(21, 90);
            this.tbSharedReports.Name = "tbSharedReports";
            this.tbSharedReports.Size = new System.Drawing.Size(287, 20);
            this.tbSharedReports.TabIndex = 1;
            this.tbSharedReports.TextChanged += new System.EventHandler(this.GlobalFolderSettings_Changed);
            // 
            // ultraLabel53
            // 
            appearance24.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel53.Appearance = appearance24;
            this.ultraLabel53.AutoSize = true;
            this.ultraLabel53.Location = new System.Drawing.Point(18, 70);
            this.ultraLabel53.Name = "ultraLabel53";
            this.ultraLabel53.Size = new System.Drawing.Size(119, 14);
            this.ultraLabel53.TabIndex = 0;
            this.ultraLabel53.Text = "Shared Reports Folder";
            // 
            // bnSharedReportsBrowse
            // 
            this.bnSharedReportsBrowse.Location = new System.Drawing.Point(314, 90);
            this.bnSharedReportsBrowse.Name = "bnSharedReportsBrowse";
            this.bnSharedReportsBrowse.Size = new System.Drawing.Size(25, 20);
            this.bnSharedReportsBrowse.TabIndex = 2;
            this.bnSharedReportsBrowse.Text = "...";
            this.bnSharedReportsBrowse.Click += new System.EventHandler(this.bnSharedReportsBrowse_Click);
            // 
            // GlobalFoldersPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbCustomIconsFolder);
            this.Controls.Add(this.ultraLabel76);
            this.Controls.Add(this.tbSharedReports);
            this.Controls.Add(this.bnCustomIconsLocation);
            this.Controls.Add(this.ultraLabel53);
            this.Controls.Add(this.ultraLabel71);
            this.Controls.Add(this.bnSharedReportsBrowse);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ultraGroupBox35);
            this.Controls.Add(this.ultraGroupBox9);
            this.Controls.Add(this.ultraGroupBox11);
            this.Controls.Add(this.ultraGroupBox25);
            this.MinimumSize = new System.Drawing.Size(850, 600);
            this.Name = "GlobalFoldersPanel";
            this.Size = new System.Drawing.Size(850, 600);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupBackupDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutoSqlBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox35)).EndInit();
            this.ultraGroupBox35.ResumeLayout(false);
            this.ultraGroupBox35.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox9)).EndInit();
            this.ultraGroupBox9.ResumeLayout(false);
            this.ultraGroupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox11)).EndInit();
            this.ultraGroupBox11.ResumeLayout(false);
            this.ultraGroupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox25)).EndInit();
            this.ultraGroupBox25.ResumeLayout(false);
            this.ultraGroupBox25.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private Infragistics.Win.Misc.UltraLabel lblSqlLastBackup;
        private Infragistics.Win.Misc.UltraLabel ultraLabel88;
        private System.Windows.Forms.TextBox tbSqlBackupFolder;
        private Infragistics.Win.Misc.UltraLabel ultraLabel89;
        private Infragistics.Win.Misc.UltraButton bnBrowseSqlBackupFolder;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.NumericUpDown nupBackupDays;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAutoSqlBackup;
        private System.Windows.Forms.TextBox tbCustomIconsFolder;
        private Infragistics.Win.Misc.UltraLabel ultraLabel76;
        private Infragistics.Win.Misc.UltraButton bnCustomIconsLocation;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox35;
        private System.Windows.Forms.TextBox tbBuildTemplateOutputFolder;
        private Infragistics.Win.Misc.UltraLabel ultraLabel75;
        private Infragistics.Win.Misc.UltraButton bnBuildSheetsOutput;
        private System.Windows.Forms.TextBox tbBuildSheetFolder;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraButton bnBuildSheetsLocation;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label16;
        private Infragistics.Win.Misc.UltraLabel ultraLabel71;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel46;
        private Infragistics.Win.Misc.UltraLabel ultraLabel58;
        private System.Windows.Forms.TextBox tbDrawingsExtension;
        private System.Windows.Forms.TextBox tbDrawingsRootFolder;
        private Infragistics.Win.Misc.UltraLabel ultraLabel59;
        private Infragistics.Win.Misc.UltraButton bnDrawingsLocation;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel56;
        private System.Windows.Forms.TextBox tbDocumentRootFolder;
        private Infragistics.Win.Misc.UltraLabel ultraLabel55;
        private Infragistics.Win.Misc.UltraButton bnDocumentslocation;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox25;
        private Infragistics.Win.Misc.UltraLabel ultraLabel57;
        private Infragistics.Win.Misc.UltraLabel ultraLabel37;
        private System.Windows.Forms.TextBox tbPartImageExtension;
        private System.Windows.Forms.TextBox tbPartImageLocation;
        private Infragistics.Win.Misc.UltraLabel ultraLabel54;
        private Infragistics.Win.Misc.UltraButton bnPartImageLocation;
        private System.Windows.Forms.TextBox tbSharedReports;
        private Infragistics.Win.Misc.UltraLabel ultraLabel53;
        private Infragistics.Win.Misc.UltraButton bnSharedReportsBrowse;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogNetwork;
    }
}
