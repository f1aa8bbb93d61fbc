namespace CALDARIO.LifeCheck
{
    partial class FormFindPurchaseOrder
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private System.Windows.Forms.TextBox tbSearchString;
        private Infragistics.Win.Misc.UltraButton bnFind;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.RadioButton rdFindByRequestNumber;
        private System.Windows.Forms.RadioButton rdFindByPO;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.tbSearchString = new System.Windows.Forms.TextBox();
            this.bnFind = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.rdFindByRequestNumber = new System.Windows.Forms.RadioButton();
            this.rdFindByPO = new System.Windows.Forms.RadioButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbSearchString
            // 
            this.tbSearchString.Location = new System.Drawing.Point(12, 105);
            this.tbSearchString.Name = "tbSearchString";
            this.tbSearchString.Size = new System.Drawing.Size(411, 20);
            this.tbSearchString.TabIndex = 0;
            this.tbSearchString.TextChanged += new System.EventHandler(this.tbSearchString_TextChanged);
            // 
            // bnFind
            // 
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Search_16;
            this.bnFind.Appearance = appearance1;
            this.bnFind.Location = new System.Drawing.Point(333, 131);
            this.bnFind.Name = "bnFind";
            this.bnFind.Size = new System.Drawing.Size(90, 28);
            this.bnFind.TabIndex = 1;
            this.bnFind.Text = "&Find";
            this.bnFind.Click += new System.EventHandler(this.bnFind_Click);
            // 
            // ultraGroupBox1
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox1.Appearance = appearance2;
            this.ultraGroupBox1.Controls.Add(this.rdFindByRequestNumber);
            this.ultraGroupBox1.Controls.Add(this.rdFindByPO);
            this.ultraGroupBox1.Location = new System.Drawing.Point(12, 12);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(411, 55);
            this.ultraGroupBox1.TabIndex = 5;
            this.ultraGroupBox1.Text = "Find By...";
            // 
            // rdFindByRequestNumber
            // 
            this.rdFindByRequestNumber.AutoSize = true;
            this.rdFindByRequestNumber.BackColor = System.Drawing.Color.Transparent;
            this.rdFindByRequestNumber.Location = new System.Drawing.Point(140, 25);
            this.rdFindByRequestNumber.Name = "rdFindByRequestNumber";
            this.rdFindByRequestNumber.Size = new System.Drawing.Size(105, 17);
            this.rdFindByRequestNumber.TabIndex = 7;
            this.rdFindByRequestNumber.Text = "Request Number";
            this.rdFindByRequestNumber.UseVisualStyleBackColor = false;
            // 
            // rdFindByPO
            // 
            this.rdFindByPO.AutoSize = true;
            this.rdFindByPO.BackColor = System.Drawing.Color.Transparent;
            this.rdFindByPO.Checked = true;
            this.rdFindByPO.Location = new System.Drawing.Point(17, 25);
            this.rdFindByPO.Name = "rdFindByPO";
            this.rdFindByPO.Size = new System.Drawing.Size(86, 17);
            this.rdFindByPO.TabIndex = 5;
            this.rdFindByPO.TabStop = true;
            this.rdFindByPO.Text = "P.O. Number";
            this.rdFindByPO.UseVisualStyleBackColor = false;
            this.rdFindByPO.CheckedChanged += new System.EventHandler(this.rdFindByPO_CheckedChanged);
            // 
            // ultraLabel1
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 85);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(65, 14);
            this.ultraLabel1.TabIndex = 9;
            this.ultraLabel1.Text = "Search Text";
            // 
            // FormFindPurchaseOrder
            // 
            this.AcceptButton = this.bnFind;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(431, 171);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.bnFind);
            this.Controls.Add(this.tbSearchString);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormFindPurchaseOrder";
            this.Text = "Search for Purchase Order";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
