namespace CALDARIO.LifeCheck
{
	partial class FormEditSessionDetails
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
			Infragistics.Win.Appearance appearanceTitle = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceCircuit = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceDate = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceSession = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceSubsessionCaption = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceUnlock = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceCancel = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceOk = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceSubsession = new Infragistics.Win.Appearance();
			this.lblTitle = new Infragistics.Win.Misc.UltraLabel();
			this.tbChassis = new System.Windows.Forms.TextBox();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.comboCircuits = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.comboSessions = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.label22 = new Infragistics.Win.Misc.UltraLabel();
			this.tbComponentCount = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.ntbRun = new CALDARIO.Common.NumericTextBox();
			this.bnUnlock = new Infragistics.Win.Misc.UltraButton();
			this.tbComments = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.units = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tbDriver = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.bnCancel = new Infragistics.Win.Misc.UltraButton();
			this.bnOk = new Infragistics.Win.Misc.UltraButton();
			this.nupPosition = new System.Windows.Forms.NumericUpDown();
			this.nupStarts = new System.Windows.Forms.NumericUpDown();
			this.lblSubsession = new Infragistics.Win.Misc.UltraLabel();
			this.lblTime1 = new System.Windows.Forms.Label();
			this.lblTime2 = new System.Windows.Forms.Label();
			this.dtpDuration2 = new System.Windows.Forms.DateTimePicker();
			this.dtpDuration1 = new System.Windows.Forms.DateTimePicker();
			this.udte_SessionDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.tbEventName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.comboCircuits)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSessions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupPosition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupStarts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udte_SessionDate)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			appearanceTitle.BackColor = System.Drawing.Color.Transparent;
			appearanceTitle.TextHAlignAsString = "Left";
			this.lblTitle.Appearance = appearanceTitle;
			this.lblTitle.AutoSize = true;
			this.lblTitle.Location = new System.Drawing.Point(12, 30);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(60, 14);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Container :";
			// 
			// tbChassis
			// 
			this.tbChassis.Location = new System.Drawing.Point(99, 27);
			this.tbChassis.Name = "tbChassis";
			this.tbChassis.ReadOnly = true;
			this.tbChassis.Size = new System.Drawing.Size(164, 20);
			this.tbChassis.TabIndex = 1;
			// 
			// ultraLabel1
			// 
			appearanceCircuit.BackColor = System.Drawing.Color.Transparent;
			appearanceCircuit.TextHAlignAsString = "Left";
			this.ultraLabel1.Appearance = appearanceCircuit;
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(11, 124);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(43, 14);
			this.ultraLabel1.TabIndex = 6;
			this.ultraLabel1.Text = "Circuit :";
			// 
			// ultraLabel2
			// 
			appearanceDate.BackColor = System.Drawing.Color.Transparent;
			appearanceDate.TextHAlignAsString = "Left";
			this.ultraLabel2.Appearance = appearanceDate;
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Location = new System.Drawing.Point(15, 71);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(34, 14);
			this.ultraLabel2.TabIndex = 2;
			this.ultraLabel2.Text = "Date :";
			// 
			// comboCircuits
			// 
			this.comboCircuits.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.comboCircuits.Location = new System.Drawing.Point(98, 120);
			this.comboCircuits.Name = "comboCircuits";
			this.comboCircuits.Size = new System.Drawing.Size(164, 21);
			this.comboCircuits.TabIndex = 7;
			// 
			// comboSessions
			// 
			this.comboSessions.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.comboSessions.Location = new System.Drawing.Point(98, 147);
			this.comboSessions.Name = "comboSessions";
			this.comboSessions.Size = new System.Drawing.Size(164, 21);
			this.comboSessions.TabIndex = 9;
			this.comboSessions.ValueChanged += new System.EventHandler(this.comboSessions_ValueChanged);
			// 
			// ultraLabel3
			// 
			appearanceSession.BackColor = System.Drawing.Color.Transparent;
			appearanceSession.TextHAlignAsString = "Left";
			this.ultraLabel3.Appearance = appearanceSession;
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Location = new System.Drawing.Point(11, 151);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(51, 14);
			this.ultraLabel3.TabIndex = 8;
			this.ultraLabel3.Text = "Session :";
			// 
			// label22
			// 
			appearanceSubsessionCaption.BackColor = System.Drawing.Color.Transparent;
			appearanceSubsessionCaption.TextHAlignAsString = "Left";
			this.label22.Appearance = appearanceSubsessionCaption;
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(276, 151);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(73, 14);
			this.label22.TabIndex = 10;
			this.label22.Text = "Sub-session :";
			// 
			// tbComponentCount
			// 
			this.tbComponentCount.Location = new System.Drawing.Point(393, 27);
			this.tbComponentCount.Name = "tbComponentCount";
			this.tbComponentCount.ReadOnly = true;
			this.tbComponentCount.Size = new System.Drawing.Size(45, 20);
			this.tbComponentCount.TabIndex = 5;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(286, 30);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(101, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Component Count : ";
			// 
			// ntbRun
			// 
			this.ntbRun.AllowSpace = false;
			this.ntbRun.BackColor = System.Drawing.SystemColors.Window;
			this.ntbRun.Location = new System.Drawing.Point(98, 200);
			this.ntbRun.Name = "ntbRun";
			this.ntbRun.Size = new System.Drawing.Size(55, 20);
			this.ntbRun.TabIndex = 15;
			this.ntbRun.Text = "0";
			// 
			// bnUnlock
			// 
			this.bnUnlock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearanceUnlock.Image = global::CALDARIO.LifeCheck.Properties.Resources.unlock_16;
			this.bnUnlock.Appearance = appearanceUnlock;
			this.bnUnlock.Location = new System.Drawing.Point(500, 294);
			this.bnUnlock.Name = "bnUnlock";
			this.bnUnlock.Size = new System.Drawing.Size(123, 28);
			this.bnUnlock.TabIndex = 49;
			this.bnUnlock.Text = "&Change";
			this.bnUnlock.Visible = false;
			// 
			// tbComments
			// 
			this.tbComments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tbComments.BackColor = System.Drawing.SystemColors.Window;
			this.tbComments.Location = new System.Drawing.Point(99, 330);
			this.tbComments.Multiline = true;
			this.tbComments.Name = "tbComments";
			this.tbComments.Size = new System.Drawing.Size(352, 107);
			this.tbComments.TabIndex = 22;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(11, 333);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(65, 13);
			this.label6.TabIndex = 21;
			this.label6.Text = "Comments : ";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(11, 307);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(53, 13);
			this.label5.TabIndex = 19;
			this.label5.Text = "Position : ";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(11, 281);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(43, 13);
			this.label4.TabIndex = 17;
			this.label4.Text = "Starts : ";
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.SystemColors.Window;
			this.textBox1.Location = new System.Drawing.Point(666, 246);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(45, 20);
			this.textBox1.TabIndex = 44;
			// 
			// units
			// 
			this.units.AutoSize = true;
			this.units.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "DistanceMeasurement", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.units.Location = new System.Drawing.Point(159, 203);
			this.units.Name = "units";
			this.units.Size = new System.Drawing.Size(31, 13);
			this.units.TabIndex = 16;
			this.units.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.DistanceMeasurement;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(11, 203);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(81, 13);
			this.label2.TabIndex = 14;
			this.label2.Text = "Distance Run : ";
			// 
			// tbDriver
			// 
			this.tbDriver.BackColor = System.Drawing.SystemColors.Window;
			this.tbDriver.Location = new System.Drawing.Point(98, 174);
			this.tbDriver.Name = "tbDriver";
			this.tbDriver.Size = new System.Drawing.Size(164, 20);
			this.tbDriver.TabIndex = 13;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(11, 177);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(44, 13);
			this.label9.TabIndex = 12;
			this.label9.Text = "Driver : ";
			// 
			// bnCancel
			// 
			this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearanceCancel.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
			this.bnCancel.Appearance = appearanceCancel;
			this.bnCancel.CausesValidation = false;
			this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bnCancel.Location = new System.Drawing.Point(376, 443);
			this.bnCancel.Name = "bnCancel";
			this.bnCancel.Size = new System.Drawing.Size(75, 28);
			this.bnCancel.TabIndex = 24;
			this.bnCancel.Text = "&Cancel";
			// 
			// bnOk
			// 
			this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearanceOk.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
			this.bnOk.Appearance = appearanceOk;
			this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bnOk.Location = new System.Drawing.Point(295, 443);
			this.bnOk.Name = "bnOk";
			this.bnOk.Size = new System.Drawing.Size(75, 28);
			this.bnOk.TabIndex = 23;
			this.bnOk.Text = "&OK";
			this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
			// 
			// nupPosition
			// 
			this.nupPosition.Location = new System.Drawing.Point(99, 304);
			this.nupPosition.Name = "nupPosition";
			this.nupPosition.Size = new System.Drawing.Size(55, 20);
			this.nupPosition.TabIndex = 20;
			// 
			// nupStarts
			// 
			this.nupStarts.Location = new System.Drawing.Point(98, 278);
			this.nupStarts.Name = "nupStarts";
			this.nupStarts.Size = new System.Drawing.Size(55, 20);
			this.nupStarts.TabIndex = 18;
			// 
			// lblSubsession
			// 
			appearanceSubsession.BackColor = System.Drawing.Color.Transparent;
			appearanceSubsession.TextHAlignAsString = "Left";
			this.lblSubsession.Appearance = appearanceSubsession;
			this.lblSubsession.AutoSize = true;
			this.lblSubsession.Location = new System.Drawing.Point(361, 151);
			this.lblSubsession.Name = "lblSubsession";
			this.lblSubsession.Size = new System.Drawing.Size(10, 14);
			this.lblSubsession.TabIndex = 11;
			this.lblSubsession.Text = "1";
			// 
			// lblTime1
			// 
			this.lblTime1.AutoSize = true;
			this.lblTime1.Location = new System.Drawing.Point(11, 232);
			this.lblTime1.Name = "lblTime1";
			this.lblTime1.Size = new System.Drawing.Size(48, 13);
			this.lblTime1.TabIndex = 50;
			this.lblTime1.Text = "Time 1 : ";
			// 
			// lblTime2
			// 
			this.lblTime2.AutoSize = true;
			this.lblTime2.Location = new System.Drawing.Point(11, 258);
			this.lblTime2.Name = "lblTime2";
			this.lblTime2.Size = new System.Drawing.Size(48, 13);
			this.lblTime2.TabIndex = 51;
			this.lblTime2.Text = "Time 2 : ";
			// 
			// dtpDuration2
			// 
			this.dtpDuration2.CustomFormat = "HH:mm";
			this.dtpDuration2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpDuration2.Location = new System.Drawing.Point(98, 252);
			this.dtpDuration2.Name = "dtpDuration2";
			this.dtpDuration2.ShowUpDown = true;
			this.dtpDuration2.Size = new System.Drawing.Size(90, 20);
			this.dtpDuration2.TabIndex = 70;
			// 
			// dtpDuration1
			// 
			this.dtpDuration1.CustomFormat = "HH:mm";
			this.dtpDuration1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpDuration1.Location = new System.Drawing.Point(98, 226);
			this.dtpDuration1.Name = "dtpDuration1";
			this.dtpDuration1.ShowUpDown = true;
			this.dtpDuration1.Size = new System.Drawing.Size(90, 20);
			this.dtpDuration1.TabIndex = 69;
			// 
			// udte_SessionDate
			// 
			this.udte_SessionDate.FormatString = "G";
			this.udte_SessionDate.Location = new System.Drawing.Point(99, 67);
			this.udte_SessionDate.MaskInput = "{date} {time}";
			this.udte_SessionDate.Name = "udte_SessionDate";
			this.udte_SessionDate.Size = new System.Drawing.Size(163, 21);
			this.udte_SessionDate.TabIndex = 71;
			// 
			// tbEventName
			// 
			this.tbEventName.BackColor = System.Drawing.SystemColors.Window;
			this.tbEventName.Location = new System.Drawing.Point(99, 94);
			this.tbEventName.Name = "tbEventName";
			this.tbEventName.Size = new System.Drawing.Size(164, 20);
			this.tbEventName.TabIndex = 73;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 97);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(75, 13);
			this.label1.TabIndex = 72;
			this.label1.Text = "Event Name : ";
			// 
			// FormEditSessionDetails
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(463, 483);
			this.Controls.Add(this.tbEventName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.udte_SessionDate);
			this.Controls.Add(this.dtpDuration2);
			this.Controls.Add(this.dtpDuration1);
			this.Controls.Add(this.lblTime2);
			this.Controls.Add(this.lblTime1);
			this.Controls.Add(this.lblSubsession);
			this.Controls.Add(this.nupPosition);
			this.Controls.Add(this.nupStarts);
			this.Controls.Add(this.bnCancel);
			this.Controls.Add(this.bnOk);
			this.Controls.Add(this.ntbRun);
			this.Controls.Add(this.bnUnlock);
			this.Controls.Add(this.tbComments);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.units);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tbDriver);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.tbComponentCount);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.comboSessions);
			this.Controls.Add(this.ultraLabel3);
			this.Controls.Add(this.comboCircuits);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.tbChassis);
			this.Controls.Add(this.lblTitle);
			this.MinimumSize = new System.Drawing.Size(475, 500);
			this.Name = "FormEditSessionDetails";
			this.Text = "Edit Session Details";
			this.Load += new System.EventHandler(this.FormEditSessionDetails_Load);
			((System.ComponentModel.ISupportInitialize)(this.comboCircuits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSessions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupPosition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupStarts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udte_SessionDate)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Infragistics.Win.Misc.UltraLabel lblTitle;
		private System.Windows.Forms.TextBox tbChassis;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboCircuits;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSessions;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel label22;
		private System.Windows.Forms.TextBox tbComponentCount;
		private System.Windows.Forms.Label label3;
		private CALDARIO.Common.NumericTextBox ntbRun;
		private Infragistics.Win.Misc.UltraButton bnUnlock;
		private System.Windows.Forms.TextBox tbComments;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label units;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbDriver;
		private System.Windows.Forms.Label label9;
		private Infragistics.Win.Misc.UltraButton bnCancel;
		private Infragistics.Win.Misc.UltraButton bnOk;
		private System.Windows.Forms.NumericUpDown nupPosition;
		private System.Windows.Forms.NumericUpDown nupStarts;
		private Infragistics.Win.Misc.UltraLabel lblSubsession;
		private System.Windows.Forms.Label lblTime1;
		private System.Windows.Forms.Label lblTime2;
		private System.Windows.Forms.DateTimePicker dtpDuration2;
		private System.Windows.Forms.DateTimePicker dtpDuration1;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udte_SessionDate;
		private System.Windows.Forms.TextBox tbEventName;
		private System.Windows.Forms.Label label1;
	}
}
