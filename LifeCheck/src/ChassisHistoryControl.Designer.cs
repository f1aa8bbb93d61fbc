namespace CALDARIO.LifeCheck
{
    partial class ChassisHistoryControl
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Circuit");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Event");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Session");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Odometer Reading");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Distance");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Laps");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Duration 1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Duration 2");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DriverName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Starts");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Position");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Comments");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ChassisHistory");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Recorded By");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Date");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Circuit");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Event");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Session");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Odometer Reading");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Distance");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Laps");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Duration 1");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Duration 2");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DriverName");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Starts");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Position");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Comments");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ChassisHistory");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Recorded By");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            this.panelTargetTop = new Infragistics.Win.Misc.UltraPanel();
            this.cbRetired = new System.Windows.Forms.CheckBox();
            this.tbTime2 = new System.Windows.Forms.TextBox();
            this.lblTime2 = new Infragistics.Win.Misc.UltraLabel();
            this.tbTime1 = new System.Windows.Forms.TextBox();
            this.lblTime1 = new Infragistics.Win.Misc.UltraLabel();
            this.bnSessionChanges = new Infragistics.Win.Misc.UltraButton();
            this.bnRefresh = new Infragistics.Win.Misc.UltraButton();
            this.cbCombineSubSessions = new System.Windows.Forms.CheckBox();
            this.dteDateFilter = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.tbTotalDistance = new System.Windows.Forms.TextBox();
            this.tbSessionCount = new System.Windows.Forms.TextBox();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.comboChassis = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblSelectContainer = new Infragistics.Win.Misc.UltraLabel();
            this.gridChassisHistory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.chassisHistoryMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sessionHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeSessionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.componentsUsedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portableDocumentFormatPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xMLPaperSpecificationXPSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.faultTrackingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFaultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showFaultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWheelsHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.dsChassisHistory = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.labelSelectChassis = new Infragistics.Win.Misc.UltraLabel();
            this.lblNoHistory = new Infragistics.Win.Misc.UltraLabel();
            this.panelTargetTop.ClientArea.SuspendLayout();
            this.panelTargetTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboChassis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridChassisHistory)).BeginInit();
            this.chassisHistoryMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsChassisHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTargetTop
            // 
            appearance1.BackColor = System.Drawing.Color.LightSlateGray;
            this.panelTargetTop.Appearance = appearance1;
            // 
            // panelTargetTop.ClientArea
            // 
            this.panelTargetTop.ClientArea.Controls.Add(this.cbRetired);
            this.panelTargetTop.ClientArea.Controls.Add(this.tbTime2);
            this.panelTargetTop.ClientArea.Controls.Add(this.lblTime2);
            this.panelTargetTop.ClientArea.Controls.Add(this.tbTime1);
            this.panelTargetTop.ClientArea.Controls.Add(this.lblTime1);
            this.panelTargetTop.ClientArea.Controls.Add(this.bnSessionChanges);
            this.panelTargetTop.ClientArea.Controls.Add(this.bnRefresh);
            this.panelTargetTop.ClientArea.Controls.Add(this.cbCombineSubSessions);
            this.panelTargetTop.ClientArea.Controls.Add(this.dteDateFilter);
            this.panelTargetTop.ClientArea.Controls.Add(this.tbTotalDistance);
            this.panelTargetTop.ClientArea.Controls.Add(this.tbSessionCount);
            this.panelTargetTop.ClientArea.Controls.Add(this.ultraLabel4);
            this.panelTargetTop.ClientArea.Controls.Add(this.ultraLabel2);
            this.panelTargetTop.ClientArea.Controls.Add(this.ultraLabel1);
            this.panelTargetTop.ClientArea.Controls.Add(this.comboChassis);
            this.panelTargetTop.ClientArea.Controls.Add(this.lblSelectContainer);
            this.panelTargetTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTargetTop.ForeColor = System.Drawing.Color.White;
            this.panelTargetTop.Location = new System.Drawing.Point(0, 0);
            this.panelTargetTop.Name = "panelTargetTop";
            this.panelTargetTop.Size = new System.Drawing.Size(1000, 71);
            this.panelTargetTop.TabIndex = 3;
            // 
            // cbRetired
            // 
            this.cbRetired.AutoSize = true;
            this.cbRetired.BackColor = System.Drawing.Color.Transparent;
            this.cbRetired.Location = new System.Drawing.Point(660, 13);
            this.cbRetired.Name = "cbRetired";
            this.cbRetired.Size = new System.Drawing.Size(137, 17);
            this.cbRetired.TabIndex = 26;
            this.cbRetired.Text = "Include Retired Chassis";
            this.cbRetired.UseVisualStyleBackColor = false;
            this.cbRetired.CheckedChanged += new System.EventHandler(this.cbRetired_CheckedChanged);
            // 
            // tbTime2
            // 
            this.tbTime2.BackColor = System.Drawing.SystemColors.Window;
            this.tbTime2.Location = new System.Drawing.Point(722, 41);
            this.tbTime2.Name = "tbTime2";
            this.tbTime2.ReadOnly = true;
            this.tbTime2.Size = new System.Drawing.Size(51, 20);
            this.tbTime2.TabIndex = 25;
            // 
            // lblTime2
            // 
            appearance2.TextHAlignAsString = "Left";
            this.lblTime2.Appearance = appearance2;
            this.lblTime2.AutoSize = true;
            this.lblTime2.Location = new System.Drawing.Point(627, 44);
            this.lblTime2.Name = "lblTime2";
            this.lblTime2.Size = new System.Drawing.Size(73, 14);
            this.lblTime2.TabIndex = 24;
            this.lblTime2.Text = "Total Time 2 :";
            // 
            // tbTime1
            // 
            this.tbTime1.BackColor = System.Drawing.SystemColors.Window;
            this.tbTime1.Location = new System.Drawing.Point(522, 41);
            this.tbTime1.Name = "tbTime1";
            this.tbTime1.ReadOnly = true;
            this.tbTime1.Size = new System.Drawing.Size(51, 20);
            this.tbTime1.TabIndex = 23;
            // 
            // lblTime1
            // 
            appearance3.TextHAlignAsString = "Left";
            this.lblTime1.Appearance = appearance3;
            this.lblTime1.AutoSize = true;
            this.lblTime1.Location = new System.Drawing.Point(439, 44);
            this.lblTime1.Name = "lblTime1";
            this.lblTime1.Size = new System.Drawing.Size(73, 14);
            this.lblTime1.TabIndex = 22;
            this.lblTime1.Text = "Total Time 1 :";
            // 
            // bnSessionChanges
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnSessionChanges.Appearance = appearance4;
            this.bnSessionChanges.Location = new System.Drawing.Point(859, 5);
            this.bnSessionChanges.Name = "bnSessionChanges";
            this.bnSessionChanges.Size = new System.Drawing.Size(114, 30);
            this.bnSessionChanges.TabIndex = 21;
            this.bnSessionChanges.Text = "&Show Changes";
            this.bnSessionChanges.Click += new System.EventHandler(this.bnSessionChanges_Click);
            // 
            // bnRefresh
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BackColor2 = System.Drawing.Color.Transparent;
            appearance5.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.BorderColor2 = System.Drawing.Color.Transparent;
            appearance5.Image = global::CALDARIO.LifeCheck.Properties.Resources.Refresh;
            this.bnRefresh.Appearance = appearance5;
            this.bnRefresh.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.bnRefresh.Location = new System.Drawing.Point(827, 7);
            this.bnRefresh.Name = "bnRefresh";
            this.bnRefresh.Size = new System.Drawing.Size(26, 28);
            this.bnRefresh.TabIndex = 17;
            this.bnRefresh.Click += new System.EventHandler(this.bnRefresh_Click);
            // 
            // cbCombineSubSessions
            // 
            this.cbCombineSubSessions.AutoSize = true;
            this.cbCombineSubSessions.BackColor = System.Drawing.Color.Transparent;
            this.cbCombineSubSessions.Location = new System.Drawing.Point(507, 13);
            this.cbCombineSubSessions.Name = "cbCombineSubSessions";
            this.cbCombineSubSessions.Size = new System.Drawing.Size(134, 17);
            this.cbCombineSubSessions.TabIndex = 16;
            this.cbCombineSubSessions.Text = "Combine Sub-Sessions";
            this.cbCombineSubSessions.UseVisualStyleBackColor = false;
            this.cbCombineSubSessions.CheckedChanged += new System.EventHandler(this.cbCombineSubSessions_CheckedChanged);
            // 
            // dteDateFilter
            // 
            this.dteDateFilter.DataBindings.Add(new System.Windows.Forms.Binding("DateTime", global::CALDARIO.LifeCheck.Properties.Settings.Default, "DisplayStartDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dteDateFilter.DateTime = global::CALDARIO.LifeCheck.Properties.Settings.Default.DisplayStartDate;
            this.dteDateFilter.Location = new System.Drawing.Point(394, 9);
            this.dteDateFilter.Name = "dteDateFilter";
            this.dteDateFilter.Size = new System.Drawing.Size(94, 21);
            this.dteDateFilter.TabIndex = 15;
            this.dteDateFilter.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dteDateFilter.ValueChanged += new System.EventHandler(this.dteDateFilter_ValueChanged);
            // 
            // tbTotalDistance
            // 
            this.tbTotalDistance.BackColor = System.Drawing.SystemColors.Window;
            this.tbTotalDistance.Location = new System.Drawing.Point(307, 41);
            this.tbTotalDistance.Name = "tbTotalDistance";
            this.tbTotalDistance.ReadOnly = true;
            this.tbTotalDistance.Size = new System.Drawing.Size(94, 20);
            this.tbTotalDistance.TabIndex = 14;
            // 
            // tbSessionCount
            // 
            this.tbSessionCount.BackColor = System.Drawing.SystemColors.Window;
            this.tbSessionCount.Location = new System.Drawing.Point(117, 41);
            this.tbSessionCount.Name = "tbSessionCount";
            this.tbSessionCount.ReadOnly = true;
            this.tbSessionCount.Size = new System.Drawing.Size(69, 20);
            this.tbSessionCount.TabIndex = 13;
            // 
            // ultraLabel4
            // 
            appearance6.TextHAlignAsString = "Left";
            this.ultraLabel4.Appearance = appearance6;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(202, 44);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel4.TabIndex = 12;
            this.ultraLabel4.Text = "Total Distance :";
            // 
            // ultraLabel2
            // 
            appearance7.TextHAlignAsString = "Left";
            this.ultraLabel2.Appearance = appearance7;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(12, 44);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(94, 14);
            this.ultraLabel2.TabIndex = 11;
            this.ultraLabel2.Text = "Sessions Shown :";
            // 
            // ultraLabel1
            // 
            appearance8.TextHAlignAsString = "Left";
            this.ultraLabel1.Appearance = appearance8;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(357, 13);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(27, 14);
            this.ultraLabel1.TabIndex = 10;
            this.ultraLabel1.Text = "from";
            // 
            // comboChassis
            // 
            this.comboChassis.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.comboChassis.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.comboChassis.DropDownListWidth = -1;
            this.comboChassis.LimitToList = true;
            this.comboChassis.Location = new System.Drawing.Point(117, 9);
            this.comboChassis.Name = "comboChassis";
            this.comboChassis.Size = new System.Drawing.Size(215, 21);
            this.comboChassis.TabIndex = 8;
            this.comboChassis.SelectionChanged += new System.EventHandler(this.comboChassis_SelectionChanged);
            // 
            // lblSelectContainer
            // 
            appearance9.TextHAlignAsString = "Left";
            this.lblSelectContainer.Appearance = appearance9;
            this.lblSelectContainer.AutoSize = true;
            this.lblSelectContainer.Location = new System.Drawing.Point(12, 13);
            this.lblSelectContainer.Name = "lblSelectContainer";
            this.lblSelectContainer.Size = new System.Drawing.Size(85, 14);
            this.lblSelectContainer.TabIndex = 7;
            this.lblSelectContainer.Text = "Select Chassis :";
            // 
            // gridChassisHistory
            // 
            this.gridChassisHistory.ContextMenuStrip = this.chassisHistoryMenuStrip;
            this.gridChassisHistory.DataMember = "Band 0";
            this.gridChassisHistory.DataSource = this.dsChassisHistory;
            appearance10.BackColor = System.Drawing.Color.White;
            this.gridChassisHistory.DisplayLayout.Appearance = appearance10;
            ultraGridColumn1.Format = "G";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 104;
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Width = 119;
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn3.Width = 109;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 120;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn10.Header.Caption = "Driver(s)";
            ultraGridColumn10.Header.VisiblePosition = 11;
            ultraGridColumn11.Header.VisiblePosition = 9;
            ultraGridColumn12.Header.VisiblePosition = 10;
            ultraGridColumn13.Header.VisiblePosition = 13;
            ultraGridColumn13.Width = 134;
            ultraGridColumn14.Header.VisiblePosition = 14;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.VisiblePosition = 12;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15});
            this.gridChassisHistory.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridChassisHistory.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridChassisHistory.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridChassisHistory.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridChassisHistory.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.gridChassisHistory.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridChassisHistory.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.gridChassisHistory.DisplayLayout.Override.CardAreaAppearance = appearance11;
            this.gridChassisHistory.DisplayLayout.Override.CellPadding = 3;
            appearance12.TextHAlignAsString = "Left";
            this.gridChassisHistory.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.gridChassisHistory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance13.BorderColor = System.Drawing.Color.LightGray;
            appearance13.TextVAlignAsString = "Middle";
            this.gridChassisHistory.DisplayLayout.Override.RowAppearance = appearance13;
            this.gridChassisHistory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance14.BorderColor = System.Drawing.Color.Black;
            appearance14.ForeColor = System.Drawing.Color.Black;
            this.gridChassisHistory.DisplayLayout.Override.SelectedRowAppearance = appearance14;
            this.gridChassisHistory.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridChassisHistory.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridChassisHistory.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.gridChassisHistory.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
            this.gridChassisHistory.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.gridChassisHistory.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridChassisHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridChassisHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridChassisHistory.Location = new System.Drawing.Point(0, 71);
            this.gridChassisHistory.Name = "gridChassisHistory";
            this.gridChassisHistory.Size = new System.Drawing.Size(1000, 529);
            this.gridChassisHistory.TabIndex = 4;
            this.gridChassisHistory.Visible = false;
            this.gridChassisHistory.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridChassisHistory_AfterSelectChange);
            this.gridChassisHistory.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGrid1_DoubleClickRow);
            // 
            // chassisHistoryMenuStrip
            // 
            this.chassisHistoryMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sessionHistoryToolStripMenuItem,
            this.removeSessionToolStripMenuItem,
            this.changesToolStripMenuItem,
            this.componentsUsedToolStripMenuItem,
            this.exportDataToolStripMenuItem,
            this.faultTrackingToolStripMenuItem,
            this.tsmiWheelsHistory});
            this.chassisHistoryMenuStrip.Name = "applicationsMenuStrip";
            this.chassisHistoryMenuStrip.Size = new System.Drawing.Size(173, 158);
            // 
            // sessionHistoryToolStripMenuItem
            // 
            this.sessionHistoryToolStripMenuItem.Name = "sessionHistoryToolStripMenuItem";
            this.sessionHistoryToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.sessionHistoryToolStripMenuItem.Text = "Session History...";
            this.sessionHistoryToolStripMenuItem.Click += new System.EventHandler(this.sessionHistoryToolStripMenuItem_Click);
            // 
            // removeSessionToolStripMenuItem
            // 
            this.removeSessionToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.session_delete_16;
            this.removeSessionToolStripMenuItem.Name = "removeSessionToolStripMenuItem";
            this.removeSessionToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.removeSessionToolStripMenuItem.Text = "&Remove Session";
            this.removeSessionToolStripMenuItem.Click += new System.EventHandler(this.removeSessionToolStripMenuItem_Click);
            // 
            // changesToolStripMenuItem
            // 
            this.changesToolStripMenuItem.Name = "changesToolStripMenuItem";
            this.changesToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.changesToolStripMenuItem.Text = "Changes...";
            this.changesToolStripMenuItem.Click += new System.EventHandler(this.changesToolStripMenuItem_Click);
            // 
            // componentsUsedToolStripMenuItem
            // 
            this.componentsUsedToolStripMenuItem.Name = "componentsUsedToolStripMenuItem";
            this.componentsUsedToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.componentsUsedToolStripMenuItem.Text = "Components Used";
            this.componentsUsedToolStripMenuItem.Click += new System.EventHandler(this.componentsUsedToolStripMenuItem_Click);
            // 
            // exportDataToolStripMenuItem
            // 
            this.exportDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.excelToolStripMenuItem,
            this.portableDocumentFormatPDFToolStripMenuItem,
            this.xMLPaperSpecificationXPSToolStripMenuItem});
            this.exportDataToolStripMenuItem.Name = "exportDataToolStripMenuItem";
            this.exportDataToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.exportDataToolStripMenuItem.Text = "&Export Data to...";
            // 
            // excelToolStripMenuItem
            // 
            this.excelToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.excel_16;
            this.excelToolStripMenuItem.Name = "excelToolStripMenuItem";
            this.excelToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.excelToolStripMenuItem.Text = "&Excel";
            this.excelToolStripMenuItem.Click += new System.EventHandler(this.ExportXlsToolStripMenuItem_Click);
            // 
            // portableDocumentFormatPDFToolStripMenuItem
            // 
            this.portableDocumentFormatPDFToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.pdf;
            this.portableDocumentFormatPDFToolStripMenuItem.Name = "portableDocumentFormatPDFToolStripMenuItem";
            this.portableDocumentFormatPDFToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.portableDocumentFormatPDFToolStripMenuItem.Text = "Portable Document Format (PDF)";
            this.portableDocumentFormatPDFToolStripMenuItem.Click += new System.EventHandler(this.ExportPDFToolStripMenuItem_Click);
            // 
            // xMLPaperSpecificationXPSToolStripMenuItem
            // 
            this.xMLPaperSpecificationXPSToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.xps_16;
            this.xMLPaperSpecificationXPSToolStripMenuItem.Name = "xMLPaperSpecificationXPSToolStripMenuItem";
            this.xMLPaperSpecificationXPSToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.xMLPaperSpecificationXPSToolStripMenuItem.Text = "XML Paper Specification (XPS)";
            this.xMLPaperSpecificationXPSToolStripMenuItem.Click += new System.EventHandler(this.ExportXPSToolStripMenuItem_Click);
            // 
            // faultTrackingToolStripMenuItem
            // 
            this.faultTrackingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFaultsToolStripMenuItem,
            this.showFaultsToolStripMenuItem});
            this.faultTrackingToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.faulttracking_32;
            this.faultTrackingToolStripMenuItem.Name = "faultTrackingToolStripMenuItem";
            this.faultTrackingToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.faultTrackingToolStripMenuItem.Text = "Fault Tracking";
            // 
            // addFaultsToolStripMenuItem
            // 
            this.addFaultsToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.faulttracking_add_32;
            this.addFaultsToolStripMenuItem.Name = "addFaultsToolStripMenuItem";
            this.addFaultsToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.addFaultsToolStripMenuItem.Text = "Record Fault(s)";
            this.addFaultsToolStripMenuItem.Click += new System.EventHandler(this.addFaultsToolStripMenuItem_Click);
            // 
            // showFaultsToolStripMenuItem
            // 
            this.showFaultsToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.faulttracking_32;
            this.showFaultsToolStripMenuItem.Name = "showFaultsToolStripMenuItem";
            this.showFaultsToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.showFaultsToolStripMenuItem.Text = "Show Faults";
            this.showFaultsToolStripMenuItem.Click += new System.EventHandler(this.showFaultsToolStripMenuItem_Click);
            // 
            // tsmiWheelsHistory
            // 
            this.tsmiWheelsHistory.Image = global::CALDARIO.LifeCheck.Properties.Resources.wheelset;
            this.tsmiWheelsHistory.Name = "tsmiWheelsHistory";
            this.tsmiWheelsHistory.Size = new System.Drawing.Size(172, 22);
            this.tsmiWheelsHistory.Text = "Wheels History";
            this.tsmiWheelsHistory.Click += new System.EventHandler(this.tsmiWheelsHistory_Click);
            // 
            // dsChassisHistory
            // 
            ultraDataColumn1.DataType = typeof(System.DateTime);
            ultraDataColumn5.DataType = typeof(decimal);
            ultraDataColumn6.DataType = typeof(decimal);
            ultraDataColumn7.DataType = typeof(int);
            ultraDataColumn11.DataType = typeof(int);
            ultraDataColumn12.DataType = typeof(int);
            ultraDataColumn14.DataType = typeof(object);
            this.dsChassisHistory.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15});
            // 
            // labelSelectChassis
            // 
            this.labelSelectChassis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.ForeColor = System.Drawing.Color.Gray;
            this.labelSelectChassis.Appearance = appearance15;
            this.labelSelectChassis.AutoSize = true;
            this.labelSelectChassis.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Italic);
            this.labelSelectChassis.Location = new System.Drawing.Point(230, 195);
            this.labelSelectChassis.Name = "labelSelectChassis";
            this.labelSelectChassis.Size = new System.Drawing.Size(160, 27);
            this.labelSelectChassis.TabIndex = 5;
            this.labelSelectChassis.Text = "Please select ...";
            // 
            // lblNoHistory
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.ForeColor = System.Drawing.Color.Gray;
            this.lblNoHistory.Appearance = appearance16;
            this.lblNoHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Italic);
            this.lblNoHistory.Location = new System.Drawing.Point(117, 195);
            this.lblNoHistory.Name = "lblNoHistory";
            this.lblNoHistory.Size = new System.Drawing.Size(472, 23);
            this.lblNoHistory.TabIndex = 6;
            this.lblNoHistory.Text = "No History Records";
            this.lblNoHistory.Visible = false;
            // 
            // ChassisHistoryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridChassisHistory);
            this.Controls.Add(this.lblNoHistory);
            this.Controls.Add(this.labelSelectChassis);
            this.Controls.Add(this.panelTargetTop);
            this.Name = "ChassisHistoryControl";
            this.Size = new System.Drawing.Size(1000, 600);
            this.Load += new System.EventHandler(this.ChassisHistoryControl_Load);
            this.panelTargetTop.ClientArea.ResumeLayout(false);
            this.panelTargetTop.ClientArea.PerformLayout();
            this.panelTargetTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dteDateFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboChassis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridChassisHistory)).EndInit();
            this.chassisHistoryMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsChassisHistory)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel panelTargetTop;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboChassis;
        private Infragistics.Win.Misc.UltraLabel lblSelectContainer;
        private System.Windows.Forms.TextBox tbSessionCount;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.TextBox tbTotalDistance;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridChassisHistory;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource dsChassisHistory;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteDateFilter;
        private System.Windows.Forms.CheckBox cbCombineSubSessions;
        private Infragistics.Win.Misc.UltraLabel labelSelectChassis;
        private Infragistics.Win.Misc.UltraLabel lblNoHistory;
        private System.Windows.Forms.ContextMenuStrip chassisHistoryMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem exportDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem portableDocumentFormatPDFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xMLPaperSpecificationXPSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sessionHistoryToolStripMenuItem;
        private Infragistics.Win.Misc.UltraButton bnRefresh;
        private System.Windows.Forms.ToolStripMenuItem removeSessionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changesToolStripMenuItem;
        private Infragistics.Win.Misc.UltraButton bnSessionChanges;
        private System.Windows.Forms.ToolStripMenuItem componentsUsedToolStripMenuItem;
        private System.Windows.Forms.TextBox tbTime1;
        private Infragistics.Win.Misc.UltraLabel lblTime1;
        private System.Windows.Forms.TextBox tbTime2;
        private Infragistics.Win.Misc.UltraLabel lblTime2;
        private System.Windows.Forms.ToolStripMenuItem faultTrackingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addFaultsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showFaultsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiWheelsHistory;
        private System.Windows.Forms.CheckBox cbRetired;
    }
}
