namespace CALDARIO.LifeCheck
{
    partial class SessionHistoryControl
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
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.panelTargetTop = new Infragistics.Win.Misc.UltraPanel();
            this.gbSessionProperties = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbUser = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbEventName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.bnDocuments = new Infragistics.Win.Misc.UltraButton();
            this.tbTime2 = new System.Windows.Forms.TextBox();
            this.tbTime1 = new System.Windows.Forms.TextBox();
            this.lblTime2 = new System.Windows.Forms.Label();
            this.lblTime1 = new System.Windows.Forms.Label();
            this.ntbPosition = new CALDARIO.Common.NumericTextBox();
            this.ntbStarts = new CALDARIO.Common.NumericTextBox();
            this.ntbRun = new CALDARIO.Common.NumericTextBox();
            this.bnUnlock = new Infragistics.Win.Misc.UltraButton();
            this.tbComments = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbComponentCount = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbDriver = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bnRefresh = new Infragistics.Win.Misc.UltraButton();
            this.comboSessions = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dteStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.comboChassis = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblContainer = new Infragistics.Win.Misc.UltraLabel();
            this.labelNoHistory = new Infragistics.Win.Misc.UltraLabel();
            this.labelSelectChassis = new Infragistics.Win.Misc.UltraLabel();
            this.sessionComponentsControl1 = new SessionComponentsControl();
            this.panelTargetTop.ClientArea.SuspendLayout();
            this.panelTargetTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbSessionProperties)).BeginInit();
            this.gbSessionProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboSessions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboChassis)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTargetTop
            // 
            appearance1.BackColor = System.Drawing.Color.LightSlateGray;
            this.panelTargetTop.Appearance = appearance1;
            // 
            // panelTargetTop.ClientArea
            // 
            this.panelTargetTop.ClientArea.Controls.Add(this.gbSessionProperties);
            this.panelTargetTop.ClientArea.Controls.Add(this.bnRefresh);
            this.panelTargetTop.ClientArea.Controls.Add(this.comboSessions);
            this.panelTargetTop.ClientArea.Controls.Add(this.dteStartDate);
            this.panelTargetTop.ClientArea.Controls.Add(this.ultraLabel2);
            this.panelTargetTop.ClientArea.Controls.Add(this.ultraLabel1);
            this.panelTargetTop.ClientArea.Controls.Add(this.comboChassis);
            this.panelTargetTop.ClientArea.Controls.Add(this.lblContainer);
            this.panelTargetTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTargetTop.Location = new System.Drawing.Point(0, 0);
            this.panelTargetTop.Name = "panelTargetTop";
            this.panelTargetTop.Size = new System.Drawing.Size(1100, 237);
            this.panelTargetTop.TabIndex = 4;
            // 
            // gbSessionProperties
            // 
            this.gbSessionProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSessionProperties.Controls.Add(this.tbUser);
            this.gbSessionProperties.Controls.Add(this.label8);
            this.gbSessionProperties.Controls.Add(this.tbEventName);
            this.gbSessionProperties.Controls.Add(this.label7);
            this.gbSessionProperties.Controls.Add(this.bnDocuments);
            this.gbSessionProperties.Controls.Add(this.tbTime2);
            this.gbSessionProperties.Controls.Add(this.tbTime1);
            this.gbSessionProperties.Controls.Add(this.lblTime2);
            this.gbSessionProperties.Controls.Add(this.lblTime1);
            this.gbSessionProperties.Controls.Add(this.ntbPosition);
            this.gbSessionProperties.Controls.Add(this.ntbStarts);
            this.gbSessionProperties.Controls.Add(this.ntbRun);
            this.gbSessionProperties.Controls.Add(this.bnUnlock);
            this.gbSessionProperties.Controls.Add(this.tbComments);
            this.gbSessionProperties.Controls.Add(this.label6);
            this.gbSessionProperties.Controls.Add(this.label5);
            this.gbSessionProperties.Controls.Add(this.label4);
            this.gbSessionProperties.Controls.Add(this.tbComponentCount);
            this.gbSessionProperties.Controls.Add(this.label3);
            this.gbSessionProperties.Controls.Add(this.label2);
            this.gbSessionProperties.Controls.Add(this.tbDriver);
            this.gbSessionProperties.Controls.Add(this.label1);
            this.gbSessionProperties.ForeColor = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.White;
            this.gbSessionProperties.HeaderAppearance = appearance2;
            this.gbSessionProperties.Location = new System.Drawing.Point(12, 67);
            this.gbSessionProperties.Name = "gbSessionProperties";
            this.gbSessionProperties.Size = new System.Drawing.Size(1075, 158);
            this.gbSessionProperties.TabIndex = 0;
            this.gbSessionProperties.Text = "Session Details";
            // 
            // tbUser
            // 
            this.tbUser.BackColor = System.Drawing.SystemColors.Window;
            this.tbUser.Location = new System.Drawing.Point(913, 36);
            this.tbUser.Name = "tbUser";
            this.tbUser.ReadOnly = true;
            this.tbUser.Size = new System.Drawing.Size(122, 20);
            this.tbUser.TabIndex = 43;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(910, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 13);
            this.label8.TabIndex = 42;
            this.label8.Text = "Recorded By";
            // 
            // tbEventName
            // 
            this.tbEventName.BackColor = System.Drawing.SystemColors.Window;
            this.tbEventName.Location = new System.Drawing.Point(18, 36);
            this.tbEventName.Name = "tbEventName";
            this.tbEventName.ReadOnly = true;
            this.tbEventName.Size = new System.Drawing.Size(150, 20);
            this.tbEventName.TabIndex = 41;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 13);
            this.label7.TabIndex = 40;
            this.label7.Text = "Event Name";
            // 
            // bnDocuments
            // 
            this.bnDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.Document_16;
            this.bnDocuments.Appearance = appearance3;
            this.bnDocuments.Location = new System.Drawing.Point(937, 77);
            this.bnDocuments.Name = "bnDocuments";
            this.bnDocuments.Size = new System.Drawing.Size(123, 28);
            this.bnDocuments.TabIndex = 39;
            this.bnDocuments.Text = "&Documents";
            this.bnDocuments.Click += new System.EventHandler(this.bnDocuments_Click);
            // 
            // tbTime2
            // 
            this.tbTime2.BackColor = System.Drawing.SystemColors.Window;
            this.tbTime2.Location = new System.Drawing.Point(626, 36);
            this.tbTime2.Name = "tbTime2";
            this.tbTime2.ReadOnly = true;
            this.tbTime2.Size = new System.Drawing.Size(62, 20);
            this.tbTime2.TabIndex = 38;
            // 
            // tbTime1
            // 
            this.tbTime1.BackColor = System.Drawing.SystemColors.Window;
            this.tbTime1.Location = new System.Drawing.Point(558, 36);
            this.tbTime1.Name = "tbTime1";
            this.tbTime1.ReadOnly = true;
            this.tbTime1.Size = new System.Drawing.Size(62, 20);
            this.tbTime1.TabIndex = 37;
            // 
            // lblTime2
            // 
            this.lblTime2.AutoSize = true;
            this.lblTime2.Location = new System.Drawing.Point(623, 20);
            this.lblTime2.Name = "lblTime2";
            this.lblTime2.Size = new System.Drawing.Size(39, 13);
            this.lblTime2.TabIndex = 35;
            this.lblTime2.Text = "Time 2";
            this.lblTime2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTime1
            // 
            this.lblTime1.AutoSize = true;
            this.lblTime1.Location = new System.Drawing.Point(555, 18);
            this.lblTime1.Name = "lblTime1";
            this.lblTime1.Size = new System.Drawing.Size(42, 13);
            this.lblTime1.TabIndex = 32;
            this.lblTime1.Text = "Time 1 ";
            this.lblTime1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ntbPosition
            // 
            this.ntbPosition.AllowSpace = false;
            this.ntbPosition.BackColor = System.Drawing.SystemColors.Window;
            this.ntbPosition.Location = new System.Drawing.Point(845, 36);
            this.ntbPosition.Name = "ntbPosition";
            this.ntbPosition.ReadOnly = true;
            this.ntbPosition.Size = new System.Drawing.Size(62, 20);
            this.ntbPosition.TabIndex = 31;
            this.ntbPosition.Text = "0";
            // 
            // ntbStarts
            // 
            this.ntbStarts.AllowSpace = false;
            this.ntbStarts.BackColor = System.Drawing.SystemColors.Window;
            this.ntbStarts.Location = new System.Drawing.Point(777, 36);
            this.ntbStarts.Name = "ntbStarts";
            this.ntbStarts.ReadOnly = true;
            this.ntbStarts.Size = new System.Drawing.Size(62, 20);
            this.ntbStarts.TabIndex = 30;
            this.ntbStarts.Text = "0";
            // 
            // ntbRun
            // 
            this.ntbRun.AllowSpace = false;
            this.ntbRun.BackColor = System.Drawing.SystemColors.Window;
            this.ntbRun.Location = new System.Drawing.Point(490, 36);
            this.ntbRun.Name = "ntbRun";
            this.ntbRun.ReadOnly = true;
            this.ntbRun.Size = new System.Drawing.Size(62, 20);
            this.ntbRun.TabIndex = 29;
            this.ntbRun.Text = "0";
            // 
            // bnUnlock
            // 
            this.bnUnlock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.unlock_16;
            this.bnUnlock.Appearance = appearance4;
            this.bnUnlock.Location = new System.Drawing.Point(937, 111);
            this.bnUnlock.Name = "bnUnlock";
            this.bnUnlock.Size = new System.Drawing.Size(123, 28);
            this.bnUnlock.TabIndex = 28;
            this.bnUnlock.Text = "&Change";
            this.bnUnlock.Visible = false;
            this.bnUnlock.Click += new System.EventHandler(this.bnUnlock_Click);
            // 
            // tbComments
            // 
            this.tbComments.BackColor = System.Drawing.SystemColors.Window;
            this.tbComments.Location = new System.Drawing.Point(18, 81);
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.ReadOnly = true;
            this.tbComments.Size = new System.Drawing.Size(698, 62);
            this.tbComments.TabIndex = 25;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 24;
            this.label6.Text = "Comments";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(842, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 22;
            this.label5.Text = "Position ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(774, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "Starts";
            // 
            // tbComponentCount
            // 
            this.tbComponentCount.BackColor = System.Drawing.SystemColors.Window;
            this.tbComponentCount.Location = new System.Drawing.Point(694, 36);
            this.tbComponentCount.Name = "tbComponentCount";
            this.tbComponentCount.ReadOnly = true;
            this.tbComponentCount.Size = new System.Drawing.Size(77, 20);
            this.tbComponentCount.TabIndex = 19;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(691, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Components ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(487, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Distance ";
            // 
            // tbDriver
            // 
            this.tbDriver.BackColor = System.Drawing.SystemColors.Window;
            this.tbDriver.Location = new System.Drawing.Point(174, 36);
            this.tbDriver.Name = "tbDriver";
            this.tbDriver.ReadOnly = true;
            this.tbDriver.Size = new System.Drawing.Size(296, 20);
            this.tbDriver.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(171, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Driver(s) : ";
            // 
            // bnRefresh
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BackColor2 = System.Drawing.Color.Transparent;
            appearance5.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.BorderColor2 = System.Drawing.Color.Transparent;
            appearance5.Image = global::CALDARIO.LifeCheck.Properties.Resources.Refresh;
            this.bnRefresh.Appearance = appearance5;
            this.bnRefresh.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.bnRefresh.Location = new System.Drawing.Point(967, 24);
            this.bnRefresh.Name = "bnRefresh";
            this.bnRefresh.Size = new System.Drawing.Size(26, 28);
            this.bnRefresh.TabIndex = 27;
            this.bnRefresh.Click += new System.EventHandler(this.bnRefresh_Click);
            // 
            // comboSessions
            // 
            this.comboSessions.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboSessions.Location = new System.Drawing.Point(279, 31);
            this.comboSessions.MaxDropDownItems = 30;
            this.comboSessions.Name = "comboSessions";
            this.comboSessions.Size = new System.Drawing.Size(582, 21);
            this.comboSessions.TabIndex = 18;
            this.comboSessions.SelectionChanged += new System.EventHandler(this.comboSessions_SelectionChanged);
            // 
            // dteStartDate
            // 
            this.dteStartDate.DataBindings.Add(new System.Windows.Forms.Binding("DateTime", global::CALDARIO.LifeCheck.Properties.Settings.Default, "DisplayStartDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dteStartDate.DateTime = global::CALDARIO.LifeCheck.Properties.Settings.Default.DisplayStartDate;
            this.dteStartDate.Location = new System.Drawing.Point(867, 31);
            this.dteStartDate.Name = "dteStartDate";
            this.dteStartDate.Size = new System.Drawing.Size(94, 21);
            this.dteStartDate.TabIndex = 17;
            this.dteStartDate.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dteStartDate.ValueChanged += new System.EventHandler(this.dteStartDate_ValueChanged);
            // 
            // ultraLabel2
            // 
            appearance6.ForeColor = System.Drawing.Color.White;
            appearance6.TextHAlignAsString = "Left";
            this.ultraLabel2.Appearance = appearance6;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(867, 13);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(27, 14);
            this.ultraLabel2.TabIndex = 16;
            this.ultraLabel2.Text = "from";
            // 
            // ultraLabel1
            // 
            appearance7.ForeColor = System.Drawing.Color.White;
            appearance7.TextHAlignAsString = "Left";
            this.ultraLabel1.Appearance = appearance7;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(279, 13);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(45, 14);
            this.ultraLabel1.TabIndex = 9;
            this.ultraLabel1.Text = "Session";
            // 
            // comboChassis
            // 
            this.comboChassis.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboChassis.Location = new System.Drawing.Point(12, 31);
            this.comboChassis.MaxDropDownItems = 30;
            this.comboChassis.Name = "comboChassis";
            this.comboChassis.Size = new System.Drawing.Size(253, 21);
            this.comboChassis.TabIndex = 8;
            this.comboChassis.SelectionChanged += new System.EventHandler(this.comboChassis_SelectionChanged);
            // 
            // lblContainer
            // 
            appearance8.ForeColor = System.Drawing.Color.White;
            appearance8.TextHAlignAsString = "Left";
            this.lblContainer.Appearance = appearance8;
            this.lblContainer.AutoSize = true;
            this.lblContainer.Location = new System.Drawing.Point(12, 13);
            this.lblContainer.Name = "lblContainer";
            this.lblContainer.Size = new System.Drawing.Size(45, 14);
            this.lblContainer.TabIndex = 7;
            this.lblContainer.Text = "Chassis";
            // 
            // labelNoHistory
            // 
            this.labelNoHistory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.ForeColor = System.Drawing.Color.Gray;
            this.labelNoHistory.Appearance = appearance9;
            this.labelNoHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Italic);
            this.labelNoHistory.Location = new System.Drawing.Point(117, 281);
            this.labelNoHistory.Name = "labelNoHistory";
            this.labelNoHistory.Size = new System.Drawing.Size(893, 23);
            this.labelNoHistory.TabIndex = 8;
            this.labelNoHistory.Text = "There are no Component History Records for this Session.";
            this.labelNoHistory.Visible = false;
            // 
            // labelSelectChassis
            // 
            this.labelSelectChassis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.ForeColor = System.Drawing.Color.Gray;
            this.labelSelectChassis.Appearance = appearance10;
            this.labelSelectChassis.AutoSize = true;
            this.labelSelectChassis.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Italic);
            this.labelSelectChassis.Location = new System.Drawing.Point(203, 281);
            this.labelSelectChassis.Name = "labelSelectChassis";
            this.labelSelectChassis.Size = new System.Drawing.Size(361, 27);
            this.labelSelectChassis.TabIndex = 9;
            this.labelSelectChassis.Text = "Please select a Chassis and Session";
            // 
            // sessionComponentsControl1
            // 
            this.sessionComponentsControl1.DisplayCheckboxes = false;
            this.sessionComponentsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sessionComponentsControl1.Location = new System.Drawing.Point(0, 237);
            this.sessionComponentsControl1.Name = "sessionComponentsControl1";
            this.sessionComponentsControl1.Size = new System.Drawing.Size(1100, 463);
            this.sessionComponentsControl1.TabIndex = 10;
            // 
            // SessionHistoryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sessionComponentsControl1);
            this.Controls.Add(this.labelSelectChassis);
            this.Controls.Add(this.labelNoHistory);
            this.Controls.Add(this.panelTargetTop);
            this.Name = "SessionHistoryControl";
            this.Size = new System.Drawing.Size(1100, 700);
            this.Load += new System.EventHandler(this.SessionHistoryControl_Load);
            this.panelTargetTop.ClientArea.ResumeLayout(false);
            this.panelTargetTop.ClientArea.PerformLayout();
            this.panelTargetTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbSessionProperties)).EndInit();
            this.gbSessionProperties.ResumeLayout(false);
            this.gbSessionProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboSessions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboChassis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infragistics.Win.Misc.UltraPanel panelTargetTop;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboChassis;
        private Infragistics.Win.Misc.UltraLabel lblContainer;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSessions;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteStartDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraGroupBox gbSessionProperties;
        private System.Windows.Forms.TextBox tbComments;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbComponentCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbDriver;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraLabel labelNoHistory;
        private Infragistics.Win.Misc.UltraLabel labelSelectChassis;
        private Infragistics.Win.Misc.UltraButton bnRefresh;
        private Infragistics.Win.Misc.UltraButton bnUnlock;
        private CALDARIO.Common.NumericTextBox ntbPosition;
        private CALDARIO.Common.NumericTextBox ntbStarts;
        private CALDARIO.Common.NumericTextBox ntbRun;
        private System.Windows.Forms.Label lblTime1;
        private System.Windows.Forms.Label lblTime2;
        private System.Windows.Forms.TextBox tbTime2;
        private System.Windows.Forms.TextBox tbTime1;
        private Infragistics.Win.Misc.UltraButton bnDocuments;
        private SessionComponentsControl sessionComponentsControl1;
        private System.Windows.Forms.TextBox tbEventName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbUser;
        private System.Windows.Forms.Label label8;
    }
}
