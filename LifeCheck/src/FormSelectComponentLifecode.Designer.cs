namespace CALDARIO.LifeCheck
{
	partial class FormSelectComponentLifecode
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
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			this.bnCancel = new Infragistics.Win.Misc.UltraButton();
			this.bnOk = new Infragistics.Win.Misc.UltraButton();
			this.tbDescription = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.tbPartNumber = new System.Windows.Forms.TextBox();
			this.lblPart = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ulvComponents = new Infragistics.Win.UltraWinListView.UltraListView();
			((System.ComponentModel.ISupportInitialize)(this.ulvComponents)).BeginInit();
			this.SuspendLayout();
			// 
			// bnCancel
			// 
			this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
			this.bnCancel.Appearance = appearance4;
			this.bnCancel.CausesValidation = false;
			this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bnCancel.Location = new System.Drawing.Point(229, 374);
			this.bnCancel.Name = "bnCancel";
			this.bnCancel.Size = new System.Drawing.Size(75, 28);
			this.bnCancel.TabIndex = 66;
			this.bnCancel.Text = "&Cancel";
			// 
			// bnOk
			// 
			this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			appearance5.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
			this.bnOk.Appearance = appearance5;
			this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bnOk.Enabled = false;
			this.bnOk.Location = new System.Drawing.Point(148, 374);
			this.bnOk.Name = "bnOk";
			this.bnOk.Size = new System.Drawing.Size(75, 28);
			this.bnOk.TabIndex = 65;
			this.bnOk.Text = "&OK";
			// 
			// tbDescription
			// 
			this.tbDescription.Location = new System.Drawing.Point(93, 43);
			this.tbDescription.Name = "tbDescription";
			this.tbDescription.Size = new System.Drawing.Size(211, 20);
			this.tbDescription.TabIndex = 70;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Location = new System.Drawing.Point(12, 46);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(69, 13);
			this.label9.TabIndex = 69;
			this.label9.Text = "Description : ";
			// 
			// tbPartNumber
			// 
			this.tbPartNumber.Location = new System.Drawing.Point(93, 17);
			this.tbPartNumber.Name = "tbPartNumber";
			this.tbPartNumber.Size = new System.Drawing.Size(211, 20);
			this.tbPartNumber.TabIndex = 68;
			// 
			// lblPart
			// 
			this.lblPart.AutoSize = true;
			this.lblPart.BackColor = System.Drawing.Color.Transparent;
			this.lblPart.Location = new System.Drawing.Point(12, 20);
			this.lblPart.Name = "lblPart";
			this.lblPart.Size = new System.Drawing.Size(75, 13);
			this.lblPart.TabIndex = 67;
			this.lblPart.Text = "Part Number : ";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(18, 83);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 13);
			this.label1.TabIndex = 72;
			this.label1.Text = "Available Components";
			// 
			// ulvComponents
			// 
			this.ulvComponents.ItemSettings.DefaultImage = global::CALDARIO.LifeCheck.Properties.Resources.part_16;
			this.ulvComponents.Location = new System.Drawing.Point(15, 99);
			this.ulvComponents.Name = "ulvComponents";
			this.ulvComponents.Size = new System.Drawing.Size(289, 260);
			this.ulvComponents.TabIndex = 71;
			this.ulvComponents.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
			this.ulvComponents.ViewSettingsList.MultiColumn = false;
			this.ulvComponents.ItemDoubleClick += new Infragistics.Win.UltraWinListView.ItemDoubleClickEventHandler(this.ulvComponents_ItemDoubleClick);
			this.ulvComponents.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ulvComponents_ItemSelectionChanged);
			// 
			// FormSelectComponentLifecode
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(316, 414);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ulvComponents);
			this.Controls.Add(this.tbDescription);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.tbPartNumber);
			this.Controls.Add(this.lblPart);
			this.Controls.Add(this.bnCancel);
			this.Controls.Add(this.bnOk);
			this.Name = "FormSelectComponentLifecode";
			this.Text = "Select Component";
			this.Load += new System.EventHandler(this.FormSelectComponentLifecode_Load);
			((System.ComponentModel.ISupportInitialize)(this.ulvComponents)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Infragistics.Win.Misc.UltraButton bnCancel;
		private Infragistics.Win.Misc.UltraButton bnOk;
		private System.Windows.Forms.TextBox tbDescription;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox tbPartNumber;
		private System.Windows.Forms.Label lblPart;
		private System.Windows.Forms.Label label1;
		private Infragistics.Win.UltraWinListView.UltraListView ulvComponents;
	}
}
