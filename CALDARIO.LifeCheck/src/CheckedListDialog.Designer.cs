namespace CALDARIO.LifeCheck
{
    partial class CheckedListDialog<T>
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
            this.clbItems = new System.Windows.Forms.CheckedListBox();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.lblHeading = new System.Windows.Forms.Label();
            this.bnSelectAll = new Infragistics.Win.Misc.UltraButton();
            this.bnDeselectAll = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // clbItems
            // 
            this.clbItems.CheckOnClick = true;
            this.clbItems.FormattingEnabled = true;
            this.clbItems.Location = new System.Drawing.Point(15, 48);
            this.clbItems.Name = "clbItems";
            this.clbItems.Size = new System.Drawing.Size(246, 229);
            this.clbItems.TabIndex = 29;
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Save_16;
            this.bnOK.Appearance = appearance1;
            this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOK.Location = new System.Drawing.Point(275, 249);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(98, 28);
            this.bnOK.TabIndex = 27;
            this.bnOK.Text = "&OK";
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance2;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(275, 215);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(98, 28);
            this.bnCancel.TabIndex = 28;
            this.bnCancel.Text = "&Cancel";
            // 
            // lblHeading
            // 
            this.lblHeading.BackColor = System.Drawing.Color.Transparent;
            this.lblHeading.Location = new System.Drawing.Point(12, 19);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(241, 16);
            this.lblHeading.TabIndex = 30;
            this.lblHeading.Text = "Select Checks which may be Reset by this User";
            // 
            // bnSelectAll
            // 
            this.bnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnSelectAll.Location = new System.Drawing.Point(267, 107);
            this.bnSelectAll.Name = "bnSelectAll";
            this.bnSelectAll.Size = new System.Drawing.Size(98, 28);
            this.bnSelectAll.TabIndex = 50;
            this.bnSelectAll.Text = "Select All";
            this.bnSelectAll.Click += new System.EventHandler(this.bnSelectAll_Click);
            // 
            // bnDeselectAll
            // 
            this.bnDeselectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnDeselectAll.Location = new System.Drawing.Point(267, 141);
            this.bnDeselectAll.Name = "bnDeselectAll";
            this.bnDeselectAll.Size = new System.Drawing.Size(98, 28);
            this.bnDeselectAll.TabIndex = 49;
            this.bnDeselectAll.Text = "De-Select All";
            this.bnDeselectAll.Click += new System.EventHandler(this.bnDeselectAll_Click);
            // 
            // CheckedListDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 291);
            this.Controls.Add(this.bnSelectAll);
            this.Controls.Add(this.bnDeselectAll);
            this.Controls.Add(this.lblHeading);
            this.Controls.Add(this.clbItems);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.bnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckedListDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Select Items";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckedListBox clbItems;
        private Infragistics.Win.Misc.UltraButton bnOK;
        private Infragistics.Win.Misc.UltraButton bnCancel;
        private System.Windows.Forms.Label lblHeading;
        private Infragistics.Win.Misc.UltraButton bnSelectAll;
        private Infragistics.Win.Misc.UltraButton bnDeselectAll;
    }
}
