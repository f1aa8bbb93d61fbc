namespace CALDARIO.LifeCheck
{
  partial class SelectSectionsControl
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
      Infragistics.Win.UltraWinTree.Override _Override = new Infragistics.Win.UltraWinTree.Override();
      this.tvSections = new Infragistics.Win.UltraWinTree.UltraTree();
      ((System.ComponentModel.ISupportInitialize)(this.tvSections)).BeginInit();
      this.SuspendLayout();
      // 
      // tvSections
      // 
      this.tvSections.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tvSections.Location = new System.Drawing.Point(0, 0);
      this.tvSections.Name = "tvSections";
      _Override.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
      this.tvSections.Override = _Override;
      this.tvSections.Size = new System.Drawing.Size(259, 510);
      this.tvSections.TabIndex = 0;
      this.tvSections.BeforeCheck += new Infragistics.Win.UltraWinTree.BeforeCheckEventHandler(this.tvSections_BeforeCheck);
      this.tvSections.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.tvSections_AfterCheck);
      // 
      // SelectSectionsControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.tvSections);
      this.Name = "SelectSectionsControl";
      this.Size = new System.Drawing.Size(259, 510);
      ((System.ComponentModel.ISupportInitialize)(this.tvSections)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private Infragistics.Win.UltraWinTree.UltraTree tvSections;
  }
}
