namespace CALDARIO.LifeCheck
{
    partial class FormAddPart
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddPart));
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.tbPartNumber = new System.Windows.Forms.TextBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.cbIncludeUiil = new System.Windows.Forms.CheckBox();
            this.cbSingleUse = new System.Windows.Forms.CheckBox();
            this.dtpExpiryDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cbPartExpires = new System.Windows.Forms.CheckBox();
            this.cbLifedPart = new System.Windows.Forms.CheckBox();
            this.comboPartType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.cbDirectional = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtpExpiryDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPartType)).BeginInit();
            this.SuspendLayout();
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance1;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(216, 288);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 47;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.bnOK.Appearance = appearance2;
            this.bnOK.Enabled = false;
            this.bnOK.Location = new System.Drawing.Point(120, 288);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(90, 28);
            this.bnOK.TabIndex = 46;
            this.bnOK.Text = "&OK";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // tbPartNumber
            // 
            this.tbPartNumber.Location = new System.Drawing.Point(12, 31);
            this.tbPartNumber.Name = "tbPartNumber";
            this.tbPartNumber.Size = new System.Drawing.Size(279, 20);
            this.tbPartNumber.TabIndex = 49;
            this.tbPartNumber.TextChanged += new System.EventHandler(this.tbPartNumber_TextChanged);
            // 
            // ultraLabel2
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance6;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(12, 12);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(68, 14);
            this.ultraLabel2.TabIndex = 48;
            this.ultraLabel2.Text = "Part Number";
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(12, 81);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(279, 20);
            this.tbDescription.TabIndex = 51;
            this.tbDescription.TextChanged += new System.EventHandler(this.tbDescription_TextChanged);
            // 
            // ultraLabel3
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance7;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(12, 61);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel3.TabIndex = 50;
            this.ultraLabel3.Text = Constants.DescriptionColumn;
            // 
            // cbIncludeUiil
            // 
            this.cbIncludeUiil.AutoSize = true;
            this.cbIncludeUiil.BackColor = System.Drawing.Color.Transparent;
            this.cbIncludeUiil.Location = new System.Drawing.Point(12, 251);
            this.cbIncludeUiil.Name = "cbIncludeUiil";
            this.cbIncludeUiil.Size = new System.Drawing.Size(95, 17);
            this.cbIncludeUiil.TabIndex = 60;
            this.cbIncludeUiil.Text = "Include in UIIL";
            this.cbIncludeUiil.UseVisualStyleBackColor = false;
            // 
            // cbSingleUse
            // 
            this.cbSingleUse.AutoSize = true;
            this.cbSingleUse.BackColor = System.Drawing.Color.Transparent;
            this.cbSingleUse.Enabled = false;
            this.cbSingleUse.Location = new System.Drawing.Point(12, 228);
            this.cbSingleUse.Name = "cbSingleUse";
            this.cbSingleUse.Size = new System.Drawing.Size(77, 17);
            this.cbSingleUse.TabIndex = 55;
            this.cbSingleUse.Text = "Single-Use";
            this.cbSingleUse.UseVisualStyleBackColor = false;
            // 
            // dtpExpiryDate
            // 
            this.dtpExpiryDate.DateButtons.Add(dateButton1);
            this.dtpExpiryDate.Enabled = false;
            this.dtpExpiryDate.Format = "ddd MM/d/yyyy";
            this.dtpExpiryDate.Location = new System.Drawing.Point(-210, 253);
            this.dtpExpiryDate.Name = "dtpExpiryDate";
            this.dtpExpiryDate.NonAutoSizeHeight = 21;
            this.dtpExpiryDate.Size = new System.Drawing.Size(132, 21);
            this.dtpExpiryDate.TabIndex = 57;
            this.dtpExpiryDate.Value = new System.DateTime(2017, 8, 3, 0, 0, 0, 0);
            // 
            // cbPartExpires
            // 
            this.cbPartExpires.AutoSize = true;
            this.cbPartExpires.BackColor = System.Drawing.Color.Transparent;
            this.cbPartExpires.Enabled = false;
            this.cbPartExpires.Location = new System.Drawing.Point(12, 182);
            this.cbPartExpires.Name = "cbPartExpires";
            this.cbPartExpires.Size = new System.Drawing.Size(122, 17);
            this.cbPartExpires.TabIndex = 56;
            this.cbPartExpires.Text = "Part has Expiry Date";
            this.cbPartExpires.UseVisualStyleBackColor = false;
            // 
            // cbLifedPart
            // 
            this.cbLifedPart.AutoSize = true;
            this.cbLifedPart.BackColor = System.Drawing.Color.Transparent;
            this.cbLifedPart.Checked = true;
            this.cbLifedPart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLifedPart.Location = new System.Drawing.Point(12, 159);
            this.cbLifedPart.Name = "cbLifedPart";
            this.cbLifedPart.Size = new System.Drawing.Size(91, 17);
            this.cbLifedPart.TabIndex = 52;
            this.cbLifedPart.Text = "Is a Lifed Part";
            this.cbLifedPart.UseVisualStyleBackColor = false;
            // 
            // comboPartType
            // 
            this.comboPartType.DisplayMember = "Name";
            this.comboPartType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = 7;
            valueListItem1.DisplayText = "Section";
            valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Assembly";
            valueListItem3.DataValue = 0;
            valueListItem3.DisplayText = "Standard Part";
            valueListItem4.DataValue = 2;
            valueListItem4.DisplayText = "Sundry";
            this.comboPartType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.comboPartType.Location = new System.Drawing.Point(12, 126);
            this.comboPartType.Name = "comboPartType";
            this.comboPartType.Size = new System.Drawing.Size(182, 21);
            this.comboPartType.TabIndex = 62;
            this.comboPartType.ValueMember = "ID";
            this.comboPartType.SelectionChanged += new System.EventHandler(this.comboPartType_SelectionChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(12, 110);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(31, 13);
            this.label12.TabIndex = 61;
            this.label12.Text = "Type";
            // 
            // cbDirectional
            // 
            this.cbDirectional.AutoSize = true;
            this.cbDirectional.BackColor = System.Drawing.Color.Transparent;
            this.cbDirectional.Location = new System.Drawing.Point(12, 205);
            this.cbDirectional.Name = "cbDirectional";
            this.cbDirectional.Size = new System.Drawing.Size(108, 17);
            this.cbDirectional.TabIndex = 66;
            this.cbDirectional.Text = "Part is Directional";
            this.cbDirectional.UseVisualStyleBackColor = false;
            // 
            // FormAddPart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(303, 328);
            this.ControlBox = false;
            this.Controls.Add(this.cbDirectional);
            this.Controls.Add(this.comboPartType);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cbIncludeUiil);
            this.Controls.Add(this.cbSingleUse);
            this.Controls.Add(this.dtpExpiryDate);
            this.Controls.Add(this.cbPartExpires);
            this.Controls.Add(this.cbLifedPart);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.tbPartNumber);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormAddPart";
            this.Text = "New Part";
            this.Load += new System.EventHandler(this.FormAddPart_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtpExpiryDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPartType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton bnCancel;
        private Infragistics.Win.Misc.UltraButton bnOK;
        private System.Windows.Forms.TextBox tbPartNumber;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.TextBox tbDescription;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private System.Windows.Forms.CheckBox cbIncludeUiil;
        private System.Windows.Forms.CheckBox cbSingleUse;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo dtpExpiryDate;
        private System.Windows.Forms.CheckBox cbPartExpires;
        private System.Windows.Forms.CheckBox cbLifedPart;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboPartType;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox cbDirectional;
    }
}
