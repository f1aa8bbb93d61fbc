using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
    partial class ForecastingControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optsetPartFilter;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optsetForecastingType;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private System.Windows.Forms.Panel panelDistanceAverage;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.NumericUpDown nupAverageRaceDistance;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optsetDistanceMethod;
        private Infragistics.Win.Misc.UltraButton bnSearch;
        private System.Windows.Forms.Panel panelSelectPart;
        private Infragistics.Win.Misc.UltraButton bnPreviousPart;
        private Infragistics.Win.Misc.UltraButton bnNextPart;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.TextBox tbPartNumber;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridResults;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem tsmiChooseColumns;
        private System.Windows.Forms.ToolStripMenuItem exportDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem portableDocumentFormatPDFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xMLPaperSpecificationXPSToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
        private Infragistics.Win.UltraWinGrid.UltraGridColumnChooser ultraGridColumnChooser1;
        private System.Windows.Forms.TextBox tbChassisCount;
        private Infragistics.Win.Misc.UltraLabel lblCount;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;

        #region Component Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(29928688);
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            this.tbChassisCount = new System.Windows.Forms.TextBox();
            this.lblCount = new Infragistics.Win.Misc.UltraLabel();
            this.bnSearch = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.panelDistanceAverage = new System.Windows.Forms.Panel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.nupAverageRaceDistance = new System.Windows.Forms.NumericUpDown();
            this.optsetDistanceMethod = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.optsetForecastingType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.panelSelectPart = new System.Windows.Forms.Panel();
            this.bnPreviousPart = new Infragistics.Win.Misc.UltraButton();
            this.bnNextPart = new Infragistics.Win.Misc.UltraButton();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.tbPartNumber = new System.Windows.Forms.TextBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.optsetPartFilter = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.gridResults = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiChooseColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portableDocumentFormatPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xMLPaperSpecificationXPSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            this.ultraGridColumnChooser1 = new Infragistics.Win.UltraWinGrid.UltraGridColumnChooser();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            this.panelDistanceAverage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupAverageRaceDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optsetDistanceMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optsetForecastingType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.panelSelectPart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optsetPartFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridResults)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridColumnChooser1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraPanel1)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbChassisCount
            // 
            this.tbChassisCount.BackColor = System.Drawing.SystemColors.Window;
            this.tbChassisCount.Location = new System.Drawing.Point(1008, 92);
            this.tbChassisCount.Name = "tbChassisCount";
            this.tbChassisCount.ReadOnly = true;
            this.tbChassisCount.Size = new System.Drawing.Size(80, 20);
            this.tbChassisCount.TabIndex = 15;
            // 
            // lblCount
            // 
            appearance91.ForeColor = System.Drawing.Color.White;
            this.lblCount.Appearance = appearance91;
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(917, 95);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(66, 14);
            this.lblCount.TabIndex = 14;
            this.lblCount.Text = "Item Count : ";
            // 
            // bnSearch
            // 
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Search_16;
            this.bnSearch.Appearance = appearance1;
            this.bnSearch.Location = new System.Drawing.Point(981, 10);
            this.bnSearch.Name = "bnSearch";
            this.bnSearch.Size = new System.Drawing.Size(107, 30);
            this.bnSearch.TabIndex = 13;
            this.bnSearch.Text = "Update Display";
            this.bnSearch.Click += new System.EventHandler(this.bnSearch_Click);
            // 
            // ultraGroupBox3
            // 
            appearance12.BorderColor = System.Drawing.Color.DarkGray;
            this.ultraGroupBox3.Appearance = appearance12;
            this.ultraGroupBox3.Controls.Add(this.panelDistanceAverage);
            this.ultraGroupBox3.Controls.Add(this.optsetDistanceMethod);
            this.ultraGroupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox3.ForeColor = System.Drawing.Color.White;
            appearance35.ForeColor = System.Drawing.Color.White;
            this.ultraGroupBox3.HeaderAppearance = appearance35;
            this.ultraGroupBox3.Location = new System.Drawing.Point(669, 10);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(231, 112);
            this.ultraGroupBox3.TabIndex = 3;
            this.ultraGroupBox3.Text = "Distancing Method";
            // 
            // panelDistanceAverage
            // 
            this.panelDistanceAverage.Controls.Add(this.ultraLabel1);
            this.panelDistanceAverage.Controls.Add(this.nupAverageRaceDistance);
            this.panelDistanceAverage.Enabled = false;
            this.panelDistanceAverage.Location = new System.Drawing.Point(29, 77);
            this.panelDistanceAverage.Name = "panelDistanceAverage";
            this.panelDistanceAverage.Size = new System.Drawing.Size(173, 25);
            this.panelDistanceAverage.TabIndex = 14;
            // 
            // ultraLabel1
            // 
            appearance36.ForeColor = System.Drawing.Color.White;
            this.ultraLabel1.Appearance = appearance36;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(16, 2);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(16, 17);
            this.ultraLabel1.TabIndex = 15;
            this.ultraLabel1.Text = "of";
            // 
            // nupAverageRaceDistance
            // 
            this.nupAverageRaceDistance.Location = new System.Drawing.Point(47, 0);
            this.nupAverageRaceDistance.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.nupAverageRaceDistance.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupAverageRaceDistance.Name = "nupAverageRaceDistance";
            this.nupAverageRaceDistance.Size = new System.Drawing.Size(82, 22);
            this.nupAverageRaceDistance.TabIndex = 14;
            this.nupAverageRaceDistance.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // optsetDistanceMethod
            // 
            appearance37.ForeColor = System.Drawing.Color.White;
            this.optsetDistanceMethod.Appearance = appearance37;
            this.optsetDistanceMethod.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optsetDistanceMethod.CheckedIndex = 0;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Use Race Calendar";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Use Average Event Distance";
            this.optsetDistanceMethod.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.optsetDistanceMethod.ItemSpacingHorizontal = 15;
            this.optsetDistanceMethod.ItemSpacingVertical = 5;
            this.optsetDistanceMethod.Location = new System.Drawing.Point(6, 26);
            this.optsetDistanceMethod.Name = "optsetDistanceMethod";
            this.optsetDistanceMethod.Size = new System.Drawing.Size(196, 48);
            this.optsetDistanceMethod.TabIndex = 11;
            this.optsetDistanceMethod.Text = "Use Race Calendar";
            this.optsetDistanceMethod.ValueChanged += new System.EventHandler(this.optsetDistanceMethod_ValueChanged);
            // 
            // ultraGroupBox2
            // 
            appearance38.BorderColor = System.Drawing.Color.DarkGray;
            this.ultraGroupBox2.Appearance = appearance38;
            this.ultraGroupBox2.Controls.Add(this.optsetForecastingType);
            this.ultraGroupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox2.ForeColor = System.Drawing.Color.White;
            appearance39.ForeColor = System.Drawing.Color.White;
            this.ultraGroupBox2.HeaderAppearance = appearance39;
            this.ultraGroupBox2.Location = new System.Drawing.Point(426, 10);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(216, 112);
            this.ultraGroupBox2.TabIndex = 2;
            this.ultraGroupBox2.Text = "Forecast Type";
            // 
            // optsetForecastingType
            // 
            appearance40.ForeColor = System.Drawing.Color.White;
            this.optsetForecastingType.Appearance = appearance40;
            this.optsetForecastingType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optsetForecastingType.CheckedIndex = 0;
            valueListItem3.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem3.DataValue = 0;
            valueListItem3.DisplayText = "Part Distance Remaining";
            valueListItem4.DataValue = 1;
            valueListItem4.DisplayText = "Component Events Remaining";
            this.optsetForecastingType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.optsetForecastingType.ItemSpacingHorizontal = 15;
            this.optsetForecastingType.ItemSpacingVertical = 5;
            this.optsetForecastingType.Location = new System.Drawing.Point(6, 26);
            this.optsetForecastingType.Name = "optsetForecastingType";
            this.optsetForecastingType.Size = new System.Drawing.Size(204, 48);
            this.optsetForecastingType.TabIndex = 11;
            this.optsetForecastingType.Text = "Part Distance Remaining";
            // 
            // ultraGroupBox1
            // 
            appearance41.BorderColor = System.Drawing.Color.DarkGray;
            this.ultraGroupBox1.Appearance = appearance41;
            this.ultraGroupBox1.Controls.Add(this.panelSelectPart);
            this.ultraGroupBox1.Controls.Add(this.optsetPartFilter);
            this.ultraGroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox1.ForeColor = System.Drawing.Color.White;
            appearance42.ForeColor = System.Drawing.Color.White;
            this.ultraGroupBox1.HeaderAppearance = appearance42;
            this.ultraGroupBox1.Location = new System.Drawing.Point(15, 10);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(385, 112);
            this.ultraGroupBox1.TabIndex = 1;
            this.ultraGroupBox1.Text = "Part Filter";
            // 
            // panelSelectPart
            // 
            this.panelSelectPart.Controls.Add(this.bnPreviousPart);
            this.panelSelectPart.Controls.Add(this.bnNextPart);
            this.panelSelectPart.Controls.Add(this.tbDescription);
            this.panelSelectPart.Controls.Add(this.tbPartNumber);
            this.panelSelectPart.Controls.Add(this.ultraLabel3);
            this.panelSelectPart.Controls.Add(this.ultraLabel2);
            this.panelSelectPart.Enabled = false;
            this.panelSelectPart.Location = new System.Drawing.Point(6, 54);
            this.panelSelectPart.Name = "panelSelectPart";
            this.panelSelectPart.Size = new System.Drawing.Size(354, 54);
            this.panelSelectPart.TabIndex = 15;
            // 
            // bnPreviousPart
            // 
            appearance43.Image = global::CALDARIO.LifeCheck.Properties.Resources.Left_24;
            this.bnPreviousPart.Appearance = appearance43;
            this.bnPreviousPart.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.bnPreviousPart.Location = new System.Drawing.Point(230, -5);
            this.bnPreviousPart.Name = "bnPreviousPart";
            this.bnPreviousPart.Size = new System.Drawing.Size(26, 23);
            this.bnPreviousPart.TabIndex = 16;
            this.bnPreviousPart.Click += new System.EventHandler(this.bnPreviousPart_Click);
            // 
            // bnNextPart
            // 
            appearance44.Image = global::CALDARIO.LifeCheck.Properties.Resources.Right_24;
            appearance44.ImageHAlign = Infragistics.Win.HAlign.Right;
            this.bnNextPart.Appearance = appearance44;
            this.bnNextPart.Location = new System.Drawing.Point(262, -5);
            this.bnNextPart.Name = "bnNextPart";
            this.bnNextPart.Size = new System.Drawing.Size(26, 23);
            this.bnNextPart.TabIndex = 15;
            this.bnNextPart.Click += new System.EventHandler(this.bnNextPart_Click);
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(87, 24);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(251, 22);
            this.tbDescription.TabIndex = 14;
            // 
            // tbPartNumber
            // 
            this.tbPartNumber.Location = new System.Drawing.Point(87, -4);
            this.tbPartNumber.Name = "tbPartNumber";
            this.tbPartNumber.Size = new System.Drawing.Size(137, 22);
            this.tbPartNumber.TabIndex = 13;
            this.tbPartNumber.Leave += new System.EventHandler(this.tbPartNumber_Leave);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(0, 27);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(72, 17);
            this.ultraLabel3.TabIndex = 12;
            this.ultraLabel3.Text = "Description";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(0, -1);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(81, 17);
            this.ultraLabel2.TabIndex = 11;
            this.ultraLabel2.Text = "Part Number";
            // 
            // optsetPartFilter
            // 
            appearance45.ForeColor = System.Drawing.Color.White;
            this.optsetPartFilter.Appearance = appearance45;
            this.optsetPartFilter.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optsetPartFilter.CheckedIndex = 0;
            valueListItem5.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem5.DataValue = 0;
            valueListItem5.DisplayText = "All Parts";
            valueListItem6.DataValue = 1;
            valueListItem6.DisplayText = "Select a Part";
            this.optsetPartFilter.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
            this.optsetPartFilter.ItemSpacingHorizontal = 15;
            this.optsetPartFilter.Location = new System.Drawing.Point(6, 26);
            this.optsetPartFilter.Name = "optsetPartFilter";
            this.optsetPartFilter.Size = new System.Drawing.Size(185, 20);
            this.optsetPartFilter.TabIndex = 11;
            this.optsetPartFilter.Text = "All Parts";
            this.optsetPartFilter.ValueChanged += new System.EventHandler(this.optsetPartFilter_ValueChanged);
            // 
            // gridResults
            // 
            this.gridResults.ContextMenuStrip = this.contextMenuStrip;
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            appearance51.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridResults.DisplayLayout.Appearance = appearance51;
            this.gridResults.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridResults.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridResults.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.True;
            appearance52.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance52.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance52.BorderColor = System.Drawing.SystemColors.Window;
            this.gridResults.DisplayLayout.GroupByBox.Appearance = appearance52;
            appearance53.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridResults.DisplayLayout.GroupByBox.BandLabelAppearance = appearance53;
            this.gridResults.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridResults.DisplayLayout.GroupByBox.Hidden = true;
            appearance54.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance54.BackColor2 = System.Drawing.SystemColors.Control;
            appearance54.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance54.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridResults.DisplayLayout.GroupByBox.PromptAppearance = appearance54;
            this.gridResults.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.gridResults.DisplayLayout.MaxColScrollRegions = 1;
            this.gridResults.DisplayLayout.MaxRowScrollRegions = 1;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            appearance55.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridResults.DisplayLayout.Override.ActiveCellAppearance = appearance55;
            appearance56.BackColor = System.Drawing.SystemColors.Highlight;
            appearance56.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridResults.DisplayLayout.Override.ActiveRowAppearance = appearance56;
            this.gridResults.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.gridResults.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridResults.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridResults.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridResults.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridResults.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            this.gridResults.DisplayLayout.Override.CardAreaAppearance = appearance57;
            appearance58.BorderColor = System.Drawing.Color.Silver;
            appearance58.TextTrimming = Infragistics.Win.TextTrimming.Word;
            this.gridResults.DisplayLayout.Override.CellAppearance = appearance58;
            this.gridResults.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridResults.DisplayLayout.Override.CellPadding = 0;
            appearance59.BackColor = System.Drawing.SystemColors.Control;
            appearance59.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance59.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance59.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance59.BorderColor = System.Drawing.SystemColors.Window;
            this.gridResults.DisplayLayout.Override.GroupByRowAppearance = appearance59;
            appearance60.TextHAlignAsString = "Left";
            this.gridResults.DisplayLayout.Override.HeaderAppearance = appearance60;
            this.gridResults.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridResults.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.BorderColor = System.Drawing.Color.Silver;
            this.gridResults.DisplayLayout.Override.RowAppearance = appearance61;
            this.gridResults.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridResults.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridResults.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridResults.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance63.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridResults.DisplayLayout.Override.TemplateAddRowAppearance = appearance63;
            this.gridResults.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridResults.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            valueListItem7.DataValue = 0;
            valueListItem7.DisplayText = "Open";
            valueListItem8.DataValue = 1;
            valueListItem8.DisplayText = "Closed";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8});
            valueList1.Key = "status";
            this.gridResults.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1});
            this.gridResults.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gridResults.Location = new System.Drawing.Point(0, 132);
            this.gridResults.Name = "gridResults";
            this.gridResults.Size = new System.Drawing.Size(1100, 468);
            this.gridResults.TabIndex = 46;
            this.gridResults.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridResults_InitializeLayout);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiChooseColumns,
            this.exportDataToolStripMenuItem,
            this.toolStripSeparator1,
            this.propertiesToolStripMenuItem});
            this.contextMenuStrip.Name = "applicationsMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(175, 76);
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
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.propertiesToolStripMenuItem.Text = "&Properties";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // ultraGridColumnChooser1
            // 
            appearance64.BackColor = System.Drawing.SystemColors.Window;
            appearance64.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGridColumnChooser1.DisplayLayout.Appearance = appearance64;
            this.ultraGridColumnChooser1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ultraGridColumnChooser1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridColumnChooser1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridColumnChooser1.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridColumnChooser1.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGridColumnChooser1.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.ultraGridColumnChooser1.DisplayLayout.Override.AllowRowLayoutCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            this.ultraGridColumnChooser1.DisplayLayout.Override.AllowRowLayoutLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            this.ultraGridColumnChooser1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGridColumnChooser1.DisplayLayout.Override.CellPadding = 2;
            this.ultraGridColumnChooser1.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.Never;
            this.ultraGridColumnChooser1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.ultraGridColumnChooser1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.ultraGridColumnChooser1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridColumnChooser1.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.ultraGridColumnChooser1.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridColumnChooser1.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridColumnChooser1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridColumnChooser1.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.ultraGridColumnChooser1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridColumnChooser1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridColumnChooser1.Location = new System.Drawing.Point(338, 321);
            this.ultraGridColumnChooser1.Name = "ultraGridColumnChooser1";
            this.ultraGridColumnChooser1.Size = new System.Drawing.Size(140, 160);
            this.ultraGridColumnChooser1.SourceGrid = this.gridResults;
            this.ultraGridColumnChooser1.StyleLibraryName = "";
            this.ultraGridColumnChooser1.StyleSetName = "";
            this.ultraGridColumnChooser1.TabIndex = 47;
            this.ultraGridColumnChooser1.Text = "ultraGridColumnChooser1";
            this.ultraGridColumnChooser1.Visible = false;
            // 
            // ultraPanel1
            // 
            appearance65.BackColor = System.Drawing.Color.LightSlateGray;
            this.ultraPanel1.Appearance = appearance65;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.tbChassisCount);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblCount);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox2);
            this.ultraPanel1.ClientArea.Controls.Add(this.bnSearch);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox3);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1100, 132);
            this.ultraPanel1.TabIndex = 48;
            // 
            // ForecastingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGridColumnChooser1);
            this.Controls.Add(this.gridResults);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "ForecastingControl";
            this.Size = new System.Drawing.Size(1100, 600);
            this.Load += new System.EventHandler(this.ForecastingControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.panelDistanceAverage.ResumeLayout(false);
            this.panelDistanceAverage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupAverageRaceDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optsetDistanceMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optsetForecastingType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.panelSelectPart.ResumeLayout(false);
            this.panelSelectPart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optsetPartFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridResults)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridColumnChooser1)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraPanel1)).EndInit();
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
