namespace CALDARIO.LifeCheck
{
    partial class FormDownloadUpgrade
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
            Infragistics.Win.Appearance ultraLabel1AppearanceVar = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance lblAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraLabel3AppearanceVar = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance lblCurrentVersionAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance lblNewVersionAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraLabel5AppearanceVar = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDownloadUpgrade));
            this.pbDownload = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCurrentVersion = new Infragistics.Win.Misc.UltraLabel();
            this.lblNewVersion = new Infragistics.Win.Misc.UltraLabel();
            this.fllReleaseNotes = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.fteSummary = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this._headerPanel = new System.Windows.Forms.Panel();
            this.ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._subtitleLabel = new System.Windows.Forms.Label();
            this._headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbDownload
            // 
            this.pbDownload.Location = new System.Drawing.Point(21, 387);
            this.pbDownload.Name = "pbDownload";
            this.pbDownload.Size = new System.Drawing.Size(525, 23);
            this.pbDownload.TabIndex = 0;
            this.pbDownload.Text = "Downloading Update [Formatted]";
            this.pbDownload.TextVisible = false;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // bnCancel
            // 
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance1;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(456, 416);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(90, 28);
            this.bnCancel.TabIndex = 7;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOK
            // 
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.Check_16;
            this.bnOK.Appearance = appearance2;
            this.bnOK.Location = new System.Drawing.Point(360, 416);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(90, 28);
            this.bnOK.TabIndex = 6;
            this.bnOK.Text = "&Download";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // ultraLabel1
            // 
            ultraLabel1AppearanceVar.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = ultraLabel1AppearanceVar;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.ultraLabel1.Location = new System.Drawing.Point(21, 71);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(513, 16);
            this.ultraLabel1.TabIndex = 8;
            this.ultraLabel1.Text = "An update is available for LifeCheck.  To download the update please click \'Downl" +
    "oad\' below.";
            // 
            // lbl
            // 
            lblAppearance.BackColor = System.Drawing.Color.Transparent;
            this.lbl.Appearance = lblAppearance;
            this.lbl.AutoSize = true;
            this.lbl.Location = new System.Drawing.Point(21, 105);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(90, 14);
            this.lbl.TabIndex = 9;
            this.lbl.Text = "Current Version : ";
            // 
            // ultraLabel3
            // 
            ultraLabel3AppearanceVar.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = ultraLabel3AppearanceVar;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(21, 140);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(74, 14);
            this.ultraLabel3.TabIndex = 10;
            this.ultraLabel3.Text = "New Version :";
            // 
            // lblCurrentVersion
            // 
            lblCurrentVersionAppearance.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentVersion.Appearance = lblCurrentVersionAppearance;
            this.lblCurrentVersion.AutoSize = true;
            this.lblCurrentVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentVersion.Location = new System.Drawing.Point(129, 105);
            this.lblCurrentVersion.Name = "lblCurrentVersion";
            this.lblCurrentVersion.Size = new System.Drawing.Size(96, 14);
            this.lblCurrentVersion.TabIndex = 11;
            this.lblCurrentVersion.Text = "<current version>";
            // 
            // lblNewVersion
            // 
            lblNewVersionAppearance.BackColor = System.Drawing.Color.Transparent;
            this.lblNewVersion.Appearance = lblNewVersionAppearance;
            this.lblNewVersion.AutoSize = true;
            this.lblNewVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNewVersion.Location = new System.Drawing.Point(129, 140);
            this.lblNewVersion.Name = "lblNewVersion";
            this.lblNewVersion.Size = new System.Drawing.Size(80, 14);
            this.lblNewVersion.TabIndex = 12;
            this.lblNewVersion.Text = "<new version>";
            // 
            // fllReleaseNotes
            // 
            this.fllReleaseNotes.AutoSize = true;
            this.fllReleaseNotes.Location = new System.Drawing.Point(21, 175);
            this.fllReleaseNotes.Name = "fllReleaseNotes";
            this.fllReleaseNotes.Size = new System.Drawing.Size(268, 14);
            this.fllReleaseNotes.TabIndex = 13;
            this.fllReleaseNotes.TabStop = true;
            this.fllReleaseNotes.Value = "To view the release notes for this upgrade click <a href=\"LINKGOESHERE\">HERE</a>";
            // 
            // ultraLabel5
            // 
            ultraLabel5AppearanceVar.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Appearance = ultraLabel5AppearanceVar;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(21, 209);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(53, 14);
            this.ultraLabel5.TabIndex = 14;
            this.ultraLabel5.Text = "Summary";
            // 
            // fteSummary
            // 
            appearance3.FontData.BoldAsString = "False";
            appearance3.FontData.ItalicAsString = "False";
            appearance3.FontData.Name = "Microsoft Sans Serif";
            appearance3.FontData.SizeInPoints = 8.25F;
            appearance3.FontData.StrikeoutAsString = "False";
            appearance3.FontData.UnderlineAsString = "False";
            this.fteSummary.Appearance = appearance3;
            this.fteSummary.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.fteSummary.Location = new System.Drawing.Point(21, 230);
            this.fteSummary.Name = "fteSummary";
            this.fteSummary.Size = new System.Drawing.Size(525, 146);
            this.fteSummary.TabIndex = 15;
            this.fteSummary.Value = resources.GetString("fteSummary.Value");
            // 
            // _headerPanel
            // 
            this._headerPanel.BackColor = System.Drawing.Color.White;
            this._headerPanel.Controls.Add(this.ultraPictureBox);
            this._headerPanel.Controls.Add(this._subtitleLabel);
            this._headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._headerPanel.Location = new System.Drawing.Point(0, 0);
            this._headerPanel.Name = "_headerPanel";
            this._headerPanel.Size = new System.Drawing.Size(558, 58);
            this._headerPanel.TabIndex = 16;
            // 
            // ultraPictureBox
            // 
            this.ultraPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox.BorderShadowDepth = 0;
            this.ultraPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPictureBox.Image = ((object)(resources.GetObject("ultraPictureBox.Image")));
            this.ultraPictureBox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ultraPictureBox.Location = new System.Drawing.Point(495, 7);
            this.ultraPictureBox.Name = "ultraPictureBox";
            this.ultraPictureBox.Size = new System.Drawing.Size(48, 48);
            this.ultraPictureBox.TabIndex = 1;
            this.ultraPictureBox.UseAppStyling = false;
            // 
            // _subtitleLabel
            // 
            this._subtitleLabel.BackColor = System.Drawing.Color.White;
            this._subtitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._subtitleLabel.ForeColor = System.Drawing.Color.Gray;
            this._subtitleLabel.Location = new System.Drawing.Point(12, 18);
            this._subtitleLabel.Name = "_subtitleLabel";
            this._subtitleLabel.Size = new System.Drawing.Size(476, 26);
            this._subtitleLabel.TabIndex = 0;
            this._subtitleLabel.Text = "LifeCheck Update Available";
            // 
            // FormDownloadUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 454);
            this.Controls.Add(this._headerPanel);
            this.Controls.Add(this.fteSummary);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.fllReleaseNotes);
            this.Controls.Add(this.lblNewVersion);
            this.Controls.Add(this.lblCurrentVersion);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.lbl);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.pbDownload);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormDownloadUpgrade";
            this.Text = "Download Product Upgrade";
            this.Load += new System.EventHandler(this.FormDownloadUpgrade_Load);
            this._headerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
