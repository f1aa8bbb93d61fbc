namespace CALDARIO.LifeCheck
{
    partial class FormPurchaseOrders
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Panel _headerPanel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox;
        protected System.Windows.Forms.Label _subtitleLabel;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridPurchaseOrders;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsPurchaseOrders;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton bnOK;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSupplier;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboStatus;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteTo;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteFrom;
        private Infragistics.Win.Misc.UltraButton bnSearch;
        private Infragistics.Win.Misc.UltraButton bnNew;
        private System.Windows.Forms.ContextMenuStrip cmsPurchaseOrders;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportExcel;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportPDF;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportXPS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiProperties;
        private System.Windows.Forms.ToolStripMenuItem tsmiReceiveComponents;
        private Infragistics.Win.Misc.UltraButton bnViewPurchaseOrder;
        private Infragistics.Win.Misc.UltraButton bnReceiveComponents;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPurchaseOrders));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("PO Band", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PO Number");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Supplier", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date Created");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Number of Parts");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Number of Components");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status", -1, 29928688);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("POLine Band");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("POLine Band", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Part Number");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ordered");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Unit Cost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Contracted Delivery");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Delivery Date");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Received Count");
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
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(29928688);
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand1 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("POLine Band");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Part Number");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Ordered");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Unit Cost");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Contracted Delivery");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Delivery Date");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Received Count");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PO Number");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Supplier");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Date Created");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Number of Parts");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Number of Components");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Status");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            this._headerPanel = new System.Windows.Forms.Panel();
            this.ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._subtitleLabel = new System.Windows.Forms.Label();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.bnSearch = new Infragistics.Win.Misc.UltraButton();
            this.comboStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.dteTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dteFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.comboSupplier = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.gridPurchaseOrders = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.udsPurchaseOrders = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.cmsPurchaseOrders = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportXPS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReceiveComponents = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.bnNew = new Infragistics.Win.Misc.UltraButton();
            this.bnViewPurchaseOrder = new Infragistics.Win.Misc.UltraButton();
            this.bnReceiveComponents = new Infragistics.Win.Misc.UltraButton();
            this._headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPurchaseOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsPurchaseOrders)).BeginInit();
            this.cmsPurchaseOrders.SuspendLayout();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.BackColor = System.Drawing.Color.White;
            this._headerPanel.Controls.Add(this.ultraPictureBox);
            this._headerPanel.Controls.Add(this._subtitleLabel);
            this._headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._headerPanel.Location = new System.Drawing.Point(0, 0);
            this._headerPanel.Name = "_headerPanel";
            this._headerPanel.Size = new System.Drawing.Size(763, 58);
            this._headerPanel.TabIndex = 0;
            // 
            // ultraPictureBox
            // 
            this.ultraPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox.BorderShadowDepth = ((byte)(0));
            this.ultraPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPictureBox.Image = ((object)(resources.GetObject("ultraPictureBox.Image")));
            this.ultraPictureBox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ultraPictureBox.Location = new System.Drawing.Point(700, 7);
            this.ultraPictureBox.Name = "ultraPictureBox";
            this.ultraPictureBox.Size = new System.Drawing.Size(48, 48);
            this.ultraPictureBox.TabIndex = 1;
            this.ultraPictureBox.UseAppStyling = false;
            // 
            // _subtitleLabel
            // 
            this._subtitleLabel.BackColor = System.Drawing.Color.White;
            this._subtitleLabel.Location = new System.Drawing.Point(12, 18);
            this._subtitleLabel.Name = "_subtitleLabel";
            this._subtitleLabel.Size = new System.Drawing.Size(567, 26);
            this._subtitleLabel.TabIndex = 0;
            this._subtitleLabel.Text = "This form shows the Purchase Orders currently on the system.  Set the filters as " +
                "required and click \'Update Display\'";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox1.Appearance = appearance2;
            this.ultraGroupBox1.Controls.Add(this.bnSearch);
            this.ultraGroupBox1.Controls.Add(this.comboStatus);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.dteTo);
            this.ultraGroupBox1.Controls.Add(this.dteFrom);
            this.ultraGroupBox1.Controls.Add(this.comboSupplier);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Location = new System.Drawing.Point(13, 65);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(737, 87);
            this.ultraGroupBox1.TabIndex = 1;
            this.ultraGroupBox1.Text = "Filters";
            // 
            // bnSearch
            // 
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Refresh;
            this.bnSearch.Appearance = appearance1;
            this.bnSearch.Location = new System.Drawing.Point(540, 22);
            this.bnSearch.Name = "bnSearch";
            this.bnSearch.Size = new System.Drawing.Size(107, 30);
            this.bnSearch.TabIndex = 8;
            this.bnSearch.Text = "Update Display";
            this.bnSearch.Click += new System.EventHandler(this.bnSearch_Click);
            // 
            // comboStatus
            // 
            this.comboStatus.DataMember = "Name";
            this.comboStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "All";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Open";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "Closed";
            this.comboStatus.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.comboStatus.Location = new System.Drawing.Point(330, 26);
            this.comboStatus.Name = "comboStatus";
            this.comboStatus.Size = new System.Drawing.Size(119, 21);
            this.comboStatus.TabIndex = 5;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(269, 30);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(42, 14);
            this.ultraLabel4.TabIndex = 4;
            this.ultraLabel4.Text = "Status : ";
            // 
            // dteTo
            // 
            this.dteTo.DateTime = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dteTo.Location = new System.Drawing.Point(330, 53);
            this.dteTo.Name = "dteTo";
            this.dteTo.Size = new System.Drawing.Size(119, 21);
            this.dteTo.TabIndex = 7;
            this.dteTo.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            // 
            // dteFrom
            // 
            this.dteFrom.DateTime = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dteFrom.Location = new System.Drawing.Point(99, 53);
            this.dteFrom.Name = "dteFrom";
            this.dteFrom.Size = new System.Drawing.Size(94, 21);
            this.dteFrom.TabIndex = 3;
            this.dteFrom.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            // 
            // comboSupplier
            // 
            this.comboSupplier.DisplayMember = "Name";
            this.comboSupplier.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboSupplier.Location = new System.Drawing.Point(99, 26);
            this.comboSupplier.Name = "comboSupplier";
            this.comboSupplier.Size = new System.Drawing.Size(144, 21);
            this.comboSupplier.TabIndex = 1;
            this.comboSupplier.ValueMember = "ID";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(269, 57);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(50, 14);
            this.ultraLabel3.TabIndex = 6;
            this.ultraLabel3.Text = "Date To : ";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(21, 57);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(64, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Date From : ";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(21, 30);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(52, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Supplier : ";
            // 
            // gridPurchaseOrders
            // 
            this.gridPurchaseOrders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridPurchaseOrders.DataSource = this.udsPurchaseOrders;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridPurchaseOrders.DisplayLayout.Appearance = appearance16;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn14.Header.VisiblePosition = 6;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn14});
            ultraGridColumn7.Header.VisiblePosition = 0;
            ultraGridColumn8.Header.VisiblePosition = 1;
            ultraGridColumn9.Header.VisiblePosition = 2;
            ultraGridColumn10.Header.VisiblePosition = 5;
            ultraGridColumn11.Header.VisiblePosition = 3;
            ultraGridColumn12.Header.VisiblePosition = 4;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12});
            this.gridPurchaseOrders.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridPurchaseOrders.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gridPurchaseOrders.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridPurchaseOrders.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.gridPurchaseOrders.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridPurchaseOrders.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.gridPurchaseOrders.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridPurchaseOrders.DisplayLayout.GroupByBox.Hidden = true;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridPurchaseOrders.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.gridPurchaseOrders.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.gridPurchaseOrders.DisplayLayout.MaxColScrollRegions = 1;
            this.gridPurchaseOrders.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridPurchaseOrders.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridPurchaseOrders.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.gridPurchaseOrders.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.gridPurchaseOrders.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridPurchaseOrders.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridPurchaseOrders.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridPurchaseOrders.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.gridPurchaseOrders.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridPurchaseOrders.DisplayLayout.Override.CellAppearance = appearance10;
            this.gridPurchaseOrders.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridPurchaseOrders.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.gridPurchaseOrders.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.gridPurchaseOrders.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.gridPurchaseOrders.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridPurchaseOrders.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.gridPurchaseOrders.DisplayLayout.Override.RowAppearance = appearance13;
            this.gridPurchaseOrders.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridPurchaseOrders.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridPurchaseOrders.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridPurchaseOrders.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridPurchaseOrders.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.gridPurchaseOrders.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridPurchaseOrders.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            valueListItem4.DataValue = 0;
            valueListItem4.DisplayText = "Open";
            valueListItem5.DataValue = 1;
            valueListItem5.DisplayText = "Closed";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5});
            valueList1.Key = "status";
            this.gridPurchaseOrders.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1});
            this.gridPurchaseOrders.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridPurchaseOrders.Location = new System.Drawing.Point(15, 172);
            this.gridPurchaseOrders.Name = "gridPurchaseOrders";
            this.gridPurchaseOrders.Size = new System.Drawing.Size(733, 338);
            this.gridPurchaseOrders.TabIndex = 2;
            this.gridPurchaseOrders.Text = "ultraGrid1";
            this.gridPurchaseOrders.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridPurchaseOrders_AfterSelectChange);
            this.gridPurchaseOrders.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGrid1_DoubleClickRow);
            this.gridPurchaseOrders.InitializeRowsCollection += new Infragistics.Win.UltraWinGrid.InitializeRowsCollectionEventHandler(this.ultraGrid1_InitializeRowsCollection);
            this.gridPurchaseOrders.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridPurchaseOrders_MouseUp);
            // 
            // udsPurchaseOrders
            // 
            ultraDataColumn2.DataType = typeof(int);
            ultraDataColumn4.DataType = typeof(System.DateTime);
            ultraDataColumn5.DataType = typeof(System.DateTime);
            ultraDataColumn6.DataType = typeof(int);
            ultraDataBand1.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6});
            this.udsPurchaseOrders.Band.ChildBands.AddRange(new object[] {
            ultraDataBand1});
            ultraDataColumn9.DataType = typeof(System.DateTime);
            ultraDataColumn10.DataType = typeof(int);
            ultraDataColumn11.DataType = typeof(int);
            ultraDataColumn12.DataType = typeof(int);
            this.udsPurchaseOrders.Band.Columns.AddRange(new object[] {
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12});
            this.udsPurchaseOrders.Band.Key = "PO Band";
            // 
            // cmsPurchaseOrders
            // 
            this.cmsPurchaseOrders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToolStripMenuItem,
            this.tsmiReceiveComponents,
            this.toolStripSeparator1,
            this.tsmiProperties});
            this.cmsPurchaseOrders.Name = "contextMenuStrip1";
            this.cmsPurchaseOrders.Size = new System.Drawing.Size(187, 98);
            this.cmsPurchaseOrders.Opening += new System.ComponentModel.CancelEventHandler(this.cmsPurchaseOrders_Opening);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiExportExcel,
            this.tsmiExportPDF,
            this.tsmiExportXPS});
            this.exportToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.export_16;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.exportToolStripMenuItem.Text = "&Export Data to...";
            // 
            // tsmiExportExcel
            // 
            this.tsmiExportExcel.Image = global::CALDARIO.LifeCheck.Properties.Resources.excel_16;
            this.tsmiExportExcel.Name = "tsmiExportExcel";
            this.tsmiExportExcel.Size = new System.Drawing.Size(250, 22);
            this.tsmiExportExcel.Text = "&Excel";
            this.tsmiExportExcel.Click += new System.EventHandler(this.tsmiExportXLS_Click);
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
            // tsmiReceiveComponents
            // 
            this.tsmiReceiveComponents.Name = "tsmiReceiveComponents";
            this.tsmiReceiveComponents.Size = new System.Drawing.Size(186, 22);
            this.tsmiReceiveComponents.Text = "&Receive Components";
            this.tsmiReceiveComponents.Click += new System.EventHandler(this.tsmiReceiveComponents_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(183, 6);
            // 
            // tsmiProperties
            // 
            this.tsmiProperties.Name = "tsmiProperties";
            this.tsmiProperties.Size = new System.Drawing.Size(186, 22);
            this.tsmiProperties.Text = "&View Purchase Order";
            this.tsmiProperties.Click += new System.EventHandler(this.tsmiProperties_Click);
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance15.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnOK.Appearance = appearance15;
            this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOK.Location = new System.Drawing.Point(658, 526);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(90, 28);
            this.bnOK.TabIndex = 6;
            this.bnOK.Text = "&Close";
            // 
            // bnNew
            // 
            this.bnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance17.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnNew.Appearance = appearance17;
            this.bnNew.Location = new System.Drawing.Point(562, 526);
            this.bnNew.Name = "bnNew";
            this.bnNew.Size = new System.Drawing.Size(90, 28);
            this.bnNew.TabIndex = 5;
            this.bnNew.Text = "&New";
            this.bnNew.Click += new System.EventHandler(this.bnNew_Click);
            // 
            // bnViewPurchaseOrder
            // 
            this.bnViewPurchaseOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance18.Image = global::CALDARIO.LifeCheck.Properties.Resources.Search_16;
            this.bnViewPurchaseOrder.Appearance = appearance18;
            this.bnViewPurchaseOrder.Enabled = false;
            this.bnViewPurchaseOrder.Location = new System.Drawing.Point(15, 526);
            this.bnViewPurchaseOrder.Name = "bnViewPurchaseOrder";
            this.bnViewPurchaseOrder.Size = new System.Drawing.Size(107, 30);
            this.bnViewPurchaseOrder.TabIndex = 3;
            this.bnViewPurchaseOrder.Text = "&View P.O.";
            this.bnViewPurchaseOrder.Click += new System.EventHandler(this.bnViewPurchaseOrder_Click);
            // 
            // bnReceiveComponents
            // 
            this.bnReceiveComponents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.reset_16;
            this.bnReceiveComponents.Appearance = appearance3;
            this.bnReceiveComponents.Enabled = false;
            this.bnReceiveComponents.Location = new System.Drawing.Point(128, 526);
            this.bnReceiveComponents.Name = "bnReceiveComponents";
            this.bnReceiveComponents.Size = new System.Drawing.Size(141, 30);
            this.bnReceiveComponents.TabIndex = 4;
            this.bnReceiveComponents.Text = "Receive Components";
            this.bnReceiveComponents.Click += new System.EventHandler(this.bnReceiveComponents_Click);
            // 
            // FormPurchaseOrders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 566);
            this.Controls.Add(this.bnReceiveComponents);
            this.Controls.Add(this.bnViewPurchaseOrder);
            this.Controls.Add(this.bnNew);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.gridPurchaseOrders);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this._headerPanel);
            this.MinimumSize = new System.Drawing.Size(650, 400);
            this.Name = "FormPurchaseOrders";
            this.Text = "Purchase Orders";
            this.Load += new System.EventHandler(this.FormPurchaseOrders_Load);
            this._headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPurchaseOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsPurchaseOrders)).EndInit();
            this.cmsPurchaseOrders.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
