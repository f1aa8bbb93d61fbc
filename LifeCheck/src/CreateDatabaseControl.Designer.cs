namespace CALDARIO.LifeCheck
{
    partial class CreateDatabaseControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateDatabaseControl));
            this.bnCreateDatabase = new System.Windows.Forms.Button();
            this.lvProgress = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.pbCreation = new System.Windows.Forms.ProgressBar();
            this.tbServerName = new System.Windows.Forms.TextBox();
            this.tbDatabaseName = new System.Windows.Forms.TextBox();
            this.lbDatabaseName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bnCreateDatabase
            // 
            this.bnCreateDatabase.AutoSize = true;
            this.bnCreateDatabase.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnCreateDatabase.BackgroundImage")));
            this.bnCreateDatabase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bnCreateDatabase.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.bnCreateDatabase.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.bnCreateDatabase.Location = new System.Drawing.Point(502, -1);
            this.bnCreateDatabase.Name = "bnCreateDatabase";
            this.bnCreateDatabase.Size = new System.Drawing.Size(114, 71);
            this.bnCreateDatabase.TabIndex = 13;
            this.bnCreateDatabase.Text = "&Create Database";
            this.bnCreateDatabase.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bnCreateDatabase.UseVisualStyleBackColor = true;
            this.bnCreateDatabase.Click += new System.EventHandler(this.bnCreateDatabase_Click);
            // 
            // lvProgress
            // 
            this.lvProgress.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvProgress.FullRowSelect = true;
            this.lvProgress.GridLines = true;
            this.lvProgress.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvProgress.Location = new System.Drawing.Point(15, 76);
            this.lvProgress.Name = "lvProgress";
            this.lvProgress.Size = new System.Drawing.Size(601, 194);
            this.lvProgress.TabIndex = 11;
            this.lvProgress.UseCompatibleStateImageBehavior = false;
            this.lvProgress.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Database Creation Progress";
            this.columnHeader1.Width = 400;
            // 
            // pbCreation
            // 
            this.pbCreation.Location = new System.Drawing.Point(15, 276);
            this.pbCreation.Maximum = 12;
            this.pbCreation.Name = "pbCreation";
            this.pbCreation.Size = new System.Drawing.Size(601, 23);
            this.pbCreation.Step = 1;
            this.pbCreation.TabIndex = 12;
            // 
            // tbServerName
            // 
            this.tbServerName.Enabled = false;
            this.tbServerName.ForeColor = System.Drawing.Color.Black;
            this.tbServerName.Location = new System.Drawing.Point(15, 33);
            this.tbServerName.Name = "tbServerName";
            this.tbServerName.Size = new System.Drawing.Size(212, 20);
            this.tbServerName.TabIndex = 78;
            // 
            // tbDatabaseName
            // 
            this.tbDatabaseName.Enabled = false;
            this.tbDatabaseName.ForeColor = System.Drawing.Color.Black;
            this.tbDatabaseName.Location = new System.Drawing.Point(256, 33);
            this.tbDatabaseName.Name = "tbDatabaseName";
            this.tbDatabaseName.Size = new System.Drawing.Size(146, 20);
            this.tbDatabaseName.TabIndex = 77;
            this.tbDatabaseName.Text = "lifecheck";
            // 
            // lbDatabaseName
            // 
            this.lbDatabaseName.AutoSize = true;
            this.lbDatabaseName.ForeColor = System.Drawing.Color.Black;
            this.lbDatabaseName.Location = new System.Drawing.Point(253, 17);
            this.lbDatabaseName.Name = "lbDatabaseName";
            this.lbDatabaseName.Size = new System.Drawing.Size(53, 13);
            this.lbDatabaseName.TabIndex = 76;
            this.lbDatabaseName.Text = "Database";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 75;
            this.label1.Text = "Database Server";
            // 
            // CreateDatabaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbServerName);
            this.Controls.Add(this.tbDatabaseName);
            this.Controls.Add(this.lbDatabaseName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bnCreateDatabase);
            this.Controls.Add(this.lvProgress);
            this.Controls.Add(this.pbCreation);
            this.Name = "CreateDatabaseControl";
            this.Size = new System.Drawing.Size(632, 321);
            this.Load += new System.EventHandler(this.CreateDatabaseControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button bnCreateDatabase;
        private System.Windows.Forms.ListView lvProgress;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ProgressBar pbCreation;
        private System.Windows.Forms.TextBox tbServerName;
        private System.Windows.Forms.TextBox tbDatabaseName;
        private System.Windows.Forms.Label lbDatabaseName;
        private System.Windows.Forms.Label label1;
    }
}
