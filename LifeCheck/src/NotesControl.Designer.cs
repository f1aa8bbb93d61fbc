namespace CALDARIO.LifeCheck
{
    partial class NotesControl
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Date");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Author");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Category");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Text");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Author");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Category");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Text");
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
            this.bnEditNote = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteNote = new Infragistics.Win.Misc.UltraButton();
            this.bnAddNote = new Infragistics.Win.Misc.UltraButton();
            this.udsNotes = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.gridNotes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmsNotes = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportXPS = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.udsNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridNotes)).BeginInit();
            this.cmsNotes.SuspendLayout();
            this.SuspendLayout();
            // 
            // bnEditNote
            // 
            this.bnEditNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditNote.Appearance = appearance1;
            this.bnEditNote.Location = new System.Drawing.Point(548, 46);
            this.bnEditNote.Name = "bnEditNote";
            this.bnEditNote.Size = new System.Drawing.Size(75, 30);
            this.bnEditNote.TabIndex = 52;
            this.bnEditNote.Text = "&Edit";
            this.bnEditNote.Click += new System.EventHandler(this.bnEdit_Click);
            // 
            // bnDeleteNote
            // 
            this.bnDeleteNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteNote.Appearance = appearance2;
            this.bnDeleteNote.Location = new System.Drawing.Point(548, 82);
            this.bnDeleteNote.Name = "bnDeleteNote";
            this.bnDeleteNote.Size = new System.Drawing.Size(75, 30);
            this.bnDeleteNote.TabIndex = 53;
            this.bnDeleteNote.Text = "&Delete";
            this.bnDeleteNote.Click += new System.EventHandler(this.bnDeleteNote_Click);
            // 
            // bnAddNote
            // 
            this.bnAddNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddNote.Appearance = appearance3;
            this.bnAddNote.Location = new System.Drawing.Point(548, 10);
            this.bnAddNote.Name = "bnAddNote";
            this.bnAddNote.Size = new System.Drawing.Size(75, 30);
            this.bnAddNote.TabIndex = 51;
            this.bnAddNote.Text = "&Add";
            this.bnAddNote.Click += new System.EventHandler(this.bnNewNote_Click);
            // 
            // udsNotes
            // 
            ultraDataColumn1.DataType = typeof(System.DateTime);
            this.udsNotes.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4});
            // 
            // gridNotes
            // 
            this.gridNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridNotes.ContextMenuStrip = this.cmsNotes;
            this.gridNotes.DataSource = this.udsNotes;
            appearance4.BackColor = System.Drawing.Color.White;
            this.gridNotes.DisplayLayout.Appearance = appearance4;
            this.gridNotes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Format = "d";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 110;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 103;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn4.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            this.gridNotes.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridNotes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridNotes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance5.BorderColor = System.Drawing.SystemColors.Window;
            this.gridNotes.DisplayLayout.GroupByBox.Appearance = appearance5;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridNotes.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
            this.gridNotes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridNotes.DisplayLayout.GroupByBox.Hidden = true;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridNotes.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this.gridNotes.DisplayLayout.MaxColScrollRegions = 1;
            this.gridNotes.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridNotes.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Highlight;
            appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridNotes.DisplayLayout.Override.ActiveRowAppearance = appearance9;
            this.gridNotes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridNotes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridNotes.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridNotes.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.BasedOnDataType;
            this.gridNotes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridNotes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridNotes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.gridNotes.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.Word;
            this.gridNotes.DisplayLayout.Override.CellAppearance = appearance11;
            this.gridNotes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridNotes.DisplayLayout.Override.CellPadding = 3;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.gridNotes.DisplayLayout.Override.GroupByRowAppearance = appearance12;
            appearance13.TextHAlignAsString = "Left";
            this.gridNotes.DisplayLayout.Override.HeaderAppearance = appearance13;
            this.gridNotes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridNotes.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance14.BorderColor = System.Drawing.Color.LightGray;
            appearance14.TextVAlignAsString = "Middle";
            this.gridNotes.DisplayLayout.Override.RowAppearance = appearance14;
            this.gridNotes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance15.BorderColor = System.Drawing.Color.Black;
            appearance15.ForeColor = System.Drawing.Color.Black;
            this.gridNotes.DisplayLayout.Override.SelectedRowAppearance = appearance15;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridNotes.DisplayLayout.Override.TemplateAddRowAppearance = appearance16;
            this.gridNotes.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.gridNotes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridNotes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridNotes.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridNotes.Location = new System.Drawing.Point(10, 10);
            this.gridNotes.Name = "gridNotes";
            this.gridNotes.Size = new System.Drawing.Size(536, 290);
            this.gridNotes.TabIndex = 54;
            this.gridNotes.Text = "ultraGrid1";
            this.gridNotes.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridNotes_AfterSelectChange);
            this.gridNotes.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridNotes_DoubleClickRow);
            // 
            // cmsNotes
            // 
            this.cmsNotes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToolStripMenuItem});
            this.cmsNotes.Name = "contextMenuStrip1";
            this.cmsNotes.Size = new System.Drawing.Size(159, 26);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiExportExcel,
            this.tsmiExportPDF,
            this.tsmiExportXPS});
            this.exportToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.export_16;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.exportToolStripMenuItem.Text = "&Export Data to...";
            // 
            // tsmiExportExcel
            // 
            this.tsmiExportExcel.Image = global::CALDARIO.LifeCheck.Properties.Resources.excel_16;
            this.tsmiExportExcel.Name = "tsmiExportExcel";
            this.tsmiExportExcel.Size = new System.Drawing.Size(250, 22);
            this.tsmiExportExcel.Text = "&Excel";
            this.tsmiExportExcel.Click += new System.EventHandler(this.tsmiExportExcel_Click);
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
            // NotesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.gridNotes);
            this.Controls.Add(this.bnEditNote);
            this.Controls.Add(this.bnDeleteNote);
            this.Controls.Add(this.bnAddNote);
            this.Name = "NotesControl";
            this.Size = new System.Drawing.Size(640, 310);
            ((System.ComponentModel.ISupportInitialize)(this.udsNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridNotes)).EndInit();
            this.cmsNotes.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton bnEditNote;
        private Infragistics.Win.Misc.UltraButton bnDeleteNote;
        private Infragistics.Win.Misc.UltraButton bnAddNote;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsNotes;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridNotes;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportExcel;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportPDF;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportXPS;
        private System.Windows.Forms.ContextMenuStrip cmsNotes;
    }
}
