namespace CALDARIO.LifeCheck
{
	partial class RemoteDatabasePanel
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteDatabasePanel));
			this.ultraLabel60 = new Infragistics.Win.Misc.UltraLabel();
			this.bnReattach = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabel87 = new Infragistics.Win.Misc.UltraLabel();
			this.bnDetach = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabel86 = new Infragistics.Win.Misc.UltraLabel();
			this.bnFactoryServer = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabel73 = new Infragistics.Win.Misc.UltraLabel();
			this.bnGoRacing = new Infragistics.Win.Misc.UltraButton();
			this.lblGoRacing = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel66 = new Infragistics.Win.Misc.UltraLabel();
			this.bnDatabaseChange = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabel65 = new Infragistics.Win.Misc.UltraLabel();
			this.lblDatabaseStatus = new Infragistics.Win.Misc.UltraLabel();
			this.tbRaceDatabaseServer = new System.Windows.Forms.TextBox();
			this.tbDetachedDatabaseServer = new System.Windows.Forms.TextBox();
			this.tbFactoryDatabaseServer = new System.Windows.Forms.TextBox();
			this.ultraLabel64 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel63 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel62 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel61 = new Infragistics.Win.Misc.UltraLabel();
			this.panelRemoteDatabase = new System.Windows.Forms.Panel();
			this.labelRemoteDatabaseUnavailable = new System.Windows.Forms.Label();
			this.panelRemoteDatabase.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraLabel60
			// 
			appearance1.BackColor = System.Drawing.Color.Transparent;
			appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.database;
			appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
			appearance1.TextHAlignAsString = "Center";
			appearance1.TextVAlignAsString = "Middle";
			this.ultraLabel60.Appearance = appearance1;
			this.ultraLabel60.AutoSize = true;
			this.ultraLabel60.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel60.ImageSize = new System.Drawing.Size(48, 48);
			this.ultraLabel60.Location = new System.Drawing.Point(7, 5);
			this.ultraLabel60.Name = "ultraLabel60";
			this.ultraLabel60.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ultraLabel60.Size = new System.Drawing.Size(248, 48);
			this.ultraLabel60.TabIndex = 5;
			this.ultraLabel60.Text = "Remote Database";
			// 
			// bnReattach
			// 
			this.bnReattach.Location = new System.Drawing.Point(370, 534);
			this.bnReattach.Name = "bnReattach";
			this.bnReattach.Size = new System.Drawing.Size(143, 30);
			this.bnReattach.TabIndex = 70;
			this.bnReattach.Text = "Reattach";
			this.bnReattach.Click += new System.EventHandler(this.bnReattach_Click);
			// 
			// ultraLabel87
			// 
			this.ultraLabel87.AutoSize = true;
			this.ultraLabel87.Location = new System.Drawing.Point(7, 542);
			this.ultraLabel87.Name = "ultraLabel87";
			this.ultraLabel87.Size = new System.Drawing.Size(225, 14);
			this.ultraLabel87.TabIndex = 69;
			this.ultraLabel87.Text = "REATTACH to the Factory Database Server";
			// 
			// bnDetach
			// 
			this.bnDetach.Location = new System.Drawing.Point(370, 482);
			this.bnDetach.Name = "bnDetach";
			this.bnDetach.Size = new System.Drawing.Size(143, 30);
			this.bnDetach.TabIndex = 68;
			this.bnDetach.Text = "Detach";
			this.bnDetach.Click += new System.EventHandler(this.bnDetach_Click);
			// 
			// ultraLabel86
			// 
			this.ultraLabel86.AutoSize = true;
			this.ultraLabel86.Location = new System.Drawing.Point(7, 490);
			this.ultraLabel86.Name = "ultraLabel86";
			this.ultraLabel86.Size = new System.Drawing.Size(224, 14);
			this.ultraLabel86.TabIndex = 67;
			this.ultraLabel86.Text = "DETACH from the Factory Database Server";
			// 
			// bnFactoryServer
			// 
			this.bnFactoryServer.Location = new System.Drawing.Point(370, 430);
			this.bnFactoryServer.Name = "bnFactoryServer";
			this.bnFactoryServer.Size = new System.Drawing.Size(143, 30);
			this.bnFactoryServer.TabIndex = 66;
			this.bnFactoryServer.Text = "Factory Server";
			this.bnFactoryServer.Click += new System.EventHandler(this.bnFactoryServer_Click);
			// 
			// ultraLabel73
			// 
			this.ultraLabel73.AutoSize = true;
			this.ultraLabel73.Location = new System.Drawing.Point(7, 438);
			this.ultraLabel73.Name = "ultraLabel73";
			this.ultraLabel73.Size = new System.Drawing.Size(339, 14);
			this.ultraLabel73.TabIndex = 65;
			this.ultraLabel73.Text = "RETURN TO FACTORY - Connect to the Factory Database Server";
			// 
			// bnGoRacing
			// 
			this.bnGoRacing.Location = new System.Drawing.Point(370, 378);
			this.bnGoRacing.Name = "bnGoRacing";
			this.bnGoRacing.Size = new System.Drawing.Size(143, 30);
			this.bnGoRacing.TabIndex = 64;
			this.bnGoRacing.Text = "Race Server";
			this.bnGoRacing.Click += new System.EventHandler(this.bnGoRacing_Click);
			// 
			// lblGoRacing
			// 
			this.lblGoRacing.AutoSize = true;
			this.lblGoRacing.Location = new System.Drawing.Point(7, 386);
			this.lblGoRacing.Name = "lblGoRacing";
			this.lblGoRacing.Size = new System.Drawing.Size(271, 14);
			this.lblGoRacing.TabIndex = 63;
			this.lblGoRacing.Text = "GO RACING - Temporarily Connect to a Race Server";
			// 
			// ultraLabel66
			// 
			this.ultraLabel66.AutoSize = true;
			this.ultraLabel66.Location = new System.Drawing.Point(7, 334);
			this.ultraLabel66.Name = "ultraLabel66";
			this.ultraLabel66.Size = new System.Drawing.Size(263, 14);
			this.ultraLabel66.TabIndex = 62;
			this.ultraLabel66.Text = "PERMANENTLY connect to an alternate database - ";
			// 
			// bnDatabaseChange
			// 
			this.bnDatabaseChange.Location = new System.Drawing.Point(370, 326);
			this.bnDatabaseChange.Name = "bnDatabaseChange";
			this.bnDatabaseChange.Size = new System.Drawing.Size(143, 30);
			this.bnDatabaseChange.TabIndex = 52;
			this.bnDatabaseChange.Text = "Change Database";
			this.bnDatabaseChange.Click += new System.EventHandler(this.bnDatabaseChange_Click);
			// 
			// ultraLabel65
			// 
			this.ultraLabel65.AutoSize = true;
			this.ultraLabel65.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.ultraLabel65.Location = new System.Drawing.Point(264, 280);
			this.ultraLabel65.Name = "ultraLabel65";
			this.ultraLabel65.Size = new System.Drawing.Size(213, 21);
			this.ultraLabel65.TabIndex = 61;
			this.ultraLabel65.Text = "What would you like to do ?";
			// 
			// lblDatabaseStatus
			// 
			this.lblDatabaseStatus.AutoSize = true;
			this.lblDatabaseStatus.Location = new System.Drawing.Point(165, 242);
			this.lblDatabaseStatus.Name = "lblDatabaseStatus";
			this.lblDatabaseStatus.Size = new System.Drawing.Size(322, 14);
			this.lblDatabaseStatus.TabIndex = 60;
			this.lblDatabaseStatus.Text = "You are currently connected to the FACTORY Database Server ";
			// 
			// tbRaceDatabaseServer
			// 
			this.tbRaceDatabaseServer.Enabled = false;
			this.tbRaceDatabaseServer.Location = new System.Drawing.Point(165, 198);
			this.tbRaceDatabaseServer.Name = "tbRaceDatabaseServer";
			this.tbRaceDatabaseServer.Size = new System.Drawing.Size(348, 20);
			this.tbRaceDatabaseServer.TabIndex = 59;
			// 
			// tbDetachedDatabaseServer
			// 
			this.tbDetachedDatabaseServer.Enabled = false;
			this.tbDetachedDatabaseServer.Location = new System.Drawing.Point(165, 160);
			this.tbDetachedDatabaseServer.Name = "tbDetachedDatabaseServer";
			this.tbDetachedDatabaseServer.Size = new System.Drawing.Size(348, 20);
			this.tbDetachedDatabaseServer.TabIndex = 58;
			// 
			// tbFactoryDatabaseServer
			// 
			this.tbFactoryDatabaseServer.Enabled = false;
			this.tbFactoryDatabaseServer.Location = new System.Drawing.Point(165, 124);
			this.tbFactoryDatabaseServer.Name = "tbFactoryDatabaseServer";
			this.tbFactoryDatabaseServer.Size = new System.Drawing.Size(348, 20);
			this.tbFactoryDatabaseServer.TabIndex = 57;
			// 
			// ultraLabel64
			// 
			this.ultraLabel64.AutoSize = true;
			this.ultraLabel64.Location = new System.Drawing.Point(7, 201);
			this.ultraLabel64.Name = "ultraLabel64";
			this.ultraLabel64.Size = new System.Drawing.Size(125, 14);
			this.ultraLabel64.TabIndex = 56;
			this.ultraLabel64.Text = "Race Database Server : ";
			// 
			// ultraLabel63
			// 
			this.ultraLabel63.AutoSize = true;
			this.ultraLabel63.Location = new System.Drawing.Point(7, 163);
			this.ultraLabel63.Name = "ultraLabel63";
			this.ultraLabel63.Size = new System.Drawing.Size(147, 14);
			this.ultraLabel63.TabIndex = 55;
			this.ultraLabel63.Text = "Detached Database Server : ";
			// 
			// ultraLabel62
			// 
			this.ultraLabel62.AutoSize = true;
			this.ultraLabel62.Location = new System.Drawing.Point(7, 127);
			this.ultraLabel62.Name = "ultraLabel62";
			this.ultraLabel62.Size = new System.Drawing.Size(136, 14);
			this.ultraLabel62.TabIndex = 54;
			this.ultraLabel62.Text = "Factory Database Server : ";
			// 
			// ultraLabel61
			// 
			this.ultraLabel61.Location = new System.Drawing.Point(7, 80);
			this.ultraLabel61.Name = "ultraLabel61";
			this.ultraLabel61.Size = new System.Drawing.Size(817, 34);
			this.ultraLabel61.TabIndex = 53;
			this.ultraLabel61.Text = resources.GetString("ultraLabel61.Text");
			// 
			// panelRemoteDatabase
			// 
			this.panelRemoteDatabase.Controls.Add(this.ultraLabel60);
			this.panelRemoteDatabase.Controls.Add(this.bnReattach);
			this.panelRemoteDatabase.Controls.Add(this.ultraLabel87);
			this.panelRemoteDatabase.Controls.Add(this.ultraLabel61);
			this.panelRemoteDatabase.Controls.Add(this.bnDetach);
			this.panelRemoteDatabase.Controls.Add(this.ultraLabel62);
			this.panelRemoteDatabase.Controls.Add(this.ultraLabel86);
			this.panelRemoteDatabase.Controls.Add(this.ultraLabel63);
			this.panelRemoteDatabase.Controls.Add(this.bnFactoryServer);
			this.panelRemoteDatabase.Controls.Add(this.ultraLabel64);
			this.panelRemoteDatabase.Controls.Add(this.ultraLabel73);
			this.panelRemoteDatabase.Controls.Add(this.tbFactoryDatabaseServer);
			this.panelRemoteDatabase.Controls.Add(this.bnGoRacing);
			this.panelRemoteDatabase.Controls.Add(this.tbDetachedDatabaseServer);
			this.panelRemoteDatabase.Controls.Add(this.lblGoRacing);
			this.panelRemoteDatabase.Controls.Add(this.tbRaceDatabaseServer);
			this.panelRemoteDatabase.Controls.Add(this.ultraLabel66);
			this.panelRemoteDatabase.Controls.Add(this.lblDatabaseStatus);
			this.panelRemoteDatabase.Controls.Add(this.bnDatabaseChange);
			this.panelRemoteDatabase.Controls.Add(this.ultraLabel65);
			this.panelRemoteDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRemoteDatabase.Location = new System.Drawing.Point(0, 0);
			this.panelRemoteDatabase.Name = "panelRemoteDatabase";
			this.panelRemoteDatabase.Size = new System.Drawing.Size(837, 588);
			this.panelRemoteDatabase.TabIndex = 71;
			// 
			// labelRemoteDatabaseUnavailable
			// 
			this.labelRemoteDatabaseUnavailable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.labelRemoteDatabaseUnavailable.AutoSize = true;
			this.labelRemoteDatabaseUnavailable.BackColor = System.Drawing.Color.Transparent;
			this.labelRemoteDatabaseUnavailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRemoteDatabaseUnavailable.ForeColor = System.Drawing.Color.DimGray;
			this.labelRemoteDatabaseUnavailable.Location = new System.Drawing.Point(136, 64);
			this.labelRemoteDatabaseUnavailable.Name = "labelRemoteDatabaseUnavailable";
			this.labelRemoteDatabaseUnavailable.Size = new System.Drawing.Size(488, 20);
			this.labelRemoteDatabaseUnavailable.TabIndex = 71;
			this.labelRemoteDatabaseUnavailable.Text = "Remote Database Functions are Disabled with Multiple Race Series";
			this.labelRemoteDatabaseUnavailable.Visible = false;
			// 
			// RemoteDatabasePanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelRemoteDatabase);
			this.Controls.Add(this.labelRemoteDatabaseUnavailable);
			this.Name = "RemoteDatabasePanel";
			this.Size = new System.Drawing.Size(837, 588);
			this.panelRemoteDatabase.ResumeLayout(false);
			this.panelRemoteDatabase.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Infragistics.Win.Misc.UltraLabel ultraLabel60;
		private System.Windows.Forms.Panel panelRemoteDatabase;
		private Infragistics.Win.Misc.UltraButton bnReattach;
		private Infragistics.Win.Misc.UltraLabel ultraLabel87;
		private Infragistics.Win.Misc.UltraLabel ultraLabel61;
		private Infragistics.Win.Misc.UltraButton bnDetach;
		private Infragistics.Win.Misc.UltraLabel ultraLabel62;
		private Infragistics.Win.Misc.UltraLabel ultraLabel86;
		private Infragistics.Win.Misc.UltraLabel ultraLabel63;
		private Infragistics.Win.Misc.UltraButton bnFactoryServer;
		private Infragistics.Win.Misc.UltraLabel ultraLabel64;
		private Infragistics.Win.Misc.UltraLabel ultraLabel73;
		private System.Windows.Forms.TextBox tbFactoryDatabaseServer;
		private Infragistics.Win.Misc.UltraButton bnGoRacing;
		private System.Windows.Forms.TextBox tbDetachedDatabaseServer;
		private Infragistics.Win.Misc.UltraLabel lblGoRacing;
		private System.Windows.Forms.TextBox tbRaceDatabaseServer;
		private Infragistics.Win.Misc.UltraLabel ultraLabel66;
		private Infragistics.Win.Misc.UltraLabel lblDatabaseStatus;
		private Infragistics.Win.Misc.UltraButton bnDatabaseChange;
		private Infragistics.Win.Misc.UltraLabel ultraLabel65;
		private System.Windows.Forms.Label labelRemoteDatabaseUnavailable;
	}
}
