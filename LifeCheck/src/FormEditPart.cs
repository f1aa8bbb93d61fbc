/*
 * Shows a part's current number read-only beside a box for its replacement, whose text PartNumber
 * exposes. The Update button closes with OK and starts disabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
	public class FormEditPart  : ShadedForm
	{
		private IContainer components;
		private UltraButton bnCancel;
		private UltraButton bnOk;
		private TextBox tbPartNumber;
		private Label label1;
		private TextBox tbNewPartNumber;
		private Label label2;

		public string PartNumber
		{
			get { return tbNewPartNumber.Text; }
		}

		public FormEditPart(Part part)
		{
			InitializeComponent();

			tbPartNumber.Text = part.PartNumber;
			bnOk.Enabled = false;
		}

		private void tbNewPartNumber_TextChanged(object sender, EventArgs e)
		{
			// Any non-empty text enables Update, including spaces only.
			bnOk.Enabled = (tbNewPartNumber.Text != "");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance cancelAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance okAppearance = new Infragistics.Win.Appearance();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormEditPart));
			bnCancel = new UltraButton();
			bnOk = new UltraButton();
			tbPartNumber = new TextBox();
			label1 = new Label();
			tbNewPartNumber = new TextBox();
			label2 = new Label();
			SuspendLayout();
			// 
			// bnCancel
			// 
			bnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancelAppearance.Image = Properties.Resources.Cancel;
			bnCancel.Appearance = cancelAppearance;
			bnCancel.CausesValidation = false;
			bnCancel.DialogResult = DialogResult.Cancel;
			bnCancel.Location = new Point(479, 67);
			bnCancel.Name = "bnCancel";
			bnCancel.Size = new Size(75, 28);
			bnCancel.TabIndex = 24;
			bnCancel.Text = "&Cancel";
			// 
			// bnOk
			// 
			bnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			okAppearance.Image = resources.GetObject("appearance9.Image");
			bnOk.Appearance = okAppearance;
			bnOk.DialogResult = DialogResult.OK;
			bnOk.Location = new Point(383, 67);
			bnOk.Name = "bnOk";
			bnOk.Size = new Size(90, 28);
			bnOk.TabIndex = 23;
			bnOk.Text = "&Update";
			// 
			// tbPartNumber
			// 
			tbPartNumber.Location = new Point(108, 25);
			tbPartNumber.Name = "tbPartNumber";
			tbPartNumber.ReadOnly = true;
			tbPartNumber.Size = new Size(156, 20);
			tbPartNumber.TabIndex = 26;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.BackColor = Color.Transparent;
			label1.Location = new Point(11, 28);
			label1.Name = "label1";
			label1.Size = new Size(91, 13);
			label1.TabIndex = 25;
			label1.Text = "Old Part Number :";
			// 
			// tbNewPartNumber
			// 
			tbNewPartNumber.Location = new Point(398, 25);
			tbNewPartNumber.Name = "tbNewPartNumber";
			tbNewPartNumber.Size = new Size(156, 20);
			tbNewPartNumber.TabIndex = 28;
			tbNewPartNumber.TextChanged += new EventHandler(tbNewPartNumber_TextChanged);
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.BackColor = Color.Transparent;
			label2.Location = new Point(295, 28);
			label2.Name = "label2";
			label2.Size = new Size(97, 13);
			label2.TabIndex = 27;
			label2.Text = "New Part Number :";
			// 
			// FormEditPart
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(566, 107);
			Controls.Add(tbNewPartNumber);
			Controls.Add(label2);
			Controls.Add(tbPartNumber);
			Controls.Add(label1);
			Controls.Add(bnCancel);
			Controls.Add(bnOk);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Name = "FormEditPart";
			Text = "Edit Part";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
