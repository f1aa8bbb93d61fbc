namespace CALDARIO.LifeCheck
{
    partial class SelectLocationsControl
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
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            this.tvDepartments = new Infragistics.Win.UltraWinTree.UltraTree();
            ((System.ComponentModel.ISupportInitialize)(this.tvDepartments)).BeginInit();
            this.SuspendLayout();
            // 
            // tvDepartments
            // 
            this.tvDepartments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDepartments.Location = new System.Drawing.Point(0, 0);
            this.tvDepartments.Name = "tvDepartments";
            _override1.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            this.tvDepartments.Override = _override1;
            this.tvDepartments.Size = new System.Drawing.Size(259, 510);
            this.tvDepartments.TabIndex = 0;
            this.tvDepartments.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.tvDepartments_AfterCheck);
            this.tvDepartments.BeforeCheck += new Infragistics.Win.UltraWinTree.BeforeCheckEventHandler(this.tvDepartments_BeforeCheck);
            // 
            // SelectLocationsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tvDepartments);
            this.Name = "SelectLocationsControl";
            this.Size = new System.Drawing.Size(259, 510);
            this.Load += new System.EventHandler(this.SelectLocationsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tvDepartments)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.UltraWinTree.UltraTree tvDepartments;
    }
}
