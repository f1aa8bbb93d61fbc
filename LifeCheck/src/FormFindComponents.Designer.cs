namespace CALDARIO.LifeCheck
{
    partial class FormFindComponents
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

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
            Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.rdFindByNote = new System.Windows.Forms.RadioButton();
            this.rdFindByExtension = new System.Windows.Forms.RadioButton();
            this.rdFindByIssue = new System.Windows.Forms.RadioButton();
            this.rdFindByBatch = new System.Windows.Forms.RadioButton();
            this.cbIncludeHidden = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.rdFindByClass = new System.Windows.Forms.RadioButton();
            this.rdFindByManufacturer = new System.Windows.Forms.RadioButton();
            this.rdFindByDescription = new System.Windows.Forms.RadioButton();
            this.rdFindByName = new System.Windows.Forms.RadioButton();
            this.bnFind = new Infragistics.Win.Misc.UltraButton();
            this.tbSearchString = new System.Windows.Forms.TextBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.tbLifeCode = new System.Windows.Forms.TextBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bnGoto = new Infragistics.Win.Misc.UltraButton();
            this.bnClose = new Infragistics.Win.Misc.UltraButton();
            this.lblMatches = new Infragistics.Win.Misc.UltraLabel();
            this.tvComponents = new ComponentTree();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbIncludeHidden)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvComponents)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 116);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(165, 14);
            this.ultraLabel1.TabIndex = 13;
            this.ultraLabel1.Text = "Enter Full or Partial Search Text";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox1.Appearance = appearance2;
            this.ultraGroupBox1.Controls.Add(this.rdFindByNote);
            this.ultraGroupBox1.Controls.Add(this.rdFindByExtension);
            this.ultraGroupBox1.Controls.Add(this.rdFindByIssue);
            this.ultraGroupBox1.Controls.Add(this.rdFindByBatch);
            this.ultraGroupBox1.Controls.Add(this.cbIncludeHidden);
            this.ultraGroupBox1.Controls.Add(this.rdFindByClass);
            this.ultraGroupBox1.Controls.Add(this.rdFindByManufacturer);
            this.ultraGroupBox1.Controls.Add(this.rdFindByDescription);
            this.ultraGroupBox1.Controls.Add(this.rdFindByName);
            this.ultraGroupBox1.Location = new System.Drawing.Point(12, 12);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(799, 86);
            this.ultraGroupBox1.TabIndex = 12;
            this.ultraGroupBox1.Text = "Find By...";
            // 
            // rdFindByNote
            // 
            this.rdFindByNote.AutoSize = true;
            this.rdFindByNote.BackColor = System.Drawing.Color.Transparent;
            this.rdFindByNote.Location = new System.Drawing.Point(490, 55);
            this.rdFindByNote.Name = "rdFindByNote";
            this.rdFindByNote.Size = new System.Drawing.Size(105, 17);
            this.rdFindByNote.TabIndex = 18;
            this.rdFindByNote.Text = "Component Note";
            this.rdFindByNote.UseVisualStyleBackColor = false;
            // 
            // rdFindByExtension
            // 
            this.rdFindByExtension.AutoSize = true;
            this.rdFindByExtension.BackColor = System.Drawing.Color.Transparent;
            this.rdFindByExtension.Location = new System.Drawing.Point(292, 55);
            this.rdFindByExtension.Name = "rdFindByExtension";
            this.rdFindByExtension.Size = new System.Drawing.Size(183, 17);
            this.rdFindByExtension.TabIndex = 11;
            this.rdFindByExtension.Text = "Component Extension Field Value";
            this.rdFindByExtension.UseVisualStyleBackColor = false;
            // 
            // rdFindByIssue
            // 
            this.rdFindByIssue.AutoSize = true;
            this.rdFindByIssue.BackColor = System.Drawing.Color.Transparent;
            this.rdFindByIssue.Location = new System.Drawing.Point(152, 55);
            this.rdFindByIssue.Name = "rdFindByIssue";
            this.rdFindByIssue.Size = new System.Drawing.Size(90, 17);
            this.rdFindByIssue.TabIndex = 10;
            this.rdFindByIssue.Text = "Issue Number";
            this.rdFindByIssue.UseVisualStyleBackColor = false;
            // 
            // rdFindByBatch
            // 
            this.rdFindByBatch.AutoSize = true;
            this.rdFindByBatch.BackColor = System.Drawing.Color.Transparent;
            this.rdFindByBatch.Location = new System.Drawing.Point(23, 55);
            this.rdFindByBatch.Name = "rdFindByBatch";
            this.rdFindByBatch.Size = new System.Drawing.Size(93, 17);
            this.rdFindByBatch.TabIndex = 9;
            this.rdFindByBatch.Text = "Batch Number";
            this.rdFindByBatch.UseVisualStyleBackColor = false;
            // 
            // cbIncludeHidden
            // 
            this.cbIncludeHidden.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbIncludeHidden.AutoSize = true;
            this.cbIncludeHidden.Location = new System.Drawing.Point(643, 33);
            this.cbIncludeHidden.Name = "cbIncludeHidden";
            this.cbIncludeHidden.Size = new System.Drawing.Size(136, 17);
            this.cbIncludeHidden.TabIndex = 17;
            this.cbIncludeHidden.Text = "Include 'Holding' Areas";
            // 
            // rdFindByClass
            // 
            this.rdFindByClass.AutoSize = true;
            this.rdFindByClass.BackColor = System.Drawing.Color.Transparent;
            this.rdFindByClass.Location = new System.Drawing.Point(490, 32);
            this.rdFindByClass.Name = "rdFindByClass";
            this.rdFindByClass.Size = new System.Drawing.Size(72, 17);
            this.rdFindByClass.TabIndex = 8;
            this.rdFindByClass.Text = "Part Class";
            this.rdFindByClass.UseVisualStyleBackColor = false;
            // 
            // rdFindByManufacturer
            // 
            this.rdFindByManufacturer.AutoSize = true;
            this.rdFindByManufacturer.BackColor = System.Drawing.Color.Transparent;
            this.rdFindByManufacturer.Location = new System.Drawing.Point(292, 32);
            this.rdFindByManufacturer.Name = "rdFindByManufacturer";
            this.rdFindByManufacturer.Size = new System.Drawing.Size(150, 17);
            this.rdFindByManufacturer.TabIndex = 6;
            this.rdFindByManufacturer.Text = "Manufacturer Part Number";
            this.rdFindByManufacturer.UseVisualStyleBackColor = false;
            // 
            // rdFindByDescription
            // 
            this.rdFindByDescription.AutoSize = true;
            this.rdFindByDescription.BackColor = System.Drawing.Color.Transparent;
            this.rdFindByDescription.Location = new System.Drawing.Point(152, 32);
            this.rdFindByDescription.Name = "rdFindByDescription";
            this.rdFindByDescription.Size = new System.Drawing.Size(100, 17);
            this.rdFindByDescription.TabIndex = 7;
            this.rdFindByDescription.Text = "Part Description";
            this.rdFindByDescription.UseVisualStyleBackColor = false;
            // 
            // rdFindByName
            // 
            this.rdFindByName.AutoSize = true;
            this.rdFindByName.BackColor = System.Drawing.Color.Transparent;
            this.rdFindByName.Checked = true;
            this.rdFindByName.Location = new System.Drawing.Point(23, 32);
            this.rdFindByName.Name = "rdFindByName";
            this.rdFindByName.Size = new System.Drawing.Size(84, 17);
            this.rdFindByName.TabIndex = 5;
            this.rdFindByName.TabStop = true;
            this.rdFindByName.Text = "Part Number";
            this.rdFindByName.UseVisualStyleBackColor = false;
            // 
            // bnFind
            // 
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.Search_16;
            this.bnFind.Appearance = appearance3;
            this.bnFind.Location = new System.Drawing.Point(467, 132);
            this.bnFind.Name = "bnFind";
            this.bnFind.Size = new System.Drawing.Size(90, 28);
            this.bnFind.TabIndex = 11;
            this.bnFind.Text = "&Find";
            this.bnFind.Click += new System.EventHandler(this.bnFind_Click);
            // 
            // tbSearchString
            // 
            this.tbSearchString.Location = new System.Drawing.Point(12, 136);
            this.tbSearchString.Name = "tbSearchString";
            this.tbSearchString.Size = new System.Drawing.Size(291, 20);
            this.tbSearchString.TabIndex = 10;
            this.tbSearchString.TextChanged += new System.EventHandler(this.tbSearchString_TextChanged);
            // 
            // ultraLabel2
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance4;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(309, 116);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(95, 14);
            this.ultraLabel2.TabIndex = 14;
            this.ultraLabel2.Text = "Specific Life Code";
            // 
            // tbLifeCode
            // 
            this.tbLifeCode.Location = new System.Drawing.Point(309, 136);
            this.tbLifeCode.Name = "tbLifeCode";
            this.tbLifeCode.Size = new System.Drawing.Size(150, 20);
            this.tbLifeCode.TabIndex = 15;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.propertiesToolStripMenuItem});
            this.contextMenuStrip.Name = "applicationsMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(128, 32);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(124, 6);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.propertiesToolStripMenuItem.Text = "&Properties";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // bnGoto
            // 
            this.bnGoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::CALDARIO.LifeCheck.Properties.Resources.Arrow_Down;
            this.bnGoto.Appearance = appearance5;
            this.bnGoto.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnGoto.Enabled = false;
            this.bnGoto.Location = new System.Drawing.Point(625, 479);
            this.bnGoto.Name = "bnGoto";
            this.bnGoto.Size = new System.Drawing.Size(90, 28);
            this.bnGoto.TabIndex = 18;
            this.bnGoto.Text = "&Display";
            this.bnGoto.Click += new System.EventHandler(this.bnGoto_Click);
            // 
            // bnClose
            // 
            this.bnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnClose.Appearance = appearance6;
            this.bnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnClose.Location = new System.Drawing.Point(721, 479);
            this.bnClose.Name = "bnClose";
            this.bnClose.Size = new System.Drawing.Size(90, 28);
            this.bnClose.TabIndex = 19;
            this.bnClose.Text = "&Close";
            // 
            // lblMatches
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.lblMatches.Appearance = appearance7;
            this.lblMatches.AutoSize = true;
            this.lblMatches.Location = new System.Drawing.Point(11, 175);
            this.lblMatches.Name = "lblMatches";
            this.lblMatches.Size = new System.Drawing.Size(117, 14);
            this.lblMatches.TabIndex = 21;
            this.lblMatches.Text = "Matching Components";
            // 
            // tvComponents
            // 
            this.tvComponents.AllowComponentRetireOption = false;
            this.tvComponents.AllowDrop = true;
            this.tvComponents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvComponents.AutoScrollHorizontal = Infragistics.Win.DefaultableBoolean.True;
            this.tvComponents.DataOnly = false;
            this.tvComponents.DisplayMode = BasicComponentTree.DISPLAYMODE.component;
            this.tvComponents.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.tvComponents.HideSelection = false;
            this.tvComponents.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tvComponents.Location = new System.Drawing.Point(12, 195);
            this.tvComponents.Name = "tvComponents";
            this.tvComponents.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.tvComponents.OfflineMode = false;
            override1.ColumnSetIndex = 0;
            override1.NodeSpacingBefore = 4;
            override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
            override1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
            override1.Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;
            this.tvComponents.Override = override1;
            this.tvComponents.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToLastItem;
            this.tvComponents.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.ExplorerStyle;
            this.tvComponents.ShowEmptyAssemblies = true;
            this.tvComponents.SimulatedDistance = 0;
            this.tvComponents.Size = new System.Drawing.Size(799, 278);
            this.tvComponents.StatusBar = null;
            this.tvComponents.TabIndex = 20;
            this.tvComponents.TargetChassis = null;
            this.tvComponents.Title = "";
            this.tvComponents.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
            this.tvComponents.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.tvComponents_AfterSelect);
            // 
            // FormFindComponents
            // 
            this.AcceptButton = this.bnFind;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 519);
            this.Controls.Add(this.lblMatches);
            this.Controls.Add(this.tvComponents);
            this.Controls.Add(this.bnClose);
            this.Controls.Add(this.bnGoto);
            this.Controls.Add(this.tbLifeCode);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.bnFind);
            this.Controls.Add(this.tbSearchString);
            this.Name = "FormFindComponents";
            this.Text = "Find Components";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFindComponents_FormClosing);
            this.Load += new System.EventHandler(this.FormFindComponents_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbIncludeHidden)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvComponents)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.RadioButton rdFindByManufacturer;
        private System.Windows.Forms.RadioButton rdFindByDescription;
        private System.Windows.Forms.RadioButton rdFindByName;
        private Infragistics.Win.Misc.UltraButton bnFind;
        private System.Windows.Forms.TextBox tbSearchString;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.TextBox tbLifeCode;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbIncludeHidden;
        private Infragistics.Win.Misc.UltraButton bnGoto;
        private Infragistics.Win.Misc.UltraButton bnClose;
        private System.Windows.Forms.RadioButton rdFindByClass;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.RadioButton rdFindByExtension;
        private System.Windows.Forms.RadioButton rdFindByIssue;
        private System.Windows.Forms.RadioButton rdFindByBatch;
        private ComponentTree tvComponents;
        private Infragistics.Win.Misc.UltraLabel lblMatches;
        private System.Windows.Forms.RadioButton rdFindByNote;
    }
}
