namespace CALDARIO.LifeCheck
{
    partial class GlobalSettingsPanel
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
            this.components = new System.ComponentModel.Container();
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
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This is the maximum number of items which can be displayed at the top level of any" +
                        " of the tree displays before filtering must be applied", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            this.selectImageDialog = new System.Windows.Forms.OpenFileDialog();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.comboTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.bnUIIL = new Infragistics.Win.Misc.UltraButton();
            this.bnUpdates = new Infragistics.Win.Misc.UltraButton();
            this.gbChassisBuilderSettings = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbGlobalDisableChassisRemoveExtras = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbGlobalDisableChassisEditing = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox6 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbPartAddService = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ntbDefaultCheck = new CALDARIO.Common.NumericTextBox();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.tbUserPrefix = new System.Windows.Forms.TextBox();
            this.ntbDefaultTest = new CALDARIO.Common.NumericTextBox();
            this.ntbDefaultRace = new CALDARIO.Common.NumericTextBox();
            this.lblDefaultLimit2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblDefaultLimit1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox15 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbDisableLifeCodeChange = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ntbMaximumNodes = new CALDARIO.Common.NumericTextBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cbDisableUsageLogging = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucpLogonPanelBackground = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbLogonImage = new System.Windows.Forms.TextBox();
            this.ultraLabel54 = new Infragistics.Win.Misc.UltraLabel();
            this.bnBrowseLogonImage = new Infragistics.Win.Misc.UltraButton();
            this.cbAddSessionRequireEvent = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbEnableAuditing = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.comboDefaultPartType = new System.Windows.Forms.ComboBox();
            this.ultraLabel95 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.comboGlobalUnits = new System.Windows.Forms.ComboBox();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.tbGlobalHeading = new System.Windows.Forms.TextBox();
            this.bnTerminology = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox12 = new Infragistics.Win.Misc.UltraGroupBox();
            this.bnAddChild = new Infragistics.Win.Misc.UltraButton();
            this.bnEditLocation = new Infragistics.Win.Misc.UltraButton();
            this.bnAddLocation = new Infragistics.Win.Misc.UltraButton();
            this.tvHoldingLocations = new Infragistics.Win.UltraWinTree.UltraTree();
            this.bnDeleteLocation = new Infragistics.Win.Misc.UltraButton();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.bnRunSheetSettings = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbChassisBuilderSettings)).BeginInit();
            this.gbChassisBuilderSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbGlobalDisableChassisRemoveExtras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGlobalDisableChassisEditing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).BeginInit();
            this.ultraGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPartAddService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox15)).BeginInit();
            this.ultraGroupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDisableLifeCodeChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDisableUsageLogging)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpLogonPanelBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAddSessionRequireEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableAuditing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox12)).BeginInit();
            this.ultraGroupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvHoldingLocations)).BeginInit();
            this.SuspendLayout();
            // 
            // selectImageDialog
            // 
            this.selectImageDialog.Filter = "Image Files|*.jpg;*.gif;*.bmp;*.png;*.jpeg|All Files|*.*";
            this.selectImageDialog.Title = "Select Logon Window Image";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.comboTemplates);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Location = new System.Drawing.Point(749, 527);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(54, 47);
            this.ultraGroupBox1.TabIndex = 77;
            this.ultraGroupBox1.Text = "Allocations";
            this.ultraGroupBox1.Visible = false;
            // 
            // comboTemplates
            // 
            this.comboTemplates.DisplayMember = "Name";
            this.comboTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboTemplates.Location = new System.Drawing.Point(19, 55);
            this.comboTemplates.Name = "comboTemplates";
            this.comboTemplates.Size = new System.Drawing.Size(276, 21);
            this.comboTemplates.TabIndex = 50;
            this.comboTemplates.ValueMember = "Id";
            this.comboTemplates.SelectionChanged += new System.EventHandler(this.GlobalSettings_Changed);
            // 
            // ultraLabel3
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance1;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(19, 48);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(170, 14);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Use this Template for Allocations";
            // 
            // bnUIIL
            // 
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.fia;
            this.bnUIIL.Appearance = appearance2;
            this.bnUIIL.Location = new System.Drawing.Point(296, 537);
            this.bnUIIL.Name = "bnUIIL";
            this.bnUIIL.Size = new System.Drawing.Size(137, 37);
            this.bnUIIL.TabIndex = 76;
            this.bnUIIL.Text = "&UIIL Settings";
            this.bnUIIL.Click += new System.EventHandler(this.bnUIIL_Click);
            // 
            // bnUpdates
            // 
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.updates_32;
            this.bnUpdates.Appearance = appearance3;
            this.bnUpdates.Location = new System.Drawing.Point(439, 537);
            this.bnUpdates.Name = "bnUpdates";
            this.bnUpdates.Size = new System.Drawing.Size(137, 37);
            this.bnUpdates.TabIndex = 75;
            this.bnUpdates.Text = "Check for Updates";
            this.bnUpdates.Click += new System.EventHandler(this.bnUpdates_click);
            // 
            // gbChassisBuilderSettings
            // 
            this.gbChassisBuilderSettings.Controls.Add(this.cbGlobalDisableChassisRemoveExtras);
            this.gbChassisBuilderSettings.Controls.Add(this.cbGlobalDisableChassisEditing);
            this.gbChassisBuilderSettings.Location = new System.Drawing.Point(10, 445);
            this.gbChassisBuilderSettings.Name = "gbChassisBuilderSettings";
            this.gbChassisBuilderSettings.Size = new System.Drawing.Size(820, 72);
            this.gbChassisBuilderSettings.TabIndex = 0;
            this.gbChassisBuilderSettings.Text = "Chassis Builder";
            // 
            // cbGlobalDisableChassisRemoveExtras
            // 
            this.cbGlobalDisableChassisRemoveExtras.Location = new System.Drawing.Point(339, 36);
            this.cbGlobalDisableChassisRemoveExtras.Name = "cbGlobalDisableChassisRemoveExtras";
            this.cbGlobalDisableChassisRemoveExtras.Size = new System.Drawing.Size(436, 20);
            this.cbGlobalDisableChassisRemoveExtras.TabIndex = 3;
            this.cbGlobalDisableChassisRemoveExtras.Text = "Disable removal of \'Extra\' Components in Chassis Builder unless Admin";
            this.cbGlobalDisableChassisRemoveExtras.CheckedChanged += new System.EventHandler(this.GlobalSettings_Changed);
            // 
            // cbGlobalDisableChassisEditing
            // 
            this.cbGlobalDisableChassisEditing.Location = new System.Drawing.Point(19, 36);
            this.cbGlobalDisableChassisEditing.Name = "cbGlobalDisableChassisEditing";
            this.cbGlobalDisableChassisEditing.Size = new System.Drawing.Size(355, 20);
            this.cbGlobalDisableChassisEditing.TabIndex = 2;
            this.cbGlobalDisableChassisEditing.Text = "Disable changes to \'Chassis\' outside of \'Chassis Builder\'";
            this.cbGlobalDisableChassisEditing.CheckedChanged += new System.EventHandler(this.GlobalSettings_Changed);
            // 
            // ultraGroupBox6
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox6.Appearance = appearance4;
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(198)))), ((int)(((byte)(214)))));
            this.ultraGroupBox6.ContentAreaAppearance = appearance5;
            this.ultraGroupBox6.Controls.Add(this.cbPartAddService);
            this.ultraGroupBox6.Controls.Add(this.ntbDefaultCheck);
            this.ultraGroupBox6.Controls.Add(this.ultraLabel24);
            this.ultraGroupBox6.Controls.Add(this.tbUserPrefix);
            this.ultraGroupBox6.Controls.Add(this.ntbDefaultTest);
            this.ultraGroupBox6.Controls.Add(this.ntbDefaultRace);
            this.ultraGroupBox6.Controls.Add(this.lblDefaultLimit2);
            this.ultraGroupBox6.Controls.Add(this.lblDefaultLimit1);
            this.ultraGroupBox6.Controls.Add(this.ultraLabel21);
            this.ultraGroupBox6.Location = new System.Drawing.Point(444, 11);
            this.ultraGroupBox6.Name = "ultraGroupBox6";
            this.ultraGroupBox6.Size = new System.Drawing.Size(386, 178);
            this.ultraGroupBox6.TabIndex = 4;
            this.ultraGroupBox6.Text = "New Parts";
            // 
            // cbPartAddService
            // 
            this.cbPartAddService.Location = new System.Drawing.Point(17, 137);
            this.cbPartAddService.Name = "cbPartAddService";
            this.cbPartAddService.Size = new System.Drawing.Size(179, 20);
            this.cbPartAddService.TabIndex = 8;
            this.cbPartAddService.Text = "Add \'Service\' to all New Parts";
            this.cbPartAddService.CheckedChanged += new System.EventHandler(this.GlobalSettings_Changed);
            // 
            // ntbDefaultCheck
            // 
            this.ntbDefaultCheck.AllowSpace = false;
            this.ntbDefaultCheck.Location = new System.Drawing.Point(18, 107);
            this.ntbDefaultCheck.Name = "ntbDefaultCheck";
            this.ntbDefaultCheck.Size = new System.Drawing.Size(56, 20);
            this.ntbDefaultCheck.TabIndex = 7;
            this.ntbDefaultCheck.Text = "3000";
            this.ntbDefaultCheck.TextChanged += new System.EventHandler(this.GlobalSettings_Changed);
            // 
            // ultraLabel24
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel24.Appearance = appearance6;
            this.ultraLabel24.AutoSize = true;
            this.ultraLabel24.Location = new System.Drawing.Point(17, 87);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(102, 14);
            this.ultraLabel24.TabIndex = 6;
            this.ultraLabel24.Text = "Default Check Limit";
            // 
            // tbUserPrefix
            // 
            this.tbUserPrefix.Location = new System.Drawing.Point(17, 55);
            this.tbUserPrefix.Name = "tbUserPrefix";
            this.tbUserPrefix.Size = new System.Drawing.Size(65, 20);
            this.tbUserPrefix.TabIndex = 1;
            this.tbUserPrefix.TextChanged += new System.EventHandler(this.GlobalSettings_Changed);
            // 
            // ntbDefaultTest
            // 
            this.ntbDefaultTest.AllowSpace = false;
            this.ntbDefaultTest.Location = new System.Drawing.Point(249, 55);
            this.ntbDefaultTest.Name = "ntbDefaultTest";
            this.ntbDefaultTest.Size = new System.Drawing.Size(56, 20);
            this.ntbDefaultTest.TabIndex = 5;
            this.ntbDefaultTest.Text = "10000";
            this.ntbDefaultTest.TextChanged += new System.EventHandler(this.GlobalSettings_Changed);
            // 
            // ntbDefaultRace
            // 
            this.ntbDefaultRace.AllowSpace = false;
            this.ntbDefaultRace.Location = new System.Drawing.Point(118, 55);
            this.ntbDefaultRace.Name = "ntbDefaultRace";
            this.ntbDefaultRace.Size = new System.Drawing.Size(56, 20);
            this.ntbDefaultRace.TabIndex = 3;
            this.ntbDefaultRace.Text = "10000";
            this.ntbDefaultRace.TextChanged += new System.EventHandler(this.GlobalSettings_Changed);
            // 
            // lblDefaultLimit2
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.lblDefaultLimit2.Appearance = appearance7;
            this.lblDefaultLimit2.AutoSize = true;
            this.lblDefaultLimit2.Location = new System.Drawing.Point(249, 35);
            this.lblDefaultLimit2.Name = "lblDefaultLimit2";
            this.lblDefaultLimit2.Size = new System.Drawing.Size(93, 14);
            this.lblDefaultLimit2.TabIndex = 4;
            this.lblDefaultLimit2.Text = "Default Life - Test";
            // 
            // lblDefaultLimit1
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.lblDefaultLimit1.Appearance = appearance8;
            this.lblDefaultLimit1.AutoSize = true;
            this.lblDefaultLimit1.Location = new System.Drawing.Point(118, 35);
            this.lblDefaultLimit1.Name = "lblDefaultLimit1";
            this.lblDefaultLimit1.Size = new System.Drawing.Size(98, 14);
            this.lblDefaultLimit1.TabIndex = 2;
            this.lblDefaultLimit1.Text = "Default Life - Race";
            // 
            // ultraLabel21
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel21.Appearance = appearance9;
            this.ultraLabel21.AutoSize = true;
            this.ultraLabel21.Location = new System.Drawing.Point(17, 35);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(74, 14);
            this.ultraLabel21.TabIndex = 0;
            this.ultraLabel21.Text = "Part No Prefix";
            // 
            // ultraGroupBox15
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox15.Appearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(198)))), ((int)(((byte)(214)))));
            this.ultraGroupBox15.ContentAreaAppearance = appearance11;
            this.ultraGroupBox15.Controls.Add(this.cbDisableLifeCodeChange);
            this.ultraGroupBox15.Controls.Add(this.ntbMaximumNodes);
            this.ultraGroupBox15.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox15.Controls.Add(this.cbDisableUsageLogging);
            this.ultraGroupBox15.Controls.Add(this.ucpLogonPanelBackground);
            this.ultraGroupBox15.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox15.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox15.Controls.Add(this.tbLogonImage);
            this.ultraGroupBox15.Controls.Add(this.ultraLabel54);
            this.ultraGroupBox15.Controls.Add(this.bnBrowseLogonImage);
            this.ultraGroupBox15.Controls.Add(this.cbAddSessionRequireEvent);
            this.ultraGroupBox15.Controls.Add(this.cbEnableAuditing);
            this.ultraGroupBox15.Controls.Add(this.comboDefaultPartType);
            this.ultraGroupBox15.Controls.Add(this.ultraLabel95);
            this.ultraGroupBox15.Controls.Add(this.ultraLabel18);
            this.ultraGroupBox15.Controls.Add(this.comboGlobalUnits);
            this.ultraGroupBox15.Controls.Add(this.ultraLabel19);
            this.ultraGroupBox15.Controls.Add(this.tbGlobalHeading);
            this.ultraGroupBox15.Location = new System.Drawing.Point(10, 206);
            this.ultraGroupBox15.Name = "ultraGroupBox15";
            this.ultraGroupBox15.Size = new System.Drawing.Size(820, 223);
            this.ultraGroupBox15.TabIndex = 3;
            this.ultraGroupBox15.Text = "User Interface";
            // 
            // cbDisableLifeCodeChange
            // 
            this.cbDisableLifeCodeChange.Location = new System.Drawing.Point(406, 88);
            this.cbDisableLifeCodeChange.Name = "cbDisableLifeCodeChange";
            this.cbDisableLifeCodeChange.Size = new System.Drawing.Size(318, 20);
            this.cbDisableLifeCodeChange.TabIndex = 84;
            this.cbDisableLifeCodeChange.Text = "Disable Non-Administrators changing Life Codes";
            this.cbDisableLifeCodeChange.CheckStateChanged += new System.EventHandler(this.GlobalSettings_Changed);
            // 
            // ntbMaximumNodes
            // 
            this.ntbMaximumNodes.AllowSpace = false;
            this.ntbMaximumNodes.Location = new System.Drawing.Point(631, 182);
            this.ntbMaximumNodes.Name = "ntbMaximumNodes";
            this.ntbMaximumNodes.Size = new System.Drawing.Size(56, 20);
            this.ntbMaximumNodes.TabIndex = 83;
            this.ntbMaximumNodes.Text = "3000";
            this.ntbMaximumNodes.TextChanged += new System.EventHandler(this.GlobalSettings_Changed);
            // 
            // ultraLabel2
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance12;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(631, 162);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(148, 14);
            this.ultraLabel2.TabIndex = 82;
            this.ultraLabel2.Text = "Maximum Nodes to Display :";
            ultraToolTipInfo1.ToolTipText = "This is the maximum number of items which can be displayed at the top level of any" +
                " of the tree displays before filtering must be applied";
            this.ultraToolTipManager1.SetUltraToolTip(this.ultraLabel2, ultraToolTipInfo1);
            // 
            // cbDisableUsageLogging
            // 
            this.cbDisableUsageLogging.Location = new System.Drawing.Point(19, 88);
            this.cbDisableUsageLogging.Name = "cbDisableUsageLogging";
            this.cbDisableUsageLogging.Size = new System.Drawing.Size(251, 20);
            this.cbDisableUsageLogging.TabIndex = 81;
            this.cbDisableUsageLogging.Text = "Disable Usage Logging";
            this.cbDisableUsageLogging.CheckedChanged += new System.EventHandler(this.GlobalSettings_Changed);
            // 
            // ucpLogonPanelBackground
            // 
            this.ucpLogonPanelBackground.Color = System.Drawing.Color.White;
            this.ucpLogonPanelBackground.Location = new System.Drawing.Point(458, 182);
            this.ucpLogonPanelBackground.Name = "ucpLogonPanelBackground";
            this.ucpLogonPanelBackground.Size = new System.Drawing.Size(144, 21);
            this.ucpLogonPanelBackground.TabIndex = 80;
            this.ucpLogonPanelBackground.Text = "White";
            this.ucpLogonPanelBackground.ColorChanged += new System.EventHandler(this.GlobalSettings_Changed);
            // 
            // ultraLabel6
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel6.Appearance = appearance13;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(454, 162);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(134, 14);
            this.ultraLabel6.TabIndex = 79;
            this.ultraLabel6.Text = "Logon Panel Background:";
            // 
            // ultraLabel1
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance14;
            this.ultraLabel1.Location = new System.Drawing.Point(21, 126);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(737, 28);
            this.ultraLabel1.TabIndex = 78;
            this.ultraLabel1.Text = "Specify an image file below which will be displayed on the LifeCheck Logon Window" +
                ".  The image size should be no more than 410 x150 pixels.  A background colour m" +
                "ay also be set if required.";
            // 
            // tbLogonImage
            // 
            this.tbLogonImage.Location = new System.Drawing.Point(19, 183);
            this.tbLogonImage.Name = "tbLogonImage";
            this.tbLogonImage.Size = new System.Drawing.Size(382, 20);
            this.tbLogonImage.TabIndex = 76;
            this.tbLogonImage.TextChanged += new System.EventHandler(this.GlobalSettings_Changed);
            // 
            // ultraLabel54
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel54.Appearance = appearance15;
            this.ultraLabel54.AutoSize = true;
            this.ultraLabel54.Location = new System.Drawing.Point(19, 163);
            this.ultraLabel54.Name = "ultraLabel54";
            this.ultraLabel54.Size = new System.Drawing.Size(76, 14);
            this.ultraLabel54.TabIndex = 75;
            this.ultraLabel54.Text = "Logon Image : ";
            // 
            // bnBrowseLogonImage
            // 
            this.bnBrowseLogonImage.Location = new System.Drawing.Point(407, 183);
            this.bnBrowseLogonImage.Name = "bnBrowseLogonImage";
            this.bnBrowseLogonImage.Size = new System.Drawing.Size(25, 20);
            this.bnBrowseLogonImage.TabIndex = 77;
            this.bnBrowseLogonImage.Text = "...";
            this.bnBrowseLogonImage.Click += new System.EventHandler(this.bnBrowseLogonImage_Click);
            // 
            // cbAddSessionRequireEvent
            // 
            this.cbAddSessionRequireEvent.Location = new System.Drawing.Point(406, 64);
            this.cbAddSessionRequireEvent.Name = "cbAddSessionRequireEvent";
            this.cbAddSessionRequireEvent.Size = new System.Drawing.Size(251, 20);
            this.cbAddSessionRequireEvent.TabIndex = 20;
            this.cbAddSessionRequireEvent.Text = "Require Event Selection in Record Session";
            this.cbAddSessionRequireEvent.CheckedChanged += new System.EventHandler(this.GlobalSettings_Changed);
            // 
            // cbEnableAuditing
            // 
            this.cbEnableAuditing.Location = new System.Drawing.Point(19, 64);
            this.cbEnableAuditing.Name = "cbEnableAuditing";
            this.cbEnableAuditing.Size = new System.Drawing.Size(314, 20);
            this.cbEnableAuditing.TabIndex = 10;
            this.cbEnableAuditing.Text = "Enable Auditing or Part and Component Level Changes";
            this.cbEnableAuditing.CheckedChanged += new System.EventHandler(this.GlobalSettings_Changed);
            // 
            // comboDefaultPartType
            // 
            this.comboDefaultPartType.FormattingEnabled = true;
            this.comboDefaultPartType.Items.AddRange(new object[] {
            "Standard Part",
            "Assembly"});
            this.comboDefaultPartType.Location = new System.Drawing.Point(136, 30);
            this.comboDefaultPartType.Name = "comboDefaultPartType";
            this.comboDefaultPartType.Size = new System.Drawing.Size(116, 21);
            this.comboDefaultPartType.TabIndex = 1;
            this.comboDefaultPartType.SelectedIndexChanged += new System.EventHandler(this.GlobalSettings_Changed);
            // 
            // ultraLabel95
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel95.Appearance = appearance16;
            this.ultraLabel95.AutoSize = true;
            this.ultraLabel95.Location = new System.Drawing.Point(19, 37);
            this.ultraLabel95.Name = "ultraLabel95";
            this.ultraLabel95.Size = new System.Drawing.Size(98, 14);
            this.ultraLabel95.TabIndex = 0;
            this.ultraLabel95.Text = "Default Part Type : ";
            // 
            // ultraLabel18
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel18.Appearance = appearance17;
            this.ultraLabel18.AutoSize = true;
            this.ultraLabel18.Location = new System.Drawing.Point(268, 33);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel18.TabIndex = 2;
            this.ultraLabel18.Text = "Distance Units :";
            // 
            // comboGlobalUnits
            // 
            this.comboGlobalUnits.FormattingEnabled = true;
            this.comboGlobalUnits.Items.AddRange(new object[] {
            "Kilometers",
            "Miles"});
            this.comboGlobalUnits.Location = new System.Drawing.Point(358, 30);
            this.comboGlobalUnits.Name = "comboGlobalUnits";
            this.comboGlobalUnits.Size = new System.Drawing.Size(73, 21);
            this.comboGlobalUnits.TabIndex = 3;
            this.comboGlobalUnits.Text = "Kilometers";
            this.comboGlobalUnits.SelectedIndexChanged += new System.EventHandler(this.GlobalSettings_Changed);
            // 
            // ultraLabel19
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel19.Appearance = appearance18;
            this.ultraLabel19.AutoSize = true;
            this.ultraLabel19.Location = new System.Drawing.Point(455, 33);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(75, 14);
            this.ultraLabel19.TabIndex = 4;
            this.ultraLabel19.Text = "Reports Title :";
            // 
            // tbGlobalHeading
            // 
            this.tbGlobalHeading.Location = new System.Drawing.Point(543, 30);
            this.tbGlobalHeading.Name = "tbGlobalHeading";
            this.tbGlobalHeading.Size = new System.Drawing.Size(181, 20);
            this.tbGlobalHeading.TabIndex = 5;
            this.tbGlobalHeading.TextChanged += new System.EventHandler(this.GlobalSettings_Changed);
            // 
            // bnTerminology
            // 
            appearance19.Image = global::CALDARIO.LifeCheck.Properties.Resources.dictionary;
            this.bnTerminology.Appearance = appearance19;
            this.bnTerminology.Location = new System.Drawing.Point(10, 537);
            this.bnTerminology.Name = "bnTerminology";
            this.bnTerminology.Size = new System.Drawing.Size(137, 37);
            this.bnTerminology.TabIndex = 74;
            this.bnTerminology.Text = "&Terminology";
            this.bnTerminology.Click += new System.EventHandler(this.bnTerminology_Click);
            // 
            // ultraGroupBox12
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox12.Appearance = appearance20;
            appearance21.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(198)))), ((int)(((byte)(214)))));
            this.ultraGroupBox12.ContentAreaAppearance = appearance21;
            this.ultraGroupBox12.Controls.Add(this.bnAddChild);
            this.ultraGroupBox12.Controls.Add(this.bnEditLocation);
            this.ultraGroupBox12.Controls.Add(this.bnAddLocation);
            this.ultraGroupBox12.Controls.Add(this.tvHoldingLocations);
            this.ultraGroupBox12.Controls.Add(this.bnDeleteLocation);
            this.ultraGroupBox12.Location = new System.Drawing.Point(10, 11);
            this.ultraGroupBox12.Name = "ultraGroupBox12";
            this.ultraGroupBox12.Size = new System.Drawing.Size(386, 178);
            this.ultraGroupBox12.TabIndex = 2;
            this.ultraGroupBox12.Text = "Holding Area Locations";
            // 
            // bnAddChild
            // 
            appearance22.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddChild.Appearance = appearance22;
            this.bnAddChild.Location = new System.Drawing.Point(241, 65);
            this.bnAddChild.Name = "bnAddChild";
            this.bnAddChild.Size = new System.Drawing.Size(95, 30);
            this.bnAddChild.TabIndex = 24;
            this.bnAddChild.Text = "Add Child...";
            this.bnAddChild.Click += new System.EventHandler(this.bnAddChild_Click);
            // 
            // bnEditLocation
            // 
            appearance23.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditLocation.Appearance = appearance23;
            this.bnEditLocation.Location = new System.Drawing.Point(241, 101);
            this.bnEditLocation.Name = "bnEditLocation";
            this.bnEditLocation.Size = new System.Drawing.Size(95, 30);
            this.bnEditLocation.TabIndex = 21;
            this.bnEditLocation.Text = "Edit";
            this.bnEditLocation.Click += new System.EventHandler(this.bnEditLocation_Click);
            // 
            // bnAddLocation
            // 
            appearance24.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddLocation.Appearance = appearance24;
            this.bnAddLocation.Location = new System.Drawing.Point(241, 29);
            this.bnAddLocation.Name = "bnAddLocation";
            this.bnAddLocation.Size = new System.Drawing.Size(95, 30);
            this.bnAddLocation.TabIndex = 20;
            this.bnAddLocation.Text = "&Add...";
            this.bnAddLocation.Click += new System.EventHandler(this.bnAddLocation_Click);
            // 
            // tvHoldingLocations
            // 
            this.tvHoldingLocations.AllowDrop = true;
            this.tvHoldingLocations.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            this.tvHoldingLocations.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.None;
            this.tvHoldingLocations.HideSelection = false;
            // 
            // tvHoldingLocations.Override
            // 
            appearance25.Image = global::CALDARIO.LifeCheck.Properties.Resources.location_16;
            _override1.NodeAppearance = appearance25;
            _override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            _override1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
            _override1.Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;
            this.tvHoldingLocations.Override = _override1;
            this.tvHoldingLocations.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToLastItem;
            this.tvHoldingLocations.Location = new System.Drawing.Point(19, 29);
            this.tvHoldingLocations.Name = "tvHoldingLocations";
            this.tvHoldingLocations.Size = new System.Drawing.Size(216, 138);
            this.tvHoldingLocations.TabIndex = 23;
            this.tvHoldingLocations.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.tvHoldingLocations_AfterSelect);
            this.tvHoldingLocations.DoubleClick += new System.EventHandler(this.tvHoldingLocations_DoubleClick);
            // 
            // bnDeleteLocation
            // 
            appearance26.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteLocation.Appearance = appearance26;
            this.bnDeleteLocation.Location = new System.Drawing.Point(241, 137);
            this.bnDeleteLocation.Name = "bnDeleteLocation";
            this.bnDeleteLocation.Size = new System.Drawing.Size(95, 30);
            this.bnDeleteLocation.TabIndex = 22;
            this.bnDeleteLocation.Text = "&Delete";
            this.bnDeleteLocation.Click += new System.EventHandler(this.bnDeleteLocation_Click);
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // bnRunSheetSettings
            // 
            appearance27.Image = global::CALDARIO.LifeCheck.Properties.Resources.bom_48;
            this.bnRunSheetSettings.Appearance = appearance27;
            this.bnRunSheetSettings.Location = new System.Drawing.Point(153, 537);
            this.bnRunSheetSettings.Name = "bnRunSheetSettings";
            this.bnRunSheetSettings.Size = new System.Drawing.Size(137, 37);
            this.bnRunSheetSettings.TabIndex = 78;
            this.bnRunSheetSettings.Text = "Run Sheet Settings";
            this.bnRunSheetSettings.Click += new System.EventHandler(this.bnRunSheetSettings_Click);
            // 
            // GlobalSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bnRunSheetSettings);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.bnUIIL);
            this.Controls.Add(this.bnUpdates);
            this.Controls.Add(this.gbChassisBuilderSettings);
            this.Controls.Add(this.ultraGroupBox6);
            this.Controls.Add(this.ultraGroupBox15);
            this.Controls.Add(this.bnTerminology);
            this.Controls.Add(this.ultraGroupBox12);
            this.MinimumSize = new System.Drawing.Size(850, 700);
            this.Name = "GlobalSettingsPanel";
            this.Size = new System.Drawing.Size(850, 710);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbChassisBuilderSettings)).EndInit();
            this.gbChassisBuilderSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbGlobalDisableChassisRemoveExtras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGlobalDisableChassisEditing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).EndInit();
            this.ultraGroupBox6.ResumeLayout(false);
            this.ultraGroupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPartAddService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox15)).EndInit();
            this.ultraGroupBox15.ResumeLayout(false);
            this.ultraGroupBox15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDisableLifeCodeChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDisableUsageLogging)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpLogonPanelBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAddSessionRequireEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableAuditing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox12)).EndInit();
            this.ultraGroupBox12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvHoldingLocations)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
