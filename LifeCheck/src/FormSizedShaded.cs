using System;
using System.Windows.Forms;


namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// A Form which stores its last size between invocations.
	/// </summary>
	public class FormSizedShaded : CALDARIO.Common.ShadedForm
	{
    #region Windows Form Designer generated code

    private System.ComponentModel.IContainer components;
    #endregion

    public FormSizedShaded()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

    /// <summary>
    /// The base constructor subscribes this before a derived form wires its own Load, so the size
    /// is restored before any derived Load handler runs.
    /// </summary>
    private void FormSizedShaded_Load(object sender, System.EventArgs e)
    {
      WindowSizes.RestoreFormSize(this);
    }

    /// <summary>
    /// Runs on every close attempt, even one that a later handler cancels.
    /// </summary>
    private void FormSizedShaded_FormClosing(object sender, FormClosingEventArgs e)
    {
      WindowSizes.SaveFormSize(this);
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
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
      this.SuspendLayout();
      // 
      // FormSizedShaded
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(800, 450);
      this.Name = "FormSizedShaded";
      this.Text = "FormSizedShaded";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSizedShaded_FormClosing);
      this.Load += new System.EventHandler(this.FormSizedShaded_Load);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
