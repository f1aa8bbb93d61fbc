namespace CALDARIO.LifeCheck
{
    partial class FormLogin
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Column 0");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogin));
            this.bnCancel = new System.Windows.Forms.Button();
            this.bnLogin = new System.Windows.Forms.Button();
            this.gbOperatorLogin = new Infragistics.Win.Misc.UltraGroupBox();
            this.bnForgotPassword = new Infragistics.Win.Misc.UltraButton();
            this.lblMaintenanceMode = new System.Windows.Forms.Label();
            this.cbAutoLogon = new System.Windows.Forms.CheckBox();
            this.comboUsers = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.tbOperatorPassword = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.panelFooter = new Infragistics.Win.Misc.UltraPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.pbLogonImage = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.gbOperatorLogin)).BeginInit();
            this.gbOperatorLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.panelFooter.ClientArea.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // bnCancel
            // 
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(320, 12);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 23);
            this.bnCancel.TabIndex = 2;
            this.bnCancel.Text = "&Cancel.";
            this.bnCancel.UseVisualStyleBackColor = true;
            // 
            // bnLogin
            // 
            this.bnLogin.Location = new System.Drawing.Point(239, 12);
            this.bnLogin.Name = "bnLogin";
            this.bnLogin.Size = new System.Drawing.Size(75, 23);
            this.bnLogin.TabIndex = 1;
            this.bnLogin.Text = "&Login";
            this.bnLogin.UseVisualStyleBackColor = true;
            this.bnLogin.Click += new System.EventHandler(this.bnLogin_Click);
            // 
            // gbOperatorLogin
            // 
            this.gbOperatorLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbOperatorLogin.Controls.Add(this.bnForgotPassword);
            this.gbOperatorLogin.Controls.Add(this.lblMaintenanceMode);
            this.gbOperatorLogin.Controls.Add(this.cbAutoLogon);
            this.gbOperatorLogin.Controls.Add(this.comboUsers);
            this.gbOperatorLogin.Controls.Add(this.lblDepartment);
            this.gbOperatorLogin.Controls.Add(this.tbOperatorPassword);
            this.gbOperatorLogin.Controls.Add(this.label7);
            this.gbOperatorLogin.Location = new System.Drawing.Point(12, 91);
            this.gbOperatorLogin.Name = "gbOperatorLogin";
            this.gbOperatorLogin.Size = new System.Drawing.Size(381, 180);
            this.gbOperatorLogin.TabIndex = 5;
            this.gbOperatorLogin.Text = "Please Login";
            // 
            // bnForgotPassword
            // 
            this.bnForgotPassword.AutoSize = true;
            this.bnForgotPassword.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.bnForgotPassword.Location = new System.Drawing.Point(242, 87);
            this.bnForgotPassword.Name = "bnForgotPassword";
            this.bnForgotPassword.Size = new System.Drawing.Size(122, 24);
            this.bnForgotPassword.TabIndex = 9;
            this.bnForgotPassword.Text = "Forgotten Password?";
            this.bnForgotPassword.Click += new System.EventHandler(this.bnForgotPassword_Click);
            // 
            // lblMaintenanceMode
            // 
            this.lblMaintenanceMode.AutoSize = true;
            this.lblMaintenanceMode.BackColor = System.Drawing.Color.Transparent;
            this.lblMaintenanceMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaintenanceMode.ForeColor = System.Drawing.Color.Red;
            this.lblMaintenanceMode.Location = new System.Drawing.Point(12, 152);
            this.lblMaintenanceMode.Name = "lblMaintenanceMode";
            this.lblMaintenanceMode.Size = new System.Drawing.Size(352, 13);
            this.lblMaintenanceMode.TabIndex = 8;
            this.lblMaintenanceMode.Text = "LifeCheck is undergoing Maintenance - Only Admin may Login at this time";
            this.lblMaintenanceMode.Visible = false;
            // 
            // cbAutoLogon
            // 
            this.cbAutoLogon.AutoSize = true;
            this.cbAutoLogon.Checked = global::CALDARIO.LifeCheck.Properties.Settings.Default.AutoLogon;
            this.cbAutoLogon.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CALDARIO.LifeCheck.Properties.Settings.Default, "AutoLogon", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbAutoLogon.Location = new System.Drawing.Point(15, 121);
            this.cbAutoLogon.Name = "cbAutoLogon";
            this.cbAutoLogon.Size = new System.Drawing.Size(220, 17);
            this.cbAutoLogon.TabIndex = 7;
            this.cbAutoLogon.Text = "Logon Automatically as this User in future";
            this.cbAutoLogon.UseVisualStyleBackColor = true;
            // 
            // comboUsers
            // 
            this.comboUsers.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboUsers.Location = new System.Drawing.Point(148, 34);
            this.comboUsers.MaxDropDownItems = 20;
            this.comboUsers.Name = "comboUsers";
            this.comboUsers.Size = new System.Drawing.Size(214, 21);
            this.comboUsers.TabIndex = 6;
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.BackColor = System.Drawing.Color.Transparent;
            this.lblDepartment.Location = new System.Drawing.Point(12, 38);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(63, 13);
            this.lblDepartment.TabIndex = 2;
            this.lblDepartment.Text = "User Name:";
            // 
            // tbOperatorPassword
            // 
            this.tbOperatorPassword.Location = new System.Drawing.Point(148, 61);
            this.tbOperatorPassword.Name = "tbOperatorPassword";
            this.tbOperatorPassword.PasswordChar = '*';
            this.tbOperatorPassword.Size = new System.Drawing.Size(214, 20);
            this.tbOperatorPassword.TabIndex = 5;
            this.tbOperatorPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOperatorPassword_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(12, 64);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Password:";
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1});
            // 
            // panelFooter
            // 
            appearance1.BackColor = System.Drawing.Color.LightSlateGray;
            this.panelFooter.Appearance = appearance1;
            // 
            // panelFooter.ClientArea
            // 
            this.panelFooter.ClientArea.Controls.Add(this.label1);
            this.panelFooter.ClientArea.Controls.Add(this.bnCancel);
            this.panelFooter.ClientArea.Controls.Add(this.bnLogin);
            this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFooter.Location = new System.Drawing.Point(0, 288);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(407, 45);
            this.panelFooter.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(9, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "Powered by LifeCheck";
            // 
            // pbLogonImage
            // 
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.Login_Header;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.pbLogonImage.Appearance = appearance2;
            this.pbLogonImage.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbLogonImage.Image = resources.GetObject("pbLogonImage.Image");
            this.pbLogonImage.Location = new System.Drawing.Point(0, 0);
            this.pbLogonImage.Name = "pbLogonImage";
            this.pbLogonImage.Size = new System.Drawing.Size(407, 75);
            this.pbLogonImage.TabIndex = 7;
            // 
            // FormLogin
            // 
            this.AcceptButton = this.bnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new System.Drawing.Size(407, 333);
            this.Controls.Add(this.pbLogonImage);
            this.Controls.Add(this.panelFooter);
            this.Controls.Add(this.gbOperatorLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormLogin";
            this.ShowIcon = true;
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LifeCheck Login";
            this.Load += new System.EventHandler(this.FormLogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gbOperatorLogin)).EndInit();
            this.gbOperatorLogin.ResumeLayout(false);
            this.gbOperatorLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.panelFooter.ClientArea.ResumeLayout(false);
            this.panelFooter.ClientArea.PerformLayout();
            this.panelFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button bnCancel;
        private System.Windows.Forms.Button bnLogin;
        private Infragistics.Win.Misc.UltraGroupBox gbOperatorLogin;
        private System.Windows.Forms.Label lblDepartment;
        private System.Windows.Forms.TextBox tbOperatorPassword;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboUsers;
        private System.Windows.Forms.CheckBox cbAutoLogon;
        private System.Windows.Forms.Label lblMaintenanceMode;
        private Infragistics.Win.Misc.UltraPanel panelFooter;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbLogonImage;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraButton bnForgotPassword;
    }
}
