namespace CALDARIO.LifeCheck
{
    partial class FormWebAccessConfiguration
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
            this.label1 = new System.Windows.Forms.Label();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOk = new Infragistics.Win.Misc.UltraButton();
            this.lvItems = new Infragistics.Win.UltraWinListView.UltraListView();
            this.lvChecks = new Infragistics.Win.UltraWinListView.UltraListView();
            this.lvExpansionFields = new Infragistics.Win.UltraWinListView.UltraListView();
            ((System.ComponentModel.ISupportInitialize)(this.lvItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvChecks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvExpansionFields)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(584, 46);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select from the Component Attributes below which will be made available via the " +
    "Web Access Functions to External programs";
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance1;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(515, 465);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 62;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOk
            // 
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnOk.Appearance = appearance2;
            this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOk.Location = new System.Drawing.Point(434, 465);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(75, 28);
            this.bnOk.TabIndex = 61;
            this.bnOk.Text = "&OK";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // lvItems
            // 
            this.lvItems.Location = new System.Drawing.Point(15, 72);
            this.lvItems.MainColumn.DataType = typeof(string);
            this.lvItems.MainColumn.Key = "Component Attribute";
            this.lvItems.Name = "lvItems";
            this.lvItems.Size = new System.Drawing.Size(173, 372);
            this.lvItems.TabIndex = 63;
            this.lvItems.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lvItems.ViewSettingsDetails.AllowColumnMoving = false;
            this.lvItems.ViewSettingsDetails.AllowColumnSizing = false;
            this.lvItems.ViewSettingsDetails.AllowColumnSorting = false;
            this.lvItems.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.lvItems.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lvItems.ViewSettingsDetails.FullRowSelect = true;
            // 
            // lvChecks
            // 
            this.lvChecks.Location = new System.Drawing.Point(212, 72);
            this.lvChecks.MainColumn.DataType = typeof(string);
            this.lvChecks.MainColumn.Key = "Checks";
            this.lvChecks.Name = "lvChecks";
            this.lvChecks.Size = new System.Drawing.Size(173, 372);
            this.lvChecks.TabIndex = 64;
            this.lvChecks.Text = "ultraListView1";
            this.lvChecks.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lvChecks.ViewSettingsDetails.AllowColumnMoving = false;
            this.lvChecks.ViewSettingsDetails.AllowColumnSizing = false;
            this.lvChecks.ViewSettingsDetails.AllowColumnSorting = false;
            this.lvChecks.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.lvChecks.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lvChecks.ViewSettingsDetails.FullRowSelect = true;
            // 
            // lvExpansionFields
            // 
            this.lvExpansionFields.Location = new System.Drawing.Point(408, 72);
            this.lvExpansionFields.MainColumn.DataType = typeof(string);
            this.lvExpansionFields.MainColumn.Key = "Expansion Fields";
            this.lvExpansionFields.Name = "lvExpansionFields";
            this.lvExpansionFields.Size = new System.Drawing.Size(173, 372);
            this.lvExpansionFields.TabIndex = 65;
            this.lvExpansionFields.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lvExpansionFields.ViewSettingsDetails.AllowColumnMoving = false;
            this.lvExpansionFields.ViewSettingsDetails.AllowColumnSizing = false;
            this.lvExpansionFields.ViewSettingsDetails.AllowColumnSorting = false;
            this.lvExpansionFields.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.lvExpansionFields.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lvExpansionFields.ViewSettingsDetails.FullRowSelect = true;
            // 
            // FormWebAccessConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 505);
            this.Controls.Add(this.lvExpansionFields);
            this.Controls.Add(this.lvChecks);
            this.Controls.Add(this.lvItems);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOk);
            this.Controls.Add(this.label1);
            this.Name = "FormWebAccessConfiguration";
            this.Text = "Web Access Configuration";
            this.Load += new System.EventHandler(this.FormWebAccessConfiguration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lvItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvChecks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvExpansionFields)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraButton bnCancel;
        private Infragistics.Win.Misc.UltraButton bnOk;
        private Infragistics.Win.UltraWinListView.UltraListView lvItems;
        private Infragistics.Win.UltraWinListView.UltraListView lvChecks;
        private Infragistics.Win.UltraWinListView.UltraListView lvExpansionFields;
    }
}
