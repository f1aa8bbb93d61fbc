namespace CALDARIO.LifeCheck.Forms
{
    partial class FormRunSheetCreate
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

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOk = new Infragistics.Win.Misc.UltraButton();
            this.lblRunSheetName = new Infragistics.Win.Misc.UltraLabel();
            this.tbRunSheet = new System.Windows.Forms.TextBox();
            this.bnOptions = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbChassis = new System.Windows.Forms.TextBox();
            this.comboEventName = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.comboCircuits = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbIncludeComments = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nupSubSessions = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.comboEventName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCircuits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupSubSessions)).BeginInit();
            this.SuspendLayout();
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance1;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(449, 284);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 38;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOk
            // 
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.Check_16;
            this.bnOk.Appearance = appearance2;
            this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOk.Enabled = false;
            this.bnOk.Location = new System.Drawing.Point(353, 284);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(90, 28);
            this.bnOk.TabIndex = 37;
            this.bnOk.Text = "&Create...";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // lblRunSheetName
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.lblRunSheetName.Appearance = appearance3;
            this.lblRunSheetName.AutoSize = true;
            this.lblRunSheetName.Location = new System.Drawing.Point(12, 225);
            this.lblRunSheetName.Name = "lblRunSheetName";
            this.lblRunSheetName.Size = new System.Drawing.Size(111, 14);
            this.lblRunSheetName.TabIndex = 34;
            this.lblRunSheetName.Text = "Create Run Sheet As";
            // 
            // tbRunSheet
            // 
            this.tbRunSheet.Location = new System.Drawing.Point(12, 245);
            this.tbRunSheet.Name = "tbRunSheet";
            this.tbRunSheet.Size = new System.Drawing.Size(512, 20);
            this.tbRunSheet.TabIndex = 40;
            this.tbRunSheet.TextChanged += new System.EventHandler(this.CreateValid);
            // 
            // bnOptions
            // 
            this.bnOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.datasetup;
            this.bnOptions.Appearance = appearance4;
            this.bnOptions.Location = new System.Drawing.Point(12, 284);
            this.bnOptions.Name = "bnOptions";
            this.bnOptions.Size = new System.Drawing.Size(75, 28);
            this.bnOptions.TabIndex = 42;
            this.bnOptions.Text = "Options";
            this.bnOptions.Click += new System.EventHandler(this.bnOptions_Click);
            // 
            // ultraLabel1
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance5;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(45, 14);
            this.ultraLabel1.TabIndex = 43;
            this.ultraLabel1.Text = "Chassis";
            // 
            // tbChassis
            // 
            this.tbChassis.Enabled = false;
            this.tbChassis.Location = new System.Drawing.Point(12, 31);
            this.tbChassis.Name = "tbChassis";
            this.tbChassis.ReadOnly = true;
            this.tbChassis.Size = new System.Drawing.Size(228, 20);
            this.tbChassis.TabIndex = 63;
            // 
            // comboEventName
            // 
            this.comboEventName.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.comboEventName.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.comboEventName.DisplayMember = "Name";
            this.comboEventName.LimitToList = true;
            this.comboEventName.Location = new System.Drawing.Point(12, 87);
            this.comboEventName.Name = "comboEventName";
            this.comboEventName.Size = new System.Drawing.Size(228, 21);
            this.comboEventName.TabIndex = 67;
            this.comboEventName.ValueMember = "Id";
            this.comboEventName.SelectionChanged += new System.EventHandler(this.comboEventName_SelectionChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(293, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 64;
            this.label2.Text = "Circuit";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(9, 71);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 13);
            this.label13.TabIndex = 66;
            this.label13.Text = "For Event";
            // 
            // comboCircuits
            // 
            this.comboCircuits.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.comboCircuits.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.comboCircuits.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "LastLifedCircuit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboCircuits.DisplayMember = "Name";
            this.comboCircuits.LimitToList = true;
            this.comboCircuits.Location = new System.Drawing.Point(296, 87);
            this.comboCircuits.Name = "comboCircuits";
            this.comboCircuits.Size = new System.Drawing.Size(228, 21);
            this.comboCircuits.TabIndex = 65;
            this.comboCircuits.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.LastLifedCircuit;
            this.comboCircuits.ValueMember = "ID";
            this.comboCircuits.SelectionChanged += new System.EventHandler(this.comboCircuit_SelectionChanged);
            // 
            // cbIncludeComments
            // 
            this.cbIncludeComments.AutoSize = true;
            this.cbIncludeComments.Checked = true;
            this.cbIncludeComments.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncludeComments.Location = new System.Drawing.Point(13, 131);
            this.cbIncludeComments.Name = "cbIncludeComments";
            this.cbIncludeComments.Size = new System.Drawing.Size(215, 17);
            this.cbIncludeComments.TabIndex = 68;
            this.cbIncludeComments.Text = "Include 'Comment' Columns for Sessions";
            this.cbIncludeComments.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 163);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(298, 13);
            this.label1.TabIndex = 69;
            this.label1.Text = "Number of Sub-Sessions to Include (including primary session)";
            // 
            // nupSubSessions
            // 
            this.nupSubSessions.Location = new System.Drawing.Point(12, 179);
            this.nupSubSessions.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.nupSubSessions.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nupSubSessions.Name = "nupSubSessions";
            this.nupSubSessions.Size = new System.Drawing.Size(50, 20);
            this.nupSubSessions.TabIndex = 70;
            this.nupSubSessions.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // FormRunSheetCreate
            // 
            this.AcceptButton = this.bnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new System.Drawing.Size(536, 324);
            this.ControlBox = false;
            this.Controls.Add(this.nupSubSessions);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbIncludeComments);
            this.Controls.Add(this.comboEventName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.comboCircuits);
            this.Controls.Add(this.tbChassis);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.bnOptions);
            this.Controls.Add(this.tbRunSheet);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOk);
            this.Controls.Add(this.lblRunSheetName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormRunSheetCreate";
            this.Text = "Create Run Sheet";
            this.Load += new System.EventHandler(this.FormCreateRunSheet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboEventName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCircuits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupSubSessions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infragistics.Win.Misc.UltraButton bnCancel;
        private Infragistics.Win.Misc.UltraButton bnOk;
        private Infragistics.Win.Misc.UltraLabel lblRunSheetName;
        private System.Windows.Forms.TextBox tbRunSheet;
        private Infragistics.Win.Misc.UltraButton bnOptions;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.TextBox tbChassis;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEventName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label13;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboCircuits;
        private System.Windows.Forms.CheckBox cbIncludeComments;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nupSubSessions;
    }
}
