namespace CALDARIO.LifeCheck
{
    partial class ChassisNumbersPanel
    {
        System.ComponentModel.IContainer components = null;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor cbShowRetired;
        Infragistics.Win.Misc.UltraLabel lblChassisNumbersMain;
        System.Windows.Forms.Label label10;
        System.Windows.Forms.TextBox tbChassisName;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor cbRetired;
        Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteSupplyDate;
        System.Windows.Forms.Label label14;
        System.Windows.Forms.TextBox tbAttribute4;
        System.Windows.Forms.Label lblAttribute3;
        System.Windows.Forms.TextBox tbAttribute3;
        System.Windows.Forms.Label lblAttribute4;
        System.Windows.Forms.TextBox tbAttribute2;
        System.Windows.Forms.Label lblAttribute2;
        System.Windows.Forms.TextBox tbAttribute1;
        System.Windows.Forms.Label lblAttribute1;
        Infragistics.Win.Misc.UltraButton bnEditChassis;
        Infragistics.Win.Misc.UltraButton bnDeleteChassis;
        Infragistics.Win.Misc.UltraButton bnAddChassis;
        System.Windows.Forms.ListBox lbChassis;
        Infragistics.Win.UltraWinTabControl.UltraTabControl utcChassisDetails;
        Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        DocumentsControl documentsControl1;
        NotesControl notesControl1;
        System.Windows.Forms.Label lblAttribute5;
        System.Windows.Forms.TextBox tbAttribute5;
        private System.Windows.Forms.Label lblAttribute6;
        private System.Windows.Forms.TextBox tbAttribute6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbRestrictToTeam;
        private System.Windows.Forms.TextBox tbDriver;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbIncludeInUiil;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbNoSessions;

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tbDriver = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbRestrictToTeam = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tbAttribute6 = new System.Windows.Forms.TextBox();
            this.lblAttribute6 = new System.Windows.Forms.Label();
            this.tbAttribute5 = new System.Windows.Forms.TextBox();
            this.lblAttribute5 = new System.Windows.Forms.Label();
            this.tbAttribute4 = new System.Windows.Forms.TextBox();
            this.lblAttribute1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbAttribute1 = new System.Windows.Forms.TextBox();
            this.tbChassisName = new System.Windows.Forms.TextBox();
            this.lblAttribute2 = new System.Windows.Forms.Label();
            this.tbAttribute2 = new System.Windows.Forms.TextBox();
            this.cbRetired = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblAttribute4 = new System.Windows.Forms.Label();
            this.dteSupplyDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.tbAttribute3 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.lblAttribute3 = new System.Windows.Forms.Label();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.documentsControl1 = new DocumentsControl();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.notesControl1 = new NotesControl();
            this.cbShowRetired = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblChassisNumbersMain = new Infragistics.Win.Misc.UltraLabel();
            this.bnEditChassis = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteChassis = new Infragistics.Win.Misc.UltraButton();
            this.bnAddChassis = new Infragistics.Win.Misc.UltraButton();
            this.lbChassis = new System.Windows.Forms.ListBox();
            this.utcChassisDetails = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.cbIncludeInUiil = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbNoSessions = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbRestrictToTeam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRetired)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteSupplyDate)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowRetired)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcChassisDetails)).BeginInit();
            this.utcChassisDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbIncludeInUiil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNoSessions)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.cbIncludeInUiil);
            this.ultraTabPageControl1.Controls.Add(this.cbNoSessions);
            this.ultraTabPageControl1.Controls.Add(this.tbDriver);
            this.ultraTabPageControl1.Controls.Add(this.label1);
            this.ultraTabPageControl1.Controls.Add(this.cbRestrictToTeam);
            this.ultraTabPageControl1.Controls.Add(this.tbAttribute6);
            this.ultraTabPageControl1.Controls.Add(this.lblAttribute6);
            this.ultraTabPageControl1.Controls.Add(this.tbAttribute5);
            this.ultraTabPageControl1.Controls.Add(this.lblAttribute5);
            this.ultraTabPageControl1.Controls.Add(this.tbAttribute4);
            this.ultraTabPageControl1.Controls.Add(this.lblAttribute1);
            this.ultraTabPageControl1.Controls.Add(this.label10);
            this.ultraTabPageControl1.Controls.Add(this.tbAttribute1);
            this.ultraTabPageControl1.Controls.Add(this.tbChassisName);
            this.ultraTabPageControl1.Controls.Add(this.lblAttribute2);
            this.ultraTabPageControl1.Controls.Add(this.tbAttribute2);
            this.ultraTabPageControl1.Controls.Add(this.cbRetired);
            this.ultraTabPageControl1.Controls.Add(this.lblAttribute4);
            this.ultraTabPageControl1.Controls.Add(this.dteSupplyDate);
            this.ultraTabPageControl1.Controls.Add(this.tbAttribute3);
            this.ultraTabPageControl1.Controls.Add(this.label14);
            this.ultraTabPageControl1.Controls.Add(this.lblAttribute3);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(684, 394);
            // 
            // tbDriver
            // 
            this.tbDriver.Location = new System.Drawing.Point(21, 262);
            this.tbDriver.Name = "tbDriver";
            this.tbDriver.ReadOnly = true;
            this.tbDriver.Size = new System.Drawing.Size(209, 20);
            this.tbDriver.TabIndex = 88;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(18, 246);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 87;
            this.label1.Text = "Driver";
            // 
            // cbRestrictToTeam
            // 
            this.cbRestrictToTeam.AutoSize = true;
            this.cbRestrictToTeam.BackColor = System.Drawing.Color.Transparent;
            this.cbRestrictToTeam.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbRestrictToTeam.Enabled = false;
            this.cbRestrictToTeam.Location = new System.Drawing.Point(21, 298);
            this.cbRestrictToTeam.Name = "cbRestrictToTeam";
            this.cbRestrictToTeam.Size = new System.Drawing.Size(449, 17);
            this.cbRestrictToTeam.TabIndex = 86;
            this.cbRestrictToTeam.Text = "Restrict Components to those owned by the Team or those not assigned to any Team";
            this.cbRestrictToTeam.CheckedChanged += new System.EventHandler(this.cbRestrictToTeam_CheckedChanged);
            // 
            // tbAttribute6
            // 
            this.tbAttribute6.Location = new System.Drawing.Point(251, 211);
            this.tbAttribute6.Name = "tbAttribute6";
            this.tbAttribute6.ReadOnly = true;
            this.tbAttribute6.Size = new System.Drawing.Size(209, 20);
            this.tbAttribute6.TabIndex = 85;
            // 
            // lblAttribute6
            // 
            this.lblAttribute6.AutoSize = true;
            this.lblAttribute6.BackColor = System.Drawing.Color.Transparent;
            this.lblAttribute6.Location = new System.Drawing.Point(248, 195);
            this.lblAttribute6.Name = "lblAttribute6";
            this.lblAttribute6.Size = new System.Drawing.Size(52, 13);
            this.lblAttribute6.TabIndex = 84;
            this.lblAttribute6.Text = "Attribute5";
            // 
            // tbAttribute5
            // 
            this.tbAttribute5.Location = new System.Drawing.Point(21, 211);
            this.tbAttribute5.Name = "tbAttribute5";
            this.tbAttribute5.ReadOnly = true;
            this.tbAttribute5.Size = new System.Drawing.Size(209, 20);
            this.tbAttribute5.TabIndex = 82;
            // 
            // lblAttribute5
            // 
            this.lblAttribute5.AutoSize = true;
            this.lblAttribute5.BackColor = System.Drawing.Color.Transparent;
            this.lblAttribute5.Location = new System.Drawing.Point(18, 195);
            this.lblAttribute5.Name = "lblAttribute5";
            this.lblAttribute5.Size = new System.Drawing.Size(52, 13);
            this.lblAttribute5.TabIndex = 81;
            this.lblAttribute5.Text = "Attribute5";
            // 
            // tbAttribute4
            // 
            this.tbAttribute4.Location = new System.Drawing.Point(21, 151);
            this.tbAttribute4.Name = "tbAttribute4";
            this.tbAttribute4.ReadOnly = true;
            this.tbAttribute4.Size = new System.Drawing.Size(209, 20);
            this.tbAttribute4.TabIndex = 58;
            // 
            // lblAttribute1
            // 
            this.lblAttribute1.AutoSize = true;
            this.lblAttribute1.BackColor = System.Drawing.Color.Transparent;
            this.lblAttribute1.Location = new System.Drawing.Point(18, 74);
            this.lblAttribute1.Name = "lblAttribute1";
            this.lblAttribute1.Size = new System.Drawing.Size(55, 13);
            this.lblAttribute1.TabIndex = 51;
            this.lblAttribute1.Text = "Attribute 1";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(18, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 13);
            this.label10.TabIndex = 66;
            this.label10.Text = "Name";
            // 
            // tbAttribute1
            // 
            this.tbAttribute1.Location = new System.Drawing.Point(21, 100);
            this.tbAttribute1.Name = "tbAttribute1";
            this.tbAttribute1.ReadOnly = true;
            this.tbAttribute1.Size = new System.Drawing.Size(209, 20);
            this.tbAttribute1.TabIndex = 52;
            // 
            // tbChassisName
            // 
            this.tbChassisName.Location = new System.Drawing.Point(21, 40);
            this.tbChassisName.Name = "tbChassisName";
            this.tbChassisName.ReadOnly = true;
            this.tbChassisName.Size = new System.Drawing.Size(209, 20);
            this.tbChassisName.TabIndex = 65;
            // 
            // lblAttribute2
            // 
            this.lblAttribute2.AutoSize = true;
            this.lblAttribute2.BackColor = System.Drawing.Color.Transparent;
            this.lblAttribute2.Location = new System.Drawing.Point(248, 74);
            this.lblAttribute2.Name = "lblAttribute2";
            this.lblAttribute2.Size = new System.Drawing.Size(52, 13);
            this.lblAttribute2.TabIndex = 53;
            this.lblAttribute2.Text = "Attribute2";
            // 
            // tbAttribute2
            // 
            this.tbAttribute2.Location = new System.Drawing.Point(251, 100);
            this.tbAttribute2.Name = "tbAttribute2";
            this.tbAttribute2.ReadOnly = true;
            this.tbAttribute2.Size = new System.Drawing.Size(209, 20);
            this.tbAttribute2.TabIndex = 54;
            // 
            // cbRetired
            // 
            this.cbRetired.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbRetired.Enabled = false;
            this.cbRetired.Location = new System.Drawing.Point(402, 14);
            this.cbRetired.Name = "cbRetired";
            this.cbRetired.Size = new System.Drawing.Size(76, 20);
            this.cbRetired.TabIndex = 63;
            this.cbRetired.Text = "Retired";
            // 
            // lblAttribute4
            // 
            this.lblAttribute4.AutoSize = true;
            this.lblAttribute4.BackColor = System.Drawing.Color.Transparent;
            this.lblAttribute4.Location = new System.Drawing.Point(248, 135);
            this.lblAttribute4.Name = "lblAttribute4";
            this.lblAttribute4.Size = new System.Drawing.Size(52, 13);
            this.lblAttribute4.TabIndex = 55;
            this.lblAttribute4.Text = "Attribute4";
            // 
            // dteSupplyDate
            // 
            this.dteSupplyDate.Location = new System.Drawing.Point(251, 39);
            this.dteSupplyDate.MaskInput = "{date}";
            this.dteSupplyDate.Name = "dteSupplyDate";
            this.dteSupplyDate.ReadOnly = true;
            this.dteSupplyDate.Size = new System.Drawing.Size(88, 21);
            this.dteSupplyDate.TabIndex = 62;
            // 
            // tbAttribute3
            // 
            this.tbAttribute3.Location = new System.Drawing.Point(251, 151);
            this.tbAttribute3.Name = "tbAttribute3";
            this.tbAttribute3.ReadOnly = true;
            this.tbAttribute3.Size = new System.Drawing.Size(209, 20);
            this.tbAttribute3.TabIndex = 56;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(248, 21);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 13);
            this.label14.TabIndex = 59;
            this.label14.Text = "Date of Supply";
            // 
            // lblAttribute3
            // 
            this.lblAttribute3.AutoSize = true;
            this.lblAttribute3.BackColor = System.Drawing.Color.Transparent;
            this.lblAttribute3.Location = new System.Drawing.Point(18, 135);
            this.lblAttribute3.Name = "lblAttribute3";
            this.lblAttribute3.Size = new System.Drawing.Size(52, 13);
            this.lblAttribute3.TabIndex = 57;
            this.lblAttribute3.Text = "Attribute3";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.documentsControl1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(684, 394);
            // 
            // documentsControl1
            // 
            this.documentsControl1.AllowEditing = false;
            this.documentsControl1.BackColor = System.Drawing.Color.Transparent;
            this.documentsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentsControl1.Location = new System.Drawing.Point(0, 0);
            this.documentsControl1.Name = "documentsControl1";
            this.documentsControl1.Size = new System.Drawing.Size(684, 394);
            this.documentsControl1.TabIndex = 1;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.notesControl1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(684, 394);
            // 
            // notesControl1
            // 
            this.notesControl1.AllowEditing = false;
            this.notesControl1.BackColor = System.Drawing.Color.Transparent;
            this.notesControl1.DefaultCategory = "";
            this.notesControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notesControl1.Location = new System.Drawing.Point(0, 0);
            this.notesControl1.Name = "notesControl1";
            this.notesControl1.Size = new System.Drawing.Size(684, 394);
            this.notesControl1.TabIndex = 1;
            // 
            // cbShowRetired
            // 
            this.cbShowRetired.Checked = global::CALDARIO.LifeCheck.Properties.Settings.Default.ShowRetiredChassis;
            this.cbShowRetired.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CALDARIO.LifeCheck.Properties.Settings.Default, "ShowRetiredChassis", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbShowRetired.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbShowRetired.Location = new System.Drawing.Point(17, 509);
            this.cbShowRetired.Name = "cbShowRetired";
            this.cbShowRetired.Size = new System.Drawing.Size(113, 20);
            this.cbShowRetired.TabIndex = 71;
            this.cbShowRetired.Text = "Show Retired";
            this.cbShowRetired.CheckedChanged += new System.EventHandler(this.cbShowRetired_CheckedChanged);
            // 
            // lblChassisNumbersMain
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.chassis_48;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Middle";
            this.lblChassisNumbersMain.Appearance = appearance4;
            this.lblChassisNumbersMain.AutoSize = true;
            this.lblChassisNumbersMain.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChassisNumbersMain.ImageSize = new System.Drawing.Size(48, 48);
            this.lblChassisNumbersMain.Location = new System.Drawing.Point(17, 3);
            this.lblChassisNumbersMain.Name = "lblChassisNumbersMain";
            this.lblChassisNumbersMain.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblChassisNumbersMain.Size = new System.Drawing.Size(242, 48);
            this.lblChassisNumbersMain.TabIndex = 5;
            this.lblChassisNumbersMain.Text = "Chassis Numbers";
            // 
            // bnEditChassis
            // 
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditChassis.Appearance = appearance1;
            this.bnEditChassis.Location = new System.Drawing.Point(223, 108);
            this.bnEditChassis.Name = "bnEditChassis";
            this.bnEditChassis.Size = new System.Drawing.Size(75, 30);
            this.bnEditChassis.TabIndex = 67;
            this.bnEditChassis.Text = "&Edit";
            this.bnEditChassis.Click += new System.EventHandler(this.bnEditChassis_Click);
            // 
            // bnDeleteChassis
            // 
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteChassis.Appearance = appearance2;
            this.bnDeleteChassis.Location = new System.Drawing.Point(223, 144);
            this.bnDeleteChassis.Name = "bnDeleteChassis";
            this.bnDeleteChassis.Size = new System.Drawing.Size(75, 30);
            this.bnDeleteChassis.TabIndex = 68;
            this.bnDeleteChassis.Text = "&Delete";
            this.bnDeleteChassis.Click += new System.EventHandler(this.bnDeleteChassis_Click);
            // 
            // bnAddChassis
            // 
            this.bnAddChassis.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddChassis.Appearance = appearance3;
            this.bnAddChassis.Location = new System.Drawing.Point(223, 72);
            this.bnAddChassis.Name = "bnAddChassis";
            this.bnAddChassis.Size = new System.Drawing.Size(75, 30);
            this.bnAddChassis.TabIndex = 66;
            this.bnAddChassis.Text = "&Add";
            this.bnAddChassis.Click += new System.EventHandler(this.bnAddChassis_Click);
            // 
            // lbChassis
            // 
            this.lbChassis.Location = new System.Drawing.Point(17, 72);
            this.lbChassis.Name = "lbChassis";
            this.lbChassis.Size = new System.Drawing.Size(200, 420);
            this.lbChassis.TabIndex = 65;
            this.lbChassis.SelectedIndexChanged += new System.EventHandler(this.lbChassis_SelectedIndexChanged);
            // 
            // utcChassisDetails
            // 
            this.utcChassisDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.utcChassisDetails.Appearance = appearance5;
            this.utcChassisDetails.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcChassisDetails.Controls.Add(this.ultraTabPageControl1);
            this.utcChassisDetails.Controls.Add(this.ultraTabPageControl2);
            this.utcChassisDetails.Controls.Add(this.ultraTabPageControl3);
            this.utcChassisDetails.Location = new System.Drawing.Point(315, 72);
            this.utcChassisDetails.Name = "utcChassisDetails";
            this.utcChassisDetails.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcChassisDetails.Size = new System.Drawing.Size(688, 420);
            this.utcChassisDetails.TabIndex = 72;
            appearance17.Image = global::CALDARIO.LifeCheck.Properties.Resources.chassis_16;
            ultraTab1.Appearance = appearance17;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "General";
            appearance7.Image = global::CALDARIO.LifeCheck.Properties.Resources.Document_16;
            ultraTab2.Appearance = appearance7;
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Documents";
            appearance6.Image = global::CALDARIO.LifeCheck.Properties.Resources.note_16;
            ultraTab3.Appearance = appearance6;
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Notes";
            this.utcChassisDetails.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(684, 394);
            // 
            // cbIncludeInUiil
            // 
            this.cbIncludeInUiil.BackColor = System.Drawing.Color.Transparent;
            this.cbIncludeInUiil.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbIncludeInUiil.Enabled = false;
            this.cbIncludeInUiil.Location = new System.Drawing.Point(21, 347);
            this.cbIncludeInUiil.Name = "cbIncludeInUiil";
            this.cbIncludeInUiil.Size = new System.Drawing.Size(238, 20);
            this.cbIncludeInUiil.TabIndex = 90;
            this.cbIncludeInUiil.Text = "Include Chassis in the UIIL";
            // 
            // cbNoSessions
            // 
            this.cbNoSessions.BackColor = System.Drawing.Color.Transparent;
            this.cbNoSessions.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbNoSessions.Enabled = false;
            this.cbNoSessions.Location = new System.Drawing.Point(21, 321);
            this.cbNoSessions.Name = "cbNoSessions";
            this.cbNoSessions.Size = new System.Drawing.Size(239, 20);
            this.cbNoSessions.TabIndex = 89;
            this.cbNoSessions.Text = "Chassis CANNOT have Sessions Added";
            // 
            // ChassisNumbersPanel
            // 
            this.Controls.Add(this.lblChassisNumbersMain);
            this.Controls.Add(this.utcChassisDetails);
            this.Controls.Add(this.cbShowRetired);
            this.Controls.Add(this.bnEditChassis);
            this.Controls.Add(this.bnDeleteChassis);
            this.Controls.Add(this.bnAddChassis);
            this.Controls.Add(this.lbChassis);
            this.Name = "ChassisNumbersPanel";
            this.Size = new System.Drawing.Size(1024, 800);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbRestrictToTeam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRetired)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteSupplyDate)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbShowRetired)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcChassisDetails)).EndInit();
            this.utcChassisDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbIncludeInUiil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNoSessions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
