namespace CALDARIO.LifeCheck
{
  partial class PartViewControl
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
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn3 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn4 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn5 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.Override _nodeOverride = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.loadingControl1 = new CALDARIO.LifeCheck.Forms.UserControls.TreeNodeProgressControl();
            this.tvParts = new Infragistics.Win.UltraWinTree.UltraTree();
            this.cmsOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiNewPart = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNewComponent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRetirePart = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeletePart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAddCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddNote = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPartClass = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSetAssemblyTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSetPartIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSetOwnerDepartment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiServiceSheets = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewServiceSheets = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenDocumentsFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewTechnicalDrawing = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPartsCatalogue = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPartUse = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiIncludeInUiil = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiViewPurchaseOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportXLS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportXPS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new Infragistics.Win.Misc.UltraPanel();
            this.bnFilter = new Infragistics.Win.Misc.UltraButton();
            this.panel3 = new Infragistics.Win.Misc.UltraPanel();
            this.rdDisplayWheels = new System.Windows.Forms.RadioButton();
            this.rdDisplayPartClasses = new System.Windows.Forms.RadioButton();
            this.rdDisplayParts = new System.Windows.Forms.RadioButton();
            this.bnDatabaseFind = new Infragistics.Win.Misc.UltraButton();
            this.bnFind = new Infragistics.Win.Misc.UltraButton();
            this.bnRefresh = new Infragistics.Win.Misc.UltraButton();
            this.lblPartCount = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.componentTree = new CALDARIO.LifeCheck.ComponentTree();
            this.ultraStatusBar1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.panel2 = new Infragistics.Win.Misc.UltraPanel();
            this.lblComponentTitle = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvParts)).BeginInit();
            this.cmsOptions.SuspendLayout();
            this.panel1.ClientArea.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.ClientArea.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.componentTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraStatusBar1)).BeginInit();
            this.panel2.ClientArea.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.loadingControl1);
            this.splitContainer1.Panel1.Controls.Add(this.tvParts);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.componentTree);
            this.splitContainer1.Panel2.Controls.Add(this.ultraStatusBar1);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(1000, 650);
            this.splitContainer1.SplitterDistance = 507;
            this.splitContainer1.TabIndex = 4;
            // 
            // loadingControl1
            // 
            this.loadingControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.loadingControl1.BackColor = System.Drawing.Color.White;
            this.loadingControl1.LoadingText = "Loading Parts...";
            this.loadingControl1.Location = new System.Drawing.Point(171, 167);
            this.loadingControl1.Name = "loadingControl1";
            this.loadingControl1.Size = new System.Drawing.Size(164, 199);
            this.loadingControl1.TabIndex = 5;
            // 
            // tvParts
            // 
            this.tvParts.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.ResizeAllColumns;
            ultraTreeColumnSet1.AllowSorting = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeNodeColumn1.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.part_16;
            ultraTreeNodeColumn1.CellAppearance = appearance1;
            ultraTreeNodeColumn1.DataType = typeof(string);
            ultraTreeNodeColumn1.Key = "PartNumber";
            ultraTreeNodeColumn1.LayoutInfo.PreferredCellSize = new System.Drawing.Size(137, 16);
            ultraTreeNodeColumn1.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(137, 0);
            ultraTreeNodeColumn1.Text = "Part Number";
            ultraTreeNodeColumn2.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn2.DataType = typeof(string);
            ultraTreeNodeColumn2.Key = "Description";
            ultraTreeNodeColumn2.LayoutInfo.PreferredCellSize = new System.Drawing.Size(168, 16);
            ultraTreeNodeColumn2.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(168, 0);
            ultraTreeNodeColumn2.Text = "Description";
            ultraTreeNodeColumn3.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn3.Key = "PartClass";
            ultraTreeNodeColumn3.Text = "Part Class";
            ultraTreeNodeColumn3.Visible = false;
            ultraTreeNodeColumn4.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn4.Key = "MfrPartNumber";
            ultraTreeNodeColumn4.Text = "Mfr Part Number";
            ultraTreeNodeColumn4.Visible = false;
            ultraTreeNodeColumn5.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn5.Key = "Type";
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn2);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn3);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn4);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn5);
            this.tvParts.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this.tvParts.ContextMenuStrip = this.cmsOptions;
            this.tvParts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvParts.HideSelection = false;
            this.tvParts.Location = new System.Drawing.Point(0, 82);
            this.tvParts.Name = "tvParts";
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.part_16;
            _nodeOverride.NodeAppearance = appearance2;
            _nodeOverride.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
            _nodeOverride.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
            _nodeOverride.Sort = Infragistics.Win.UltraWinTree.SortType.None;
            this.tvParts.Override = _nodeOverride;
            this.tvParts.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.tvParts.Size = new System.Drawing.Size(507, 568);
            this.tvParts.TabIndex = 1;
            this.tvParts.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
            this.tvParts.Visible = false;
            this.tvParts.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.tvParts_AfterSelect);
            this.tvParts.AfterSortChange += new Infragistics.Win.UltraWinTree.AfterSortChangeEventHandler(this.tvParts_AfterSortChange);
            this.tvParts.DoubleClick += new System.EventHandler(this.tvParts_DoubleClick);
            this.tvParts.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tvParts_KeyPress);
            this.tvParts.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tvParts_KeyUp);
            // 
            // cmsOptions
            // 
            this.cmsOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNewPart,
            this.tsmiNewComponent,
            this.tsmiRetirePart,
            this.tsmiShow,
            this.tsmiDeletePart,
            this.toolStripSeparator1,
            this.tsmiAddCheck,
            this.tsmiAddNote,
            this.tsmiPartClass,
            this.tsmiSetAssemblyTemplate,
            this.tsmiSetPartIcon,
            this.tsmiSetOwnerDepartment,
            this.toolStripSeparator3,
            this.tsmiServiceSheets,
            this.tsmiViewServiceSheets,
            this.tsmiOpenDocumentsFolder,
            this.tsmiViewTechnicalDrawing,
            this.tsmiPartsCatalogue,
            this.tsmiPartUse,
            this.tsmiIncludeInUiil,
            this.toolStripSeparator4,
            this.tsmiViewPurchaseOrders,
            this.toolStripSeparator2,
            this.tsmiExport,
            this.tsmiProperties});
            this.cmsOptions.Name = "cmsOptions";
            this.cmsOptions.Size = new System.Drawing.Size(213, 490);
            this.cmsOptions.Text = "&Export...";
            this.cmsOptions.Opening += new System.ComponentModel.CancelEventHandler(this.cmsOptions_Opening);
            // 
            // tsmiNewPart
            // 
            this.tsmiNewPart.Image = global::CALDARIO.LifeCheck.Properties.Resources.part_16;
            this.tsmiNewPart.Name = "tsmiNewPart";
            this.tsmiNewPart.Size = new System.Drawing.Size(212, 22);
            this.tsmiNewPart.Text = "New Part...";
            this.tsmiNewPart.Click += new System.EventHandler(this.tsmiNewPart_Click);
            // 
            // tsmiNewComponent
            // 
            this.tsmiNewComponent.Image = global::CALDARIO.LifeCheck.Properties.Resources.component_16;
            this.tsmiNewComponent.Name = "tsmiNewComponent";
            this.tsmiNewComponent.Size = new System.Drawing.Size(212, 22);
            this.tsmiNewComponent.Text = "&New Component...";
            this.tsmiNewComponent.Click += new System.EventHandler(this.tsmiNewComponent_Click);
            // 
            // tsmiRetirePart
            // 
            this.tsmiRetirePart.Name = "tsmiRetirePart";
            this.tsmiRetirePart.Size = new System.Drawing.Size(212, 22);
            this.tsmiRetirePart.Text = "&Retire Part(s)...";
            this.tsmiRetirePart.Click += new System.EventHandler(this.tsmiRetirePart_Click);
            // 
            // tsmiShow
            // 
            this.tsmiShow.Name = "tsmiShow";
            this.tsmiShow.Size = new System.Drawing.Size(212, 22);
            this.tsmiShow.Text = "Show...";
            this.tsmiShow.Click += new System.EventHandler(this.showToolStripMenuItem_Click);
            // 
            // tsmiDeletePart
            // 
            this.tsmiDeletePart.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.tsmiDeletePart.Name = "tsmiDeletePart";
            this.tsmiDeletePart.Size = new System.Drawing.Size(212, 22);
            this.tsmiDeletePart.Text = "&Delete...";
            this.tsmiDeletePart.Click += new System.EventHandler(this.tsmiDeletePart_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(209, 6);
            // 
            // tsmiAddCheck
            // 
            this.tsmiAddCheck.Image = global::CALDARIO.LifeCheck.Properties.Resources.Check_16;
            this.tsmiAddCheck.Name = "tsmiAddCheck";
            this.tsmiAddCheck.Size = new System.Drawing.Size(212, 22);
            this.tsmiAddCheck.Text = "Add Check";
            this.tsmiAddCheck.Click += new System.EventHandler(this.tsmiAddCheck_Click);
            // 
            // tsmiAddNote
            // 
            this.tsmiAddNote.Image = global::CALDARIO.LifeCheck.Properties.Resources.note_16;
            this.tsmiAddNote.Name = "tsmiAddNote";
            this.tsmiAddNote.Size = new System.Drawing.Size(212, 22);
            this.tsmiAddNote.Text = "&Add Note...";
            this.tsmiAddNote.Click += new System.EventHandler(this.tsmiAddNote_Click);
            // 
            // tsmiPartClass
            // 
            this.tsmiPartClass.Image = global::CALDARIO.LifeCheck.Properties.Resources.partclass_16;
            this.tsmiPartClass.Name = "tsmiPartClass";
            this.tsmiPartClass.Size = new System.Drawing.Size(212, 22);
            this.tsmiPartClass.Text = "Set Part Class...";
            // 
            // tsmiSetAssemblyTemplate
            // 
            this.tsmiSetAssemblyTemplate.Image = global::CALDARIO.LifeCheck.Properties.Resources.assembly_16;
            this.tsmiSetAssemblyTemplate.Name = "tsmiSetAssemblyTemplate";
            this.tsmiSetAssemblyTemplate.Size = new System.Drawing.Size(212, 22);
            this.tsmiSetAssemblyTemplate.Text = "Set Assembly Template...";
            // 
            // tsmiSetPartIcon
            // 
            this.tsmiSetPartIcon.Name = "tsmiSetPartIcon";
            this.tsmiSetPartIcon.Size = new System.Drawing.Size(212, 22);
            this.tsmiSetPartIcon.Text = "Set Part Icon...";
            this.tsmiSetPartIcon.Click += new System.EventHandler(this.tsmiSetPartIcon_Click);
            // 
            // tsmiSetOwnerDepartment
            // 
            this.tsmiSetOwnerDepartment.Image = global::CALDARIO.LifeCheck.Properties.Resources.department_16;
            this.tsmiSetOwnerDepartment.Name = "tsmiSetOwnerDepartment";
            this.tsmiSetOwnerDepartment.Size = new System.Drawing.Size(212, 22);
            this.tsmiSetOwnerDepartment.Text = "Set Owner Department...";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(209, 6);
            // 
            // tsmiServiceSheets
            // 
            this.tsmiServiceSheets.Name = "tsmiServiceSheets";
            this.tsmiServiceSheets.Size = new System.Drawing.Size(212, 22);
            this.tsmiServiceSheets.Text = "Assign Service Sheets...";
            this.tsmiServiceSheets.Click += new System.EventHandler(this.tsmiServiceSheets_Click);
            // 
            // tsmiViewServiceSheets
            // 
            this.tsmiViewServiceSheets.Name = "tsmiViewServiceSheets";
            this.tsmiViewServiceSheets.Size = new System.Drawing.Size(212, 22);
            this.tsmiViewServiceSheets.Text = "View Service Sheets...";
            this.tsmiViewServiceSheets.Click += new System.EventHandler(this.tsmiViewServiceSheets_Click);
            // 
            // tsmiOpenDocumentsFolder
            // 
            this.tsmiOpenDocumentsFolder.Name = "tsmiOpenDocumentsFolder";
            this.tsmiOpenDocumentsFolder.Size = new System.Drawing.Size(212, 22);
            this.tsmiOpenDocumentsFolder.Text = "Open Documents Folder...";
            this.tsmiOpenDocumentsFolder.Click += new System.EventHandler(this.tsmiOpenDocumentsFolder_Click);
            // 
            // tsmiViewTechnicalDrawing
            // 
            this.tsmiViewTechnicalDrawing.Name = "tsmiViewTechnicalDrawing";
            this.tsmiViewTechnicalDrawing.Size = new System.Drawing.Size(212, 22);
            this.tsmiViewTechnicalDrawing.Text = "View &Technical Drawing";
            this.tsmiViewTechnicalDrawing.Click += new System.EventHandler(this.viewTechnicalDrawingToolStripMenuItem_Click);
            // 
            // tsmiPartsCatalogue
            // 
            this.tsmiPartsCatalogue.Name = "tsmiPartsCatalogue";
            this.tsmiPartsCatalogue.Size = new System.Drawing.Size(212, 22);
            this.tsmiPartsCatalogue.Text = "Parts Catalog...";
            this.tsmiPartsCatalogue.Click += new System.EventHandler(this.tsmiPartsCatalogue_Click);
            // 
            // tsmiPartUse
            // 
            this.tsmiPartUse.Name = "tsmiPartUse";
            this.tsmiPartUse.Size = new System.Drawing.Size(212, 22);
            this.tsmiPartUse.Text = "Part Use...";
            this.tsmiPartUse.Click += new System.EventHandler(this.tsmiPartUse_Click);
            // 
            // tsmiIncludeInUiil
            // 
            this.tsmiIncludeInUiil.Name = "tsmiIncludeInUiil";
            this.tsmiIncludeInUiil.Size = new System.Drawing.Size(212, 22);
            this.tsmiIncludeInUiil.Text = "Include in UIIL";
            this.tsmiIncludeInUiil.Click += new System.EventHandler(this.tsmiIncludeInUiil_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(209, 6);
            // 
            // tsmiViewPurchaseOrders
            // 
            this.tsmiViewPurchaseOrders.Name = "tsmiViewPurchaseOrders";
            this.tsmiViewPurchaseOrders.Size = new System.Drawing.Size(212, 22);
            this.tsmiViewPurchaseOrders.Text = "View Purchase Orders";
            this.tsmiViewPurchaseOrders.Click += new System.EventHandler(this.tsmiViewPurchaseOrders_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(209, 6);
            // 
            // tsmiExport
            // 
            this.tsmiExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiExportXLS,
            this.tsmiExportPDF,
            this.tsmiExportXPS});
            this.tsmiExport.Name = "tsmiExport";
            this.tsmiExport.Size = new System.Drawing.Size(212, 22);
            this.tsmiExport.Text = "&Export Data to...";
            // 
            // tsmiExportXLS
            // 
            this.tsmiExportXLS.Image = global::CALDARIO.LifeCheck.Properties.Resources.excel_16;
            this.tsmiExportXLS.Name = "tsmiExportXLS";
            this.tsmiExportXLS.Size = new System.Drawing.Size(250, 22);
            this.tsmiExportXLS.Text = "&Excel";
            this.tsmiExportXLS.Click += new System.EventHandler(this.tsmiExportXLS_Click);
            // 
            // tsmiExportPDF
            // 
            this.tsmiExportPDF.Image = global::CALDARIO.LifeCheck.Properties.Resources.pdf;
            this.tsmiExportPDF.Name = "tsmiExportPDF";
            this.tsmiExportPDF.Size = new System.Drawing.Size(250, 22);
            this.tsmiExportPDF.Text = "Portable Document Format (PDF)";
            this.tsmiExportPDF.Click += new System.EventHandler(this.tsmiExportPDF_Click);
            // 
            // tsmiExportXPS
            // 
            this.tsmiExportXPS.Image = global::CALDARIO.LifeCheck.Properties.Resources.xps_16;
            this.tsmiExportXPS.Name = "tsmiExportXPS";
            this.tsmiExportXPS.Size = new System.Drawing.Size(250, 22);
            this.tsmiExportXPS.Text = "XML Paper Specification (XPS)";
            this.tsmiExportXPS.Click += new System.EventHandler(this.tsmiExportXPS_Click);
            // 
            // tsmiProperties
            // 
            this.tsmiProperties.Image = global::CALDARIO.LifeCheck.Properties.Resources.properties_32;
            this.tsmiProperties.Name = "tsmiProperties";
            this.tsmiProperties.Size = new System.Drawing.Size(212, 22);
            this.tsmiProperties.Text = "&Properties";
            this.tsmiProperties.Click += new System.EventHandler(this.tsmiProperties_Click);
            // 
            // panel1
            // 
            appearance3.BackColor = System.Drawing.Color.LightSlateGray;
            appearance3.ForeColor = System.Drawing.Color.White;
            this.panel1.Appearance = appearance3;
            // 
            // panel1.ClientArea
            // 
            this.panel1.ClientArea.Controls.Add(this.bnFilter);
            this.panel1.ClientArea.Controls.Add(this.panel3);
            this.panel1.ClientArea.Controls.Add(this.bnDatabaseFind);
            this.panel1.ClientArea.Controls.Add(this.bnFind);
            this.panel1.ClientArea.Controls.Add(this.bnRefresh);
            this.panel1.ClientArea.Controls.Add(this.lblPartCount);
            this.panel1.ClientArea.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.MinimumSize = new System.Drawing.Size(300, 80);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(507, 82);
            this.panel1.TabIndex = 0;
            // 
            // bnFilter
            // 
            this.bnFilter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.filter;
            this.bnFilter.Appearance = appearance4;
            this.bnFilter.ButtonStyle = Infragistics.Win.UIElementButtonStyle.PopupSoftBorderless;
            this.bnFilter.Location = new System.Drawing.Point(371, 8);
            this.bnFilter.Name = "bnFilter";
            this.bnFilter.Size = new System.Drawing.Size(26, 28);
            this.bnFilter.TabIndex = 7;
            this.bnFilter.Click += new System.EventHandler(this.bnFilter_Click);
            // 
            // panel3
            // 
            // 
            // panel3.ClientArea
            // 
            this.panel3.ClientArea.Controls.Add(this.rdDisplayWheels);
            this.panel3.ClientArea.Controls.Add(this.rdDisplayPartClasses);
            this.panel3.ClientArea.Controls.Add(this.rdDisplayParts);
            this.panel3.Location = new System.Drawing.Point(14, 36);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(273, 36);
            this.panel3.TabIndex = 6;
            // 
            // rdDisplayWheels
            // 
            this.rdDisplayWheels.AutoSize = true;
            this.rdDisplayWheels.BackColor = System.Drawing.Color.Transparent;
            this.rdDisplayWheels.ForeColor = System.Drawing.Color.White;
            this.rdDisplayWheels.Location = new System.Drawing.Point(171, 9);
            this.rdDisplayWheels.Name = "rdDisplayWheels";
            this.rdDisplayWheels.Size = new System.Drawing.Size(94, 17);
            this.rdDisplayWheels.TabIndex = 6;
            this.rdDisplayWheels.Text = "Wheels + Sets";
            this.rdDisplayWheels.UseVisualStyleBackColor = false;
            this.rdDisplayWheels.CheckedChanged += new System.EventHandler(this.DisplayItem_CheckedChanged);
            // 
            // rdDisplayPartClasses
            // 
            this.rdDisplayPartClasses.AutoSize = true;
            this.rdDisplayPartClasses.BackColor = System.Drawing.Color.Transparent;
            this.rdDisplayPartClasses.ForeColor = System.Drawing.Color.White;
            this.rdDisplayPartClasses.Location = new System.Drawing.Point(71, 9);
            this.rdDisplayPartClasses.Name = "rdDisplayPartClasses";
            this.rdDisplayPartClasses.Size = new System.Drawing.Size(83, 17);
            this.rdDisplayPartClasses.TabIndex = 5;
            this.rdDisplayPartClasses.Text = "Part Classes";
            this.rdDisplayPartClasses.UseVisualStyleBackColor = false;
            this.rdDisplayPartClasses.CheckedChanged += new System.EventHandler(this.DisplayItem_CheckedChanged);
            // 
            // rdDisplayParts
            // 
            this.rdDisplayParts.AutoSize = true;
            this.rdDisplayParts.BackColor = System.Drawing.Color.Transparent;
            this.rdDisplayParts.ForeColor = System.Drawing.Color.White;
            this.rdDisplayParts.Location = new System.Drawing.Point(3, 9);
            this.rdDisplayParts.Name = "rdDisplayParts";
            this.rdDisplayParts.Size = new System.Drawing.Size(49, 17);
            this.rdDisplayParts.TabIndex = 4;
            this.rdDisplayParts.Text = "Parts";
            this.rdDisplayParts.UseVisualStyleBackColor = false;
            this.rdDisplayParts.CheckedChanged += new System.EventHandler(this.DisplayItem_CheckedChanged);
            // 
            // bnDatabaseFind
            // 
            this.bnDatabaseFind.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            appearance5.Image = global::CALDARIO.LifeCheck.Properties.Resources.database_search_icon;
            this.bnDatabaseFind.Appearance = appearance5;
            this.bnDatabaseFind.Location = new System.Drawing.Point(403, 40);
            this.bnDatabaseFind.Name = "bnDatabaseFind";
            this.bnDatabaseFind.Size = new System.Drawing.Size(90, 28);
            this.bnDatabaseFind.TabIndex = 3;
            this.bnDatabaseFind.Text = "&DB Find";
            this.bnDatabaseFind.Click += new System.EventHandler(this.bnDatabaseFind_Click);
            // 
            // bnFind
            // 
            this.bnFind.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            appearance6.Image = global::CALDARIO.LifeCheck.Properties.Resources.Search_16;
            this.bnFind.Appearance = appearance6;
            this.bnFind.Location = new System.Drawing.Point(403, 7);
            this.bnFind.Name = "bnFind";
            this.bnFind.Size = new System.Drawing.Size(90, 28);
            this.bnFind.TabIndex = 2;
            this.bnFind.Text = "&Find";
            this.bnFind.Click += new System.EventHandler(this.bnFind_Click);
            // 
            // bnRefresh
            // 
            this.bnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            appearance7.Image = global::CALDARIO.LifeCheck.Properties.Resources.Refresh;
            this.bnRefresh.Appearance = appearance7;
            this.bnRefresh.ButtonStyle = Infragistics.Win.UIElementButtonStyle.PopupSoftBorderless;
            this.bnRefresh.Location = new System.Drawing.Point(339, 8);
            this.bnRefresh.Name = "bnRefresh";
            this.bnRefresh.Size = new System.Drawing.Size(26, 28);
            this.bnRefresh.TabIndex = 1;
            this.bnRefresh.Click += new System.EventHandler(this.bnRefresh_Click);
            // 
            // lblPartCount
            // 
            appearance9.ForeColor = System.Drawing.Color.White;
            this.lblPartCount.Appearance = appearance9;
            this.lblPartCount.AutoSize = true;
            this.lblPartCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPartCount.Location = new System.Drawing.Point(53, 7);
            this.lblPartCount.Name = "lblPartCount";
            this.lblPartCount.Size = new System.Drawing.Size(46, 21);
            this.lblPartCount.TabIndex = 0;
            this.lblPartCount.Text = "Parts";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::CALDARIO.LifeCheck.Properties.Resources.part_16;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(14, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // componentTree
            // 
            this.componentTree.AllowComponentRetireOption = false;
            this.componentTree.AllowDrop = true;
            this.componentTree.AutoScrollHorizontal = Infragistics.Win.DefaultableBoolean.True;
            this.componentTree.DataOnly = false;
            this.componentTree.DisplayMode = CALDARIO.LifeCheck.BasicComponentTree.DISPLAYMODE.part;
            this.componentTree.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.componentTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.componentTree.FilterText = "";
            this.componentTree.HideSelection = false;
            this.componentTree.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.componentTree.Location = new System.Drawing.Point(0, 36);
            this.componentTree.Name = "componentTree";
            this.componentTree.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.componentTree.OfflineMode = false;
            override1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Always;
            this.componentTree.Override = override1;
            this.componentTree.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.componentTree.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.Multiple;
            this.componentTree.ShowEmptyAssemblies = true;
            this.componentTree.SimulatedDistance = 0;
            this.componentTree.Size = new System.Drawing.Size(489, 591);
            this.componentTree.StatusBar = null;
            this.componentTree.TabIndex = 1;
            this.componentTree.TargetChassis = null;
            this.componentTree.Title = "";
            this.componentTree.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
            this.componentTree.OnTimedRefresh += new CALDARIO.LifeCheck.ComponentTree.TimedRefresh(this.componentTree_OnTimedRefresh);
            this.componentTree.RaiseSelectionChangedEvent += new System.EventHandler<System.EventArgs>(this.componentTree_RaiseSelectionChangedEvent);
            this.componentTree.OnTreeColumnsChanged += new CALDARIO.LifeCheck.ComponentTree.TreeColumnsChanged(this.componentTree_OnTreeColumnsChanged);
            // 
            // ultraStatusBar1
            // 
            this.ultraStatusBar1.Location = new System.Drawing.Point(0, 627);
            this.ultraStatusBar1.Name = "ultraStatusBar1";
            this.ultraStatusBar1.Size = new System.Drawing.Size(489, 23);
            this.ultraStatusBar1.TabIndex = 2;
            // 
            // panel2
            // 
            appearance8.BackColor = System.Drawing.Color.LightSlateGray;
            this.panel2.Appearance = appearance8;
            this.panel2.BackColorInternal = System.Drawing.Color.LightSteelBlue;
            // 
            // panel2.ClientArea
            // 
            this.panel2.ClientArea.Controls.Add(this.lblComponentTitle);
            this.panel2.ClientArea.Controls.Add(this.pictureBox2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(489, 36);
            this.panel2.TabIndex = 0;
            // 
            // lblComponentTitle
            // 
            appearance10.ForeColor = System.Drawing.Color.White;
            this.lblComponentTitle.Appearance = appearance10;
            this.lblComponentTitle.AutoSize = true;
            this.lblComponentTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComponentTitle.Location = new System.Drawing.Point(50, 7);
            this.lblComponentTitle.Name = "lblComponentTitle";
            this.lblComponentTitle.Size = new System.Drawing.Size(103, 21);
            this.lblComponentTitle.TabIndex = 0;
            this.lblComponentTitle.Text = "Components";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BackgroundImage = global::CALDARIO.LifeCheck.Properties.Resources.part_16;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox2.Image = global::CALDARIO.LifeCheck.Properties.Resources.component_16;
            this.pictureBox2.Location = new System.Drawing.Point(12, 4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // PartViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "PartViewControl";
            this.Size = new System.Drawing.Size(1000, 650);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvParts)).EndInit();
            this.cmsOptions.ResumeLayout(false);
            this.panel1.ClientArea.ResumeLayout(false);
            this.panel1.ClientArea.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel3.ClientArea.ResumeLayout(false);
            this.panel3.ClientArea.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.componentTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraStatusBar1)).EndInit();
            this.panel2.ClientArea.ResumeLayout(false);
            this.panel2.ClientArea.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.SplitContainer splitContainer1;
    private Infragistics.Win.Misc.UltraPanel panel1;
    private Infragistics.Win.Misc.UltraPanel panel2;
    private Infragistics.Win.Misc.UltraLabel lblPartCount;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.PictureBox pictureBox2;
    private Infragistics.Win.UltraWinTree.UltraTree tvParts;
    private Infragistics.Win.Misc.UltraLabel lblComponentTitle;
    private ComponentTree componentTree;
    private System.Windows.Forms.ContextMenuStrip cmsOptions;
    private System.Windows.Forms.ToolStripMenuItem tsmiProperties;
    private System.Windows.Forms.ToolStripMenuItem tsmiDeletePart;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem tsmiNewComponent;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private Infragistics.Win.Misc.UltraButton bnFind;
    private Infragistics.Win.Misc.UltraButton bnRefresh;
    private System.Windows.Forms.ToolStripMenuItem tsmiViewPurchaseOrders;
    private System.Windows.Forms.ToolStripMenuItem tsmiAddNote;
    private System.Windows.Forms.ToolStripMenuItem tsmiViewTechnicalDrawing;
    private Infragistics.Win.Misc.UltraButton bnDatabaseFind;
    private System.Windows.Forms.ToolStripMenuItem tsmiRetirePart;
    private System.Windows.Forms.ToolStripMenuItem tsmiSetPartIcon;
    private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar1;
    private System.Windows.Forms.RadioButton rdDisplayParts;
    private Infragistics.Win.Misc.UltraPanel panel3;
    private System.Windows.Forms.ToolStripMenuItem tsmiPartClass;
    private System.Windows.Forms.ToolStripMenuItem tsmiServiceSheets;
    private System.Windows.Forms.ToolStripMenuItem tsmiViewServiceSheets;
    private System.Windows.Forms.ToolStripMenuItem tsmiSetOwnerDepartment;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem tsmiNewPart;
    private System.Windows.Forms.RadioButton rdDisplayWheels;
    private System.Windows.Forms.RadioButton rdDisplayPartClasses;
    private System.Windows.Forms.ToolStripMenuItem tsmiOpenDocumentsFolder;
    private System.Windows.Forms.ToolStripMenuItem tsmiSetAssemblyTemplate;
    private System.Windows.Forms.ToolStripMenuItem tsmiPartsCatalogue;
    private System.Windows.Forms.ToolStripMenuItem tsmiPartUse;
    private System.Windows.Forms.ToolStripMenuItem tsmiExport;
    private System.Windows.Forms.ToolStripMenuItem tsmiExportXLS;
    private System.Windows.Forms.ToolStripMenuItem tsmiExportPDF;
    private System.Windows.Forms.ToolStripMenuItem tsmiExportXPS;
    private System.Windows.Forms.ToolStripMenuItem tsmiShow;
    private System.Windows.Forms.ToolStripMenuItem tsmiAddCheck;
    private System.Windows.Forms.ToolStripMenuItem tsmiIncludeInUiil;
    private Forms.UserControls.TreeNodeProgressControl loadingControl1;
    private Infragistics.Win.Misc.UltraButton bnFilter;
  }
}
