namespace CALDARIO.LifeCheck
{
    partial class FormDatabaseMaintenance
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDatabaseMaintenance));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.ultraGroupBox18 = new Infragistics.Win.Misc.UltraGroupBox();
            this.bnMaintenance = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel94 = new Infragistics.Win.Misc.UltraLabel();
            this.labelDatabaseDataSource = new Infragistics.Win.Misc.UltraLabel();
            this.labelDatabaseConfiguration = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox34 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.bnReset = new Infragistics.Win.Misc.UltraButton();
            this.bnDatabaseDiagnostics = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel74 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox21 = new Infragistics.Win.Misc.UltraGroupBox();
            this.bnDatabaseSQL = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel48 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox20 = new Infragistics.Win.Misc.UltraGroupBox();
            this.bnDatabaseBackup = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel47 = new Infragistics.Win.Misc.UltraLabel();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.bnKeyFile = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox18)).BeginInit();
            this.ultraGroupBox18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox34)).BeginInit();
            this.ultraGroupBox34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox21)).BeginInit();
            this.ultraGroupBox21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox20)).BeginInit();
            this.ultraGroupBox20.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBox18
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox18.Appearance = appearance1;
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(198)))), ((int)(((byte)(214)))));
            this.ultraGroupBox18.ContentAreaAppearance = appearance2;
            this.ultraGroupBox18.Controls.Add(this.bnMaintenance);
            this.ultraGroupBox18.Controls.Add(this.ultraLabel94);
            this.ultraGroupBox18.Controls.Add(this.labelDatabaseDataSource);
            this.ultraGroupBox18.Controls.Add(this.labelDatabaseConfiguration);
            this.ultraGroupBox18.Location = new System.Drawing.Point(12, 12);
            this.ultraGroupBox18.Name = "ultraGroupBox18";
            this.ultraGroupBox18.Size = new System.Drawing.Size(689, 100);
            this.ultraGroupBox18.TabIndex = 19;
            this.ultraGroupBox18.Text = "Database Server";
            // 
            // bnMaintenance
            // 
            this.bnMaintenance.Location = new System.Drawing.Point(519, 44);
            this.bnMaintenance.Name = "bnMaintenance";
            this.bnMaintenance.Size = new System.Drawing.Size(143, 30);
            this.bnMaintenance.TabIndex = 34;
            this.bnMaintenance.Text = "Exit Maintenance Mode";
            this.bnMaintenance.Click += new System.EventHandler(this.bnMaintenance_Click);
            // 
            // ultraLabel94
            // 
            this.ultraLabel94.AutoSize = true;
            this.ultraLabel94.Location = new System.Drawing.Point(501, 24);
            this.ultraLabel94.Name = "ultraLabel94";
            this.ultraLabel94.Size = new System.Drawing.Size(182, 14);
            this.ultraLabel94.TabIndex = 33;
            this.ultraLabel94.Text = "Enter Database Maintenance Mode";
            // 
            // labelDatabaseDataSource
            // 
            this.labelDatabaseDataSource.AutoSize = true;
            this.labelDatabaseDataSource.Location = new System.Drawing.Point(28, 60);
            this.labelDatabaseDataSource.Name = "labelDatabaseDataSource";
            this.labelDatabaseDataSource.Size = new System.Drawing.Size(313, 14);
            this.labelDatabaseDataSource.TabIndex = 1;
            this.labelDatabaseDataSource.Text = "Text will go here to describe the current database data source";
            // 
            // labelDatabaseConfiguration
            // 
            this.labelDatabaseConfiguration.AutoSize = true;
            this.labelDatabaseConfiguration.Location = new System.Drawing.Point(28, 33);
            this.labelDatabaseConfiguration.Name = "labelDatabaseConfiguration";
            this.labelDatabaseConfiguration.Size = new System.Drawing.Size(276, 14);
            this.labelDatabaseConfiguration.TabIndex = 0;
            this.labelDatabaseConfiguration.Text = "Text will go here to describe the current database type";
            // 
            // ultraGroupBox34
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox34.Appearance = appearance3;
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(198)))), ((int)(((byte)(214)))));
            this.ultraGroupBox34.ContentAreaAppearance = appearance4;
            this.ultraGroupBox34.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox34.Controls.Add(this.bnReset);
            this.ultraGroupBox34.Controls.Add(this.bnDatabaseDiagnostics);
            this.ultraGroupBox34.Controls.Add(this.ultraLabel74);
            this.ultraGroupBox34.Location = new System.Drawing.Point(12, 327);
            this.ultraGroupBox34.Name = "ultraGroupBox34";
            this.ultraGroupBox34.Size = new System.Drawing.Size(689, 164);
            this.ultraGroupBox34.TabIndex = 18;
            this.ultraGroupBox34.Text = "Database Maintenance";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(28, 98);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(474, 60);
            this.ultraLabel1.TabIndex = 7;
            this.ultraLabel1.Text = resources.GetString("ultraLabel1.Text");
            // 
            // bnReset
            // 
            this.bnReset.Location = new System.Drawing.Point(519, 118);
            this.bnReset.Name = "bnReset";
            this.bnReset.Size = new System.Drawing.Size(143, 30);
            this.bnReset.TabIndex = 6;
            this.bnReset.Text = "Reset Database";
            this.bnReset.Click += new System.EventHandler(this.bnReset_Click);
            // 
            // bnDatabaseDiagnostics
            // 
            this.bnDatabaseDiagnostics.Location = new System.Drawing.Point(519, 29);
            this.bnDatabaseDiagnostics.Name = "bnDatabaseDiagnostics";
            this.bnDatabaseDiagnostics.Size = new System.Drawing.Size(143, 30);
            this.bnDatabaseDiagnostics.TabIndex = 5;
            this.bnDatabaseDiagnostics.Text = "Diagnostics";
            this.bnDatabaseDiagnostics.Click += new System.EventHandler(this.bnDatabaseDiagnostics_Click);
            // 
            // ultraLabel74
            // 
            this.ultraLabel74.Location = new System.Drawing.Point(28, 29);
            this.ultraLabel74.Name = "ultraLabel74";
            this.ultraLabel74.Size = new System.Drawing.Size(448, 60);
            this.ultraLabel74.TabIndex = 3;
            this.ultraLabel74.Text = resources.GetString("ultraLabel74.Text");
            // 
            // ultraGroupBox21
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox21.Appearance = appearance5;
            appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(198)))), ((int)(((byte)(214)))));
            this.ultraGroupBox21.ContentAreaAppearance = appearance6;
            this.ultraGroupBox21.Controls.Add(this.bnDatabaseSQL);
            this.ultraGroupBox21.Controls.Add(this.ultraLabel48);
            this.ultraGroupBox21.Location = new System.Drawing.Point(12, 242);
            this.ultraGroupBox21.Name = "ultraGroupBox21";
            this.ultraGroupBox21.Size = new System.Drawing.Size(689, 63);
            this.ultraGroupBox21.TabIndex = 17;
            this.ultraGroupBox21.Text = "Direct Database Query";
            // 
            // bnDatabaseSQL
            // 
            this.bnDatabaseSQL.Location = new System.Drawing.Point(519, 21);
            this.bnDatabaseSQL.Name = "bnDatabaseSQL";
            this.bnDatabaseSQL.Size = new System.Drawing.Size(143, 30);
            this.bnDatabaseSQL.TabIndex = 5;
            this.bnDatabaseSQL.Text = "Enter SQL Statements";
            this.bnDatabaseSQL.Click += new System.EventHandler(this.bnDatabaseSQL_Click);
            // 
            // ultraLabel48
            // 
            this.ultraLabel48.AutoSize = true;
            this.ultraLabel48.Location = new System.Drawing.Point(28, 29);
            this.ultraLabel48.Name = "ultraLabel48";
            this.ultraLabel48.Size = new System.Drawing.Size(448, 14);
            this.ultraLabel48.TabIndex = 3;
            this.ultraLabel48.Text = "This function will allow you to enter and run SQL statements on your LifeCheck database";
            // 
            // ultraGroupBox20
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox20.Appearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(198)))), ((int)(((byte)(214)))));
            this.ultraGroupBox20.ContentAreaAppearance = appearance8;
            this.ultraGroupBox20.Controls.Add(this.bnDatabaseBackup);
            this.ultraGroupBox20.Controls.Add(this.ultraLabel47);
            this.ultraGroupBox20.Location = new System.Drawing.Point(12, 137);
            this.ultraGroupBox20.Name = "ultraGroupBox20";
            this.ultraGroupBox20.Size = new System.Drawing.Size(689, 82);
            this.ultraGroupBox20.TabIndex = 16;
            this.ultraGroupBox20.Text = "Backup Database";
            // 
            // bnDatabaseBackup
            // 
            this.bnDatabaseBackup.Location = new System.Drawing.Point(519, 28);
            this.bnDatabaseBackup.Name = "bnDatabaseBackup";
            this.bnDatabaseBackup.Size = new System.Drawing.Size(143, 30);
            this.bnDatabaseBackup.TabIndex = 3;
            this.bnDatabaseBackup.Text = "&Backup Database";
            this.bnDatabaseBackup.Click += new System.EventHandler(this.bnDatabaseBackup_Click);
            // 
            // ultraLabel47
            // 
            this.ultraLabel47.Location = new System.Drawing.Point(26, 28);
            this.ultraLabel47.Name = "ultraLabel47";
            this.ultraLabel47.Size = new System.Drawing.Size(644, 44);
            this.ultraLabel47.TabIndex = 2;
            this.ultraLabel47.Text = "This function will allow you to create a backup of your LifeCheck Database.\r\n\r\nNote that the backup file will be created on the SQL Server and not on the local PC!";
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance9.Image = resources.GetObject("appearance9.Image");
            this.bnOK.Appearance = appearance9;
            this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOK.Location = new System.Drawing.Point(607, 513);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(90, 28);
            this.bnOK.TabIndex = 38;
            this.bnOK.Text = "&Close";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnKeyFile
            // 
            appearance10.Image = global::CALDARIO.LifeCheck.Properties.Resources.database;
            this.bnKeyFile.Appearance = appearance10;
            this.bnKeyFile.Location = new System.Drawing.Point(12, 511);
            this.bnKeyFile.Name = "bnKeyFile";
            this.bnKeyFile.Size = new System.Drawing.Size(143, 30);
            this.bnKeyFile.TabIndex = 39;
            this.bnKeyFile.Text = "Create Key File...";
            this.bnKeyFile.Click += new System.EventHandler(this.bnKeyFile_Click);
            // 
            // FormDatabaseMaintenance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 553);
            this.ControlBox = false;
            this.Controls.Add(this.bnKeyFile);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.ultraGroupBox18);
            this.Controls.Add(this.ultraGroupBox34);
            this.Controls.Add(this.ultraGroupBox21);
            this.Controls.Add(this.ultraGroupBox20);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormDatabaseMaintenance";
            this.Text = "Database Maintenance";
            this.Load += new System.EventHandler(this.FormDatabaseMaintenance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox18)).EndInit();
            this.ultraGroupBox18.ResumeLayout(false);
            this.ultraGroupBox18.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox34)).EndInit();
            this.ultraGroupBox34.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox21)).EndInit();
            this.ultraGroupBox21.ResumeLayout(false);
            this.ultraGroupBox21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox20)).EndInit();
            this.ultraGroupBox20.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox18;
        private Infragistics.Win.Misc.UltraButton bnMaintenance;
        private Infragistics.Win.Misc.UltraLabel ultraLabel94;
        private Infragistics.Win.Misc.UltraLabel labelDatabaseDataSource;
        private Infragistics.Win.Misc.UltraLabel labelDatabaseConfiguration;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox34;
        private Infragistics.Win.Misc.UltraButton bnDatabaseDiagnostics;
        private Infragistics.Win.Misc.UltraLabel ultraLabel74;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox21;
        private Infragistics.Win.Misc.UltraButton bnDatabaseSQL;
        private Infragistics.Win.Misc.UltraLabel ultraLabel48;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox20;
        private Infragistics.Win.Misc.UltraButton bnDatabaseBackup;
        private Infragistics.Win.Misc.UltraLabel ultraLabel47;
        private Infragistics.Win.Misc.UltraButton bnOK;
        private Infragistics.Win.Misc.UltraButton bnKeyFile;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton bnReset;
    }
}
