namespace CALDARIO.LifeCheck
{
    partial class FormSelectParts
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOk = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.bnAddPart = new Infragistics.Win.Misc.UltraButton();
            this.bnPreviousPart = new Infragistics.Win.Misc.UltraButton();
            this.bnNextPart = new Infragistics.Win.Misc.UltraButton();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.tbPartNumber = new System.Windows.Forms.TextBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.bnDeletePart = new Infragistics.Win.Misc.UltraButton();
            this.ulvSelectedParts = new Infragistics.Win.UltraWinListView.UltraListView();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulvSelectedParts)).BeginInit();
            this.SuspendLayout();
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance1;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(537, 320);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 60;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOk
            // 
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnOk.Appearance = appearance2;
            this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOk.Location = new System.Drawing.Point(456, 320);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(75, 28);
            this.bnOk.TabIndex = 59;
            this.bnOk.Text = "&OK";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // ultraGroupBox1
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BorderColor = System.Drawing.Color.DarkGray;
            this.ultraGroupBox1.Appearance = appearance3;
            this.ultraGroupBox1.Controls.Add(this.bnAddPart);
            this.ultraGroupBox1.Controls.Add(this.bnNextPart);
            this.ultraGroupBox1.Controls.Add(this.tbDescription);
            this.ultraGroupBox1.Controls.Add(this.bnPreviousPart);
            this.ultraGroupBox1.Controls.Add(this.tbPartNumber);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox1.Location = new System.Drawing.Point(12, 12);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(600, 133);
            this.ultraGroupBox1.TabIndex = 63;
            this.ultraGroupBox1.Text = "Select Part";
            // 
            // bnAddPart
            // 
            appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddPart.Appearance = appearance4;
            this.bnAddPart.Location = new System.Drawing.Point(504, 40);
            this.bnAddPart.Name = "bnAddPart";
            this.bnAddPart.Size = new System.Drawing.Size(88, 28);
            this.bnAddPart.TabIndex = 67;
            this.bnAddPart.Text = "&Add";
            this.bnAddPart.Click += new System.EventHandler(this.bnAddPart_Click);
            // 
            // bnPreviousPart
            // 
            appearance5.Image = global::CALDARIO.LifeCheck.Properties.Resources.Left_24;
            this.bnPreviousPart.Appearance = appearance5;
            this.bnPreviousPart.ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(4));
            this.bnPreviousPart.Location = new System.Drawing.Point(342, 40);
            this.bnPreviousPart.Name = "bnPreviousPart";
            this.bnPreviousPart.Size = new System.Drawing.Size(75, 28);
            this.bnPreviousPart.TabIndex = 4;
            this.bnPreviousPart.Text = "Prev";
            this.bnPreviousPart.Click += new System.EventHandler(this.bnPreviousPart_Click);
            // 
            // bnNextPart
            // 
            appearance6.Image = global::CALDARIO.LifeCheck.Properties.Resources.Right_24;
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Right;
            this.bnNextPart.Appearance = appearance6;
            this.bnNextPart.Location = new System.Drawing.Point(423, 40);
            this.bnNextPart.Name = "bnNextPart";
            this.bnNextPart.Size = new System.Drawing.Size(75, 28);
            this.bnNextPart.TabIndex = 5;
            this.bnNextPart.Text = "Next";
            this.bnNextPart.Click += new System.EventHandler(this.bnNextPart_Click);
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(19, 90);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(317, 20);
            this.tbDescription.TabIndex = 3;
            // 
            // tbPartNumber
            // 
            this.tbPartNumber.Location = new System.Drawing.Point(19, 44);
            this.tbPartNumber.Name = "tbPartNumber";
            this.tbPartNumber.Size = new System.Drawing.Size(317, 20);
            this.tbPartNumber.TabIndex = 1;
            this.tbPartNumber.Leave += new System.EventHandler(this.tbPartNumber_Leave);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(19, 70);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Description";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(19, 24);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(68, 14);
            this.ultraLabel2.TabIndex = 0;
            this.ultraLabel2.Text = "Part Number";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(12, 156);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel1.TabIndex = 65;
            this.ultraLabel1.Text = "Selected Parts";
            // 
            // bnDeletePart
            // 
            appearance7.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeletePart.Appearance = appearance7;
            this.bnDeletePart.Enabled = false;
            this.bnDeletePart.Location = new System.Drawing.Point(524, 174);
            this.bnDeletePart.Name = "bnDeletePart";
            this.bnDeletePart.Size = new System.Drawing.Size(88, 28);
            this.bnDeletePart.TabIndex = 68;
            this.bnDeletePart.Text = "&Delete";
            this.bnDeletePart.Click += new System.EventHandler(this.bnDeletePart_Click);
            // 
            // ulvSelectedParts
            // 
            this.ulvSelectedParts.ItemSettings.DefaultImage = global::CALDARIO.LifeCheck.Properties.Resources.part_16;
            this.ulvSelectedParts.Location = new System.Drawing.Point(12, 174);
            this.ulvSelectedParts.Name = "ulvSelectedParts";
            this.ulvSelectedParts.Size = new System.Drawing.Size(506, 136);
            this.ulvSelectedParts.TabIndex = 69;
            this.ulvSelectedParts.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ulvSelectedParts.ViewSettingsList.MultiColumn = false;
            this.ulvSelectedParts.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ulvSelectedParts_ItemSelectionChanged);
            // 
            // FormSelectParts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 360);
            this.Controls.Add(this.ulvSelectedParts);
            this.Controls.Add(this.bnDeletePart);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormSelectParts";
            this.Text = "Select Parts";
            this.Load += new System.EventHandler(this.FormSelectParts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulvSelectedParts)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraButton bnCancel;
        private Infragistics.Win.Misc.UltraButton bnOk;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraButton bnPreviousPart;
        private Infragistics.Win.Misc.UltraButton bnNextPart;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.TextBox tbPartNumber;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraButton bnAddPart;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton bnDeletePart;
        private Infragistics.Win.UltraWinListView.UltraListView ulvSelectedParts;
    }
}
