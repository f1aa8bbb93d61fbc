namespace CALDARIO.LifeCheck {
    using Infragistics.Win.UltraWinListView;
    using CALDARIO.LifeCheck.Properties;
    
    partial class FormSelectSession {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn circuitTypeColumn = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Circuit");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn sessionColumn = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Session");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn chassisColumn = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Chassis");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectSession));
            ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            cbChassis = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            labelForChassis = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            uccEndDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            uccStartDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            lvSessions = new Infragistics.Win.UltraWinListView.UltraListView();
            bnCancel = new Infragistics.Win.Misc.UltraButton();
            bnOk = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)ultraGroupBox1).BeginInit();
            ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cbChassis).BeginInit();
            ((System.ComponentModel.ISupportInitialize)uccEndDate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)uccStartDate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lvSessions).BeginInit();
            SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            ultraGroupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            appearance1.BackColor = System.Drawing.Color.Transparent;
            ultraGroupBox1.Appearance = appearance1;
            ultraGroupBox1.Controls.Add(cbChassis);
            ultraGroupBox1.Controls.Add(labelForChassis);
            ultraGroupBox1.Controls.Add(ultraLabel2);
            ultraGroupBox1.Controls.Add(ultraLabel1);
            ultraGroupBox1.Controls.Add(uccEndDate);
            ultraGroupBox1.Controls.Add(uccStartDate);
            ultraGroupBox1.Location = new System.Drawing.Point(12, 12);
            ultraGroupBox1.Name = "ultraGroupBox1";
            ultraGroupBox1.Size = new System.Drawing.Size(561, 83);
            ultraGroupBox1.TabIndex = 15;
            ultraGroupBox1.Text = "Session Filter";
            // 
            // cbChassis
            // 
            cbChassis.DisplayMember = "Name";
            cbChassis.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            cbChassis.Location = new System.Drawing.Point(142, 53);
            cbChassis.Name = "cbChassis";
            cbChassis.Size = new System.Drawing.Size(228, 21);
            cbChassis.TabIndex = 21;
            cbChassis.ValueMember = "ID";
            cbChassis.SelectionChanged += cbChassis_SelectionChanged;
            // 
            // labelForChassis
            // 
            labelForChassis.AutoSize = true;
            labelForChassis.Location = new System.Drawing.Point(16, 57);
            labelForChassis.Name = "labelForChassis";
            labelForChassis.Size = new System.Drawing.Size(71, 14);
            labelForChassis.TabIndex = 20;
            labelForChassis.Text = "For Chassis :";
            // 
            // ultraLabel2
            // 
            ultraLabel2.AutoSize = true;
            ultraLabel2.Location = new System.Drawing.Point(249, 29);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Size = new System.Drawing.Size(14, 14);
            ultraLabel2.TabIndex = 19;
            ultraLabel2.Text = "to";
            // 
            // ultraLabel1
            // 
            ultraLabel1.AutoSize = true;
            ultraLabel1.Location = new System.Drawing.Point(16, 29);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new System.Drawing.Size(120, 14);
            ultraLabel1.TabIndex = 18;
            ultraLabel1.Text = "Include Session From :";
            // 
            // uccEndDate
            // 
            this.uccEndDate.DateButtons.Add(dateButton1);
            this.uccEndDate.Location = new System.Drawing.Point(278, 26);
            this.uccEndDate.Name = "uccEndDate";
            this.uccEndDate.NonAutoSizeHeight = 21;
            this.uccEndDate.Size = new System.Drawing.Size(92, 21);
            this.uccEndDate.TabIndex = 17;
            this.uccEndDate.ValueChanged += new System.EventHandler(this.uccEndDate_ValueChanged);
            // 
            // uccStartDate
            // 
            this.uccStartDate.DateButtons.Add(dateButton2);
            this.uccStartDate.Location = new System.Drawing.Point(142, 26);
            this.uccStartDate.Name = "uccStartDate";
            this.uccStartDate.NonAutoSizeHeight = 21;
            this.uccStartDate.Size = new System.Drawing.Size(92, 21);
            this.uccStartDate.TabIndex = 16;
            this.uccStartDate.ValueChanged += new System.EventHandler(this.uccStartDate_ValueChanged);
            // 
            // lvSessions
            // 
            this.lvSessions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                         | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.session_history_16;
            this.lvSessions.ItemSettings.Appearance = appearance3;
            this.lvSessions.ItemSettings.HideSelection = false;
            this.lvSessions.Location = new System.Drawing.Point(16, 115);
            this.lvSessions.MainColumn.DataType = typeof(System.DateTime);
            this.lvSessions.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
            this.lvSessions.MainColumn.Text = "Date";
            this.lvSessions.MainColumn.Width = 80;
            this.lvSessions.Name = "lvSessions";
            this.lvSessions.Size = new System.Drawing.Size(557, 400);
            // 
            // circuitTypeColumn
            // 
            circuitTypeColumn.DataType = typeof(string);
            circuitTypeColumn.Key = "Circuit";
            circuitTypeColumn.Text = "Circuit";
            // 
            // sessionColumn
            // 
            sessionColumn.DataType = typeof(string);
            sessionColumn.Key = "Session";
            sessionColumn.Text = "Session";
            // 
            // chassisColumn
            // 
            chassisColumn.DataType = typeof(string);
            chassisColumn.Key = "Chassis";
            chassisColumn.Text = "Car";
            this.lvSessions.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            circuitTypeColumn,
            sessionColumn,
            chassisColumn});
            this.lvSessions.TabIndex = 16;
            this.lvSessions.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lvSessions.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.lvSessions.ViewSettingsDetails.ColumnAutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.Header | Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItems;
            this.lvSessions.ViewSettingsDetails.FullRowSelect = true;
            this.lvSessions.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.lvSessions_ItemSelectionChanged);
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance7;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(498, 521);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 22;
            this.bnCancel.Text = "&Close";
            // 
            // bnOk
            // 
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance8.Image = resources.GetObject("appearance4.Image");
            this.bnOk.Appearance = appearance8;
            this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOk.Enabled = false;
            this.bnOk.Location = new System.Drawing.Point(401, 521);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(90, 28);
            this.bnOk.TabIndex = 21;
            this.bnOk.Text = "&Add";
            // 
            // FormSelectSession
            // 
            this.AcceptButton = this.bnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new System.Drawing.Size(584, 561);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOk);
            this.Controls.Add(this.lvSessions);
            this.Controls.Add(this.ultraGroupBox1);
            this.MinimumSize = new System.Drawing.Size(430, 300);
            this.Name = "FormSelectSession";
            this.Text = "Select Sessions";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSelectSession_FormClosing);
            this.Load += new System.EventHandler(this.FormSelectSession_Load);
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox1)).EndInit();
            ultraGroupBox1.ResumeLayout(false);
            ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbChassis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uccEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uccStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lvSessions)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private UltraListView lvSessions;
        private Infragistics.Win.Misc.UltraButton bnCancel;
        private Infragistics.Win.Misc.UltraButton bnOk;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo uccEndDate;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo uccStartDate;
        private Infragistics.Win.Misc.UltraLabel labelForChassis;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbChassis;
    }
}
