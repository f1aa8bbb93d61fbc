#pragma warning disable 1591

namespace CALDARIO.LifeCheck
{
    partial class FormReportLoad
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

        private Infragistics.Win.Misc.UltraButton bnCancel;
        private Infragistics.Win.Misc.UltraButton bnOK;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinListView.UltraListView lvReports;
        private Infragistics.Win.Misc.UltraButton bnDelete;
        private System.Windows.Forms.RadioButton rbShowSharedReports;
        private System.Windows.Forms.RadioButton rbShowUserReports;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReportLoad));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ulvsc1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Description");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lvReports = new Infragistics.Win.UltraWinListView.UltraListView();
            this.bnDelete = new Infragistics.Win.Misc.UltraButton();
            this.rbShowSharedReports = new System.Windows.Forms.RadioButton();
            this.rbShowUserReports = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.lvReports)).BeginInit();
            this.SuspendLayout();
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance1;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(550, 382);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 7;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.bnOK.Appearance = appearance2;
            this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOK.Enabled = false;
            this.bnOK.Location = new System.Drawing.Point(454, 382);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(90, 28);
            this.bnOK.TabIndex = 6;
            this.bnOK.Text = "&OK";
            // 
            // ultraLabel1
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 50);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(44, 14);
            this.ultraLabel1.TabIndex = 54;
            this.ultraLabel1.Text = "Reports";
            // 
            // lvReports
            // 
            this.lvReports.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvReports.ItemSettings.DefaultImage = global::CALDARIO.LifeCheck.Properties.Resources.Report_Design;
            this.lvReports.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvReports.Location = new System.Drawing.Point(12, 70);
            this.lvReports.MainColumn.Text = "Name";
            this.lvReports.MainColumn.Width = 100;
            this.lvReports.Name = "lvReports";
            this.lvReports.ShowGroups = false;
            this.lvReports.Size = new System.Drawing.Size(516, 306);
            ulvsc1.Key = "Description";
            this.lvReports.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ulvsc1});
            this.lvReports.TabIndex = 55;
            this.lvReports.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lvReports.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.lvReports.ViewSettingsDetails.ColumnAutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItemsAndHeader;
            this.lvReports.ViewSettingsDetails.FullRowSelect = true;
            this.lvReports.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.lvReports_ItemSelectionChanged);
            // 
            // bnDelete
            // 
            this.bnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDelete.Appearance = appearance4;
            this.bnDelete.Enabled = false;
            this.bnDelete.Location = new System.Drawing.Point(535, 70);
            this.bnDelete.Name = "bnDelete";
            this.bnDelete.Size = new System.Drawing.Size(90, 28);
            this.bnDelete.TabIndex = 56;
            this.bnDelete.Text = "&Delete";
            this.bnDelete.Click += new System.EventHandler(this.bnDelete_Click);
            // 
            // rbShowSharedReports
            // 
            this.rbShowSharedReports.AutoSize = true;
            this.rbShowSharedReports.BackColor = System.Drawing.Color.Transparent;
            this.rbShowSharedReports.Checked = true;
            this.rbShowSharedReports.Location = new System.Drawing.Point(55, 22);
            this.rbShowSharedReports.Name = "rbShowSharedReports";
            this.rbShowSharedReports.Size = new System.Drawing.Size(136, 17);
            this.rbShowSharedReports.TabIndex = 57;
            this.rbShowSharedReports.TabStop = true;
            this.rbShowSharedReports.Text = "Display Shared Reports";
            this.rbShowSharedReports.UseVisualStyleBackColor = false;
            this.rbShowSharedReports.CheckedChanged += new System.EventHandler(this.rbShowSharedReports_CheckedChanged);
            // 
            // rbShowUserReports
            // 
            this.rbShowUserReports.AutoSize = true;
            this.rbShowUserReports.BackColor = System.Drawing.Color.Transparent;
            this.rbShowUserReports.Location = new System.Drawing.Point(266, 22);
            this.rbShowUserReports.Name = "rbShowUserReports";
            this.rbShowUserReports.Size = new System.Drawing.Size(124, 17);
            this.rbShowUserReports.TabIndex = 58;
            this.rbShowUserReports.TabStop = true;
            this.rbShowUserReports.Text = "Display User Reports";
            this.rbShowUserReports.UseVisualStyleBackColor = false;
            this.rbShowUserReports.CheckedChanged += new System.EventHandler(this.rbShowUserReports_CheckedChanged);
            // 
            // FormReportLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 422);
            this.Controls.Add(this.rbShowUserReports);
            this.Controls.Add(this.rbShowSharedReports);
            this.Controls.Add(this.bnDelete);
            this.Controls.Add(this.lvReports);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOK);
            this.MinimumSize = new System.Drawing.Size(400, 350);
            this.Name = "FormReportLoad";
            this.Text = "Load Report";
            this.Load += new System.EventHandler(this.FormReportLoad_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lvReports)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
#pragma warning restore 1591
