using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
    partial class ShowLifeControl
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.cbIncludeHolding = new System.Windows.Forms.CheckBox();
            this.cbIncludeNotOwned = new System.Windows.Forms.CheckBox();
            this.comboTeam = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblTeam = new System.Windows.Forms.Label();
            this.bnLocationSelect = new Infragistics.Win.Misc.UltraButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tbSelectedLocations = new System.Windows.Forms.TextBox();
            this.ultraExplorerBarContainerControl4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.rbUsedComponentsOnly = new System.Windows.Forms.RadioButton();
            this.rbNewComponentsOnly = new System.Windows.Forms.RadioButton();
            this.cbExpiryDays = new System.Windows.Forms.CheckBox();
            this.lblExpiryDays = new System.Windows.Forms.Label();
            this.nupExpiryDays = new System.Windows.Forms.NumericUpDown();
            this.panelLifeDistance = new System.Windows.Forms.Panel();
            this.panelDistance = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.nupDistance = new System.Windows.Forms.NumericUpDown();
            this.ddlLifeScope = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.panelTime = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.ntbTimeHours = new CALDARIO.Common.NumericTextBox();
            this.ntbTimeMinutes = new CALDARIO.Common.NumericTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.rbLifeWorseThan = new System.Windows.Forms.RadioButton();
            this.rbLifeBetterThan = new System.Windows.Forms.RadioButton();
            this.rbLifeAll = new System.Windows.Forms.RadioButton();
            this.ultraExplorerBarContainerControl3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.tbIssueNumber = new System.Windows.Forms.TextBox();
            this.tbBatchNumber = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.bnSelectParts = new Infragistics.Win.Misc.UltraButton();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSelectedParts = new System.Windows.Forms.TextBox();
            this.ultraExplorerBarContainerControl7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.bnSelectPartClasses = new Infragistics.Win.Misc.UltraButton();
            this.label10 = new System.Windows.Forms.Label();
            this.tbSelectedPartClasses = new System.Windows.Forms.TextBox();
            this.ultraExplorerBarContainerControl5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.comboComponentStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label9 = new System.Windows.Forms.Label();
            this.ultraExplorerBarContainerControl6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.panelSimulation = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.nupSimulateDistance = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.cbSimulate = new System.Windows.Forms.CheckBox();
            this.ultraExplorerBarContainerControl8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.dteChangedDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cbChangedAfter = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.nupHistoryMonths = new System.Windows.Forms.NumericUpDown();
            this.cbHistoryCheck = new System.Windows.Forms.CheckBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panelProgress = new System.Windows.Forms.Panel();
            this.upbProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.label6 = new System.Windows.Forms.Label();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelLeftBottom = new System.Windows.Forms.Panel();
            this.uebFilters = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.panelLeftTop = new Infragistics.Win.Misc.UltraPanel();
            this.bnCollapse = new Infragistics.Win.Misc.UltraButton();
            this.comboOutputType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.bnReset = new Infragistics.Win.Misc.UltraButton();
            this.bnSaveReport = new Infragistics.Win.Misc.UltraButton();
            this.bnLoadReport = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.bnSearch = new Infragistics.Win.Misc.UltraButton();
            this.ultraStatusBar1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.tvComponents = new CALDARIO.LifeCheck.ComponentTree();
            this.ultraExplorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboTeam)).BeginInit();
            this.ultraExplorerBarContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupExpiryDays)).BeginInit();
            this.panelLifeDistance.SuspendLayout();
            this.panelDistance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlLifeScope)).BeginInit();
            this.panelTime.SuspendLayout();
            this.ultraExplorerBarContainerControl3.SuspendLayout();
            this.ultraExplorerBarContainerControl7.SuspendLayout();
            this.ultraExplorerBarContainerControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboComponentStatus)).BeginInit();
            this.ultraExplorerBarContainerControl6.SuspendLayout();
            this.panelSimulation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupSimulateDistance)).BeginInit();
            this.ultraExplorerBarContainerControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteChangedDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupHistoryMonths)).BeginInit();
            this.panelProgress.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.panelLeftBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uebFilters)).BeginInit();
            this.uebFilters.SuspendLayout();
            this.panelLeftTop.ClientArea.SuspendLayout();
            this.panelLeftTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboOutputType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraStatusBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvComponents)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Controls.Add(this.cbIncludeHolding);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.cbIncludeNotOwned);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.comboTeam);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.lblTeam);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.bnLocationSelect);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.label1);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.tbSelectedLocations);
            this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(28, 47);
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(231, 187);
            this.ultraExplorerBarContainerControl1.TabIndex = 0;
            // 
            // cbIncludeHolding
            // 
            this.cbIncludeHolding.AutoSize = true;
            this.cbIncludeHolding.Location = new System.Drawing.Point(0, 99);
            this.cbIncludeHolding.Name = "cbIncludeHolding";
            this.cbIncludeHolding.Size = new System.Drawing.Size(166, 17);
            this.cbIncludeHolding.TabIndex = 47;
            this.cbIncludeHolding.Text = "Show Holding Area Locations";
            this.cbIncludeHolding.UseVisualStyleBackColor = true;
            // 
            // cbIncludeNotOwned
            // 
            this.cbIncludeNotOwned.AutoSize = true;
            this.cbIncludeNotOwned.BackColor = System.Drawing.Color.Transparent;
            this.cbIncludeNotOwned.Checked = true;
            this.cbIncludeNotOwned.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncludeNotOwned.Enabled = false;
            this.cbIncludeNotOwned.Location = new System.Drawing.Point(0, 168);
            this.cbIncludeNotOwned.Name = "cbIncludeNotOwned";
            this.cbIncludeNotOwned.Size = new System.Drawing.Size(178, 17);
            this.cbIncludeNotOwned.TabIndex = 46;
            this.cbIncludeNotOwned.Text = "Include non-owned components";
            this.cbIncludeNotOwned.UseVisualStyleBackColor = false;
            // 
            // comboTeam
            // 
            this.comboTeam.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = -1;
            valueListItem1.DisplayText = "All";
            this.comboTeam.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1});
            this.comboTeam.Location = new System.Drawing.Point(0, 141);
            this.comboTeam.Name = "comboTeam";
            this.comboTeam.Size = new System.Drawing.Size(211, 21);
            this.comboTeam.TabIndex = 45;
            this.comboTeam.SelectionChanged += new System.EventHandler(this.comboTeam_SelectionChanged);
            // 
            // lblTeam
            // 
            this.lblTeam.AutoSize = true;
            this.lblTeam.BackColor = System.Drawing.Color.Transparent;
            this.lblTeam.Location = new System.Drawing.Point(-3, 125);
            this.lblTeam.Name = "lblTeam";
            this.lblTeam.Size = new System.Drawing.Size(34, 13);
            this.lblTeam.TabIndex = 12;
            this.lblTeam.Text = "Team";
            // 
            // bnLocationSelect
            // 
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnLocationSelect.Appearance = appearance1;
            this.bnLocationSelect.Location = new System.Drawing.Point(65, -1);
            this.bnLocationSelect.Name = "bnLocationSelect";
            this.bnLocationSelect.Size = new System.Drawing.Size(75, 30);
            this.bnLocationSelect.TabIndex = 11;
            this.bnLocationSelect.Text = "&Select";
            this.bnLocationSelect.Click += new System.EventHandler(this.bnLocationSelect_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(-3, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Selected Locations";
            // 
            // tbSelectedLocations
            // 
            this.tbSelectedLocations.BackColor = System.Drawing.Color.White;
            this.tbSelectedLocations.Location = new System.Drawing.Point(0, 51);
            this.tbSelectedLocations.Multiline = true;
            this.tbSelectedLocations.Name = "tbSelectedLocations";
            this.tbSelectedLocations.ReadOnly = true;
            this.tbSelectedLocations.Size = new System.Drawing.Size(213, 42);
            this.tbSelectedLocations.TabIndex = 9;
            this.tbSelectedLocations.Text = global::CALDARIO.LifeCheck.LifeReport.ALL;
            // 
            // ultraExplorerBarContainerControl4
            // 
            this.ultraExplorerBarContainerControl4.Controls.Add(this.rbUsedComponentsOnly);
            this.ultraExplorerBarContainerControl4.Controls.Add(this.rbNewComponentsOnly);
            this.ultraExplorerBarContainerControl4.Controls.Add(this.cbExpiryDays);
            this.ultraExplorerBarContainerControl4.Controls.Add(this.lblExpiryDays);
            this.ultraExplorerBarContainerControl4.Controls.Add(this.nupExpiryDays);
            this.ultraExplorerBarContainerControl4.Controls.Add(this.panelLifeDistance);
            this.ultraExplorerBarContainerControl4.Controls.Add(this.rbLifeWorseThan);
            this.ultraExplorerBarContainerControl4.Controls.Add(this.rbLifeBetterThan);
            this.ultraExplorerBarContainerControl4.Controls.Add(this.rbLifeAll);
            this.ultraExplorerBarContainerControl4.Location = new System.Drawing.Point(28, 287);
            this.ultraExplorerBarContainerControl4.Margin = new System.Windows.Forms.Padding(2);
            this.ultraExplorerBarContainerControl4.Name = "ultraExplorerBarContainerControl4";
            this.ultraExplorerBarContainerControl4.Size = new System.Drawing.Size(214, 0);
            this.ultraExplorerBarContainerControl4.TabIndex = 3;
            this.ultraExplorerBarContainerControl4.Visible = false;
            // 
            // rbUsedComponentsOnly
            // 
            this.rbUsedComponentsOnly.AutoSize = true;
            this.rbUsedComponentsOnly.BackColor = System.Drawing.Color.Transparent;
            this.rbUsedComponentsOnly.Location = new System.Drawing.Point(132, 3);
            this.rbUsedComponentsOnly.Name = "rbUsedComponentsOnly";
            this.rbUsedComponentsOnly.Size = new System.Drawing.Size(74, 17);
            this.rbUsedComponentsOnly.TabIndex = 46;
            this.rbUsedComponentsOnly.Text = "Used Only";
            this.rbUsedComponentsOnly.UseVisualStyleBackColor = false;
            // 
            // rbNewComponentsOnly
            // 
            this.rbNewComponentsOnly.AutoSize = true;
            this.rbNewComponentsOnly.BackColor = System.Drawing.Color.Transparent;
            this.rbNewComponentsOnly.Location = new System.Drawing.Point(55, 3);
            this.rbNewComponentsOnly.Name = "rbNewComponentsOnly";
            this.rbNewComponentsOnly.Size = new System.Drawing.Size(71, 17);
            this.rbNewComponentsOnly.TabIndex = 49;
            this.rbNewComponentsOnly.Text = "New Only";
            this.rbNewComponentsOnly.UseVisualStyleBackColor = false;
            // 
            // cbExpiryDays
            // 
            this.cbExpiryDays.AutoSize = true;
            this.cbExpiryDays.BackColor = System.Drawing.Color.Transparent;
            this.cbExpiryDays.Location = new System.Drawing.Point(3, 161);
            this.cbExpiryDays.Name = "cbExpiryDays";
            this.cbExpiryDays.Size = new System.Drawing.Size(141, 17);
            this.cbExpiryDays.TabIndex = 44;
            this.cbExpiryDays.Text = "Expiration Date is Within";
            this.cbExpiryDays.UseVisualStyleBackColor = false;
            this.cbExpiryDays.CheckedChanged += new System.EventHandler(this.cbExpiryDays_CheckedChanged);
            // 
            // lblExpiryDays
            // 
            this.lblExpiryDays.AutoSize = true;
            this.lblExpiryDays.BackColor = System.Drawing.Color.Transparent;
            this.lblExpiryDays.Enabled = false;
            this.lblExpiryDays.Location = new System.Drawing.Point(72, 191);
            this.lblExpiryDays.Name = "lblExpiryDays";
            this.lblExpiryDays.Size = new System.Drawing.Size(31, 13);
            this.lblExpiryDays.TabIndex = 43;
            this.lblExpiryDays.Text = "Days";
            // 
            // nupExpiryDays
            // 
            this.nupExpiryDays.Enabled = false;
            this.nupExpiryDays.Location = new System.Drawing.Point(13, 189);
            this.nupExpiryDays.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nupExpiryDays.Name = "nupExpiryDays";
            this.nupExpiryDays.Size = new System.Drawing.Size(46, 20);
            this.nupExpiryDays.TabIndex = 41;
            this.nupExpiryDays.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // panelLifeDistance
            // 
            this.panelLifeDistance.BackColor = System.Drawing.Color.Transparent;
            this.panelLifeDistance.Controls.Add(this.panelDistance);
            this.panelLifeDistance.Controls.Add(this.ddlLifeScope);
            this.panelLifeDistance.Controls.Add(this.panelTime);
            this.panelLifeDistance.Controls.Add(this.label8);
            this.panelLifeDistance.Enabled = false;
            this.panelLifeDistance.Location = new System.Drawing.Point(0, 63);
            this.panelLifeDistance.Name = "panelLifeDistance";
            this.panelLifeDistance.Size = new System.Drawing.Size(206, 89);
            this.panelLifeDistance.TabIndex = 3;
            // 
            // panelDistance
            // 
            this.panelDistance.Controls.Add(this.label12);
            this.panelDistance.Controls.Add(this.nupDistance);
            this.panelDistance.Location = new System.Drawing.Point(11, 35);
            this.panelDistance.Name = "panelDistance";
            this.panelDistance.Size = new System.Drawing.Size(82, 50);
            this.panelDistance.TabIndex = 48;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "DistanceMeasurement", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.label12.Location = new System.Drawing.Point(-2, 2);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(31, 13);
            this.label12.TabIndex = 38;
            this.label12.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.DistanceMeasurement;
            // 
            // nupDistance
            // 
            this.nupDistance.Location = new System.Drawing.Point(1, 19);
            this.nupDistance.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nupDistance.Name = "nupDistance";
            this.nupDistance.Size = new System.Drawing.Size(75, 20);
            this.nupDistance.TabIndex = 41;
            // 
            // ddlLifeScope
            // 
            this.ddlLifeScope.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ddlLifeScope.Location = new System.Drawing.Point(61, 4);
            this.ddlLifeScope.Name = "ddlLifeScope";
            this.ddlLifeScope.Size = new System.Drawing.Size(142, 21);
            this.ddlLifeScope.TabIndex = 43;
            this.ddlLifeScope.SelectionChanged += new System.EventHandler(this.ddlLifeScope_SelectionChanged);
            // 
            // panelTime
            // 
            this.panelTime.Controls.Add(this.label20);
            this.panelTime.Controls.Add(this.label21);
            this.panelTime.Controls.Add(this.ntbTimeHours);
            this.panelTime.Controls.Add(this.ntbTimeMinutes);
            this.panelTime.Location = new System.Drawing.Point(99, 35);
            this.panelTime.Name = "panelTime";
            this.panelTime.Size = new System.Drawing.Size(82, 50);
            this.panelTime.TabIndex = 49;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(-2, 2);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(35, 13);
            this.label20.TabIndex = 45;
            this.label20.Text = "Hours";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Location = new System.Drawing.Point(42, 2);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(29, 13);
            this.label21.TabIndex = 47;
            this.label21.Text = "Mins";
            // 
            // ntbTimeHours
            // 
            this.ntbTimeHours.AllowSpace = false;
            this.ntbTimeHours.Location = new System.Drawing.Point(0, 19);
            this.ntbTimeHours.Name = "ntbTimeHours";
            this.ntbTimeHours.Size = new System.Drawing.Size(38, 20);
            this.ntbTimeHours.TabIndex = 44;
            this.ntbTimeHours.Text = "5";
            // 
            // ntbTimeMinutes
            // 
            this.ntbTimeMinutes.AllowSpace = false;
            this.ntbTimeMinutes.Location = new System.Drawing.Point(45, 19);
            this.ntbTimeMinutes.Name = "ntbTimeMinutes";
            this.ntbTimeMinutes.Size = new System.Drawing.Size(26, 20);
            this.ntbTimeMinutes.TabIndex = 46;
            this.ntbTimeMinutes.Text = "00";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(8, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 13);
            this.label8.TabIndex = 42;
            this.label8.Text = "Scope : ";
            // 
            // rbLifeWorseThan
            // 
            this.rbLifeWorseThan.AutoSize = true;
            this.rbLifeWorseThan.BackColor = System.Drawing.Color.Transparent;
            this.rbLifeWorseThan.Location = new System.Drawing.Point(0, 34);
            this.rbLifeWorseThan.Name = "rbLifeWorseThan";
            this.rbLifeWorseThan.Size = new System.Drawing.Size(71, 17);
            this.rbLifeWorseThan.TabIndex = 2;
            this.rbLifeWorseThan.Text = "Less than";
            this.rbLifeWorseThan.UseVisualStyleBackColor = false;
            this.rbLifeWorseThan.CheckedChanged += new System.EventHandler(this.rbLife_CheckedChanged);
            // 
            // rbLifeBetterThan
            // 
            this.rbLifeBetterThan.AutoSize = true;
            this.rbLifeBetterThan.BackColor = System.Drawing.Color.Transparent;
            this.rbLifeBetterThan.Location = new System.Drawing.Point(100, 34);
            this.rbLifeBetterThan.Name = "rbLifeBetterThan";
            this.rbLifeBetterThan.Size = new System.Drawing.Size(73, 17);
            this.rbLifeBetterThan.TabIndex = 1;
            this.rbLifeBetterThan.Text = "More than";
            this.rbLifeBetterThan.UseVisualStyleBackColor = false;
            this.rbLifeBetterThan.CheckedChanged += new System.EventHandler(this.rbLife_CheckedChanged);
            // 
            // rbLifeAll
            // 
            this.rbLifeAll.AutoSize = true;
            this.rbLifeAll.BackColor = System.Drawing.Color.Transparent;
            this.rbLifeAll.Checked = true;
            this.rbLifeAll.Location = new System.Drawing.Point(0, 4);
            this.rbLifeAll.Name = "rbLifeAll";
            this.rbLifeAll.Size = new System.Drawing.Size(36, 17);
            this.rbLifeAll.TabIndex = 0;
            this.rbLifeAll.TabStop = true;
            this.rbLifeAll.Text = "All";
            this.rbLifeAll.UseVisualStyleBackColor = false;
            this.rbLifeAll.CheckedChanged += new System.EventHandler(this.rbLife_CheckedChanged);
            // 
            // ultraExplorerBarContainerControl3
            // 
            this.ultraExplorerBarContainerControl3.Controls.Add(this.tbIssueNumber);
            this.ultraExplorerBarContainerControl3.Controls.Add(this.tbBatchNumber);
            this.ultraExplorerBarContainerControl3.Controls.Add(this.label15);
            this.ultraExplorerBarContainerControl3.Controls.Add(this.label4);
            this.ultraExplorerBarContainerControl3.Controls.Add(this.bnSelectParts);
            this.ultraExplorerBarContainerControl3.Controls.Add(this.label2);
            this.ultraExplorerBarContainerControl3.Controls.Add(this.tbSelectedParts);
            this.ultraExplorerBarContainerControl3.Location = new System.Drawing.Point(28, 321);
            this.ultraExplorerBarContainerControl3.Name = "ultraExplorerBarContainerControl3";
            this.ultraExplorerBarContainerControl3.Size = new System.Drawing.Size(206, 0);
            this.ultraExplorerBarContainerControl3.TabIndex = 2;
            this.ultraExplorerBarContainerControl3.Visible = false;
            // 
            // tbIssueNumber
            // 
            this.tbIssueNumber.Location = new System.Drawing.Point(85, 155);
            this.tbIssueNumber.Name = "tbIssueNumber";
            this.tbIssueNumber.Size = new System.Drawing.Size(100, 20);
            this.tbIssueNumber.TabIndex = 42;
            // 
            // tbBatchNumber
            // 
            this.tbBatchNumber.Location = new System.Drawing.Point(85, 129);
            this.tbBatchNumber.Name = "tbBatchNumber";
            this.tbBatchNumber.Size = new System.Drawing.Size(100, 20);
            this.tbBatchNumber.TabIndex = 41;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(0, 158);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(81, 13);
            this.label15.TabIndex = 40;
            this.label15.Text = "Issue Number : ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(0, 132);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 13);
            this.label4.TabIndex = 39;
            this.label4.Text = "Batch Number : ";
            // 
            // bnSelectParts
            // 
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnSelectParts.Appearance = appearance2;
            this.bnSelectParts.Location = new System.Drawing.Point(65, 3);
            this.bnSelectParts.Name = "bnSelectParts";
            this.bnSelectParts.Size = new System.Drawing.Size(75, 30);
            this.bnSelectParts.TabIndex = 38;
            this.bnSelectParts.Text = "&Select";
            this.bnSelectParts.Click += new System.EventHandler(this.bnSelectParts_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(-3, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 37;
            this.label2.Text = "Selected Parts";
            // 
            // tbSelectedParts
            // 
            this.tbSelectedParts.BackColor = System.Drawing.Color.White;
            this.tbSelectedParts.Location = new System.Drawing.Point(0, 60);
            this.tbSelectedParts.Multiline = true;
            this.tbSelectedParts.Name = "tbSelectedParts";
            this.tbSelectedParts.ReadOnly = true;
            this.tbSelectedParts.Size = new System.Drawing.Size(185, 59);
            this.tbSelectedParts.TabIndex = 36;
            this.tbSelectedParts.Text = global::CALDARIO.LifeCheck.LifeReport.ALL;
            // 
            // ultraExplorerBarContainerControl7
            // 
            this.ultraExplorerBarContainerControl7.Controls.Add(this.bnSelectPartClasses);
            this.ultraExplorerBarContainerControl7.Controls.Add(this.label10);
            this.ultraExplorerBarContainerControl7.Controls.Add(this.tbSelectedPartClasses);
            this.ultraExplorerBarContainerControl7.Location = new System.Drawing.Point(28, 355);
            this.ultraExplorerBarContainerControl7.Name = "ultraExplorerBarContainerControl7";
            this.ultraExplorerBarContainerControl7.Size = new System.Drawing.Size(206, 0);
            this.ultraExplorerBarContainerControl7.TabIndex = 7;
            this.ultraExplorerBarContainerControl7.Visible = false;
            // 
            // bnSelectPartClasses
            // 
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnSelectPartClasses.Appearance = appearance3;
            this.bnSelectPartClasses.Location = new System.Drawing.Point(71, 19);
            this.bnSelectPartClasses.Name = "bnSelectPartClasses";
            this.bnSelectPartClasses.Size = new System.Drawing.Size(75, 30);
            this.bnSelectPartClasses.TabIndex = 41;
            this.bnSelectPartClasses.Text = "&Select";
            this.bnSelectPartClasses.Click += new System.EventHandler(this.bnSelectPartClasses_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(3, 60);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 13);
            this.label10.TabIndex = 40;
            this.label10.Text = "Selected Part Classes";
            // 
            // tbSelectedPartClasses
            // 
            this.tbSelectedPartClasses.BackColor = System.Drawing.Color.White;
            this.tbSelectedPartClasses.Location = new System.Drawing.Point(6, 76);
            this.tbSelectedPartClasses.Multiline = true;
            this.tbSelectedPartClasses.Name = "tbSelectedPartClasses";
            this.tbSelectedPartClasses.ReadOnly = true;
            this.tbSelectedPartClasses.Size = new System.Drawing.Size(190, 56);
            this.tbSelectedPartClasses.TabIndex = 39;
            this.tbSelectedPartClasses.Text = global::CALDARIO.LifeCheck.LifeReport.ALL;
            // 
            // ultraExplorerBarContainerControl5
            // 
            this.ultraExplorerBarContainerControl5.Controls.Add(this.comboComponentStatus);
            this.ultraExplorerBarContainerControl5.Controls.Add(this.label9);
            this.ultraExplorerBarContainerControl5.Location = new System.Drawing.Point(28, 389);
            this.ultraExplorerBarContainerControl5.Name = "ultraExplorerBarContainerControl5";
            this.ultraExplorerBarContainerControl5.Size = new System.Drawing.Size(223, 0);
            this.ultraExplorerBarContainerControl5.TabIndex = 6;
            this.ultraExplorerBarContainerControl5.Visible = false;
            // 
            // comboComponentStatus
            // 
            this.comboComponentStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem2.DataValue = -1;
            valueListItem2.DisplayText = "All";
            this.comboComponentStatus.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2});
            this.comboComponentStatus.Location = new System.Drawing.Point(6, 24);
            this.comboComponentStatus.Name = "comboComponentStatus";
            this.comboComponentStatus.Size = new System.Drawing.Size(191, 21);
            this.comboComponentStatus.TabIndex = 44;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(3, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 13);
            this.label9.TabIndex = 43;
            this.label9.Text = "Status : ";
            // 
            // ultraExplorerBarContainerControl6
            // 
            this.ultraExplorerBarContainerControl6.Controls.Add(this.panelSimulation);
            this.ultraExplorerBarContainerControl6.Controls.Add(this.cbSimulate);
            this.ultraExplorerBarContainerControl6.Location = new System.Drawing.Point(28, 423);
            this.ultraExplorerBarContainerControl6.Name = "ultraExplorerBarContainerControl6";
            this.ultraExplorerBarContainerControl6.Size = new System.Drawing.Size(223, 0);
            this.ultraExplorerBarContainerControl6.TabIndex = 5;
            this.ultraExplorerBarContainerControl6.Visible = false;
            // 
            // panelSimulation
            // 
            this.panelSimulation.BackColor = System.Drawing.Color.Transparent;
            this.panelSimulation.Controls.Add(this.label3);
            this.panelSimulation.Controls.Add(this.nupSimulateDistance);
            this.panelSimulation.Controls.Add(this.label5);
            this.panelSimulation.Enabled = false;
            this.panelSimulation.Location = new System.Drawing.Point(0, 23);
            this.panelSimulation.Name = "panelSimulation";
            this.panelSimulation.Size = new System.Drawing.Size(190, 46);
            this.panelSimulation.TabIndex = 31;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "DistanceMeasurement", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.label3.Location = new System.Drawing.Point(92, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 43;
            this.label3.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.DistanceMeasurement;
            // 
            // nupSimulateDistance
            // 
            this.nupSimulateDistance.Location = new System.Drawing.Point(11, 19);
            this.nupSimulateDistance.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nupSimulateDistance.Name = "nupSimulateDistance";
            this.nupSimulateDistance.Size = new System.Drawing.Size(75, 20);
            this.nupSimulateDistance.TabIndex = 42;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(8, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(108, 13);
            this.label5.TabIndex = 38;
            this.label5.Text = "Increase Distance By";
            // 
            // cbSimulate
            // 
            this.cbSimulate.AutoSize = true;
            this.cbSimulate.BackColor = System.Drawing.Color.Transparent;
            this.cbSimulate.Location = new System.Drawing.Point(0, 0);
            this.cbSimulate.Name = "cbSimulate";
            this.cbSimulate.Size = new System.Drawing.Size(119, 17);
            this.cbSimulate.TabIndex = 30;
            this.cbSimulate.Text = "Distance Simulation";
            this.cbSimulate.UseVisualStyleBackColor = false;
            this.cbSimulate.CheckedChanged += new System.EventHandler(this.cbSimulate_CheckedChanged);
            // 
            // ultraExplorerBarContainerControl8
            // 
            this.ultraExplorerBarContainerControl8.Controls.Add(this.dteChangedDate);
            this.ultraExplorerBarContainerControl8.Controls.Add(this.cbChangedAfter);
            this.ultraExplorerBarContainerControl8.Controls.Add(this.label13);
            this.ultraExplorerBarContainerControl8.Controls.Add(this.nupHistoryMonths);
            this.ultraExplorerBarContainerControl8.Controls.Add(this.cbHistoryCheck);
            this.ultraExplorerBarContainerControl8.Location = new System.Drawing.Point(28, 457);
            this.ultraExplorerBarContainerControl8.Name = "ultraExplorerBarContainerControl8";
            this.ultraExplorerBarContainerControl8.Size = new System.Drawing.Size(214, 0);
            this.ultraExplorerBarContainerControl8.TabIndex = 8;
            this.ultraExplorerBarContainerControl8.Visible = false;
            // 
            // dteChangedDate
            // 
            this.dteChangedDate.DataBindings.Add(new System.Windows.Forms.Binding("DateTime", global::CALDARIO.LifeCheck.Properties.Settings.Default, "ReportChangedSinceLast", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dteChangedDate.DateTime = global::CALDARIO.LifeCheck.Properties.Settings.Default.ReportChangedSinceLast;
            this.dteChangedDate.Enabled = false;
            this.dteChangedDate.Location = new System.Drawing.Point(11, 104);
            this.dteChangedDate.Name = "dteChangedDate";
            this.dteChangedDate.Size = new System.Drawing.Size(94, 21);
            this.dteChangedDate.TabIndex = 47;
            this.dteChangedDate.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            // 
            // cbChangedAfter
            // 
            this.cbChangedAfter.AutoSize = true;
            this.cbChangedAfter.BackColor = System.Drawing.Color.Transparent;
            this.cbChangedAfter.Location = new System.Drawing.Point(0, 75);
            this.cbChangedAfter.Name = "cbChangedAfter";
            this.cbChangedAfter.Size = new System.Drawing.Size(186, 17);
            this.cbChangedAfter.TabIndex = 46;
            this.cbChangedAfter.Text = "Show Components Changed After";
            this.cbChangedAfter.UseVisualStyleBackColor = false;
            this.cbChangedAfter.CheckedChanged += new System.EventHandler(this.cbChangedAfter_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(92, 38);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(42, 13);
            this.label13.TabIndex = 45;
            this.label13.Text = "Months";
            // 
            // nupHistoryMonths
            // 
            this.nupHistoryMonths.Enabled = false;
            this.nupHistoryMonths.Location = new System.Drawing.Point(11, 36);
            this.nupHistoryMonths.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nupHistoryMonths.Name = "nupHistoryMonths";
            this.nupHistoryMonths.Size = new System.Drawing.Size(75, 20);
            this.nupHistoryMonths.TabIndex = 44;
            this.nupHistoryMonths.Value = new decimal(new int[] {
            24,
            0,
            0,
            0});
            // 
            // cbHistoryCheck
            // 
            this.cbHistoryCheck.AutoSize = true;
            this.cbHistoryCheck.BackColor = System.Drawing.Color.Transparent;
            this.cbHistoryCheck.Location = new System.Drawing.Point(0, 9);
            this.cbHistoryCheck.Name = "cbHistoryCheck";
            this.cbHistoryCheck.Size = new System.Drawing.Size(207, 17);
            this.cbHistoryCheck.TabIndex = 31;
            this.cbHistoryCheck.Text = "Show Components not used in the last";
            this.cbHistoryCheck.UseVisualStyleBackColor = false;
            this.cbHistoryCheck.CheckedChanged += new System.EventHandler(this.cbHistoryCheck_CheckedChanged);

            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // panelProgress
            // 
            this.panelProgress.BackColor = System.Drawing.Color.White;
            this.panelProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelProgress.Controls.Add(this.upbProgress);
            this.panelProgress.Controls.Add(this.label6);
            this.panelProgress.Location = new System.Drawing.Point(349, 298);
            this.panelProgress.Name = "panelProgress";
            this.panelProgress.Size = new System.Drawing.Size(550, 100);
            this.panelProgress.TabIndex = 7;
            this.panelProgress.Visible = false;
            // 
            // upbProgress
            // 
            this.upbProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.upbProgress.Location = new System.Drawing.Point(0, 75);
            this.upbProgress.Name = "upbProgress";
            this.upbProgress.Size = new System.Drawing.Size(548, 23);
            this.upbProgress.TabIndex = 23;
            this.upbProgress.Text = "[Formatted]";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Gray;
            this.label6.Location = new System.Drawing.Point(69, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(431, 24);
            this.label6.TabIndex = 11;
            this.label6.Text = "Please wait while LifeCheck calculates life values...";
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.panelLeftBottom);
            this.panelLeft.Controls.Add(this.panelLeftTop);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(280, 750);
            this.panelLeft.TabIndex = 5;
            // 
            // panelLeftBottom
            // 
            this.panelLeftBottom.Controls.Add(this.uebFilters);
            this.panelLeftBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeftBottom.Location = new System.Drawing.Point(0, 166);
            this.panelLeftBottom.Name = "panelLeftBottom";
            this.panelLeftBottom.Size = new System.Drawing.Size(280, 584);
            this.panelLeftBottom.TabIndex = 1;
            // 
            // uebFilters
            // 
            this.uebFilters.ColumnSpacing = 2;
            this.uebFilters.Controls.Add(this.ultraExplorerBarContainerControl1);
            this.uebFilters.Controls.Add(this.ultraExplorerBarContainerControl3);
            this.uebFilters.Controls.Add(this.ultraExplorerBarContainerControl4);
            this.uebFilters.Controls.Add(this.ultraExplorerBarContainerControl6);
            this.uebFilters.Controls.Add(this.ultraExplorerBarContainerControl5);
            this.uebFilters.Controls.Add(this.ultraExplorerBarContainerControl7);
            this.uebFilters.Controls.Add(this.ultraExplorerBarContainerControl8);
            this.uebFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup1.Settings.ContainerHeight = 187;
            ultraExplorerBarGroup1.Text = "Departments & Locations";
            ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl4;
            ultraExplorerBarGroup2.Expanded = false;
            ultraExplorerBarGroup2.Settings.ContainerHeight = 221;
            ultraExplorerBarGroup2.Text = "Life Left";
            ultraExplorerBarGroup3.Container = this.ultraExplorerBarContainerControl3;
            ultraExplorerBarGroup3.Expanded = false;
            ultraExplorerBarGroup3.Settings.ContainerHeight = 181;
            ultraExplorerBarGroup3.Text = "Parts";
            ultraExplorerBarGroup4.Container = this.ultraExplorerBarContainerControl7;
            ultraExplorerBarGroup4.Expanded = false;
            ultraExplorerBarGroup4.Settings.ContainerHeight = 150;
            ultraExplorerBarGroup4.Text = "Part Classes";
            ultraExplorerBarGroup5.Container = this.ultraExplorerBarContainerControl5;
            ultraExplorerBarGroup5.Expanded = false;
            ultraExplorerBarGroup5.Settings.ContainerHeight = 65;
            ultraExplorerBarGroup5.Text = "Status";
            ultraExplorerBarGroup6.Container = this.ultraExplorerBarContainerControl6;
            ultraExplorerBarGroup6.Expanded = false;
            ultraExplorerBarGroup6.Settings.ContainerHeight = 90;
            ultraExplorerBarGroup6.Text = "Distance Simulation";
            ultraExplorerBarGroup7.Container = this.ultraExplorerBarContainerControl8;
            ultraExplorerBarGroup7.Expanded = false;
            ultraExplorerBarGroup7.Settings.ContainerHeight = 155;
            ultraExplorerBarGroup7.Text = "History";
            this.uebFilters.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3,
            ultraExplorerBarGroup4,
            ultraExplorerBarGroup5,
            ultraExplorerBarGroup6,
            ultraExplorerBarGroup7});
            this.uebFilters.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.uebFilters.GroupSpacing = 5;
            this.uebFilters.Location = new System.Drawing.Point(0, 0);
            this.uebFilters.Name = "uebFilters";
            this.uebFilters.Size = new System.Drawing.Size(280, 584);
            this.uebFilters.TabIndex = 4;
            this.uebFilters.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // panelLeftTop
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(192)))), ((int)(((byte)(208)))));
            this.panelLeftTop.Appearance = appearance4;
            // 
            // panelLeftTop.ClientArea
            // 
            this.panelLeftTop.ClientArea.Controls.Add(this.bnCollapse);
            this.panelLeftTop.ClientArea.Controls.Add(this.comboOutputType);
            this.panelLeftTop.ClientArea.Controls.Add(this.label7);
            this.panelLeftTop.ClientArea.Controls.Add(this.bnReset);
            this.panelLeftTop.ClientArea.Controls.Add(this.bnSaveReport);
            this.panelLeftTop.ClientArea.Controls.Add(this.bnLoadReport);
            this.panelLeftTop.ClientArea.Controls.Add(this.ultraLabel1);
            this.panelLeftTop.ClientArea.Controls.Add(this.bnSearch);
            this.panelLeftTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLeftTop.Location = new System.Drawing.Point(0, 0);
            this.panelLeftTop.Name = "panelLeftTop";
            this.panelLeftTop.Size = new System.Drawing.Size(280, 166);
            this.panelLeftTop.TabIndex = 0;
            // 
            // bnCollapse
            // 
            this.bnCollapse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::CALDARIO.LifeCheck.Properties.Resources.Left_24;
            this.bnCollapse.Appearance = appearance5;
            this.bnCollapse.Location = new System.Drawing.Point(256, -1);
            this.bnCollapse.Name = "bnCollapse";
            this.bnCollapse.Size = new System.Drawing.Size(25, 25);
            this.bnCollapse.TabIndex = 47;
            this.bnCollapse.Click += new System.EventHandler(this.bnCollapse_Click);
            // 
            // comboOutputType
            // 
            this.comboOutputType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem3.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem3.DataValue = 0;
            valueListItem3.DisplayText = "Screen";
            valueListItem4.DataValue = 1;
            valueListItem4.DisplayText = "Microsoft Excel";
            this.comboOutputType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.comboOutputType.Location = new System.Drawing.Point(105, 139);
            this.comboOutputType.Name = "comboOutputType";
            this.comboOutputType.Size = new System.Drawing.Size(146, 21);
            this.comboOutputType.TabIndex = 46;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(20, 143);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "Output To: ";
            // 
            // bnReset
            // 
            appearance6.Image = global::CALDARIO.LifeCheck.Properties.Resources.dw_sync_16;
            this.bnReset.Appearance = appearance6;
            this.bnReset.Location = new System.Drawing.Point(185, 100);
            this.bnReset.Name = "bnReset";
            this.bnReset.Size = new System.Drawing.Size(66, 30);
            this.bnReset.TabIndex = 16;
            this.bnReset.Text = "Reset";
            this.bnReset.Click += new System.EventHandler(this.bnReset_Click);
            // 
            // bnSaveReport
            // 
            appearance7.Image = global::CALDARIO.LifeCheck.Properties.Resources.Save_16;
            this.bnSaveReport.Appearance = appearance7;
            this.bnSaveReport.Location = new System.Drawing.Point(101, 100);
            this.bnSaveReport.Name = "bnSaveReport";
            this.bnSaveReport.Size = new System.Drawing.Size(75, 30);
            this.bnSaveReport.TabIndex = 15;
            this.bnSaveReport.Text = "Save...";
            this.bnSaveReport.Click += new System.EventHandler(this.bnSaveReport_Click);
            // 
            // bnLoadReport
            // 
            appearance8.Image = global::CALDARIO.LifeCheck.Properties.Resources.Report_Design;
            this.bnLoadReport.Appearance = appearance8;
            this.bnLoadReport.Location = new System.Drawing.Point(23, 100);
            this.bnLoadReport.Name = "bnLoadReport";
            this.bnLoadReport.Size = new System.Drawing.Size(72, 30);
            this.bnLoadReport.TabIndex = 14;
            this.bnLoadReport.Text = "Load...";
            this.bnLoadReport.Click += new System.EventHandler(this.bnLoadReport_Click);
            // 
            // ultraLabel1
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.BackColor2 = System.Drawing.Color.Transparent;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.BorderColor = System.Drawing.Color.DimGray;
            appearance9.TextHAlignAsString = "Center";
            appearance9.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance9;
            this.ultraLabel1.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(280, 38);
            this.ultraLabel1.TabIndex = 13;
            this.ultraLabel1.Text = "Filters";
            // 
            // bnSearch
            // 
            appearance10.FontData.SizeInPoints = 12F;
            appearance10.Image = global::CALDARIO.LifeCheck.Properties.Resources.RunReport_32;
            this.bnSearch.Appearance = appearance10;
            this.bnSearch.ImageSize = new System.Drawing.Size(32, 32);
            this.bnSearch.Location = new System.Drawing.Point(23, 44);
            this.bnSearch.Name = "bnSearch";
            this.bnSearch.Size = new System.Drawing.Size(228, 50);
            this.bnSearch.TabIndex = 12;
            this.bnSearch.Text = "Refresh...";
            this.bnSearch.Click += new System.EventHandler(this.bnSearch_Click);
            // 
            // ultraStatusBar1
            // 
            this.ultraStatusBar1.Location = new System.Drawing.Point(280, 727);
            this.ultraStatusBar1.Name = "ultraStatusBar1";
            this.ultraStatusBar1.Size = new System.Drawing.Size(720, 23);
            this.ultraStatusBar1.TabIndex = 8;
            // 
            // tvComponents
            // 
            this.tvComponents.AllowComponentRetireOption = false;
            this.tvComponents.AllowDrop = true;
            this.tvComponents.AutoScrollHorizontal = Infragistics.Win.DefaultableBoolean.True;
            this.tvComponents.DataOnly = false;
            this.tvComponents.DisplayMode = CALDARIO.LifeCheck.BasicComponentTree.DISPLAYMODE.component;
            this.tvComponents.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.tvComponents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvComponents.HideSelection = false;
            this.tvComponents.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tvComponents.Location = new System.Drawing.Point(280, 0);
            this.tvComponents.Name = "tvComponents";
            this.tvComponents.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.tvComponents.OfflineMode = false;
            _override1.ColumnSetIndex = 0;
            _override1.NodeSpacingBefore = 4;
            _override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
            _override1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
            _override1.Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;
            this.tvComponents.Override = _override1;
            this.tvComponents.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.tvComponents.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.FullRowSelect;
            this.tvComponents.ShowEmptyAssemblies = true;
            this.tvComponents.SimulatedDistance = 0;
            this.tvComponents.Size = new System.Drawing.Size(720, 727);
            this.tvComponents.StatusBar = null;
            this.tvComponents.TabIndex = 6;
            this.tvComponents.TargetChassis = null;
            this.tvComponents.Title = "";
            this.tvComponents.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
            // 
            // ShowLifeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvComponents);
            this.Controls.Add(this.ultraStatusBar1);
            this.Controls.Add(this.panelProgress);
            this.Controls.Add(this.panelLeft);
            this.Name = "ShowLifeControl";
            this.Size = new System.Drawing.Size(1000, 750);
            this.Load += new System.EventHandler(this.ShowLifeControl_Load);
            this.ultraExplorerBarContainerControl1.ResumeLayout(false);
            this.ultraExplorerBarContainerControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboTeam)).EndInit();
            this.ultraExplorerBarContainerControl4.ResumeLayout(false);
            this.ultraExplorerBarContainerControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupExpiryDays)).EndInit();
            this.panelLifeDistance.ResumeLayout(false);
            this.panelLifeDistance.PerformLayout();
            this.panelDistance.ResumeLayout(false);
            this.panelDistance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlLifeScope)).EndInit();
            this.panelTime.ResumeLayout(false);
            this.panelTime.PerformLayout();
            this.ultraExplorerBarContainerControl3.ResumeLayout(false);
            this.ultraExplorerBarContainerControl3.PerformLayout();
            this.ultraExplorerBarContainerControl7.ResumeLayout(false);
            this.ultraExplorerBarContainerControl7.PerformLayout();
            this.ultraExplorerBarContainerControl5.ResumeLayout(false);
            this.ultraExplorerBarContainerControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboComponentStatus)).EndInit();
            this.ultraExplorerBarContainerControl6.ResumeLayout(false);
            this.ultraExplorerBarContainerControl6.PerformLayout();
            this.panelSimulation.ResumeLayout(false);
            this.panelSimulation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupSimulateDistance)).EndInit();
            this.ultraExplorerBarContainerControl8.ResumeLayout(false);
            this.ultraExplorerBarContainerControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteChangedDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupHistoryMonths)).EndInit();
            this.panelProgress.ResumeLayout(false);
            this.panelProgress.PerformLayout();
            this.panelLeft.ResumeLayout(false);
            this.panelLeftBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uebFilters)).EndInit();
            this.uebFilters.ResumeLayout(false);
            this.panelLeftTop.ClientArea.ResumeLayout(false);
            this.panelLeftTop.ClientArea.PerformLayout();
            this.panelLeftTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboOutputType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraStatusBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvComponents)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar uebFilters;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private Infragistics.Win.Misc.UltraButton bnLocationSelect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbSelectedLocations;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl3;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl4;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl6;
        private System.Windows.Forms.RadioButton rbLifeWorseThan;
        private System.Windows.Forms.RadioButton rbLifeBetterThan;
        private System.Windows.Forms.RadioButton rbLifeAll;
        private System.Windows.Forms.Panel panelLifeDistance;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panelSimulation;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox cbSimulate;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelLeftBottom;
        private Infragistics.Win.Misc.UltraPanel panelLeftTop;
        private Infragistics.Win.Misc.UltraButton bnSearch;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;

        private ComponentTree tvComponents;
        private System.Windows.Forms.Panel panelProgress;
        private System.Windows.Forms.Label label6;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.NumericUpDown nupDistance;
        private System.Windows.Forms.NumericUpDown nupSimulateDistance;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.Misc.UltraButton bnSelectParts;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbSelectedParts;
        private Infragistics.Win.Misc.UltraButton bnSaveReport;
        private Infragistics.Win.Misc.UltraButton bnLoadReport;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ddlLifeScope;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl5;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboComponentStatus;
        private System.Windows.Forms.CheckBox cbExpiryDays;
        private System.Windows.Forms.Label lblExpiryDays;
        private System.Windows.Forms.NumericUpDown nupExpiryDays;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl7;
        private Infragistics.Win.Misc.UltraButton bnSelectPartClasses;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbSelectedPartClasses;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl8;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown nupHistoryMonths;
        private System.Windows.Forms.CheckBox cbHistoryCheck;
        private System.Windows.Forms.TextBox tbIssueNumber;
        private System.Windows.Forms.TextBox tbBatchNumber;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar1;
        private Infragistics.Win.Misc.UltraButton bnReset;
        private System.Windows.Forms.Panel panelDistance;
        private System.Windows.Forms.Panel panelTime;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private Common.NumericTextBox ntbTimeHours;
        private Common.NumericTextBox ntbTimeMinutes;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboTeam;
        private System.Windows.Forms.Label lblTeam;
        private System.Windows.Forms.CheckBox cbIncludeNotOwned;
        private System.Windows.Forms.CheckBox cbIncludeHolding;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar upbProgress;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboOutputType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cbChangedAfter;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteChangedDate;
        private Infragistics.Win.Misc.UltraButton bnCollapse;
        private System.Windows.Forms.RadioButton rbUsedComponentsOnly;
        private System.Windows.Forms.RadioButton rbNewComponentsOnly;

    }
}
