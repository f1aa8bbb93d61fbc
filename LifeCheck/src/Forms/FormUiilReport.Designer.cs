namespace CALDARIO.LifeCheck.Forms
{
    partial class FormUiilReport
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet columnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn column1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn column2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn column3 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.comboReportType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.bnReport = new Infragistics.Win.Misc.UltraButton();
            this.upbProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.tbSheetName = new System.Windows.Forms.TextBox();
            this.lblOperation = new Infragistics.Win.Misc.UltraLabel();
            this.bnViewLog = new Infragistics.Win.Misc.UltraButton();
            this.label13 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboSessions = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.lbChassis = new System.Windows.Forms.ListBox();
            this.comboEventName = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbIncludeWheels = new System.Windows.Forms.CheckBox();
            this.tbRevision = new System.Windows.Forms.TextBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.tvWheelSetsUsed = new Infragistics.Win.UltraWinTree.UltraTree();
            ((System.ComponentModel.ISupportInitialize)(this.comboReportType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSessions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEventName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvWheelSetsUsed)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 24);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(66, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Report Type";
            // 
            // comboReportType
            // 
            this.comboReportType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Draft";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Revision";
            this.comboReportType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.comboReportType.Location = new System.Drawing.Point(12, 44);
            this.comboReportType.Name = "comboReportType";
            this.comboReportType.Size = new System.Drawing.Size(179, 21);
            this.comboReportType.TabIndex = 1;
            this.comboReportType.SelectionChanged += new System.EventHandler(this.formentry_TextChanged);
            // 
            // bnReport
            // 
            this.bnReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.Refresh;
            this.bnReport.Appearance = appearance2;
            this.bnReport.Enabled = false;
            this.bnReport.Location = new System.Drawing.Point(320, 529);
            this.bnReport.Name = "bnReport";
            this.bnReport.Size = new System.Drawing.Size(121, 42);
            this.bnReport.TabIndex = 17;
            this.bnReport.Text = "Generate...";
            this.bnReport.Click += new System.EventHandler(this.bnGenerate_Click);
            // 
            // upbProgress
            // 
            this.upbProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.upbProgress.Location = new System.Drawing.Point(12, 500);
            this.upbProgress.Name = "upbProgress";
            this.upbProgress.Size = new System.Drawing.Size(429, 23);
            this.upbProgress.TabIndex = 15;
            this.upbProgress.Text = "[Formatted]";
            this.upbProgress.Visible = false;
            // 
            // ultraLabel5
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Appearance = appearance3;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(12, 80);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(93, 14);
            this.ultraLabel5.TabIndex = 2;
            this.ultraLabel5.Text = "New Sheet Name";
            // 
            // tbSheetName
            // 
            this.tbSheetName.Location = new System.Drawing.Point(12, 100);
            this.tbSheetName.MaxLength = 60;
            this.tbSheetName.Name = "tbSheetName";
            this.tbSheetName.Size = new System.Drawing.Size(228, 20);
            this.tbSheetName.TabIndex = 3;
            this.tbSheetName.TextChanged += new System.EventHandler(this.formentry_TextChanged);
            // 
            // lblOperation
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.lblOperation.Appearance = appearance4;
            this.lblOperation.AutoSize = true;
            this.lblOperation.Location = new System.Drawing.Point(12, 187);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.Size = new System.Drawing.Size(0, 0);
            this.lblOperation.TabIndex = 9;
            // 
            // bnViewLog
            // 
            this.bnViewLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::CALDARIO.LifeCheck.Properties.Resources.Refresh;
            this.bnViewLog.Appearance = appearance5;
            this.bnViewLog.Enabled = false;
            this.bnViewLog.Location = new System.Drawing.Point(12, 529);
            this.bnViewLog.Name = "bnViewLog";
            this.bnViewLog.Size = new System.Drawing.Size(121, 42);
            this.bnViewLog.TabIndex = 16;
            this.bnViewLog.Text = "View Log";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(12, 136);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(66, 13);
            this.label13.TabIndex = 4;
            this.label13.Text = "Event Name";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(252, 136);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 6;
            this.label4.Tag = "Session";
            this.label4.Text = "Session";
            // 
            // comboSessions
            // 
            this.comboSessions.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "LifeLastSession", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboSessions.DisplayMember = "Name";
            this.comboSessions.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboSessions.Location = new System.Drawing.Point(255, 152);
            this.comboSessions.Name = "comboSessions";
            this.comboSessions.Size = new System.Drawing.Size(186, 21);
            this.comboSessions.TabIndex = 7;
            this.comboSessions.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.LifeLastSession;
            this.comboSessions.ValueMember = "ID";
            this.comboSessions.SelectionChanged += new System.EventHandler(this.formentry_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 364);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(166, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Chassis to be Included in the UIIL";
            // 
            // lbChassis
            // 
            this.lbChassis.ColumnWidth = 200;
            this.lbChassis.FormattingEnabled = true;
            this.lbChassis.Location = new System.Drawing.Point(12, 389);
            this.lbChassis.MultiColumn = true;
            this.lbChassis.Name = "lbChassis";
            this.lbChassis.Size = new System.Drawing.Size(429, 95);
            this.lbChassis.TabIndex = 19;
            // 
            // comboEventName
            // 
            this.comboEventName.DisplayMember = "Name";
            this.comboEventName.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboEventName.Location = new System.Drawing.Point(12, 152);
            this.comboEventName.Name = "comboEventName";
            this.comboEventName.Size = new System.Drawing.Size(228, 21);
            this.comboEventName.TabIndex = 50;
            this.comboEventName.ValueMember = "Id";
            this.comboEventName.TextChanged += new System.EventHandler(this.formentry_TextChanged);
            this.comboEventName.Leave += new System.EventHandler(this.comboEventName_Leave);
            // 
            // cbIncludeWheels
            // 
            this.cbIncludeWheels.AutoSize = true;
            this.cbIncludeWheels.Location = new System.Drawing.Point(12, 193);
            this.cbIncludeWheels.Name = "cbIncludeWheels";
            this.cbIncludeWheels.Size = new System.Drawing.Size(272, 17);
            this.cbIncludeWheels.TabIndex = 51;
            this.cbIncludeWheels.Text = "Include Wheels used in this Event from Wheel Lifing";
            this.cbIncludeWheels.UseVisualStyleBackColor = true;
            this.cbIncludeWheels.CheckedChanged += new System.EventHandler(this.cbIncludeWheels_CheckedChanged);
            // 
            // tbRevision
            // 
            this.tbRevision.Location = new System.Drawing.Point(255, 100);
            this.tbRevision.MaxLength = 60;
            this.tbRevision.Name = "tbRevision";
            this.tbRevision.Size = new System.Drawing.Size(179, 20);
            this.tbRevision.TabIndex = 53;
            this.tbRevision.TextChanged += new System.EventHandler(this.formentry_TextChanged);
            // 
            // ultraLabel2
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance6;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(255, 80);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(48, 14);
            this.ultraLabel2.TabIndex = 52;
            this.ultraLabel2.Text = "Revision";
            // 
            // tvWheelSetsUsed
            // 
            this.tvWheelSetsUsed.AllowDrop = true;
            this.tvWheelSetsUsed.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvWheelSetsUsed.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.ResizeAllColumns;
            columnSet1.ColumnAutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.Fill;
            column1.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Never;
            column1.Key = "Part Number";
            column1.LayoutInfo.PreferredCellSize = new System.Drawing.Size(193, 16);
            column1.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(193, 0);
            column1.Text = "Part Number";
            column2.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Never;
            column2.Key = "Life Code";
            column2.LayoutInfo.PreferredCellSize = new System.Drawing.Size(149, 16);
            column2.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(149, 0);
            column2.Text = "Life Code";
            column3.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Never;
            column3.Key = "Session";
            column3.LayoutInfo.PreferredCellSize = new System.Drawing.Size(217, 16);
            column3.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(217, 0);
            column3.Text = "Session";
            columnSet1.Columns.Add(column1);
            columnSet1.Columns.Add(column2);
            columnSet1.Columns.Add(column3);
            columnSet1.Key = "Components";
            this.tvWheelSetsUsed.ColumnSettings.ColumnSets.Add(columnSet1);
            this.tvWheelSetsUsed.ColumnSettings.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.True;
            this.tvWheelSetsUsed.FullRowSelect = true;
            this.tvWheelSetsUsed.Location = new System.Drawing.Point(12, 216);
            this.tvWheelSetsUsed.Name = "tvWheelSetsUsed";
            override1.ColumnSetIndex = 0;
            override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            override1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
            this.tvWheelSetsUsed.Override = override1;
            this.tvWheelSetsUsed.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.Row;
            this.tvWheelSetsUsed.Size = new System.Drawing.Size(429, 132);
            this.tvWheelSetsUsed.TabIndex = 116;
            this.tvWheelSetsUsed.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Grid;
            // 
            // FormUiilReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 583);
            this.Controls.Add(this.tvWheelSetsUsed);
            this.Controls.Add(this.tbRevision);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.cbIncludeWheels);
            this.Controls.Add(this.comboEventName);
            this.Controls.Add(this.lbChassis);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboSessions);
            this.Controls.Add(this.bnViewLog);
            this.Controls.Add(this.lblOperation);
            this.Controls.Add(this.tbSheetName);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.upbProgress);
            this.Controls.Add(this.bnReport);
            this.Controls.Add(this.comboReportType);
            this.Controls.Add(this.ultraLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormUiilReport";
            this.Text = "UIIL Report";
            this.Load += new System.EventHandler(this.FormUiilReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboReportType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSessions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEventName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvWheelSetsUsed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboReportType;
        private Infragistics.Win.Misc.UltraButton bnReport;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar upbProgress;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private System.Windows.Forms.TextBox tbSheetName;
        private Infragistics.Win.Misc.UltraLabel lblOperation;
        private Infragistics.Win.Misc.UltraButton bnViewLog;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSessions;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lbChassis;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEventName;
        private System.Windows.Forms.CheckBox cbIncludeWheels;
        private System.Windows.Forms.TextBox tbRevision;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinTree.UltraTree tvWheelSetsUsed;
    }
}
