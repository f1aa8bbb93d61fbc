namespace CALDARIO.LifeCheck
{
    partial class SessionComponentsControl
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
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn3 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn4 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn5 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portableDocumentFormatPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xMLPaperSpecificationXPSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.expandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contractToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAddFault = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiComponentHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.tvComponents = new Infragistics.Win.UltraWinTree.UltraTree();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvComponents)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToolStripMenuItem,
            this.toolStripSeparator1,
            this.expandToolStripMenuItem,
            this.contractToolStripMenuItem,
            this.toolStripSeparator3,
            this.tsmiAddFault,
            this.tsmiComponentHistory});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(180, 126);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.excelToolStripMenuItem,
            this.portableDocumentFormatPDFToolStripMenuItem,
            this.xMLPaperSpecificationXPSToolStripMenuItem});
            this.exportToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.export_16;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.exportToolStripMenuItem.Text = "&Export Data to...";
            // 
            // excelToolStripMenuItem
            // 
            this.excelToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.excel_16;
            this.excelToolStripMenuItem.Name = "excelToolStripMenuItem";
            this.excelToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.excelToolStripMenuItem.Text = "&Excel";
            this.excelToolStripMenuItem.Click += new System.EventHandler(this.exportXLSToolStripMenuItem_Click);
            // 
            // portableDocumentFormatPDFToolStripMenuItem
            // 
            this.portableDocumentFormatPDFToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.pdf;
            this.portableDocumentFormatPDFToolStripMenuItem.Name = "portableDocumentFormatPDFToolStripMenuItem";
            this.portableDocumentFormatPDFToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.portableDocumentFormatPDFToolStripMenuItem.Text = "Portable Document Format (PDF)";
            this.portableDocumentFormatPDFToolStripMenuItem.Click += new System.EventHandler(this.exportPDFToolStripMenuItem_Click);
            // 
            // xMLPaperSpecificationXPSToolStripMenuItem
            // 
            this.xMLPaperSpecificationXPSToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.xps_16;
            this.xMLPaperSpecificationXPSToolStripMenuItem.Name = "xMLPaperSpecificationXPSToolStripMenuItem";
            this.xMLPaperSpecificationXPSToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.xMLPaperSpecificationXPSToolStripMenuItem.Text = "XML Paper Specification (XPS)";
            this.xMLPaperSpecificationXPSToolStripMenuItem.Click += new System.EventHandler(this.exportXPSToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(176, 6);
            // 
            // expandToolStripMenuItem
            // 
            this.expandToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.expandall_16;
            this.expandToolStripMenuItem.Name = "expandToolStripMenuItem";
            this.expandToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.expandToolStripMenuItem.Text = "E&xpand All";
            this.expandToolStripMenuItem.Click += new System.EventHandler(this.expandToolStripMenuItem_Click);
            // 
            // contractToolStripMenuItem
            // 
            this.contractToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.contractall_16;
            this.contractToolStripMenuItem.Name = "contractToolStripMenuItem";
            this.contractToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.contractToolStripMenuItem.Text = "&Contract All ";
            this.contractToolStripMenuItem.Click += new System.EventHandler(this.contractToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(176, 6);
            // 
            // tsmiAddFault
            // 
            this.tsmiAddFault.Image = global::CALDARIO.LifeCheck.Properties.Resources.faulttracking_32;
            this.tsmiAddFault.Name = "tsmiAddFault";
            this.tsmiAddFault.Size = new System.Drawing.Size(179, 22);
            this.tsmiAddFault.Text = "Add Fault...";
            this.tsmiAddFault.Click += new System.EventHandler(this.tsmiAddFault_Click);
            // 
            // tsmiComponentHistory
            // 
            this.tsmiComponentHistory.Image = global::CALDARIO.LifeCheck.Properties.Resources.component_history_16;
            this.tsmiComponentHistory.Name = "tsmiComponentHistory";
            this.tsmiComponentHistory.Size = new System.Drawing.Size(179, 22);
            this.tsmiComponentHistory.Text = "Component &History";
            this.tsmiComponentHistory.Click += new System.EventHandler(this.cmsiProperties_Click);
            // 
            // tvComponents
            // 
            this.tvComponents.AllowDrop = true;
            ultraTreeColumnSet1.ColumnAutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes;
            ultraTreeNodeColumn1.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Full;
            ultraTreeNodeColumn1.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn1.DataType = typeof(bool);
            ultraTreeNodeColumn1.Key = "Checked";
            ultraTreeNodeColumn1.Text = " ";
            ultraTreeNodeColumn2.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn2.DataType = typeof(string);
            ultraTreeNodeColumn2.Key = "Part Number";
            ultraTreeNodeColumn2.LayoutInfo.PreferredCellSize = new System.Drawing.Size(201, 19);
            ultraTreeNodeColumn2.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(201, 23);
            ultraTreeNodeColumn2.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn2.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn2.SortType = Infragistics.Win.UltraWinTree.SortType.Ascending;
            ultraTreeNodeColumn2.Text = "Part Number";
            ultraTreeNodeColumn3.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn3.DataType = typeof(string);
            ultraTreeNodeColumn3.Key = "Description";
            ultraTreeNodeColumn3.LayoutInfo.PreferredCellSize = new System.Drawing.Size(446, 19);
            ultraTreeNodeColumn3.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(446, 23);
            ultraTreeNodeColumn3.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn3.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn3.Text = "Description";
            ultraTreeNodeColumn4.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn4.DataType = typeof(string);
            ultraTreeNodeColumn4.Key = "Life Code";
            ultraTreeNodeColumn4.LayoutInfo.PreferredCellSize = new System.Drawing.Size(218, 19);
            ultraTreeNodeColumn4.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(218, 23);
            ultraTreeNodeColumn4.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn4.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn4.Text = "Life Code";
            ultraTreeNodeColumn5.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn5.Key = "Component";
            ultraTreeNodeColumn5.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn5.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn5.Visible = false;
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn2);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn3);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn4);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn5);
            ultraTreeColumnSet1.Key = "Components";
            this.tvComponents.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet1);
            this.tvComponents.ColumnSettings.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.True;
            this.tvComponents.ContextMenuStrip = this.contextMenuStrip1;
            this.tvComponents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvComponents.FullRowSelect = true;
            this.tvComponents.Location = new System.Drawing.Point(0, 0);
            this.tvComponents.Name = "tvComponents";
            override1.ColumnSetIndex = 0;
            override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            override1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
            this.tvComponents.Override = override1;
            this.tvComponents.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.ExplorerStyle;
            this.tvComponents.Size = new System.Drawing.Size(1000, 600);
            this.tvComponents.TabIndex = 9;
            this.tvComponents.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Grid;
            this.tvComponents.DoubleClick += new System.EventHandler(this.tvComponents_DoubleClick);
            this.tvComponents.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvComponents_MouseDoubleClick);
            this.tvComponents.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ComponentTree_MouseUp);
            // 
            // SessionComponentsControl
            // 
            this.Controls.Add(this.tvComponents);
            this.Name = "SessionComponentsControl";
            this.Size = new System.Drawing.Size(1000, 600);
            this.Load += new System.EventHandler(this.SessionComponentsControl_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvComponents)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem portableDocumentFormatPDFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xMLPaperSpecificationXPSToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem expandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contractToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiComponentHistory;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddFault;
        private Infragistics.Win.UltraWinTree.UltraTree tvComponents;
    }
}
