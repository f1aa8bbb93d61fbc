namespace CALDARIO.LifeCheck
{
    partial class FormAddNote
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddNote));
            this.lblItemName = new System.Windows.Forms.Label();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.cbAddToChildren = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboNoteCategorys = new System.Windows.Forms.ComboBox();
            this.rtbNote = new CALDARIO.LifeCheck.Forms.SpellCheckedRichTextBox();
            this.SuspendLayout();
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.BackColor = System.Drawing.Color.Transparent;
            this.lblItemName.Location = new System.Drawing.Point(9, 74);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(57, 13);
            this.lblItemName.TabIndex = 32;
            this.lblItemName.Text = "Note Text:";
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance1;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(401, 277);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 38;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.bnOK.Appearance = appearance2;
            this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOK.Location = new System.Drawing.Point(305, 277);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(90, 28);
            this.bnOK.TabIndex = 37;
            this.bnOK.Text = "&OK";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // cbAddToChildren
            // 
            this.cbAddToChildren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbAddToChildren.AutoSize = true;
            this.cbAddToChildren.Location = new System.Drawing.Point(13, 249);
            this.cbAddToChildren.Name = "cbAddToChildren";
            this.cbAddToChildren.Size = new System.Drawing.Size(222, 17);
            this.cbAddToChildren.TabIndex = 39;
            this.cbAddToChildren.Text = "Add to ALL children of this Assembly also.";
            this.cbAddToChildren.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 40;
            this.label1.Text = "Category : ";
            // 
            // comboNoteCategorys
            // 
            this.comboNoteCategorys.FormattingEnabled = true;
            this.comboNoteCategorys.Location = new System.Drawing.Point(95, 27);
            this.comboNoteCategorys.Name = "comboNoteCategorys";
            this.comboNoteCategorys.Size = new System.Drawing.Size(200, 21);
            this.comboNoteCategorys.TabIndex = 85;
            // 
            // rtbNote
            // 
            this.rtbNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbNote.Location = new System.Drawing.Point(15, 91);
            this.rtbNote.Name = "rtbNote";
            this.rtbNote.Size = new System.Drawing.Size(461, 143);
            this.rtbNote.TabIndex = 86;
            this.rtbNote.Text = "";
            this.rtbNote.TextChanged += new System.EventHandler(this.rtbNote_TextChanged);
            // 
            // FormAddNote
            // 
            this.AcceptButton = this.bnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.bnCancel;
            this.ClientSize = new System.Drawing.Size(488, 317);
            this.Controls.Add(this.rtbNote);
            this.Controls.Add(this.comboNoteCategorys);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbAddToChildren);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.lblItemName);
            this.Name = "FormAddNote";
            this.Text = "New Note";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAddNote_FormClosing);
            this.Load += new System.EventHandler(this.FormNewNote_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblItemName;
        private Infragistics.Win.Misc.UltraButton bnCancel;
        private Infragistics.Win.Misc.UltraButton bnOK;
        private System.Windows.Forms.CheckBox cbAddToChildren;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboNoteCategorys;
        private CALDARIO.LifeCheck.Forms.SpellCheckedRichTextBox rtbNote;
    }
}
