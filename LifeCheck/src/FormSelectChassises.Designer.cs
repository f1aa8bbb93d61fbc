namespace CALDARIO.LifeCheck
{
    partial class FormSelectChassises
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectChassises));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._headerPanel = new System.Windows.Forms.Panel();
            this.ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._subtitleLabel = new System.Windows.Forms.Label();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOk = new Infragistics.Win.Misc.UltraButton();
            this.lblTemplateName = new Infragistics.Win.Misc.UltraLabel();
            this.clbChassis = new System.Windows.Forms.CheckedListBox();
            this._headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.BackColor = System.Drawing.Color.White;
            this._headerPanel.Controls.Add(this.ultraPictureBox);
            this._headerPanel.Controls.Add(this._subtitleLabel);
            this._headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._headerPanel.Location = new System.Drawing.Point(0, 0);
            this._headerPanel.Name = "_headerPanel";
            this._headerPanel.Size = new System.Drawing.Size(374, 58);
            this._headerPanel.TabIndex = 13;
            // 
            // ultraPictureBox
            // 
            this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox.BorderShadowDepth = ((byte)(0));
            this.ultraPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPictureBox.Image = resources.GetObject("ultraPictureBox.Image");
            this.ultraPictureBox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ultraPictureBox.Location = new System.Drawing.Point(320, 7);
            this.ultraPictureBox.Name = "ultraPictureBox";
            this.ultraPictureBox.Size = new System.Drawing.Size(48, 48);
            this.ultraPictureBox.TabIndex = 7;
            this.ultraPictureBox.UseAppStyling = false;
            // 
            // _subtitleLabel
            // 
            this._subtitleLabel.BackColor = System.Drawing.Color.White;
            this._subtitleLabel.Location = new System.Drawing.Point(12, 18);
            this._subtitleLabel.Name = "_subtitleLabel";
            this._subtitleLabel.Size = new System.Drawing.Size(307, 26);
            this._subtitleLabel.TabIndex = 6;
            this._subtitleLabel.Text = "Select the Chassis Required";
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(283, 438);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 23);
            this.bnCancel.TabIndex = 16;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOk
            // 
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOk.Location = new System.Drawing.Point(202, 438);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(75, 23);
            this.bnOk.TabIndex = 15;
            this.bnOk.Text = "&OK";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // lblTemplateName
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.lblTemplateName.Appearance = appearance1;
            this.lblTemplateName.Location = new System.Drawing.Point(12, 65);
            this.lblTemplateName.Name = "lblTemplateName";
            this.lblTemplateName.Size = new System.Drawing.Size(328, 23);
            this.lblTemplateName.TabIndex = 18;
            this.lblTemplateName.Text = "Template : To Go Here";
            // 
            // clbChassis
            // 
            this.clbChassis.FormattingEnabled = true;
            this.clbChassis.Location = new System.Drawing.Point(13, 95);
            this.clbChassis.Name = "clbChassis";
            this.clbChassis.Size = new System.Drawing.Size(349, 334);
            this.clbChassis.TabIndex = 19;
            // 
            // FormSelectChassises
            // 
            this.AcceptButton = this.bnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new System.Drawing.Size(374, 473);
            this.ControlBox = false;
            this.Controls.Add(this.clbChassis);
            this.Controls.Add(this.lblTemplateName);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOk);
            this.Controls.Add(this._headerPanel);
            this.Name = "FormSelectChassises";
            this.Text = "Select Chassis";
            this.Load += new System.EventHandler(this.FormSelectChassises_Load);
            this._headerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.Panel _headerPanel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox;
        protected System.Windows.Forms.Label _subtitleLabel;
        private Infragistics.Win.Misc.UltraButton bnCancel;
        private Infragistics.Win.Misc.UltraButton bnOk;
        private Infragistics.Win.Misc.UltraLabel lblTemplateName;
        private System.Windows.Forms.CheckedListBox clbChassis;
    }
}
