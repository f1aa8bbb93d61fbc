namespace CALDARIO.LifeCheck
{
    partial class FormAddWheelLifingSession
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddWheelLifingSession));
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOk = new Infragistics.Win.Misc.UltraButton();
            this.lblPrimaryAssembly = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.rdDistance = new System.Windows.Forms.RadioButton();
            this.rdLaps = new System.Windows.Forms.RadioButton();
            this.tbChassis = new System.Windows.Forms.TextBox();
            this.tbSession = new System.Windows.Forms.TextBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.tbWheelset = new System.Windows.Forms.TextBox();
            this.tbSessionDistance = new System.Windows.Forms.TextBox();
            this.tbSessionAllocated = new System.Windows.Forms.TextBox();
            this.tbSessionRemaining = new System.Windows.Forms.TextBox();
            this.lblTotalDistance = new System.Windows.Forms.Label();
            this.lblRecordedDistance = new System.Windows.Forms.Label();
            this.lblRemainingDistance = new System.Windows.Forms.Label();
            this.lblDistance = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.uneDistance = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.nupCycles = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.uneDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupCycles)).BeginInit();
            this.SuspendLayout();
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance4;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(623, 198);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 24;
            this.bnCancel.Text = "&Close";
            // 
            // bnOk
            // 
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.bnOk.Appearance = appearance5;
            this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOk.Enabled = false;
            this.bnOk.Location = new System.Drawing.Point(527, 198);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(90, 28);
            this.bnOk.TabIndex = 23;
            this.bnOk.Text = "&Add";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // lblPrimaryAssembly
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimaryAssembly.Appearance = appearance7;
            this.lblPrimaryAssembly.AutoSize = true;
            this.lblPrimaryAssembly.Location = new System.Drawing.Point(10, 25);
            this.lblPrimaryAssembly.Name = "lblPrimaryAssembly";
            this.lblPrimaryAssembly.Size = new System.Drawing.Size(51, 14);
            this.lblPrimaryAssembly.TabIndex = 25;
            this.lblPrimaryAssembly.Text = "Chassis :";
            // 
            // ultraLabel1
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance10;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(10, 51);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(51, 14);
            this.ultraLabel1.TabIndex = 26;
            this.ultraLabel1.Text = "Session :";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(10, 76);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(95, 14);
            this.ultraLabel2.TabIndex = 27;
            this.ultraLabel2.Text = "Session Distance:";
            // 
            // rdDistance
            // 
            this.rdDistance.AutoSize = true;
            this.rdDistance.BackColor = System.Drawing.Color.Transparent;
            this.rdDistance.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "DistanceMeasurement", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rdDistance.Location = new System.Drawing.Point(587, 20);
            this.rdDistance.Name = "rdDistance";
            this.rdDistance.Size = new System.Drawing.Size(49, 17);
            this.rdDistance.TabIndex = 30;
            this.rdDistance.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.DistanceMeasurement;
            this.rdDistance.UseVisualStyleBackColor = false;
            this.rdDistance.CheckedChanged += new System.EventHandler(this.rdLaps_CheckedChanged);
            // 
            // rdLaps
            // 
            this.rdLaps.AutoSize = true;
            this.rdLaps.BackColor = System.Drawing.Color.Transparent;
            this.rdLaps.Checked = true;
            this.rdLaps.Location = new System.Drawing.Point(521, 20);
            this.rdLaps.Name = "rdLaps";
            this.rdLaps.Size = new System.Drawing.Size(48, 17);
            this.rdLaps.TabIndex = 29;
            this.rdLaps.TabStop = true;
            this.rdLaps.Text = "Laps";
            this.rdLaps.UseVisualStyleBackColor = false;
            this.rdLaps.CheckedChanged += new System.EventHandler(this.rdLaps_CheckedChanged);
            // 
            // tbChassis
            // 
            this.tbChassis.BackColor = System.Drawing.Color.White;
            this.tbChassis.Enabled = false;
            this.tbChassis.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tbChassis.Location = new System.Drawing.Point(126, 19);
            this.tbChassis.Name = "tbChassis";
            this.tbChassis.ReadOnly = true;
            this.tbChassis.Size = new System.Drawing.Size(229, 20);
            this.tbChassis.TabIndex = 111;
            // 
            // tbSession
            // 
            this.tbSession.BackColor = System.Drawing.Color.White;
            this.tbSession.Enabled = false;
            this.tbSession.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tbSession.Location = new System.Drawing.Point(126, 45);
            this.tbSession.Name = "tbSession";
            this.tbSession.ReadOnly = true;
            this.tbSession.Size = new System.Drawing.Size(229, 20);
            this.tbSession.TabIndex = 112;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(250, 76);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(57, 14);
            this.ultraLabel3.TabIndex = 113;
            this.ultraLabel3.Text = "Allocated : ";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(439, 76);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(65, 14);
            this.ultraLabel4.TabIndex = 115;
            this.ultraLabel4.Text = "Remaining :";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(201, 150);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(95, 14);
            this.ultraLabel5.TabIndex = 117;
            this.ultraLabel5.Text = "Session Distance:";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(201, 124);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(110, 14);
            this.ultraLabel6.TabIndex = 119;
            this.ultraLabel6.Text = "Wheel Set Selected :";
            // 
            // tbWheelset
            // 
            this.tbWheelset.BackColor = System.Drawing.Color.White;
            this.tbWheelset.Enabled = false;
            this.tbWheelset.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tbWheelset.Location = new System.Drawing.Point(313, 121);
            this.tbWheelset.Name = "tbWheelset";
            this.tbWheelset.ReadOnly = true;
            this.tbWheelset.Size = new System.Drawing.Size(182, 20);
            this.tbWheelset.TabIndex = 120;
            // 
            // tbSessionDistance
            // 
            this.tbSessionDistance.BackColor = System.Drawing.Color.White;
            this.tbSessionDistance.Enabled = false;
            this.tbSessionDistance.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tbSessionDistance.Location = new System.Drawing.Point(126, 73);
            this.tbSessionDistance.Name = "tbSessionDistance";
            this.tbSessionDistance.ReadOnly = true;
            this.tbSessionDistance.Size = new System.Drawing.Size(50, 20);
            this.tbSessionDistance.TabIndex = 121;
            // 
            // tbSessionAllocated
            // 
            this.tbSessionAllocated.BackColor = System.Drawing.Color.White;
            this.tbSessionAllocated.Enabled = false;
            this.tbSessionAllocated.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tbSessionAllocated.Location = new System.Drawing.Point(313, 73);
            this.tbSessionAllocated.Name = "tbSessionAllocated";
            this.tbSessionAllocated.ReadOnly = true;
            this.tbSessionAllocated.Size = new System.Drawing.Size(50, 20);
            this.tbSessionAllocated.TabIndex = 122;
            // 
            // tbSessionRemaining
            // 
            this.tbSessionRemaining.BackColor = System.Drawing.Color.White;
            this.tbSessionRemaining.Enabled = false;
            this.tbSessionRemaining.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tbSessionRemaining.Location = new System.Drawing.Point(521, 73);
            this.tbSessionRemaining.Name = "tbSessionRemaining";
            this.tbSessionRemaining.ReadOnly = true;
            this.tbSessionRemaining.Size = new System.Drawing.Size(50, 20);
            this.tbSessionRemaining.TabIndex = 123;
            // 
            // lblTotalDistance
            // 
            this.lblTotalDistance.AutoSize = true;
            this.lblTotalDistance.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalDistance.Location = new System.Drawing.Point(182, 77);
            this.lblTotalDistance.Name = "lblTotalDistance";
            this.lblTotalDistance.Size = new System.Drawing.Size(30, 13);
            this.lblTotalDistance.TabIndex = 124;
            this.lblTotalDistance.Text = "Laps";
            // 
            // lblRecordedDistance
            // 
            this.lblRecordedDistance.AutoSize = true;
            this.lblRecordedDistance.BackColor = System.Drawing.Color.Transparent;
            this.lblRecordedDistance.Location = new System.Drawing.Point(369, 77);
            this.lblRecordedDistance.Name = "lblRecordedDistance";
            this.lblRecordedDistance.Size = new System.Drawing.Size(30, 13);
            this.lblRecordedDistance.TabIndex = 125;
            this.lblRecordedDistance.Text = "Laps";
            // 
            // lblRemainingDistance
            // 
            this.lblRemainingDistance.AutoSize = true;
            this.lblRemainingDistance.BackColor = System.Drawing.Color.Transparent;
            this.lblRemainingDistance.Location = new System.Drawing.Point(577, 77);
            this.lblRemainingDistance.Name = "lblRemainingDistance";
            this.lblRemainingDistance.Size = new System.Drawing.Size(30, 13);
            this.lblRemainingDistance.TabIndex = 126;
            this.lblRemainingDistance.Text = "Laps";
            // 
            // lblDistance
            // 
            this.lblDistance.AutoSize = true;
            this.lblDistance.BackColor = System.Drawing.Color.Transparent;
            this.lblDistance.Location = new System.Drawing.Point(405, 151);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new System.Drawing.Size(30, 13);
            this.lblDistance.TabIndex = 127;
            this.lblDistance.Text = "Laps";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(393, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(102, 13);
            this.label10.TabIndex = 128;
            this.label10.Text = "Show Distances As ";
            // 
            // uneDistance
            // 
            this.uneDistance.Location = new System.Drawing.Point(313, 146);
            this.uneDistance.Name = "uneDistance";
            this.uneDistance.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.uneDistance.Size = new System.Drawing.Size(86, 21);
            this.uneDistance.TabIndex = 129;
            this.uneDistance.ValueChanged += new System.EventHandler(this.uneDistance_ValueChanged);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(201, 175);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(74, 14);
            this.ultraLabel7.TabIndex = 130;
            this.ultraLabel7.Text = "On/Off Count:";
            // 
            // nupCycles
            // 
            this.nupCycles.BackColor = System.Drawing.SystemColors.Window;
            this.nupCycles.Location = new System.Drawing.Point(313, 173);
            this.nupCycles.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nupCycles.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupCycles.Name = "nupCycles";
            this.nupCycles.Size = new System.Drawing.Size(57, 20);
            this.nupCycles.TabIndex = 131;
            this.nupCycles.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // FormAddWheelLifingSession
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(710, 238);
            this.Controls.Add(this.nupCycles);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.uneDistance);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lblDistance);
            this.Controls.Add(this.lblRemainingDistance);
            this.Controls.Add(this.lblRecordedDistance);
            this.Controls.Add(this.lblTotalDistance);
            this.Controls.Add(this.tbSessionRemaining);
            this.Controls.Add(this.tbSessionAllocated);
            this.Controls.Add(this.tbSessionDistance);
            this.Controls.Add(this.tbWheelset);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.tbSession);
            this.Controls.Add(this.tbChassis);
            this.Controls.Add(this.rdDistance);
            this.Controls.Add(this.rdLaps);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.lblPrimaryAssembly);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOk);
            this.Name = "FormAddWheelLifingSession";
            this.Text = "Add Wheel Lifing Session";
            this.Load += new System.EventHandler(this.FormAddWheelLifingSession_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uneDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupCycles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Infragistics.Win.Misc.UltraButton bnCancel;
        private Infragistics.Win.Misc.UltraButton bnOk;
        private Infragistics.Win.Misc.UltraLabel lblPrimaryAssembly;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.RadioButton rdDistance;
        private System.Windows.Forms.RadioButton rdLaps;
        private System.Windows.Forms.TextBox tbChassis;
        private System.Windows.Forms.TextBox tbSession;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private System.Windows.Forms.TextBox tbWheelset;
        private System.Windows.Forms.TextBox tbSessionDistance;
        private System.Windows.Forms.TextBox tbSessionAllocated;
        private System.Windows.Forms.TextBox tbSessionRemaining;
        private System.Windows.Forms.Label lblTotalDistance;
        private System.Windows.Forms.Label lblRecordedDistance;
        private System.Windows.Forms.Label lblRemainingDistance;
        private System.Windows.Forms.Label lblDistance;
        private System.Windows.Forms.Label label10;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneDistance;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private System.Windows.Forms.NumericUpDown nupCycles;
    }
}
