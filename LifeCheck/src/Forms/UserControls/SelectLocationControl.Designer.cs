namespace CALDARIO.LifeCheck.Forms.UserControls {
    partial class SelectLocationControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.comboChildLocation = new System.Windows.Forms.ComboBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // comboChildLocation
            // 
            this.comboChildLocation.DisplayMember = "FullNameExcludingDepartment";
            this.comboChildLocation.FormattingEnabled = true;
            this.comboChildLocation.Location = new System.Drawing.Point(368, 3);
            this.comboChildLocation.Name = "comboChildLocation";
            this.comboChildLocation.Size = new System.Drawing.Size(205, 21);
            this.comboChildLocation.TabIndex = 61;
            this.comboChildLocation.ValueMember = "ID";
            this.comboChildLocation.SelectedIndexChanged += new System.EventHandler(this.comboChildLocation_SelectedIndexChanged);
            // 
            // ultraLabel2
            // 
            appearance1.TextHAlignAsString = "Left";
            this.ultraLabel2.Appearance = appearance1;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(316, 6);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(33, 14);
            this.ultraLabel2.TabIndex = 60;
            this.ultraLabel2.Text = "Child:";
            // 
            // comboLocation
            // 
            this.comboLocation.DisplayMember = "FullNameExcludingDepartment";
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(74, 3);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(205, 21);
            this.comboLocation.TabIndex = 59;
            this.comboLocation.ValueMember = "ID";
            this.comboLocation.SelectedIndexChanged += new System.EventHandler(this.comboLocation_SelectedIndexChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(0, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(50, 14);
            this.ultraLabel1.TabIndex = 58;
            this.ultraLabel1.Text = "Location:";
            // 
            // SelectLocationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.comboChildLocation);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.comboLocation);
            this.Controls.Add(this.ultraLabel1);
            this.Name = "SelectLocationControl";
            this.Size = new System.Drawing.Size(590, 33);
            this.Load += new System.EventHandler(this.SelectLocationControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboChildLocation;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.ComboBox comboLocation;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;

    }
}
