/*
 * Asks for a start date and an end date in two calendar combos that stay blank until a date is
 * picked or set, and returns them through StartDate and EndDate. Title sets the window caption and
 * Heading sets the label above the pickers. The Select button closes the dialog with an OK result
 * only when both combos hold a date. Otherwise its click handler cancels the close.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// The caller sets Title, Heading and optionally the dates, shows the dialog, and then reads
	/// StartDate and EndDate.
	/// </summary>
	public class FormSelectDateRange : CALDARIO.Common.ShadedForm
	{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private Infragistics.Win.Misc.UltraButton bnOk;
    private Infragistics.Win.Misc.UltraButton bnCancel;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.Misc.UltraLabel lblTitle;
    private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo uccStartDate;
    private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo uccEndDate;
    public string Title
    {
      get { return this.Text; }
      set { this.Text = value; }
    }
    /// <summary>
    /// Heading is the label text above the pickers, while Title is the window caption.
    /// </summary>
    public string Heading
    {
      get { return this.lblTitle.Text; }
      set { this.lblTitle.Text = value; }
    }

    public DateTime StartDate
    {
      // Both combos start with a null Value, so this cast throws until a date is set or picked.
      // The same holds for EndDate.
      get { return (DateTime)this.uccStartDate.Value; }
      set { this.uccStartDate.Value = value; }
    }

    public DateTime EndDate
    {
      get { return (DateTime)this.uccEndDate.Value; }
      set { this.uccEndDate.Value = value; }
    }

    public FormSelectDateRange()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
    private void FormSelectDateRange_Load(object sender, System.EventArgs e)
    {
        
    }

    private void BnOk_Click(object sender, System.EventArgs e)
    {
      // The button's OK result is applied to the form before this runs. Resetting it to None keeps
      // the dialog open while either combo still shows its null label. The two dates are not
      // compared, so a start after the end is returned as is.
      if (this.uccStartDate.Value == null || this.uccEndDate.Value == null)
      {
        this.DialogResult = DialogResult.None;
      }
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
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectDateRange));
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton3 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
      Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton4 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this.bnOk = new Infragistics.Win.Misc.UltraButton();
      this.bnCancel = new Infragistics.Win.Misc.UltraButton();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.lblTitle = new Infragistics.Win.Misc.UltraLabel();
      this.uccStartDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
      this.uccEndDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
      ((System.ComponentModel.ISupportInitialize)(this.uccStartDate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uccEndDate)).BeginInit();
      this.SuspendLayout();
      // 
      // ultraLabel2
      // 
      this.ultraLabel2.AutoSize = true;
      appearance6.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel2.Appearance = appearance6;
      this.ultraLabel2.Location = new System.Drawing.Point(21, 95);
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Size = new System.Drawing.Size(57, 14);
      this.ultraLabel2.TabIndex = 22;
      this.ultraLabel2.Text = "End Date :";
      // 
      // bnOk
      // 
      this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      appearance3.Image = ((object)(resources.GetObject("appearance7.Image")));
      this.bnOk.Appearance = appearance3;
      this.bnOk.Location = new System.Drawing.Point(68, 142);
      this.bnOk.Name = "bnOk";
      this.bnOk.Size = new System.Drawing.Size(90, 28);
      this.bnOk.TabIndex = 23;
      this.bnOk.Text = "&Select";
      this.bnOk.Click += new System.EventHandler(this.BnOk_Click);
      // 
      // bnCancel
      // 
      this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.bnCancel.CausesValidation = false;
      appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
      this.bnCancel.Appearance = appearance2;
      this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.bnCancel.Location = new System.Drawing.Point(164, 142);
      this.bnCancel.Name = "bnCancel";
      this.bnCancel.Size = new System.Drawing.Size(75, 28);
      this.bnCancel.TabIndex = 24;
      this.bnCancel.Text = "&Close";
      // 
      // ultraLabel1
      // 
      this.ultraLabel1.AutoSize = true;
      appearance4.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel1.Appearance = appearance4;
      this.ultraLabel1.Location = new System.Drawing.Point(21, 68);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(61, 14);
      this.ultraLabel1.TabIndex = 20;
      this.ultraLabel1.Text = "Start Date : ";
      // 
      // lblTitle
      // 
      appearance1.BackColor = System.Drawing.Color.Transparent;
      this.lblTitle.Appearance = appearance1;
      this.lblTitle.Location = new System.Drawing.Point(12, 12);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(227, 47);
      this.lblTitle.TabIndex = 25;
      this.lblTitle.Text = "Select a Date Range";
      // 
      // uccStartDate
      // 
      this.uccStartDate.DateButtons.Add(dateButton3);
      this.uccStartDate.Location = new System.Drawing.Point(121, 65);
      this.uccStartDate.Name = "uccStartDate";
      this.uccStartDate.NonAutoSizeHeight = 21;
      this.uccStartDate.NullDateLabel = "<Select>";
      this.uccStartDate.Size = new System.Drawing.Size(94, 21);
      this.uccStartDate.TabIndex = 26;
      this.uccStartDate.Value = null;
      // 
      // uccEndDate
      // 
      this.uccEndDate.DateButtons.Add(dateButton4);
      this.uccEndDate.Location = new System.Drawing.Point(121, 92);
      this.uccEndDate.Name = "uccEndDate";
      this.uccEndDate.NonAutoSizeHeight = 21;
      this.uccEndDate.NullDateLabel = "<Select>";
      this.uccEndDate.Size = new System.Drawing.Size(94, 21);
      this.uccEndDate.TabIndex = 27;
      this.uccEndDate.Value = null;
      // 
      // FormSelectDateRange
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(251, 182);
      this.Controls.Add(this.uccEndDate);
      this.Controls.Add(this.uccStartDate);
      this.Controls.Add(this.lblTitle);
      this.Controls.Add(this.bnCancel);
      this.Controls.Add(this.bnOk);
      this.Controls.Add(this.ultraLabel2);
      this.Controls.Add(this.ultraLabel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "FormSelectDateRange";
      this.Text = "Select Date Range";
      this.Load += new System.EventHandler(this.FormSelectDateRange_Load);
      ((System.ComponentModel.ISupportInitialize)(this.uccStartDate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uccEndDate)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
	}
}
