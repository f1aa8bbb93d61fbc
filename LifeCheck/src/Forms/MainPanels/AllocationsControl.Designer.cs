namespace CALDARIO.LifeCheck.Forms.MainPanels
{
  partial class AllocationsControl
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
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
      this.cmsAllocatedOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tsmiSelectComponent = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiStatus = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiNotes = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiFillAcrossSession = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiFillAcrossChassis = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiFillAcrossEvent = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiViewComponent = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.exportDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiExportXLS = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiExportPDF = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiExportXPS = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.tsmiProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.bnRefresh = new Infragistics.Win.Misc.UltraButton();
      this.bnExport = new Infragistics.Win.Misc.UltraButton();
      this.panel1 = new Infragistics.Win.Misc.UltraPanel();
      this.cbQuickSelect = new System.Windows.Forms.CheckBox();
      this.comboChassis = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.lblChassis = new Infragistics.Win.Misc.UltraLabel();
      this.cbHideNoChange = new System.Windows.Forms.CheckBox();
      this.dteEndDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.dteStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.lblMainTitle = new Infragistics.Win.Misc.UltraLabel();
      this.gridResults = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
      this.panel2 = new System.Windows.Forms.Panel();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.label2 = new System.Windows.Forms.Label();
      this.tbDistanceRun = new System.Windows.Forms.TextBox();
      this.tbToNextService = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.tbNotes = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.tbStatus = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.tbLifecode = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.cmsFittedOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tsmiSelectFitted = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiConfirmFitted = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiConfirmSession = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiConfirmChassis = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiConfirmEvent = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiViewConfirmComponent = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.tsmiConfimProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.cmsAllocatedOptions.SuspendLayout();
      this.panel1.ClientArea.SuspendLayout();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboChassis)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dteEndDate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dteStartDate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridResults)).BeginInit();
      this.panel2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.cmsFittedOptions.SuspendLayout();
      this.SuspendLayout();
      // 
      // cmsAllocatedOptions
      // 
      this.cmsAllocatedOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSelectComponent,
            this.tsmiStatus,
            this.tsmiNotes,
            this.tsmiFillAcrossSession,
            this.tsmiFillAcrossChassis,
            this.tsmiFillAcrossEvent,
            this.tsmiViewComponent,
            this.toolStripSeparator1,
            this.exportDataToolStripMenuItem,
            this.toolStripSeparator2,
            this.tsmiProperties});
      this.cmsAllocatedOptions.Name = "cmsOptions";
      this.cmsAllocatedOptions.Size = new System.Drawing.Size(188, 214);
      this.cmsAllocatedOptions.Text = "&Export...";
      this.cmsAllocatedOptions.Opening += new System.ComponentModel.CancelEventHandler(this.cmsOptions_Opening);
      // 
      // tsmiSelectComponent
      // 
      this.tsmiSelectComponent.Name = "tsmiSelectComponent";
      this.tsmiSelectComponent.Size = new System.Drawing.Size(187, 22);
      this.tsmiSelectComponent.Text = "Select...";
      this.tsmiSelectComponent.Click += new System.EventHandler(this.tsmiSelectComponent_Click);
      // 
      // tsmiStatus
      // 
      this.tsmiStatus.Name = "tsmiStatus";
      this.tsmiStatus.Size = new System.Drawing.Size(187, 22);
      this.tsmiStatus.Text = "Status";
      // 
      // tsmiNotes
      // 
      this.tsmiNotes.Name = "tsmiNotes";
      this.tsmiNotes.Size = new System.Drawing.Size(187, 22);
      this.tsmiNotes.Text = "Notes...";
      this.tsmiNotes.Click += new System.EventHandler(this.tsmiNotes_Click);
      // 
      // tsmiFillAcrossSession
      // 
      this.tsmiFillAcrossSession.Name = "tsmiFillAcrossSession";
      this.tsmiFillAcrossSession.Size = new System.Drawing.Size(187, 22);
      this.tsmiFillAcrossSession.Text = "Fill Across for Session";
      this.tsmiFillAcrossSession.Click += new System.EventHandler(this.tsmiFillAcrossSession_Click);
      // 
      // tsmiFillAcrossChassis
      // 
      this.tsmiFillAcrossChassis.Name = "tsmiFillAcrossChassis";
      this.tsmiFillAcrossChassis.Size = new System.Drawing.Size(187, 22);
      this.tsmiFillAcrossChassis.Text = "Fill Across for Chassis";
      this.tsmiFillAcrossChassis.Click += new System.EventHandler(this.tsmiFillAcrossChassis_Click);
      // 
      // tsmiFillAcrossEvent
      // 
      this.tsmiFillAcrossEvent.Name = "tsmiFillAcrossEvent";
      this.tsmiFillAcrossEvent.Size = new System.Drawing.Size(187, 22);
      this.tsmiFillAcrossEvent.Text = "Fill Across for Event";
      this.tsmiFillAcrossEvent.Click += new System.EventHandler(this.tsmiFillAcrossEvent_Click);
      // 
      // tsmiViewComponent
      // 
      this.tsmiViewComponent.Name = "tsmiViewComponent";
      this.tsmiViewComponent.Size = new System.Drawing.Size(187, 22);
      this.tsmiViewComponent.Text = "View Component...";
      this.tsmiViewComponent.Click += new System.EventHandler(this.tsmiViewComponent_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(184, 6);
      // 
      // exportDataToolStripMenuItem
      // 
      this.exportDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiExportXLS,
            this.tsmiExportPDF,
            this.tsmiExportXPS});
      this.exportDataToolStripMenuItem.Name = "exportDataToolStripMenuItem";
      this.exportDataToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
      this.exportDataToolStripMenuItem.Text = "&Export Data to...";
      // 
      // tsmiExportXLS
      // 
      this.tsmiExportXLS.Image = global::CALDARIO.LifeCheck.Properties.Resources.excel_16;
      this.tsmiExportXLS.Name = "tsmiExportXLS";
      this.tsmiExportXLS.Size = new System.Drawing.Size(250, 22);
      this.tsmiExportXLS.Text = "&Excel";
      // 
      // tsmiExportPDF
      // 
      this.tsmiExportPDF.Image = global::CALDARIO.LifeCheck.Properties.Resources.pdf;
      this.tsmiExportPDF.Name = "tsmiExportPDF";
      this.tsmiExportPDF.Size = new System.Drawing.Size(250, 22);
      this.tsmiExportPDF.Text = "Portable Document Format (PDF)";
      // 
      // tsmiExportXPS
      // 
      this.tsmiExportXPS.Image = global::CALDARIO.LifeCheck.Properties.Resources.xps_16;
      this.tsmiExportXPS.Name = "tsmiExportXPS";
      this.tsmiExportXPS.Size = new System.Drawing.Size(250, 22);
      this.tsmiExportXPS.Text = "XML Paper Specification (XPS)";
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(184, 6);
      // 
      // tsmiProperties
      // 
      this.tsmiProperties.Name = "tsmiProperties";
      this.tsmiProperties.Size = new System.Drawing.Size(187, 22);
      this.tsmiProperties.Text = "&Properties";
      this.tsmiProperties.Click += new System.EventHandler(this.tsmiProperties_Click);
      // 
      // bnRefresh
      // 
      appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Refresh;
      this.bnRefresh.Appearance = appearance1;
      this.bnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.bnRefresh.Location = new System.Drawing.Point(722, 10);
      this.bnRefresh.Name = "bnRefresh";
      this.bnRefresh.Size = new System.Drawing.Size(102, 38);
      this.bnRefresh.TabIndex = 8;
      this.bnRefresh.Text = "Update";
      this.bnRefresh.Click += new System.EventHandler(this.bnRefresh_Click);
      // 
      // bnExport
      // 
      appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.excel_16;
      this.bnExport.Appearance = appearance2;
      this.bnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.bnExport.Location = new System.Drawing.Point(830, 9);
      this.bnExport.Name = "bnExport";
      this.bnExport.Size = new System.Drawing.Size(102, 38);
      this.bnExport.TabIndex = 54;
      this.bnExport.Text = "Export...";
      this.bnExport.Click += new System.EventHandler(this.bnExport_Click);
      // 
      // panel1
      // 
      appearance3.BackColor = System.Drawing.Color.LightSteelBlue;
      this.panel1.Appearance = appearance3;
      // 
      // panel1.ClientArea
      // 
      this.panel1.ClientArea.Controls.Add(this.cbQuickSelect);
      this.panel1.ClientArea.Controls.Add(this.comboChassis);
      this.panel1.ClientArea.Controls.Add(this.lblChassis);
      this.panel1.ClientArea.Controls.Add(this.cbHideNoChange);
      this.panel1.ClientArea.Controls.Add(this.dteEndDate);
      this.panel1.ClientArea.Controls.Add(this.dteStartDate);
      this.panel1.ClientArea.Controls.Add(this.ultraLabel1);
      this.panel1.ClientArea.Controls.Add(this.bnExport);
      this.panel1.ClientArea.Controls.Add(this.lblMainTitle);
      this.panel1.ClientArea.Controls.Add(this.bnRefresh);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(1120, 59);
      this.panel1.TabIndex = 3;
      // 
      // cbQuickSelect
      // 
      this.cbQuickSelect.AutoSize = true;
      this.cbQuickSelect.Location = new System.Drawing.Point(938, 30);
      this.cbQuickSelect.Name = "cbQuickSelect";
      this.cbQuickSelect.Size = new System.Drawing.Size(123, 17);
      this.cbQuickSelect.TabIndex = 61;
      this.cbQuickSelect.Text = "Enable Quick Select";
      this.cbQuickSelect.UseVisualStyleBackColor = true;
      // 
      // comboChassis
      // 
      this.comboChassis.DropDownListWidth = -1;
      this.comboChassis.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
      this.comboChassis.Location = new System.Drawing.Point(485, 17);
      this.comboChassis.Name = "comboChassis";
      this.comboChassis.Size = new System.Drawing.Size(215, 21);
      this.comboChassis.TabIndex = 60;
      this.comboChassis.SelectionChanged += new System.EventHandler(this.comboChassis_SelectionChanged);
      // 
      // lblChassis
      // 
      this.lblChassis.AutoSize = true;
      this.lblChassis.Location = new System.Drawing.Point(395, 21);
      this.lblChassis.Name = "lblChassis";
      this.lblChassis.Size = new System.Drawing.Size(48, 14);
      this.lblChassis.TabIndex = 59;
      this.lblChassis.Text = "Chassis:";
      // 
      // cbHideNoChange
      // 
      this.cbHideNoChange.AutoSize = true;
      this.cbHideNoChange.Location = new System.Drawing.Point(938, 10);
      this.cbHideNoChange.Name = "cbHideNoChange";
      this.cbHideNoChange.Size = new System.Drawing.Size(171, 17);
      this.cbHideNoChange.TabIndex = 58;
      this.cbHideNoChange.Text = "Only Show Allocation Changes";
      this.cbHideNoChange.UseVisualStyleBackColor = true;
      // 
      // dteEndDate
      // 
      this.dteEndDate.DateTime = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
      this.dteEndDate.Location = new System.Drawing.Point(276, 17);
      this.dteEndDate.Name = "dteEndDate";
      this.dteEndDate.Size = new System.Drawing.Size(94, 21);
      this.dteEndDate.TabIndex = 57;
      this.dteEndDate.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
      // 
      // dteStartDate
      // 
      this.dteStartDate.DateTime = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
      this.dteStartDate.Location = new System.Drawing.Point(147, 17);
      this.dteStartDate.Name = "dteStartDate";
      this.dteStartDate.Size = new System.Drawing.Size(94, 21);
      this.dteStartDate.TabIndex = 56;
      this.dteStartDate.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
      // 
      // ultraLabel1
      // 
      this.ultraLabel1.AutoSize = true;
      this.ultraLabel1.Location = new System.Drawing.Point(247, 21);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(23, 14);
      this.ultraLabel1.TabIndex = 55;
      this.ultraLabel1.Text = "and";
      // 
      // lblMainTitle
      // 
      this.lblMainTitle.AutoSize = true;
      this.lblMainTitle.Location = new System.Drawing.Point(11, 21);
      this.lblMainTitle.Name = "lblMainTitle";
      this.lblMainTitle.Size = new System.Drawing.Size(117, 14);
      this.lblMainTitle.TabIndex = 51;
      this.lblMainTitle.Text = "Show Events Between";
      // 
      // gridResults
      // 
      this.gridResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      appearance4.BackColor = System.Drawing.SystemColors.Window;
      appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.gridResults.DisplayLayout.Appearance = appearance4;
      ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
      this.gridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
      this.gridResults.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.gridResults.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance5.BorderColor = System.Drawing.SystemColors.Window;
      this.gridResults.DisplayLayout.GroupByBox.Appearance = appearance5;
      appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
      this.gridResults.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
      this.gridResults.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance7.BackColor2 = System.Drawing.SystemColors.Control;
      appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
      this.gridResults.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
      this.gridResults.DisplayLayout.MaxColScrollRegions = 1;
      this.gridResults.DisplayLayout.MaxRowScrollRegions = 1;
      appearance8.BackColor = System.Drawing.SystemColors.Window;
      appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
      this.gridResults.DisplayLayout.Override.ActiveCellAppearance = appearance8;
      this.gridResults.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
      this.gridResults.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
      this.gridResults.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
      this.gridResults.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
      this.gridResults.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
      this.gridResults.DisplayLayout.Override.AllowGroupCollapsing = Infragistics.Win.DefaultableBoolean.False;
      this.gridResults.DisplayLayout.Override.AllowGroupMoving = Infragistics.Win.UltraWinGrid.AllowGroupMoving.NotAllowed;
      this.gridResults.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
      this.gridResults.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.gridResults.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance9.BackColor = System.Drawing.SystemColors.Window;
      this.gridResults.DisplayLayout.Override.CardAreaAppearance = appearance9;
      appearance10.BorderColor = System.Drawing.Color.Silver;
      appearance10.TextHAlignAsString = "Center";
      appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.gridResults.DisplayLayout.Override.CellAppearance = appearance10;
      this.gridResults.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
      this.gridResults.DisplayLayout.Override.CellPadding = 4;
      appearance11.BackColor = System.Drawing.Color.LightYellow;
      this.gridResults.DisplayLayout.Override.FixedCellAppearance = appearance11;
      appearance12.BackColor = System.Drawing.Color.LightYellow;
      this.gridResults.DisplayLayout.Override.FixedHeaderAppearance = appearance12;
      this.gridResults.DisplayLayout.Override.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.None;
      appearance13.BackColor = System.Drawing.SystemColors.Control;
      appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance13.BorderColor = System.Drawing.SystemColors.Window;
      this.gridResults.DisplayLayout.Override.GroupByRowAppearance = appearance13;
      this.gridResults.DisplayLayout.Override.GroupByRowDescriptionMask = "[Value]";
      this.gridResults.DisplayLayout.Override.GroupByRowSpacingBefore = 5;
      appearance14.TextHAlignAsString = "Center";
      this.gridResults.DisplayLayout.Override.HeaderAppearance = appearance14;
      this.gridResults.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.gridResults.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance15.BackColor = System.Drawing.SystemColors.Window;
      appearance15.BorderColor = System.Drawing.Color.Silver;
      this.gridResults.DisplayLayout.Override.RowAppearance = appearance15;
      this.gridResults.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      this.gridResults.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Free;
      this.gridResults.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
      this.gridResults.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
      this.gridResults.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
      appearance16.BackColor = System.Drawing.SystemColors.ControlLight;
      this.gridResults.DisplayLayout.Override.TemplateAddRowAppearance = appearance16;
      this.gridResults.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
      this.gridResults.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.gridResults.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.gridResults.DisplayLayout.UseFixedHeaders = true;
      this.gridResults.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
      this.gridResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.gridResults.Location = new System.Drawing.Point(0, 59);
      this.gridResults.Name = "gridResults";
      this.gridResults.Size = new System.Drawing.Size(1120, 509);
      this.gridResults.TabIndex = 77;
      this.gridResults.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridResults_InitializeLayout);
      this.gridResults.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridResults_InitializeRow);
      this.gridResults.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridResults_CellChange);
      this.gridResults.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.gridResults_BeforeCellActivate);
      this.gridResults.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.gridResults_BeforeCellDeactivate);
      this.gridResults.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.gridResults_DoubleClickCell);
      this.gridResults.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.gridResults_MouseEnterElement);
      this.gridResults.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.gridResults_MouseLeaveElement);
      this.gridResults.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridResults_MouseUp);
      // 
      // ultraToolTipManager1
      // 
      this.ultraToolTipManager1.ContainingControl = this;
      // 
      // panel2
      // 
      this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
      this.panel2.Controls.Add(this.groupBox1);
      this.panel2.Controls.Add(this.tbNotes);
      this.panel2.Controls.Add(this.label6);
      this.panel2.Controls.Add(this.tbStatus);
      this.panel2.Controls.Add(this.label3);
      this.panel2.Controls.Add(this.tbLifecode);
      this.panel2.Controls.Add(this.label1);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel2.Location = new System.Drawing.Point(0, 574);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(1120, 126);
      this.panel2.TabIndex = 78;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.tbDistanceRun);
      this.groupBox1.Controls.Add(this.tbToNextService);
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.Location = new System.Drawing.Point(201, 8);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(338, 103);
      this.groupBox1.TabIndex = 13;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Forecast Values BEFORE this Event";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(26, 31);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(72, 13);
      this.label2.TabIndex = 1;
      this.label2.Text = "Distance Run";
      // 
      // tbDistanceRun
      // 
      this.tbDistanceRun.Location = new System.Drawing.Point(29, 47);
      this.tbDistanceRun.Name = "tbDistanceRun";
      this.tbDistanceRun.ReadOnly = true;
      this.tbDistanceRun.Size = new System.Drawing.Size(120, 20);
      this.tbDistanceRun.TabIndex = 3;
      // 
      // tbToNextService
      // 
      this.tbToNextService.Location = new System.Drawing.Point(190, 47);
      this.tbToNextService.Name = "tbToNextService";
      this.tbToNextService.ReadOnly = true;
      this.tbToNextService.Size = new System.Drawing.Size(120, 20);
      this.tbToNextService.TabIndex = 9;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(187, 31);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(84, 13);
      this.label5.TabIndex = 8;
      this.label5.Text = "To Next Service";
      // 
      // tbNotes
      // 
      this.tbNotes.Location = new System.Drawing.Point(619, 13);
      this.tbNotes.Multiline = true;
      this.tbNotes.Name = "tbNotes";
      this.tbNotes.ReadOnly = true;
      this.tbNotes.Size = new System.Drawing.Size(462, 97);
      this.tbNotes.TabIndex = 11;
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(568, 13);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(35, 13);
      this.label6.TabIndex = 10;
      this.label6.Text = "Notes";
      // 
      // tbStatus
      // 
      this.tbStatus.Location = new System.Drawing.Point(24, 78);
      this.tbStatus.Name = "tbStatus";
      this.tbStatus.ReadOnly = true;
      this.tbStatus.Size = new System.Drawing.Size(142, 20);
      this.tbStatus.TabIndex = 5;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(21, 62);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(86, 13);
      this.label3.TabIndex = 4;
      this.label3.Text = "Allocation Status";
      // 
      // tbLifecode
      // 
      this.tbLifecode.Location = new System.Drawing.Point(24, 29);
      this.tbLifecode.Name = "tbLifecode";
      this.tbLifecode.ReadOnly = true;
      this.tbLifecode.Size = new System.Drawing.Size(142, 20);
      this.tbLifecode.TabIndex = 2;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(21, 13);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(106, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Component Selected";
      // 
      // cmsFittedOptions
      // 
      this.cmsFittedOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSelectFitted,
            this.tsmiConfirmFitted,
            this.tsmiConfirmSession,
            this.tsmiConfirmChassis,
            this.tsmiConfirmEvent,
            this.tsmiViewConfirmComponent,
            this.toolStripSeparator4,
            this.tsmiConfimProperties});
      this.cmsFittedOptions.Name = "cmsOptions";
      this.cmsFittedOptions.Size = new System.Drawing.Size(217, 164);
      this.cmsFittedOptions.Text = "&Export...";
      this.cmsFittedOptions.Opening += new System.ComponentModel.CancelEventHandler(this.cmsFittedOptions_Opening);
      // 
      // tsmiSelectFitted
      // 
      this.tsmiSelectFitted.Name = "tsmiSelectFitted";
      this.tsmiSelectFitted.Size = new System.Drawing.Size(216, 22);
      this.tsmiSelectFitted.Text = "Select Fitted...";
      this.tsmiSelectFitted.Click += new System.EventHandler(this.tsmiSelectFitted_Click);
      // 
      // tsmiConfirmFitted
      // 
      this.tsmiConfirmFitted.Name = "tsmiConfirmFitted";
      this.tsmiConfirmFitted.Size = new System.Drawing.Size(216, 22);
      this.tsmiConfirmFitted.Text = "Confirm Fitted";
      this.tsmiConfirmFitted.Click += new System.EventHandler(this.tsmiConfirmFitted_Click);
      // 
      // tsmiConfirmSession
      // 
      this.tsmiConfirmSession.Name = "tsmiConfirmSession";
      this.tsmiConfirmSession.Size = new System.Drawing.Size(216, 22);
      this.tsmiConfirmSession.Text = "Confirm Across for Session";
      this.tsmiConfirmSession.Click += new System.EventHandler(this.tsmiConfirmSession_Click);
      // 
      // tsmiConfirmChassis
      // 
      this.tsmiConfirmChassis.Name = "tsmiConfirmChassis";
      this.tsmiConfirmChassis.Size = new System.Drawing.Size(216, 22);
      this.tsmiConfirmChassis.Text = "Confirm Across for Chassis";
      this.tsmiConfirmChassis.Click += new System.EventHandler(this.tsmiConfirmChassis_Click);
      // 
      // tsmiConfirmEvent
      // 
      this.tsmiConfirmEvent.Name = "tsmiConfirmEvent";
      this.tsmiConfirmEvent.Size = new System.Drawing.Size(216, 22);
      this.tsmiConfirmEvent.Text = "Confirm Across for Event";
      this.tsmiConfirmEvent.Click += new System.EventHandler(this.tsmiConfirmEvent_Click);
      // 
      // tsmiViewConfirmComponent
      // 
      this.tsmiViewConfirmComponent.Name = "tsmiViewConfirmComponent";
      this.tsmiViewConfirmComponent.Size = new System.Drawing.Size(216, 22);
      this.tsmiViewConfirmComponent.Text = "View Component...";
      this.tsmiViewConfirmComponent.Click += new System.EventHandler(this.tsmiViewConfirmComponent_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(213, 6);
      // 
      // tsmiConfimProperties
      // 
      this.tsmiConfimProperties.Name = "tsmiConfimProperties";
      this.tsmiConfimProperties.Size = new System.Drawing.Size(216, 22);
      this.tsmiConfimProperties.Text = "&Properties";
      this.tsmiConfimProperties.Click += new System.EventHandler(this.tsmiConfimProperties_Click);
      // 
      // AllocationsControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.gridResults);
      this.Controls.Add(this.panel1);
      this.Name = "AllocationsControl";
      this.Size = new System.Drawing.Size(1120, 700);
      this.cmsAllocatedOptions.ResumeLayout(false);
      this.panel1.ClientArea.ResumeLayout(false);
      this.panel1.ClientArea.PerformLayout();
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.comboChassis)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dteEndDate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dteStartDate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridResults)).EndInit();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.cmsFittedOptions.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.ContextMenuStrip cmsAllocatedOptions;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem tsmiSelectComponent;
    private System.Windows.Forms.ToolStripMenuItem exportDataToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem tsmiExportXLS;
    private System.Windows.Forms.ToolStripMenuItem tsmiExportPDF;
    private System.Windows.Forms.ToolStripMenuItem tsmiExportXPS;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem tsmiProperties;
    private Infragistics.Win.Misc.UltraButton bnRefresh;
    private Infragistics.Win.Misc.UltraButton bnExport;
    private Infragistics.Win.Misc.UltraPanel panel1;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.Misc.UltraLabel lblMainTitle;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteEndDate;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteStartDate;
    private Infragistics.Win.UltraWinGrid.UltraGrid gridResults;
    private System.Windows.Forms.ToolStripMenuItem tsmiNotes;
    private System.Windows.Forms.ToolStripMenuItem tsmiStatus;
    private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
    private System.Windows.Forms.ToolStripMenuItem tsmiFillAcrossChassis;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.TextBox tbNotes;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox tbToNextService;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.TextBox tbStatus;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox tbDistanceRun;
    private System.Windows.Forms.TextBox tbLifecode;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.CheckBox cbHideNoChange;
    private System.Windows.Forms.ToolStripMenuItem tsmiFillAcrossEvent;
    private System.Windows.Forms.ToolStripMenuItem tsmiFillAcrossSession;
    private System.Windows.Forms.ToolStripMenuItem tsmiViewComponent;
    private Infragistics.Win.Misc.UltraLabel lblChassis;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor comboChassis;
    private System.Windows.Forms.CheckBox cbQuickSelect;
    private System.Windows.Forms.ContextMenuStrip cmsFittedOptions;
    private System.Windows.Forms.ToolStripMenuItem tsmiSelectFitted;
    private System.Windows.Forms.ToolStripMenuItem tsmiConfirmFitted;
    private System.Windows.Forms.ToolStripMenuItem tsmiConfirmSession;
    private System.Windows.Forms.ToolStripMenuItem tsmiConfirmChassis;
    private System.Windows.Forms.ToolStripMenuItem tsmiConfirmEvent;
    private System.Windows.Forms.ToolStripMenuItem tsmiViewConfirmComponent;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem tsmiConfimProperties;
  }
}
