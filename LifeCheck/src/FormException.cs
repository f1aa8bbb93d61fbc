/*
 * Shows an unexpected exception to the user after its details have been written to the file at
 * _fileSpec. Load puts a message naming that file into lblError. View opens the file through the
 * shell, and Close has DialogResult OK set. Report logs the exception with Program.LogToAppCenter,
 * then emails the exception message and stack trace to support through EmailHelper.SendEmail. The
 * email is tagged with the customer's company ID and name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using System.IO;
using Infragistics.Win.UltraWinEditors;
using CALDARIO.LifeCheck.Code;

namespace CALDARIO.LifeCheck
{
	public class FormException : CALDARIO.Common.ShadedForm
	{
		private string _fileSpec;
		private Exception _theException;
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraLabel lblError;
		private Infragistics.Win.Misc.UltraButton bnView;
		private Infragistics.Win.Misc.UltraButton bnClose;
		protected System.Windows.Forms.Panel _headerPanel;
		private UltraPictureBox ultraPictureBox;
		protected System.Windows.Forms.Label _subtitleLabel;
		private UltraButton bnReport;

		public FormException(string fileSpec, Exception ex)
		{
			_fileSpec = fileSpec;
			_theException = ex;
			InitializeComponent();
		}

		private void FormException_Load(object sender, EventArgs e)
		{
			// The text is built at load time from _fileSpec, which the constructor sets before
			// InitializeComponent.
			lblError.Text = "You may be able to continue by pressing OK, however if the problem persists, please restart the application.\n\n" +
					"Details of this exception have been written to the file '" + _fileSpec + "'.\n\n" + 
					"Please click 'Report' to send details of this error to Brightline Systems Support - your feedback is valued and will help us to improve LifeCheck";
		}

		private void bnView_Click(object sender, EventArgs e)
		{
			// Passing a file path to Process.Start opens it with whatever application the shell
			// associates with its extension.
			System.Diagnostics.Process.Start(_fileSpec);
		}

		private void bnReport_Click(object sender, EventArgs e)
		{
			// First, pass the exception to App Center
			Program.LogToAppCenter(_theException);
			
			string currentCompanyID = "Not known";
			string currentCompanyName = "Not known";
			LifeCheckProductKey currentKey = null;
			// Reading the product key may throw; any exception is swallowed so the report can
			// still be sent, leaving currentKey null.
			try
			{
				currentKey = GlobalSettings.Instance.ProductKey;
			}
			catch (Exception) { }

			if (currentKey != null)
			{
				currentCompanyID = currentKey.CompanyID.ToString();
				currentCompanyName = currentKey.CompanyName;
			}
			else
			{
				// When no key is available, whether from the catch or a null property, the company
				// values come from the saved application settings instead.
				currentCompanyID = Properties.Settings.Default.CompanyID;
				currentCompanyName = Properties.Settings.Default.CompanyName;
			}
			string supportEmailAddress = "support@brightline.example";

			string subject = "LifeCheck Error Report";

			// The plain-text and HTML bodies carry the same four values, laid out with CRLF and
			// tabs or with HTML breaks and non-breaking spaces.
			string body =
                "LifeCheck Error Report for\r\n\tCustomer Name:\t" + currentCompanyName +
				"\r\n\tCustomer ID:\t" + currentCompanyID +
				"\r\nException text:\t '" + _theException.Message + "'" +
				"\r\n\r\nStack Trace" +
				"\r\n\t" + _theException.StackTrace;

			string bodyHtml =
                "<html><body>LifeCheck Error Report for<br/><br/>" +
				"<b>Customer Name:</b>&nbsp;&nbsp;&nbsp;&nbsp;" + currentCompanyName + 
				"<br/><b>Customer ID:</b>&nbsp;&nbsp;&nbsp;&nbsp;" + currentCompanyID +
				"</br><b>Exception Text:</b>&nbsp;&nbsp;&nbsp;&nbsp;'" + _theException.Message + "'" +
				"<br/><br/><b>Stack Trace</b>" +
				"<br/>&nbsp;&nbsp;&nbsp;&nbsp;" + _theException.StackTrace + "</body></html>";

			// The attachment is always lifecheck_exceptions.txt in the user's temp folder,
			// whatever path _fileSpec holds.
			string attachments = Path.Combine(System.IO.Path.GetTempPath(), "lifecheck_exceptions.txt");

			EmailHelper.SendEmail(supportEmailAddress, "LifeCheck Support - Brightline Systems Ltd", subject, body, bodyHtml, attachments);

            // The success message appears only if SendEmail returns; an exception from it leaves
            // this handler before the message is shown.
            MessageBox.Show("Error Report Sent", "Success");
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormException));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.lblError = new Infragistics.Win.Misc.UltraLabel();
            this.bnView = new Infragistics.Win.Misc.UltraButton();
            this.bnClose = new Infragistics.Win.Misc.UltraButton();
            this._headerPanel = new System.Windows.Forms.Panel();
            this.ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._subtitleLabel = new System.Windows.Forms.Label();
            this.bnReport = new Infragistics.Win.Misc.UltraButton();
            this._headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblError
            // 
            this.lblError.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.Location = new System.Drawing.Point(10, 74);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(446, 139);
            this.lblError.TabIndex = 0;
            this.lblError.Text = "Whoops!";
            // 
            // bnView
            // 
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Search_16;
            this.bnView.Appearance = appearance1;
            this.bnView.Location = new System.Drawing.Point(280, 242);
            this.bnView.Name = "bnView";
            this.bnView.Size = new System.Drawing.Size(85, 30);
            this.bnView.TabIndex = 9;
            this.bnView.Text = "&View";
            this.bnView.Click += new System.EventHandler(this.bnView_Click);
            // 
            // bnClose
            // 
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnClose.Appearance = appearance2;
            this.bnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnClose.Location = new System.Drawing.Point(374, 242);
            this.bnClose.Name = "bnClose";
            this.bnClose.Size = new System.Drawing.Size(85, 30);
            this.bnClose.TabIndex = 10;
            this.bnClose.Text = "&Close";
            // 
            // _headerPanel
            // 
            this._headerPanel.BackColor = System.Drawing.Color.White;
            this._headerPanel.Controls.Add(this.ultraPictureBox);
            this._headerPanel.Controls.Add(this._subtitleLabel);
            this._headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._headerPanel.Location = new System.Drawing.Point(0, 0);
            this._headerPanel.Name = "_headerPanel";
            this._headerPanel.Size = new System.Drawing.Size(471, 58);
            this._headerPanel.TabIndex = 11;
            // 
            // ultraPictureBox
            // 
            this.ultraPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox.BorderShadowDepth = ((byte)(0));
            this.ultraPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPictureBox.Image = ((object)(resources.GetObject("ultraPictureBox.Image")));
            this.ultraPictureBox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ultraPictureBox.Location = new System.Drawing.Point(408, 7);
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
            this._subtitleLabel.Size = new System.Drawing.Size(360, 26);
            this._subtitleLabel.TabIndex = 0;
            this._subtitleLabel.Text = "LifeCheck has Encountered an Unexpected Error";
            // 
            // bnReport
            // 
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.emailButton;
            this.bnReport.Appearance = appearance3;
            this.bnReport.Location = new System.Drawing.Point(189, 242);
            this.bnReport.Name = "bnReport";
            this.bnReport.Size = new System.Drawing.Size(85, 30);
            this.bnReport.TabIndex = 12;
            this.bnReport.Text = "Report";
            this.bnReport.Click += new System.EventHandler(this.bnReport_Click);
            // 
            // FormException
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 288);
            this.Controls.Add(this.bnReport);
            this.Controls.Add(this._headerPanel);
            this.Controls.Add(this.bnClose);
            this.Controls.Add(this.bnView);
            this.Controls.Add(this.lblError);
            this.Name = "FormException";
            this.Text = "LifeCheck Error";
            this.Load += new System.EventHandler(this.FormException_Load);
            this._headerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion
	}
}
