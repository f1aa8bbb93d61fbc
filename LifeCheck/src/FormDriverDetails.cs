/*
 * Edits one Driver in place: the Load handler copies the driver's name and retired flag into the
 * text box and check editor, and OK writes them back. A name change is checked for uniqueness
 * against DriverList.GetAll(true) before anything is assigned. Update is then called on the same
 * instance the caller passed in.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
	public class FormDriverDetails : CALDARIO.Common.ShadedForm
	{
		private Driver _driver;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label lblName;
		private Infragistics.Win.Misc.UltraButton bnCancel;
		private Infragistics.Win.Misc.UltraButton bnOK;
		protected System.Windows.Forms.Panel _headerPanel;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox;
		protected System.Windows.Forms.Label _subtitleLabel;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbRetired;

		public FormDriverDetails(Driver driver)
		{
			_driver = driver;
			InitializeComponent();
		}

		private void FormChassisDetails_Load(object sender, EventArgs e)
		{
			tbName.Text = _driver.Name;
			cbRetired.Checked = _driver.Retired;
		}

		private void bnOK_Click(object sender, EventArgs e)
		{
			// The string comparison is case-sensitive, and an unchanged name skips the lookup, so
			// the driver is never reported as a duplicate of itself.
			if (_driver.Name != tbName.Text)
			{
				if (DriverList.GetAll(true).Find(tbName.Text) != null)
				{
					MessageBox.Show("The name specified for this Driver matches that of an existing Driver (possibly retired).  Driver names must be unique", "Invalid Driver Name");

					// Resetting DialogResult to None keeps the modal dialog open so the user can
					// correct the name, and the driver is left unmodified.
					DialogResult = DialogResult.None;
					return;
				}

				_driver.Name = tbName.Text;
			}
			

			// Retired is assigned even when only the name changed, or when nothing changed.
			_driver.Retired = cbRetired.Checked;

			// Update runs only after both fields are set; Cancel never reaches here, so a
			// cancelled dialog leaves the driver untouched.
			_driver.Update();
			DialogResult = DialogResult.OK;
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDriverDetails));
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this._headerPanel = new System.Windows.Forms.Panel();
            this.ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._subtitleLabel = new System.Windows.Forms.Label();
            this.cbRetired = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbRetired)).BeginInit();
            this.SuspendLayout();
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(127, 80);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(209, 20);
            this.tbName.TabIndex = 9;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Location = new System.Drawing.Point(13, 83);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(72, 13);
            this.lblName.TabIndex = 8;
            this.lblName.Text = "Driver Name :";
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance1;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(259, 132);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 13;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.bnOK.Appearance = appearance2;
            this.bnOK.Location = new System.Drawing.Point(163, 132);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(90, 28);
            this.bnOK.TabIndex = 12;
            this.bnOK.Text = "&OK";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // _headerPanel
            // 
            this._headerPanel.BackColor = System.Drawing.Color.White;
            this._headerPanel.Controls.Add(this.ultraPictureBox);
            this._headerPanel.Controls.Add(this._subtitleLabel);
            this._headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._headerPanel.Location = new System.Drawing.Point(0, 0);
            this._headerPanel.Name = "_headerPanel";
            this._headerPanel.Size = new System.Drawing.Size(346, 58);
            this._headerPanel.TabIndex = 7;
            // 
            // ultraPictureBox
            // 
            this.ultraPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox.BorderShadowDepth = ((byte)(0));
            this.ultraPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPictureBox.Image = ((object)(resources.GetObject("ultraPictureBox.Image")));
            this.ultraPictureBox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ultraPictureBox.Location = new System.Drawing.Point(283, 7);
            this.ultraPictureBox.Name = "ultraPictureBox";
            this.ultraPictureBox.Size = new System.Drawing.Size(48, 48);
            this.ultraPictureBox.TabIndex = 1;
            this.ultraPictureBox.UseAppStyling = false;
            // 
            // _subtitleLabel
            // 
            this._subtitleLabel.BackColor = System.Drawing.Color.White;
            this._subtitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._subtitleLabel.ForeColor = System.Drawing.Color.Gray;
            this._subtitleLabel.Location = new System.Drawing.Point(12, 18);
            this._subtitleLabel.Name = "_subtitleLabel";
            this._subtitleLabel.Size = new System.Drawing.Size(237, 26);
            this._subtitleLabel.TabIndex = 0;
            this._subtitleLabel.Text = "Driver Details";
            // 
            // cbRetired
            // 
            this.cbRetired.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbRetired.Location = new System.Drawing.Point(16, 111);
            this.cbRetired.Name = "cbRetired";
            this.cbRetired.Size = new System.Drawing.Size(76, 20);
            this.cbRetired.TabIndex = 25;
            this.cbRetired.Text = "Retired";
            // 
            // FormDriverDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 172);
            this.Controls.Add(this.cbRetired);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this._headerPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormDriverDetails";
            this.Text = "Driver Details";
            this.Load += new System.EventHandler(this.FormChassisDetails_Load);
            this._headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbRetired)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
