namespace CALDARIO.LifeCheck.Forms.Admin
{
    partial class FormServiceControl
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

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Description");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormServiceControl));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelLogonCredentials = new System.Windows.Forms.Panel();
            this.panelRunSystemAs = new System.Windows.Forms.Panel();
            this.tbConfirmPassword = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.tbUsername = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbLocalSystem = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.bnStart = new System.Windows.Forms.Button();
            this.bnViewLog = new System.Windows.Forms.Button();
            this.bnRemove = new System.Windows.Forms.Button();
            this.bnStop = new System.Windows.Forms.Button();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lblImportErrorCount = new System.Windows.Forms.Label();
            this.lblImportErrorDate = new System.Windows.Forms.Label();
            this.lblImportErrors = new System.Windows.Forms.Label();
            this.bnImportErrors = new System.Windows.Forms.Button();
            this.bnImportLogs = new System.Windows.Forms.Button();
            this.tbImportLogEmail = new System.Windows.Forms.TextBox();
            this.comboImportDepartment = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbEmailImportLogs = new System.Windows.Forms.CheckBox();
            this.tbImportRootFolder = new System.Windows.Forms.TextBox();
            this.cbCreateNewParts = new System.Windows.Forms.CheckBox();
            this.ultraLabel90 = new Infragistics.Win.Misc.UltraLabel();
            this.cbUpdateExistingParts = new System.Windows.Forms.CheckBox();
            this.bnBrowseDataImportFolder = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.comboImportLocation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.nupImportInterval = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel69 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.bnEditReport = new Infragistics.Win.Misc.UltraButton();
            this.lvReports = new Infragistics.Win.UltraWinListView.UltraListView();
            this.label6 = new System.Windows.Forms.Label();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.pbServiceStatus = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnCheckStatus = new System.Windows.Forms.Button();
            this.ultraTabPageControl1.SuspendLayout();
            this.panelLogonCredentials.SuspendLayout();
            this.panelRunSystemAs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbLocalSystem)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboImportDepartment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboImportLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupImportInterval)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.bnCheckStatus);
            this.ultraTabPageControl1.Controls.Add(this.panelLogonCredentials);
            this.ultraTabPageControl1.Controls.Add(this.bnStart);
            this.ultraTabPageControl1.Controls.Add(this.bnViewLog);
            this.ultraTabPageControl1.Controls.Add(this.bnRemove);
            this.ultraTabPageControl1.Controls.Add(this.bnStop);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(609, 434);
            // 
            // panelLogonCredentials
            // 
            this.panelLogonCredentials.BackColor = System.Drawing.Color.Transparent;
            this.panelLogonCredentials.Controls.Add(this.panelRunSystemAs);
            this.panelLogonCredentials.Controls.Add(this.cbLocalSystem);
            this.panelLogonCredentials.Location = new System.Drawing.Point(10, 21);
            this.panelLogonCredentials.Name = "panelLogonCredentials";
            this.panelLogonCredentials.Size = new System.Drawing.Size(332, 140);
            this.panelLogonCredentials.TabIndex = 58;
            // 
            // panelRunSystemAs
            // 
            this.panelRunSystemAs.Controls.Add(this.tbConfirmPassword);
            this.panelRunSystemAs.Controls.Add(this.label5);
            this.panelRunSystemAs.Controls.Add(this.tbPassword);
            this.panelRunSystemAs.Controls.Add(this.tbUsername);
            this.panelRunSystemAs.Controls.Add(this.label2);
            this.panelRunSystemAs.Controls.Add(this.label1);
            this.panelRunSystemAs.Enabled = false;
            this.panelRunSystemAs.Location = new System.Drawing.Point(21, 29);
            this.panelRunSystemAs.Name = "panelRunSystemAs";
            this.panelRunSystemAs.Size = new System.Drawing.Size(311, 105);
            this.panelRunSystemAs.TabIndex = 3;
            // 
            // tbConfirmPassword
            // 
            this.tbConfirmPassword.Location = new System.Drawing.Point(120, 76);
            this.tbConfirmPassword.Name = "tbConfirmPassword";
            this.tbConfirmPassword.PasswordChar = '*';
            this.tbConfirmPassword.Size = new System.Drawing.Size(187, 20);
            this.tbConfirmPassword.TabIndex = 4;
            this.tbConfirmPassword.UseSystemPasswordChar = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 79);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Confirm Password:";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(120, 46);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(187, 20);
            this.tbPassword.TabIndex = 3;
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // tbUsername
            // 
            this.tbUsername.Location = new System.Drawing.Point(120, 15);
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Size = new System.Drawing.Size(187, 20);
            this.tbUsername.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Password:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Username:";
            // 
            // cbLocalSystem
            // 
            this.cbLocalSystem.Checked = true;
            this.cbLocalSystem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLocalSystem.Location = new System.Drawing.Point(3, 3);
            this.cbLocalSystem.Name = "cbLocalSystem";
            this.cbLocalSystem.Size = new System.Drawing.Size(140, 20);
            this.cbLocalSystem.TabIndex = 2;
            this.cbLocalSystem.Text = "Run As Local System";
            this.cbLocalSystem.CheckedChanged += new System.EventHandler(this.cbLocalSystem_CheckedChanged_1);
            // 
            // bnStart
            // 
            this.bnStart.Location = new System.Drawing.Point(358, 24);
            this.bnStart.Name = "bnStart";
            this.bnStart.Size = new System.Drawing.Size(87, 23);
            this.bnStart.TabIndex = 59;
            this.bnStart.Text = "&Start";
            this.bnStart.UseVisualStyleBackColor = true;
            this.bnStart.Click += new System.EventHandler(this.bnStart_Click);
            // 
            // bnViewLog
            // 
            this.bnViewLog.Location = new System.Drawing.Point(358, 123);
            this.bnViewLog.Name = "bnViewLog";
            this.bnViewLog.Size = new System.Drawing.Size(87, 23);
            this.bnViewLog.TabIndex = 62;
            this.bnViewLog.Text = "&View Log";
            this.bnViewLog.UseVisualStyleBackColor = true;
            this.bnViewLog.Click += new System.EventHandler(this.bnViewLog_Click);
            // 
            // bnRemove
            // 
            this.bnRemove.Location = new System.Drawing.Point(358, 90);
            this.bnRemove.Name = "bnRemove";
            this.bnRemove.Size = new System.Drawing.Size(87, 23);
            this.bnRemove.TabIndex = 61;
            this.bnRemove.Text = "&Remove";
            this.bnRemove.UseVisualStyleBackColor = true;
            this.bnRemove.Click += new System.EventHandler(this.bnRemove_Click);
            // 
            // bnStop
            // 
            this.bnStop.Location = new System.Drawing.Point(358, 57);
            this.bnStop.Name = "bnStop";
            this.bnStop.Size = new System.Drawing.Size(87, 23);
            this.bnStop.TabIndex = 60;
            this.bnStop.Text = "S&top";
            this.bnStop.UseVisualStyleBackColor = true;
            this.bnStop.Click += new System.EventHandler(this.bnStop_Click);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraPanel1);
            this.ultraTabPageControl2.Controls.Add(this.bnImportLogs);
            this.ultraTabPageControl2.Controls.Add(this.tbImportLogEmail);
            this.ultraTabPageControl2.Controls.Add(this.comboImportDepartment);
            this.ultraTabPageControl2.Controls.Add(this.cbEmailImportLogs);
            this.ultraTabPageControl2.Controls.Add(this.tbImportRootFolder);
            this.ultraTabPageControl2.Controls.Add(this.cbCreateNewParts);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel90);
            this.ultraTabPageControl2.Controls.Add(this.cbUpdateExistingParts);
            this.ultraTabPageControl2.Controls.Add(this.bnBrowseDataImportFolder);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel2);
            this.ultraTabPageControl2.Controls.Add(this.comboImportLocation);
            this.ultraTabPageControl2.Controls.Add(this.nupImportInterval);
            this.ultraTabPageControl2.Controls.Add(this.label3);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel69);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(609, 434);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lblImportErrorCount);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblImportErrorDate);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblImportErrors);
            this.ultraPanel1.ClientArea.Controls.Add(this.bnImportErrors);
            this.ultraPanel1.Location = new System.Drawing.Point(151, 269);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(243, 152);
            this.ultraPanel1.TabIndex = 75;
            // 
            // lblImportErrorCount
            // 
            this.lblImportErrorCount.AutoSize = true;
            this.lblImportErrorCount.BackColor = System.Drawing.Color.Transparent;
            this.lblImportErrorCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImportErrorCount.ForeColor = System.Drawing.Color.Red;
            this.lblImportErrorCount.Location = new System.Drawing.Point(94, 40);
            this.lblImportErrorCount.Name = "lblImportErrorCount";
            this.lblImportErrorCount.Size = new System.Drawing.Size(27, 29);
            this.lblImportErrorCount.TabIndex = 73;
            this.lblImportErrorCount.Text = "1";
            // 
            // lblImportErrorDate
            // 
            this.lblImportErrorDate.AutoSize = true;
            this.lblImportErrorDate.BackColor = System.Drawing.Color.Transparent;
            this.lblImportErrorDate.Location = new System.Drawing.Point(11, 83);
            this.lblImportErrorDate.Name = "lblImportErrorDate";
            this.lblImportErrorDate.Size = new System.Drawing.Size(217, 13);
            this.lblImportErrorDate.TabIndex = 74;
            this.lblImportErrorDate.Text = "Last Error File Created 01/01/2020 11:20:11";
            // 
            // lblImportErrors
            // 
            this.lblImportErrors.AutoSize = true;
            this.lblImportErrors.BackColor = System.Drawing.Color.Transparent;
            this.lblImportErrors.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImportErrors.Location = new System.Drawing.Point(49, 9);
            this.lblImportErrors.Name = "lblImportErrors";
            this.lblImportErrors.Size = new System.Drawing.Size(126, 16);
            this.lblImportErrors.TabIndex = 71;
            this.lblImportErrors.Text = "Import Error Files";
            // 
            // bnImportErrors
            // 
            this.bnImportErrors.Enabled = false;
            this.bnImportErrors.Location = new System.Drawing.Point(75, 112);
            this.bnImportErrors.Name = "bnImportErrors";
            this.bnImportErrors.Size = new System.Drawing.Size(84, 28);
            this.bnImportErrors.TabIndex = 72;
            this.bnImportErrors.Text = "View Errors";
            this.bnImportErrors.UseVisualStyleBackColor = true;
            this.bnImportErrors.Click += new System.EventHandler(this.bnImportErrors_Click);
            // 
            // bnImportLogs
            // 
            this.bnImportLogs.Enabled = false;
            this.bnImportLogs.Location = new System.Drawing.Point(509, 37);
            this.bnImportLogs.Name = "bnImportLogs";
            this.bnImportLogs.Size = new System.Drawing.Size(84, 23);
            this.bnImportLogs.TabIndex = 70;
            this.bnImportLogs.Text = "Logs";
            this.bnImportLogs.UseVisualStyleBackColor = true;
            this.bnImportLogs.Click += new System.EventHandler(this.bnImportLogs_Click);
            // 
            // tbImportLogEmail
            // 
            this.tbImportLogEmail.Enabled = false;
            this.tbImportLogEmail.Location = new System.Drawing.Point(44, 230);
            this.tbImportLogEmail.Name = "tbImportLogEmail";
            this.tbImportLogEmail.Size = new System.Drawing.Size(484, 20);
            this.tbImportLogEmail.TabIndex = 69;
            // 
            // comboImportDepartment
            // 
            this.comboImportDepartment.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboImportDepartment.Location = new System.Drawing.Point(13, 168);
            this.comboImportDepartment.Name = "comboImportDepartment";
            this.comboImportDepartment.Size = new System.Drawing.Size(235, 21);
            this.comboImportDepartment.TabIndex = 59;
            this.comboImportDepartment.ValueChanged += new System.EventHandler(this.comboImportDepartment_ValueChanged);
            // 
            // cbEmailImportLogs
            // 
            this.cbEmailImportLogs.AutoSize = true;
            this.cbEmailImportLogs.BackColor = System.Drawing.Color.Transparent;
            this.cbEmailImportLogs.Location = new System.Drawing.Point(13, 207);
            this.cbEmailImportLogs.Name = "cbEmailImportLogs";
            this.cbEmailImportLogs.Size = new System.Drawing.Size(157, 17);
            this.cbEmailImportLogs.TabIndex = 68;
            this.cbEmailImportLogs.Text = "Email the Import File Log To";
            this.cbEmailImportLogs.UseVisualStyleBackColor = false;
            this.cbEmailImportLogs.CheckedChanged += new System.EventHandler(this.cbEmailImportLogs_CheckedChanged);
            // 
            // tbImportRootFolder
            // 
            this.tbImportRootFolder.Location = new System.Drawing.Point(13, 39);
            this.tbImportRootFolder.Name = "tbImportRootFolder";
            this.tbImportRootFolder.Size = new System.Drawing.Size(459, 20);
            this.tbImportRootFolder.TabIndex = 41;
            this.tbImportRootFolder.TextChanged += new System.EventHandler(this.tbImportRootFolder_TextChanged);
            // 
            // cbCreateNewParts
            // 
            this.cbCreateNewParts.AutoSize = true;
            this.cbCreateNewParts.BackColor = System.Drawing.Color.Transparent;
            this.cbCreateNewParts.Checked = true;
            this.cbCreateNewParts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCreateNewParts.Location = new System.Drawing.Point(17, 69);
            this.cbCreateNewParts.Name = "cbCreateNewParts";
            this.cbCreateNewParts.Size = new System.Drawing.Size(209, 17);
            this.cbCreateNewParts.TabIndex = 67;
            this.cbCreateNewParts.Text = "Create Parts if they do not already exist";
            this.cbCreateNewParts.UseVisualStyleBackColor = false;
            // 
            // ultraLabel90
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.TextHAlignAsString = "Left";
            this.ultraLabel90.Appearance = appearance1;
            this.ultraLabel90.AutoSize = true;
            this.ultraLabel90.Location = new System.Drawing.Point(298, 148);
            this.ultraLabel90.Name = "ultraLabel90";
            this.ultraLabel90.Size = new System.Drawing.Size(47, 14);
            this.ultraLabel90.TabIndex = 60;
            this.ultraLabel90.Text = "Location";
            // 
            // cbUpdateExistingParts
            // 
            this.cbUpdateExistingParts.AutoSize = true;
            this.cbUpdateExistingParts.BackColor = System.Drawing.Color.Transparent;
            this.cbUpdateExistingParts.Location = new System.Drawing.Point(298, 69);
            this.cbUpdateExistingParts.Name = "cbUpdateExistingParts";
            this.cbUpdateExistingParts.Size = new System.Drawing.Size(174, 17);
            this.cbUpdateExistingParts.TabIndex = 66;
            this.cbUpdateExistingParts.Text = "&Update Existing Part Definitions";
            this.cbUpdateExistingParts.UseVisualStyleBackColor = false;
            // 
            // bnBrowseDataImportFolder
            // 
            this.bnBrowseDataImportFolder.Location = new System.Drawing.Point(478, 39);
            this.bnBrowseDataImportFolder.Name = "bnBrowseDataImportFolder";
            this.bnBrowseDataImportFolder.Size = new System.Drawing.Size(25, 20);
            this.bnBrowseDataImportFolder.TabIndex = 42;
            this.bnBrowseDataImportFolder.Text = "...";
            this.bnBrowseDataImportFolder.Click += new System.EventHandler(this.bnBrowseDataImportFolder_Click);
            // 
            // ultraLabel2
            // 
            appearance2.TextHAlignAsString = "Left";
            this.ultraLabel2.Appearance = appearance2;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(216, 106);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(44, 14);
            this.ultraLabel2.TabIndex = 65;
            this.ultraLabel2.Text = "Minutes";
            // 
            // comboImportLocation
            // 
            this.comboImportLocation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboImportLocation.Location = new System.Drawing.Point(298, 168);
            this.comboImportLocation.Name = "comboImportLocation";
            this.comboImportLocation.Size = new System.Drawing.Size(230, 21);
            this.comboImportLocation.TabIndex = 61;
            // 
            // nupImportInterval
            // 
            this.nupImportInterval.Location = new System.Drawing.Point(151, 104);
            this.nupImportInterval.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nupImportInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nupImportInterval.Name = "nupImportInterval";
            this.nupImportInterval.Size = new System.Drawing.Size(49, 20);
            this.nupImportInterval.TabIndex = 64;
            this.nupImportInterval.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(10, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 13);
            this.label3.TabIndex = 49;
            this.label3.Text = "Import File Root Folder";
            // 
            // ultraLabel1
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.TextHAlignAsString = "Left";
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(13, 106);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(112, 14);
            this.ultraLabel1.TabIndex = 62;
            this.ultraLabel1.Text = "Check for Files Every";
            // 
            // ultraLabel69
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.TextHAlignAsString = "Left";
            this.ultraLabel69.Appearance = appearance4;
            this.ultraLabel69.AutoSize = true;
            this.ultraLabel69.Location = new System.Drawing.Point(13, 148);
            this.ultraLabel69.Name = "ultraLabel69";
            this.ultraLabel69.Size = new System.Drawing.Size(120, 14);
            this.ultraLabel69.TabIndex = 58;
            this.ultraLabel69.Text = "Import into Department";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.bnEditReport);
            this.ultraTabPageControl3.Controls.Add(this.lvReports);
            this.ultraTabPageControl3.Controls.Add(this.label6);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(609, 434);
            // 
            // bnEditReport
            // 
            appearance5.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditReport.Appearance = appearance5;
            this.bnEditReport.Enabled = false;
            this.bnEditReport.Location = new System.Drawing.Point(506, 47);
            this.bnEditReport.Name = "bnEditReport";
            this.bnEditReport.Size = new System.Drawing.Size(90, 28);
            this.bnEditReport.TabIndex = 57;
            this.bnEditReport.Text = "&Edit";
            this.bnEditReport.Click += new System.EventHandler(this.bnEditReport_Click);
            // 
            // lvReports
            // 
            this.lvReports.ItemSettings.DefaultImage = global::CALDARIO.LifeCheck.Properties.Resources.Report_Design;
            this.lvReports.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvReports.Location = new System.Drawing.Point(13, 47);
            this.lvReports.MainColumn.Text = "Name";
            this.lvReports.MainColumn.Width = 100;
            this.lvReports.Name = "lvReports";
            this.lvReports.ShowGroups = false;
            this.lvReports.Size = new System.Drawing.Size(487, 356);
            ultraListViewSubItemColumn1.Key = Constants.DescriptionColumn;
            this.lvReports.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1});
            this.lvReports.TabIndex = 56;
            this.lvReports.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lvReports.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.lvReports.ViewSettingsDetails.ColumnAutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.Header | Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItems;
            this.lvReports.ViewSettingsDetails.FullRowSelect = true;
            this.lvReports.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.lvReports_ItemSelectionChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(10, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(242, 13);
            this.label6.TabIndex = 50;
            this.label6.Text = "The following Reports are configured to run offline";
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = resources.GetObject("appearance6.Image");
            this.bnOK.Appearance = appearance6;
            this.bnOK.Location = new System.Drawing.Point(454, 554);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(90, 28);
            this.bnOK.TabIndex = 55;
            this.bnOK.Text = "&OK";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Location = new System.Drawing.Point(12, 84);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(613, 460);
            this.ultraTabControl1.TabIndex = 57;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Service Control";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Data Import Settings";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Report Runner Settings";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(609, 434);
            // 
            // pbServiceStatus
            // 
            this.pbServiceStatus.AutoSize = true;
            this.pbServiceStatus.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbServiceStatus.Image = resources.GetObject("pbServiceStatus.Image");
            this.pbServiceStatus.Location = new System.Drawing.Point(389, 22);
            this.pbServiceStatus.Name = "pbServiceStatus";
            this.pbServiceStatus.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
            this.pbServiceStatus.Size = new System.Drawing.Size(66, 18);
            this.pbServiceStatus.TabIndex = 64;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(112, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(262, 13);
            this.label7.TabIndex = 63;
            this.label7.Text = "The LifeCheck Integrator Service is currently";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(78, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(480, 13);
            this.label4.TabIndex = 57;
            this.label4.Text = "Please note that the Service MUST be removed before changes to ANY settings here will be applied";
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance7;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(550, 554);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 65;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnCheckStatus
            // 
            this.bnCheckStatus.Location = new System.Drawing.Point(358, 152);
            this.bnCheckStatus.Name = "bnCheckStatus";
            this.bnCheckStatus.Size = new System.Drawing.Size(87, 23);
            this.bnCheckStatus.TabIndex = 63;
            this.bnCheckStatus.Text = "&Check Status";
            this.bnCheckStatus.UseVisualStyleBackColor = true;
            this.bnCheckStatus.Click += new System.EventHandler(this.bnCheckStatus_Click);
            // 
            // FormServiceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(641, 594);
            this.ControlBox = false;
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.pbServiceStatus);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.bnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormServiceControl";
            this.Text = "LifeCheck Integrator Service Control";
            this.Load += new System.EventHandler(this.FormServiceControl_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.panelLogonCredentials.ResumeLayout(false);
            this.panelRunSystemAs.ResumeLayout(false);
            this.panelRunSystemAs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbLocalSystem)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboImportDepartment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboImportLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupImportInterval)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infragistics.Win.Misc.UltraButton bnOK;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.Misc.UltraButton bnBrowseDataImportFolder;
        private System.Windows.Forms.TextBox tbImportRootFolder;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboImportDepartment;
        private Infragistics.Win.Misc.UltraLabel ultraLabel69;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboImportLocation;
        private Infragistics.Win.Misc.UltraLabel ultraLabel90;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.NumericUpDown nupImportInterval;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.CheckBox cbCreateNewParts;
        private System.Windows.Forms.CheckBox cbUpdateExistingParts;
        private System.Windows.Forms.TextBox tbImportLogEmail;
        private System.Windows.Forms.CheckBox cbEmailImportLogs;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbServiceStatus;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panelLogonCredentials;
        private System.Windows.Forms.Panel panelRunSystemAs;
        private System.Windows.Forms.TextBox tbConfirmPassword;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.TextBox tbUsername;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbLocalSystem;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button bnStart;
        private System.Windows.Forms.Button bnViewLog;
        private System.Windows.Forms.Button bnRemove;
        private System.Windows.Forms.Button bnStop;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.UltraWinListView.UltraListView lvReports;
        private Infragistics.Win.Misc.UltraButton bnEditReport;
        private System.Windows.Forms.Button bnImportLogs;
        private System.Windows.Forms.Button bnImportErrors;
        private System.Windows.Forms.Label lblImportErrors;
        private System.Windows.Forms.Label lblImportErrorDate;
        private System.Windows.Forms.Label lblImportErrorCount;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton bnCancel;
        private System.Windows.Forms.Button bnCheckStatus;
    }
}
