namespace CALDARIO.LifeCheck
{
    partial class FormSelectChassisComponents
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectChassisComponents));
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOk = new Infragistics.Win.Misc.UltraButton();
            this.sessionComponentsControl1 = new CALDARIO.LifeCheck.SessionComponentsControl();
            this.tbSession = new System.Windows.Forms.TextBox();
            this.tbChassis = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblPrimaryAssembly = new System.Windows.Forms.Label();
            this.tbEventName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance1;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(697, 533);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 12;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOk
            // 
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.bnOk.Appearance = appearance2;
            this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOk.Location = new System.Drawing.Point(601, 533);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(90, 28);
            this.bnOk.TabIndex = 13;
            this.bnOk.Text = "&Select";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // sessionComponentsControl1
            // 
            this.sessionComponentsControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sessionComponentsControl1.DisplayCheckboxes = true;
            this.sessionComponentsControl1.Location = new System.Drawing.Point(12, 110);
            this.sessionComponentsControl1.Name = "sessionComponentsControl1";
            this.sessionComponentsControl1.Size = new System.Drawing.Size(760, 409);
            this.sessionComponentsControl1.TabIndex = 11;
            // 
            // tbSession
            // 
            this.tbSession.Location = new System.Drawing.Point(250, 73);
            this.tbSession.Name = "tbSession";
            this.tbSession.ReadOnly = true;
            this.tbSession.Size = new System.Drawing.Size(522, 20);
            this.tbSession.TabIndex = 91;
            // 
            // tbChassis
            // 
            this.tbChassis.Location = new System.Drawing.Point(13, 73);
            this.tbChassis.Name = "tbChassis";
            this.tbChassis.ReadOnly = true;
            this.tbChassis.Size = new System.Drawing.Size(211, 20);
            this.tbChassis.TabIndex = 90;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(247, 57);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(44, 13);
            this.label10.TabIndex = 89;
            this.label10.Text = "Session";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(12, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 87;
            this.label5.Text = "Event Name";
            // 
            // lblPrimaryAssembly
            // 
            this.lblPrimaryAssembly.AutoSize = true;
            this.lblPrimaryAssembly.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimaryAssembly.Location = new System.Drawing.Point(10, 57);
            this.lblPrimaryAssembly.Name = "lblPrimaryAssembly";
            this.lblPrimaryAssembly.Size = new System.Drawing.Size(43, 13);
            this.lblPrimaryAssembly.TabIndex = 88;
            this.lblPrimaryAssembly.Text = "Chassis";
            // 
            // tbEventName
            // 
            this.tbEventName.Location = new System.Drawing.Point(15, 25);
            this.tbEventName.Name = "tbEventName";
            this.tbEventName.ReadOnly = true;
            this.tbEventName.Size = new System.Drawing.Size(211, 20);
            this.tbEventName.TabIndex = 92;
            // 
            // FormSelectChassisComponents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 573);
            this.Controls.Add(this.tbEventName);
            this.Controls.Add(this.tbSession);
            this.Controls.Add(this.tbChassis);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblPrimaryAssembly);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOk);
            this.Controls.Add(this.sessionComponentsControl1);
            this.Name = "FormSelectChassisComponents";
            this.Text = "Select Chassis Components";
            this.Load += new System.EventHandler(this.FormSelectChassisComponents_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SessionComponentsControl sessionComponentsControl1;
        private Infragistics.Win.Misc.UltraButton bnCancel;
        private Infragistics.Win.Misc.UltraButton bnOk;
        private System.Windows.Forms.TextBox tbSession;
        private System.Windows.Forms.TextBox tbChassis;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblPrimaryAssembly;
        private System.Windows.Forms.TextBox tbEventName;
    }
}
