#pragma warning disable 1591

namespace CALDARIO.LifeCheck
{
    partial class FormRelocateSundries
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.label1 = new System.Windows.Forms.Label();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOk = new Infragistics.Win.Misc.UltraButton();
            this.optsetMove = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.nupCount = new System.Windows.Forms.NumericUpDown();
            this.cbMerge = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.optsetMove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupCount)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(376, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please choose whether to move all of these Sundry Components or a count...";
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance1;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(305, 120);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 58;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOk
            // 
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnOk.Appearance = appearance2;
            this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOk.Location = new System.Drawing.Point(224, 120);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(75, 28);
            this.bnOk.TabIndex = 57;
            this.bnOk.Text = "&OK";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // optsetMove
            // 
            this.optsetMove.BackColor = System.Drawing.Color.Transparent;
            this.optsetMove.BackColorInternal = System.Drawing.Color.Transparent;
            this.optsetMove.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optsetMove.CheckedIndex = 0;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "All";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Count";
            this.optsetMove.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.optsetMove.ItemSpacingHorizontal = 20;
            this.optsetMove.Location = new System.Drawing.Point(16, 43);
            this.optsetMove.Name = "optsetMove";
            this.optsetMove.Size = new System.Drawing.Size(128, 22);
            this.optsetMove.TabIndex = 59;
            this.optsetMove.Text = "All";
            this.optsetMove.ValueChanged += new System.EventHandler(this.optsetMove_ValueChanged);
            // 
            // nupCount
            // 
            this.nupCount.Enabled = false;
            this.nupCount.Location = new System.Drawing.Point(150, 41);
            this.nupCount.Name = "nupCount";
            this.nupCount.Size = new System.Drawing.Size(54, 20);
            this.nupCount.TabIndex = 60;
            // 
            // cbMerge
            // 
            this.cbMerge.AutoSize = true;
            this.cbMerge.BackColor = System.Drawing.Color.Transparent;
            this.cbMerge.Checked = true;
            this.cbMerge.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMerge.Location = new System.Drawing.Point(16, 80);
            this.cbMerge.Name = "cbMerge";
            this.cbMerge.Size = new System.Drawing.Size(336, 17);
            this.cbMerge.TabIndex = 61;
            this.cbMerge.Text = "Merge with any matching Sundry Component in the target location";
            this.cbMerge.UseVisualStyleBackColor = false;
            // 
            // FormRelocateSundries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 160);
            this.Controls.Add(this.cbMerge);
            this.Controls.Add(this.nupCount);
            this.Controls.Add(this.optsetMove);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOk);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormRelocateSundries";
            this.Text = "Relocate Sundry Components";
            this.Load += new System.EventHandler(this.FormRelocateSundries_Load);
            ((System.ComponentModel.ISupportInitialize)(this.optsetMove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraButton bnCancel;
        private Infragistics.Win.Misc.UltraButton bnOk;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optsetMove;
        private System.Windows.Forms.NumericUpDown nupCount;
        private System.Windows.Forms.CheckBox cbMerge;
    }
}
#pragma warning restore 1591
