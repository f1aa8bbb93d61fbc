namespace CALDARIO.LifeCheck
{
    partial class FormPasswordReset
    {
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraButton bnSendCode;
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.TextBox tbValidationCode;
        private Infragistics.Win.Misc.UltraButton bnSetPassword;
        private System.Windows.Forms.TextBox tbConfirm;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelPassword;
        private Infragistics.Win.Misc.UltraButton bnValidate;
        private System.Windows.Forms.Label label3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearanceSendCode = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceSetPassword = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceValidate = new Infragistics.Win.Appearance();
            this.bnSendCode = new Infragistics.Win.Misc.UltraButton();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.tbValidationCode = new System.Windows.Forms.TextBox();
            this.bnSetPassword = new Infragistics.Win.Misc.UltraButton();
            this.tbConfirm = new System.Windows.Forms.TextBox();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelPassword = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.bnValidate = new Infragistics.Win.Misc.UltraButton();
            this.panelPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // bnSendCode
            // 
            appearanceSendCode.Image = CALDARIO.LifeCheck.Properties.Resources.emailButton;
            this.bnSendCode.Appearance = appearanceSendCode;
            this.bnSendCode.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.bnSendCode.Location = new System.Drawing.Point(191, 72);
            this.bnSendCode.Name = "bnSendCode";
            this.bnSendCode.Size = new System.Drawing.Size(102, 30);
            this.bnSendCode.TabIndex = 15;
            this.bnSendCode.Text = "Send Code";
            this.bnSendCode.Click += new System.EventHandler(this.bnSendCode_Click);
            // 
            // lblPrompt
            // 
            this.lblPrompt.BackColor = System.Drawing.Color.Transparent;
            this.lblPrompt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPrompt.Location = new System.Drawing.Point(12, 19);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(293, 32);
            this.lblPrompt.TabIndex = 16;
            this.lblPrompt.Text = "Click the 'Send Code' button below to send an email to the registered email address for the selected user. ";
            // 
            // tbValidationCode
            // 
            this.tbValidationCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tbValidationCode.Location = new System.Drawing.Point(17, 77);
            this.tbValidationCode.Name = "tbValidationCode";
            this.tbValidationCode.Size = new System.Drawing.Size(108, 20);
            this.tbValidationCode.TabIndex = 20;
            // 
            // bnSetPassword
            // 
            appearanceSetPassword.Image = CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnSetPassword.Appearance = appearanceSetPassword;
            this.bnSetPassword.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.bnSetPassword.Enabled = false;
            this.bnSetPassword.Location = new System.Drawing.Point(200, 105);
            this.bnSetPassword.Name = "bnSetPassword";
            this.bnSetPassword.Size = new System.Drawing.Size(94, 30);
            this.bnSetPassword.TabIndex = 21;
            this.bnSetPassword.Text = "Set...";
            this.bnSetPassword.Click += new System.EventHandler(this.bnSetPasswordClick);
            // 
            // tbConfirm
            // 
            this.tbConfirm.Location = new System.Drawing.Point(13, 110);
            this.tbConfirm.Name = "tbConfirm";
            this.tbConfirm.PasswordChar = '*';
            this.tbConfirm.Size = new System.Drawing.Size(168, 20);
            this.tbConfirm.TabIndex = 25;
            this.tbConfirm.TextChanged += new System.EventHandler(this.tbConfirm_TextChanged);
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(13, 60);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(168, 20);
            this.tbPassword.TabIndex = 23;
            this.tbPassword.TextChanged += new System.EventHandler(this.tbPassword_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 24;
            this.label2.Text = "&Confirm Password";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "New Password";
            // 
            // panelPassword
            // 
            this.panelPassword.BackColor = System.Drawing.Color.Transparent;
            this.panelPassword.Controls.Add(this.label3);
            this.panelPassword.Controls.Add(this.tbPassword);
            this.panelPassword.Controls.Add(this.tbConfirm);
            this.panelPassword.Controls.Add(this.bnSetPassword);
            this.panelPassword.Controls.Add(this.label1);
            this.panelPassword.Controls.Add(this.label2);
            this.panelPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPassword.Location = new System.Drawing.Point(0, 0);
            this.panelPassword.Name = "panelPassword";
            this.panelPassword.Size = new System.Drawing.Size(305, 153);
            this.panelPassword.TabIndex = 26;
            this.panelPassword.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(13, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(135, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Now set a new password...";
            // 
            // bnValidate
            // 
            appearanceValidate.Image = CALDARIO.LifeCheck.Properties.Resources.Check_16;
            this.bnValidate.Appearance = appearanceValidate;
            this.bnValidate.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.bnValidate.Location = new System.Drawing.Point(191, 72);
            this.bnValidate.Name = "bnValidate";
            this.bnValidate.Size = new System.Drawing.Size(102, 30);
            this.bnValidate.TabIndex = 27;
            this.bnValidate.Text = "Validate";
            this.bnValidate.Visible = false;
            this.bnValidate.Click += new System.EventHandler(this.bnValidate_Click);
            // 
            // FormPasswordReset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(305, 153);
            this.Controls.Add(this.panelPassword);
            this.Controls.Add(this.tbValidationCode);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.bnSendCode);
            this.Controls.Add(this.bnValidate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormPasswordReset";
            this.ShowIcon = true;
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reset your Password";
            this.Load += new System.EventHandler(this.FormPasswordReset_Load);
            this.panelPassword.ResumeLayout(false);
            this.panelPassword.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
