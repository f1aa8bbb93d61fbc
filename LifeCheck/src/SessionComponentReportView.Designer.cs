namespace CALDARIO.LifeCheck
{
    public partial class SessionComponentReportView
    {
        private System.ComponentModel.IContainer components;

        private Infragistics.Win.Misc.UltraPanel panel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridSessionReport;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem tsmiChooseColumns;
        private System.Windows.Forms.ToolStripMenuItem exportDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem portableDocumentFormatPDFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xMLPaperSpecificationXPSToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optsetDisplayStyle;
        private Infragistics.Win.Misc.UltraButton bnPreviousPart;
        private Infragistics.Win.Misc.UltraButton bnNextPart;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.TextBox tbPartNumber;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraButton bnUpdate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteDateFilter;
        private Infragistics.Win.Misc.UltraLabel lblUpdate;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraLabel lblXAxis;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteDateFilterTo;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbHideEmptyColumns;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEvent;
        private System.Windows.Forms.GroupBox gbDisplayForPart;
        private System.Windows.Forms.CheckBox cbDisplayByPart;
        private System.Windows.Forms.GroupBox gbDisplayForPartClass;
        private System.Windows.Forms.CheckBox cbDisplayByPartClass;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboPartClass;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboPartClassCategory;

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
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SessionComponentReportView));
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiChooseColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portableDocumentFormatPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xMLPaperSpecificationXPSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            this.gridSessionReport = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1 = new Infragistics.Win.Misc.UltraPanel();
            this.gbDisplayForPart = new System.Windows.Forms.GroupBox();
            this.cbDisplayByPart = new System.Windows.Forms.CheckBox();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.tbPartNumber = new System.Windows.Forms.TextBox();
            this.bnPreviousPart = new Infragistics.Win.Misc.UltraButton();
            this.bnNextPart = new Infragistics.Win.Misc.UltraButton();
            this.gbDisplayForPartClass = new System.Windows.Forms.GroupBox();
            this.cbDisplayByPartClass = new System.Windows.Forms.CheckBox();
            this.comboPartClass = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.comboPartClassCategory = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.comboEvent = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.cbHideEmptyColumns = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.dteDateFilterTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.dteDateFilter = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.bnUpdate = new Infragistics.Win.Misc.UltraButton();
            this.optsetDisplayStyle = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.lblUpdate = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lblXAxis = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPictureBox2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSessionReport)).BeginInit();
            this.panel1.ClientArea.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbDisplayForPart.SuspendLayout();
            this.gbDisplayForPartClass.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboPartClass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPartClassCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbHideEmptyColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateFilterTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optsetDisplayStyle)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel1.TabIndex = 0;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiChooseColumns,
            this.exportDataToolStripMenuItem,
            this.toolStripSeparator1});
            this.contextMenuStrip.Name = "applicationsMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(175, 54);
            // 
            // tsmiChooseColumns
            // 
            this.tsmiChooseColumns.Name = "tsmiChooseColumns";
            this.tsmiChooseColumns.Size = new System.Drawing.Size(174, 22);
            this.tsmiChooseColumns.Text = "Choose Columns...";
            this.tsmiChooseColumns.Click += new System.EventHandler(this.tsmiChooseColumns_Click);
            // 
            // exportDataToolStripMenuItem
            // 
            this.exportDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.excelToolStripMenuItem,
            this.portableDocumentFormatPDFToolStripMenuItem,
            this.xMLPaperSpecificationXPSToolStripMenuItem});
            this.exportDataToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.export_16;
            this.exportDataToolStripMenuItem.Name = "exportDataToolStripMenuItem";
            this.exportDataToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(171, 6);
            // 
            // gridSessionReport
            // 
            this.gridSessionReport.ContextMenuStrip = this.contextMenuStrip;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridSessionReport.DisplayLayout.Appearance = appearance1;
            this.gridSessionReport.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridSessionReport.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridSessionReport.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.gridSessionReport.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridSessionReport.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.gridSessionReport.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridSessionReport.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.gridSessionReport.DisplayLayout.MaxColScrollRegions = 1;
            this.gridSessionReport.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridSessionReport.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridSessionReport.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.gridSessionReport.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridSessionReport.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
            this.gridSessionReport.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridSessionReport.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridSessionReport.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridSessionReport.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridSessionReport.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.gridSessionReport.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridSessionReport.DisplayLayout.Override.CellAppearance = appearance8;
            this.gridSessionReport.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridSessionReport.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.gridSessionReport.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.gridSessionReport.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.gridSessionReport.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gridSessionReport.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.gridSessionReport.DisplayLayout.Override.RowAppearance = appearance11;
            this.gridSessionReport.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gridSessionReport.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridSessionReport.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridSessionReport.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridSessionReport.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.gridSessionReport.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridSessionReport.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridSessionReport.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridSessionReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSessionReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridSessionReport.Location = new System.Drawing.Point(45, 221);
            this.gridSessionReport.Name = "gridSessionReport";
            this.gridSessionReport.Size = new System.Drawing.Size(1055, 419);
            this.gridSessionReport.TabIndex = 5;
            this.gridSessionReport.Text = "ultraGrid1";
            this.gridSessionReport.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridSessionReport_InitializeLayout);
            this.gridSessionReport.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.gridSessionReport_DoubleClickCell);
            // 
            // panel1
            // 
            appearance13.BackColor = System.Drawing.Color.LightSlateGray;
            appearance13.ForeColor = System.Drawing.Color.White;
            this.panel1.Appearance = appearance13;
            // 
            // panel1.ClientArea
            // 
            this.panel1.ClientArea.Controls.Add(this.gbDisplayForPart);
            this.panel1.ClientArea.Controls.Add(this.gbDisplayForPartClass);
            this.panel1.ClientArea.Controls.Add(this.comboEvent);
            this.panel1.ClientArea.Controls.Add(this.ultraLabel6);
            this.panel1.ClientArea.Controls.Add(this.cbHideEmptyColumns);
            this.panel1.ClientArea.Controls.Add(this.ultraLabel5);
            this.panel1.ClientArea.Controls.Add(this.dteDateFilterTo);
            this.panel1.ClientArea.Controls.Add(this.ultraLabel2);
            this.panel1.ClientArea.Controls.Add(this.dteDateFilter);
            this.panel1.ClientArea.Controls.Add(this.bnUpdate);
            this.panel1.ClientArea.Controls.Add(this.optsetDisplayStyle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1100, 182);
            this.panel1.TabIndex = 0;
            // 
            // gbDisplayForPart
            // 
            this.gbDisplayForPart.Controls.Add(this.cbDisplayByPart);
            this.gbDisplayForPart.Controls.Add(this.tbDescription);
            this.gbDisplayForPart.Controls.Add(this.ultraLabel4);
            this.gbDisplayForPart.Controls.Add(this.ultraLabel3);
            this.gbDisplayForPart.Controls.Add(this.tbPartNumber);
            this.gbDisplayForPart.Controls.Add(this.bnPreviousPart);
            this.gbDisplayForPart.Controls.Add(this.bnNextPart);
            this.gbDisplayForPart.Location = new System.Drawing.Point(506, 17);
            this.gbDisplayForPart.Name = "gbDisplayForPart";
            this.gbDisplayForPart.Size = new System.Drawing.Size(578, 86);
            this.gbDisplayForPart.TabIndex = 31;
            this.gbDisplayForPart.TabStop = false;
            // 
            // cbDisplayByPart
            // 
            this.cbDisplayByPart.AutoSize = true;
            this.cbDisplayByPart.Checked = true;
            this.cbDisplayByPart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDisplayByPart.ForeColor = System.Drawing.Color.White;
            this.cbDisplayByPart.Location = new System.Drawing.Point(11, 0);
            this.cbDisplayByPart.Name = "cbDisplayByPart";
            this.cbDisplayByPart.Size = new System.Drawing.Size(97, 17);
            this.cbDisplayByPart.TabIndex = 0;
            this.cbDisplayByPart.Text = "Display for Part";
            this.cbDisplayByPart.UseVisualStyleBackColor = true;
            this.cbDisplayByPart.CheckedChanged += new System.EventHandler(this.cbDisplayByPart_CheckedChanged);
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(235, 46);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(273, 20);
            this.tbDescription.TabIndex = 14;
            // 
            // ultraLabel4
            // 
            appearance14.ForeColor = System.Drawing.Color.White;
            this.ultraLabel4.Appearance = appearance14;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(14, 26);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(74, 14);
            this.ultraLabel4.TabIndex = 11;
            this.ultraLabel4.Text = "Part Number : ";
            // 
            // ultraLabel3
            // 
            appearance15.ForeColor = System.Drawing.Color.White;
            this.ultraLabel3.Appearance = appearance15;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(235, 26);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(67, 14);
            this.ultraLabel3.TabIndex = 12;
            this.ultraLabel3.Text = "Description : ";
            // 
            // tbPartNumber
            // 
            this.tbPartNumber.Location = new System.Drawing.Point(13, 46);
            this.tbPartNumber.Name = "tbPartNumber";
            this.tbPartNumber.Size = new System.Drawing.Size(216, 20);
            this.tbPartNumber.TabIndex = 13;
            this.tbPartNumber.TextChanged += new System.EventHandler(this.tbPartNumber_TextChanged);
            this.tbPartNumber.Leave += new System.EventHandler(this.tbPartNumber_Leave);
            // 
            // bnPreviousPart
            // 
            appearance16.Image = global::CALDARIO.LifeCheck.Properties.Resources.Left_24;
            this.bnPreviousPart.Appearance = appearance16;
            this.bnPreviousPart.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.bnPreviousPart.Location = new System.Drawing.Point(514, 41);
            this.bnPreviousPart.Name = "bnPreviousPart";
            this.bnPreviousPart.Size = new System.Drawing.Size(26, 30);
            this.bnPreviousPart.TabIndex = 16;
            this.bnPreviousPart.Click += new System.EventHandler(this.bnPreviousPart_Click);
            // 
            // bnNextPart
            // 
            appearance17.Image = global::CALDARIO.LifeCheck.Properties.Resources.Right_24;
            appearance17.ImageHAlign = Infragistics.Win.HAlign.Right;
            this.bnNextPart.Appearance = appearance17;
            this.bnNextPart.Location = new System.Drawing.Point(546, 41);
            this.bnNextPart.Name = "bnNextPart";
            this.bnNextPart.Size = new System.Drawing.Size(26, 30);
            this.bnNextPart.TabIndex = 15;
            this.bnNextPart.Click += new System.EventHandler(this.bnNextPart_Click);
            // 
            // gbDisplayForPartClass
            // 
            this.gbDisplayForPartClass.Controls.Add(this.cbDisplayByPartClass);
            this.gbDisplayForPartClass.Controls.Add(this.comboPartClass);
            this.gbDisplayForPartClass.Controls.Add(this.ultraLabel7);
            this.gbDisplayForPartClass.Controls.Add(this.ultraLabel8);
            this.gbDisplayForPartClass.Controls.Add(this.comboPartClassCategory);
            this.gbDisplayForPartClass.Location = new System.Drawing.Point(12, 17);
            this.gbDisplayForPartClass.Name = "gbDisplayForPartClass";
            this.gbDisplayForPartClass.Size = new System.Drawing.Size(482, 86);
            this.gbDisplayForPartClass.TabIndex = 30;
            this.gbDisplayForPartClass.TabStop = false;
            // 
            // cbDisplayByPartClass
            // 
            this.cbDisplayByPartClass.AutoSize = true;
            this.cbDisplayByPartClass.ForeColor = System.Drawing.Color.White;
            this.cbDisplayByPartClass.Location = new System.Drawing.Point(11, 0);
            this.cbDisplayByPartClass.Name = "cbDisplayByPartClass";
            this.cbDisplayByPartClass.Size = new System.Drawing.Size(125, 17);
            this.cbDisplayByPartClass.TabIndex = 0;
            this.cbDisplayByPartClass.Text = "Display for Part Class";
            this.cbDisplayByPartClass.UseVisualStyleBackColor = true;
            this.cbDisplayByPartClass.CheckedChanged += new System.EventHandler(this.cbDisplayByPartClass_CheckedChanged);
            // 
            // comboPartClass
            // 
            this.comboPartClass.DisplayMember = "Name";
            this.comboPartClass.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboPartClass.Enabled = false;
            this.comboPartClass.Location = new System.Drawing.Point(249, 46);
            this.comboPartClass.Name = "comboPartClass";
            this.comboPartClass.Size = new System.Drawing.Size(216, 21);
            this.comboPartClass.TabIndex = 28;
            this.comboPartClass.ValueMember = "Id";
            // 
            // ultraLabel7
            // 
            appearance18.ForeColor = System.Drawing.Color.White;
            this.ultraLabel7.Appearance = appearance18;
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(25, 26);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(50, 14);
            this.ultraLabel7.TabIndex = 25;
            this.ultraLabel7.Text = "Category";
            // 
            // ultraLabel8
            // 
            appearance19.ForeColor = System.Drawing.Color.White;
            this.ultraLabel8.Appearance = appearance19;
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(249, 26);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(56, 14);
            this.ultraLabel8.TabIndex = 27;
            this.ultraLabel8.Text = "Part Class";
            // 
            // comboPartClassCategory
            // 
            this.comboPartClassCategory.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboPartClassCategory.Enabled = false;
            this.comboPartClassCategory.Location = new System.Drawing.Point(25, 46);
            this.comboPartClassCategory.Name = "comboPartClassCategory";
            this.comboPartClassCategory.Size = new System.Drawing.Size(216, 21);
            this.comboPartClassCategory.TabIndex = 26;
            this.comboPartClassCategory.SelectionChanged += new System.EventHandler(this.comboPartClassCategory_SelectionChanged);
            // 
            // comboEvent
            // 
            this.comboEvent.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboEvent.Location = new System.Drawing.Point(12, 140);
            this.comboEvent.Name = "comboEvent";
            this.comboEvent.Size = new System.Drawing.Size(216, 21);
            this.comboEvent.TabIndex = 24;
            this.comboEvent.SelectionChanged += new System.EventHandler(this.comboEvent_SelectionChanged);
            // 
            // ultraLabel6
            // 
            appearance20.ForeColor = System.Drawing.Color.White;
            this.ultraLabel6.Appearance = appearance20;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(12, 120);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(33, 14);
            this.ultraLabel6.TabIndex = 23;
            this.ultraLabel6.Text = "Event";
            // 
            // cbHideEmptyColumns
            // 
            appearance21.ForeColor = System.Drawing.Color.White;
            this.cbHideEmptyColumns.Appearance = appearance21;
            this.cbHideEmptyColumns.BackColor = System.Drawing.Color.Transparent;
            this.cbHideEmptyColumns.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbHideEmptyColumns.Checked = global::CALDARIO.LifeCheck.Properties.Settings.Default.SessionComponentReportHideEmpty;
            this.cbHideEmptyColumns.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHideEmptyColumns.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CALDARIO.LifeCheck.Properties.Settings.Default, "SessionComponentReportHideEmpty", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbHideEmptyColumns.Location = new System.Drawing.Point(477, 141);
            this.cbHideEmptyColumns.Name = "cbHideEmptyColumns";
            this.cbHideEmptyColumns.Size = new System.Drawing.Size(175, 20);
            this.cbHideEmptyColumns.TabIndex = 22;
            this.cbHideEmptyColumns.Text = "Do not show \'Empty\' columns";
            // 
            // ultraLabel5
            // 
            appearance22.ForeColor = System.Drawing.Color.White;
            this.ultraLabel5.Appearance = appearance22;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(333, 144);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(14, 14);
            this.ultraLabel5.TabIndex = 21;
            this.ultraLabel5.Text = "to";
            // 
            // dteDateFilterTo
            // 
            this.dteDateFilterTo.DataBindings.Add(new System.Windows.Forms.Binding("DateTime", global::CALDARIO.LifeCheck.Properties.Settings.Default, "SessionComponentReportTo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dteDateFilterTo.DateTime = global::CALDARIO.LifeCheck.Properties.Settings.Default.SessionComponentReportTo;
            this.dteDateFilterTo.Location = new System.Drawing.Point(353, 140);
            this.dteDateFilterTo.Name = "dteDateFilterTo";
            this.dteDateFilterTo.Size = new System.Drawing.Size(91, 21);
            this.dteDateFilterTo.TabIndex = 20;
            this.dteDateFilterTo.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            // 
            // ultraLabel2
            // 
            appearance23.ForeColor = System.Drawing.Color.White;
            this.ultraLabel2.Appearance = appearance23;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(235, 125);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(50, 14);
            this.ultraLabel2.TabIndex = 19;
            this.ultraLabel2.Text = "Sessions";
            // 
            // dteDateFilter
            // 
            this.dteDateFilter.DataBindings.Add(new System.Windows.Forms.Binding("DateTime", global::CALDARIO.LifeCheck.Properties.Settings.Default, "SessionComponentReportStart", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dteDateFilter.DateTime = global::CALDARIO.LifeCheck.Properties.Settings.Default.SessionComponentReportStart;
            this.dteDateFilter.Location = new System.Drawing.Point(236, 140);
            this.dteDateFilter.Name = "dteDateFilter";
            this.dteDateFilter.Size = new System.Drawing.Size(91, 21);
            this.dteDateFilter.TabIndex = 18;
            this.dteDateFilter.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            // 
            // bnUpdate
            // 
            appearance24.Image = global::CALDARIO.LifeCheck.Properties.Resources.Refresh;
            this.bnUpdate.Appearance = appearance24;
            this.bnUpdate.Location = new System.Drawing.Point(993, 136);
            this.bnUpdate.Name = "bnUpdate";
            this.bnUpdate.Size = new System.Drawing.Size(85, 30);
            this.bnUpdate.TabIndex = 17;
            this.bnUpdate.Text = "&Update";
            this.bnUpdate.Click += new System.EventHandler(this.bnUpdate_Click);
            // 
            // optsetDisplayStyle
            // 
            this.optsetDisplayStyle.BackColor = System.Drawing.Color.Transparent;
            this.optsetDisplayStyle.BackColorInternal = System.Drawing.Color.Transparent;
            this.optsetDisplayStyle.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance25.ForeColor = System.Drawing.Color.White;
            this.optsetDisplayStyle.ItemAppearance = appearance25;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Display by Chassis";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Display by Lifecode";
            this.optsetDisplayStyle.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.optsetDisplayStyle.ItemSpacingHorizontal = 25;
            this.optsetDisplayStyle.ItemSpacingVertical = 15;
            this.optsetDisplayStyle.Location = new System.Drawing.Point(709, 136);
            this.optsetDisplayStyle.Name = "optsetDisplayStyle";
            this.optsetDisplayStyle.Size = new System.Drawing.Size(281, 30);
            this.optsetDisplayStyle.TabIndex = 3;
            this.optsetDisplayStyle.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // lblUpdate
            // 
            appearance26.BackColor = System.Drawing.Color.Transparent;
            appearance26.ForeColor = System.Drawing.Color.Gray;
            this.lblUpdate.Appearance = appearance26;
            this.lblUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Italic);
            this.lblUpdate.Location = new System.Drawing.Point(281, 259);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new System.Drawing.Size(472, 23);
            this.lblUpdate.TabIndex = 7;
            this.lblUpdate.Text = "Click \'Update\' to Display Results";
            this.lblUpdate.Visible = false;
            // 
            // ultraPanel1
            // 
            appearance27.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ultraPanel1.Appearance = appearance27;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lblXAxis);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraPictureBox2);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 182);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1100, 39);
            this.ultraPanel1.TabIndex = 8;
            // 
            // lblXAxis
            // 
            this.lblXAxis.AutoSize = true;
            this.lblXAxis.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblXAxis.Location = new System.Drawing.Point(101, 12);
            this.lblXAxis.Name = "lblXAxis";
            this.lblXAxis.Size = new System.Drawing.Size(66, 21);
            this.lblXAxis.TabIndex = 12;
            this.lblXAxis.Text = "CHASSIS";
            // 
            // ultraPictureBox2
            // 
            this.ultraPictureBox2.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox2.Image = ((object)(resources.GetObject("ultraPictureBox2.Image")));
            this.ultraPictureBox2.Location = new System.Drawing.Point(196, 6);
            this.ultraPictureBox2.Name = "ultraPictureBox2";
            this.ultraPictureBox2.Size = new System.Drawing.Size(79, 31);
            this.ultraPictureBox2.TabIndex = 1;
            // 
            // ultraPanel2
            // 
            appearance28.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ultraPanel2.Appearance = appearance28;
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraPictureBox1);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 221);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(45, 419);
            this.ultraPanel2.TabIndex = 9;
            // 
            // ultraPictureBox1
            // 
            appearance29.ForeColor = System.Drawing.Color.White;
            this.ultraPictureBox1.Appearance = appearance29;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(3, 6);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(36, 189);
            this.ultraPictureBox1.TabIndex = 0;
            // 
            // SessionComponentReportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridSessionReport);
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblUpdate);
            this.Name = "SessionComponentReportView";
            this.Size = new System.Drawing.Size(1100, 640);
            this.Load += new System.EventHandler(this.SessionReportView_Load);
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSessionReport)).EndInit();
            this.panel1.ClientArea.ResumeLayout(false);
            this.panel1.ClientArea.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.gbDisplayForPart.ResumeLayout(false);
            this.gbDisplayForPart.PerformLayout();
            this.gbDisplayForPartClass.ResumeLayout(false);
            this.gbDisplayForPartClass.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboPartClass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPartClassCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbHideEmptyColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateFilterTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optsetDisplayStyle)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
