using CALDARIO.Common;
namespace CALDARIO.LifeCheck
{
    partial class SessionReportControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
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
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Chassis Name", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, true);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Part Number", -1, null, 1, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, true);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Life Code", -1, null, 2, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, true);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Circuit");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Session");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Driver");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Distance Run");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Chassis Name");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Date");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Part Number");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Description");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Life Code");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Circuit");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Session");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Driver");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Distance Run");
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.uccEndDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.label5 = new System.Windows.Forms.Label();
            this.uccStartDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.comboDrivers = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.comboSessions = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.comboCircuits = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.comboChassis = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPrimaryContainer = new System.Windows.Forms.Label();
            this.ultraExplorerBarContainerControl3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.bnSelectParts = new Infragistics.Win.Misc.UltraButton();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSelectedParts = new System.Windows.Forms.TextBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelLeftBottom = new System.Windows.Forms.Panel();
            this.ultraExplorerBar1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.panelLeftTop = new System.Windows.Forms.Panel();
            this.bnSaveReport = new Infragistics.Win.Misc.UltraButton();
            this.bnLoadReport = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.bnSearch = new Infragistics.Win.Misc.UltraButton();
            this.gridResults = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portableDocumentFormatPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xMLPaperSpecificationXPSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.udsResults = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.panelProgress = new System.Windows.Forms.Panel();
            this.lblProgress = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panelResults = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            this.ultraExplorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uccEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uccStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDrivers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSessions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCircuits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboChassis)).BeginInit();
            this.ultraExplorerBarContainerControl3.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.panelLeftBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).BeginInit();
            this.ultraExplorerBar1.SuspendLayout();
            this.panelLeftTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridResults)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udsResults)).BeginInit();
            this.panelProgress.SuspendLayout();
            this.panelResults.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Controls.Add(this.uccEndDate);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.label5);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.uccStartDate);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.comboDrivers);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.comboSessions);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.comboCircuits);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.comboChassis);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.label7);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.label4);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.label3);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.label1);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.lblPrimaryContainer);
            this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(18, 37);
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(226, 174);
            this.ultraExplorerBarContainerControl1.TabIndex = 3;
            // 
            // uccEndDate
            // 
            this.uccEndDate.DateButtons.Add(dateButton1);
            this.uccEndDate.Location = new System.Drawing.Point(73, 88);
            this.uccEndDate.Name = "uccEndDate";
            this.uccEndDate.NonAutoSizeHeight = 21;
            this.uccEndDate.Size = new System.Drawing.Size(144, 21);
            this.uccEndDate.TabIndex = 36;
            this.uccEndDate.Value = null;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(8, 91);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 35;
            this.label5.Text = "End Date :";
            // 
            // uccStartDate
            // 
            this.uccStartDate.DateButtons.Add(dateButton2);
            this.uccStartDate.Location = new System.Drawing.Point(73, 61);
            this.uccStartDate.Name = "uccStartDate";
            this.uccStartDate.NonAutoSizeHeight = 21;
            this.uccStartDate.Size = new System.Drawing.Size(144, 21);
            this.uccStartDate.TabIndex = 30;
            this.uccStartDate.Value = null;
            // 
            // comboDrivers
            // 
            this.comboDrivers.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "LifeLastDriver", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboDrivers.DisplayMember = "Name";
            this.comboDrivers.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboDrivers.Location = new System.Drawing.Point(73, 138);
            this.comboDrivers.MaxDropDownItems = 30;
            this.comboDrivers.Name = "comboDrivers";
            this.comboDrivers.Size = new System.Drawing.Size(144, 21);
            this.comboDrivers.TabIndex = 34;
            this.comboDrivers.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.LifeLastDriver;
            this.comboDrivers.ValueMember = "ID";
            // 
            // comboSessions
            // 
            this.comboSessions.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "LifeLastSession", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboSessions.DisplayMember = "Name";
            this.comboSessions.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboSessions.Location = new System.Drawing.Point(73, 111);
            this.comboSessions.MaxDropDownItems = 30;
            this.comboSessions.Name = "comboSessions";
            this.comboSessions.Size = new System.Drawing.Size(144, 21);
            this.comboSessions.TabIndex = 32;
            this.comboSessions.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.LifeLastSession;
            this.comboSessions.ValueMember = "ID";
            // 
            // comboCircuits
            // 
            this.comboCircuits.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "LastLifedCircuit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboCircuits.DisplayMember = "Name";
            this.comboCircuits.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboCircuits.Location = new System.Drawing.Point(73, 34);
            this.comboCircuits.MaxDropDownItems = 30;
            this.comboCircuits.Name = "comboCircuits";
            this.comboCircuits.Size = new System.Drawing.Size(144, 21);
            this.comboCircuits.TabIndex = 28;
            this.comboCircuits.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.LastLifedCircuit;
            this.comboCircuits.ValueMember = "ID";
            // 
            // comboChassis
            // 
            this.comboChassis.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "LifeLastChassis", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboChassis.DisplayMember = "Name";
            this.comboChassis.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboChassis.Location = new System.Drawing.Point(73, 7);
            this.comboChassis.MaxDropDownItems = 30;
            this.comboChassis.Name = "comboChassis";
            this.comboChassis.Size = new System.Drawing.Size(144, 21);
            this.comboChassis.TabIndex = 26;
            this.comboChassis.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.LifeLastChassis;
            this.comboChassis.ValueMember = "ID";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(8, 142);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 33;
            this.label7.Text = "Driver :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(7, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 31;
            this.label4.Text = "Session :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(8, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 29;
            this.label3.Text = "Start Date :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(7, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Circuit :";
            // 
            // lblPrimaryContainer
            // 
            this.lblPrimaryContainer.AutoSize = true;
            this.lblPrimaryContainer.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimaryContainer.Location = new System.Drawing.Point(8, 11);
            this.lblPrimaryContainer.Name = "lblPrimaryContainer";
            this.lblPrimaryContainer.Size = new System.Drawing.Size(58, 13);
            this.lblPrimaryContainer.TabIndex = 25;
            this.lblPrimaryContainer.Text = "Container :";
            // 
            // ultraExplorerBarContainerControl3
            // 
            this.ultraExplorerBarContainerControl3.Controls.Add(this.bnSelectParts);
            this.ultraExplorerBarContainerControl3.Controls.Add(this.label2);
            this.ultraExplorerBarContainerControl3.Controls.Add(this.tbSelectedParts);
            this.ultraExplorerBarContainerControl3.Location = new System.Drawing.Point(18, 264);
            this.ultraExplorerBarContainerControl3.Name = "ultraExplorerBarContainerControl3";
            this.ultraExplorerBarContainerControl3.Size = new System.Drawing.Size(226, 123);
            this.ultraExplorerBarContainerControl3.TabIndex = 2;
            // 
            // bnSelectParts
            // 
            appearance25.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnSelectParts.Appearance = appearance25;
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
            this.tbSelectedParts.Size = new System.Drawing.Size(200, 56);
            this.tbSelectedParts.TabIndex = 36;
            this.tbSelectedParts.Text = "[ALL]";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel1.TabIndex = 0;
            //
            // panelLeft
            //
            this.panelLeft.Controls.Add(this.panelLeftBottom);
            this.panelLeft.Controls.Add(this.panelLeftTop);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(255, 545);
            this.panelLeft.TabIndex = 6;
            // 
            // panelLeftBottom
            // 
            this.panelLeftBottom.Controls.Add(this.ultraExplorerBar1);
            this.panelLeftBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeftBottom.Location = new System.Drawing.Point(0, 136);
            this.panelLeftBottom.Name = "panelLeftBottom";
            this.panelLeftBottom.Size = new System.Drawing.Size(255, 409);
            this.panelLeftBottom.TabIndex = 1;
            // 
            // ultraExplorerBar1
            // 
            this.ultraExplorerBar1.ColumnSpacing = 2;
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl3);
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl1);
            this.ultraExplorerBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup1.Settings.ContainerHeight = 174;
            ultraExplorerBarGroup1.Text = "Main";
            ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl3;
            ultraExplorerBarGroup2.Settings.ContainerHeight = 123;
            ultraExplorerBarGroup2.Text = "Parts";
            this.ultraExplorerBar1.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2});
            this.ultraExplorerBar1.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.ultraExplorerBar1.GroupSpacing = 5;
            this.ultraExplorerBar1.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBar1.Margins.Bottom = 5;
            this.ultraExplorerBar1.Margins.Left = 5;
            this.ultraExplorerBar1.Margins.Right = 5;
            this.ultraExplorerBar1.Margins.Top = 5;
            this.ultraExplorerBar1.Name = "ultraExplorerBar1";
            this.ultraExplorerBar1.Size = new System.Drawing.Size(255, 409);
            this.ultraExplorerBar1.TabIndex = 4;
            this.ultraExplorerBar1.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // panelLeftTop
            // 
            this.panelLeftTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.panelLeftTop.Controls.Add(this.bnSaveReport);
            this.panelLeftTop.Controls.Add(this.bnLoadReport);
            this.panelLeftTop.Controls.Add(this.ultraLabel2);
            this.panelLeftTop.Controls.Add(this.bnSearch);
            this.panelLeftTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLeftTop.Location = new System.Drawing.Point(0, 0);
            this.panelLeftTop.Name = "panelLeftTop";
            this.panelLeftTop.Size = new System.Drawing.Size(255, 136);
            this.panelLeftTop.TabIndex = 0;
            // 
            // bnSaveReport
            // 
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Save_16;
            this.bnSaveReport.Appearance = appearance1;
            this.bnSaveReport.Location = new System.Drawing.Point(128, 100);
            this.bnSaveReport.Name = "bnSaveReport";
            this.bnSaveReport.Size = new System.Drawing.Size(107, 30);
            this.bnSaveReport.TabIndex = 15;
            this.bnSaveReport.Text = "Save Report";
            this.bnSaveReport.Click += new System.EventHandler(this.bnSaveReport_Click);
            // 
            // bnLoadReport
            // 
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.Report_Design;
            this.bnLoadReport.Appearance = appearance2;
            this.bnLoadReport.Location = new System.Drawing.Point(18, 100);
            this.bnLoadReport.Name = "bnLoadReport";
            this.bnLoadReport.Size = new System.Drawing.Size(107, 30);
            this.bnLoadReport.TabIndex = 14;
            this.bnLoadReport.Text = "Load Report";
            this.bnLoadReport.Click += new System.EventHandler(this.bnLoadReport_Click);
            // 
            // ultraLabel2
            // 
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(221)))), ((int)(((byte)(247)))));
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.Color.Gray;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(255, 38);
            this.ultraLabel2.TabIndex = 13;
            this.ultraLabel2.Text = "Filters";
            // 
            // bnSearch
            // 
            appearance4.FontData.SizeInPoints = 12F;
            appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.RunReport_32;
            this.bnSearch.Appearance = appearance4;
            this.bnSearch.ImageSize = new System.Drawing.Size(32, 32);
            this.bnSearch.Location = new System.Drawing.Point(18, 44);
            this.bnSearch.Name = "bnSearch";
            this.bnSearch.Size = new System.Drawing.Size(217, 50);
            this.bnSearch.TabIndex = 12;
            this.bnSearch.Text = "Update Display";
            this.bnSearch.Click += new System.EventHandler(this.bnSearch_Click);
            //
            // gridResults
            //
            this.gridResults.ContextMenuStrip = this.contextMenuStrip;
            this.gridResults.DataMember = "Band 0";
            this.gridResults.DataSource = this.udsResults;
            appearance29.BackColor = System.Drawing.Color.White;
            this.gridResults.DisplayLayout.Appearance = appearance29;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn2.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn2.Format = "d";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 80;
            ultraGridColumn3.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn4.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn5.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn6.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn7.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn8.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn9.Format = "#.##";
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9});
            this.gridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridResults.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridResults.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridResults.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridResults.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.gridResults.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridResults.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            appearance18.BackColor = System.Drawing.Color.Transparent;
            this.gridResults.DisplayLayout.Override.CardAreaAppearance = appearance18;
            this.gridResults.DisplayLayout.Override.CellPadding = 3;
            appearance6.TextHAlignAsString = "Left";
            this.gridResults.DisplayLayout.Override.HeaderAppearance = appearance6;
            this.gridResults.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance7.BorderColor = System.Drawing.Color.LightGray;
            appearance7.TextVAlignAsString = "Middle";
            this.gridResults.DisplayLayout.Override.RowAppearance = appearance7;
            this.gridResults.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance8.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance8.BorderColor = System.Drawing.Color.Black;
            appearance8.ForeColor = System.Drawing.Color.Black;
            this.gridResults.DisplayLayout.Override.SelectedRowAppearance = appearance8;
            this.gridResults.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridResults.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridResults.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.gridResults.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.gridResults.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridResults.Location = new System.Drawing.Point(255, 0);
            this.gridResults.Name = "gridResults";
            this.gridResults.Size = new System.Drawing.Size(658, 545);
            this.gridResults.TabIndex = 7;
            this.gridResults.Visible = false;
            this.gridResults.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridResults_InitializeLayout);
            this.gridResults.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridResults_InitializeRow);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportDataToolStripMenuItem});
            this.contextMenuStrip.Name = "applicationsMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(159, 26);
            // 
            // exportDataToolStripMenuItem
            // 
            this.exportDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.excelToolStripMenuItem,
            this.portableDocumentFormatPDFToolStripMenuItem,
            this.xMLPaperSpecificationXPSToolStripMenuItem});
            this.exportDataToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.export_16;
            this.exportDataToolStripMenuItem.Name = "exportDataToolStripMenuItem";
            this.exportDataToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.exportDataToolStripMenuItem.Text = "&Export Data to...";
            // 
            // excelToolStripMenuItem
            // 
            this.excelToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.excel_16;
            this.excelToolStripMenuItem.Name = "excelToolStripMenuItem";
            this.excelToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.excelToolStripMenuItem.Text = "&Excel";
            this.excelToolStripMenuItem.Click += new System.EventHandler(this.excelToolStripMenuItem_Click);
            // 
            // portableDocumentFormatPDFToolStripMenuItem
            // 
            this.portableDocumentFormatPDFToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.pdf;
            this.portableDocumentFormatPDFToolStripMenuItem.Name = "portableDocumentFormatPDFToolStripMenuItem";
            this.portableDocumentFormatPDFToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.portableDocumentFormatPDFToolStripMenuItem.Text = "Portable Document Format (PDF)";
            this.portableDocumentFormatPDFToolStripMenuItem.Click += new System.EventHandler(this.portableDocumentFormatPDFToolStripMenuItem_Click);
            // 
            // xMLPaperSpecificationXPSToolStripMenuItem
            // 
            this.xMLPaperSpecificationXPSToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.xps_16;
            this.xMLPaperSpecificationXPSToolStripMenuItem.Name = "xMLPaperSpecificationXPSToolStripMenuItem";
            this.xMLPaperSpecificationXPSToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.xMLPaperSpecificationXPSToolStripMenuItem.Text = "XML Paper Specification (XPS)";
            this.xMLPaperSpecificationXPSToolStripMenuItem.Click += new System.EventHandler(this.xMLPaperSpecificationXPSToolStripMenuItem_Click);
            // 
            // udsResults
            // 
            ultraDataColumn2.DataType = typeof(System.DateTime);
            ultraDataColumn9.DataType = typeof(decimal);
            this.udsResults.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9});
            // 
            // panelProgress
            //
            this.panelProgress.BackColor = System.Drawing.Color.White;
            this.panelProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelProgress.Controls.Add(this.lblProgress);
            this.panelProgress.Controls.Add(this.progressBar);
            this.panelProgress.Location = new System.Drawing.Point(299, 128);
            this.panelProgress.Name = "panelProgress";
            this.panelProgress.Size = new System.Drawing.Size(566, 100);
            this.panelProgress.TabIndex = 8;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.BackColor = System.Drawing.Color.Transparent;
            this.lblProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgress.ForeColor = System.Drawing.Color.Gray;
            this.lblProgress.Location = new System.Drawing.Point(16, 28);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(529, 24);
            this.lblProgress.TabIndex = 11;
            this.lblProgress.Text = "Select the Report Criteria and click \'Update Display\' to Execute";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.progressBar.BackColor = System.Drawing.Color.White;
            this.progressBar.Location = new System.Drawing.Point(92, 67);
            this.progressBar.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.progressBar.MarqueeAnimationSpeed = 0;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(400, 14);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 8;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // panelResults
            // 
            this.panelResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelResults.Location = new System.Drawing.Point(0, 0);
            this.panelResults.Name = "panelResults";
            this.panelResults.Size = new System.Drawing.Size(913, 545);
            this.panelResults.TabIndex = 9;
            // 
            // SessionReportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelProgress);
            this.Controls.Add(this.gridResults);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelResults);
            this.Name = "SessionReportControl";
            this.Size = new System.Drawing.Size(913, 545);
            this.Load += new System.EventHandler(this.SessionReportControl_Load);
            this.ultraExplorerBarContainerControl1.ResumeLayout(false);
            this.ultraExplorerBarContainerControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uccEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uccStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDrivers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSessions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCircuits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboChassis)).EndInit();
            this.ultraExplorerBarContainerControl3.ResumeLayout(false);
            this.ultraExplorerBarContainerControl3.PerformLayout();
            this.panelLeft.ResumeLayout(false);
            this.panelLeftBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).EndInit();
            this.ultraExplorerBar1.ResumeLayout(false);
            this.panelLeftTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridResults)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udsResults)).EndInit();
            this.panelProgress.ResumeLayout(false);
            this.panelProgress.PerformLayout();
            this.panelResults.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelLeftBottom;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl3;
        private Infragistics.Win.Misc.UltraButton bnSelectParts;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbSelectedParts;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private System.Windows.Forms.Panel panelLeftTop;
        private Infragistics.Win.Misc.UltraButton bnSaveReport;
        private Infragistics.Win.Misc.UltraButton bnLoadReport;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraButton bnSearch;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo uccEndDate;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo uccStartDate;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboDrivers;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSessions;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboCircuits;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboChassis;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPrimaryContainer;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridResults;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsResults;
        private System.Windows.Forms.Panel panelProgress;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private Infragistics.Win.Misc.UltraPanel panelResults;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem exportDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem portableDocumentFormatPDFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xMLPaperSpecificationXPSToolStripMenuItem;


    }
}
