/*
 * Asks for a cutoff date and, once the user confirms in a Yes/No message box, passes that date to
 * Audits.Purge.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace CALDARIO.LifeCheck
{
    public class FormAuditPurge : CALDARIO.Common.ShadedForm
    {
        private System.ComponentModel.IContainer components;
        private UltraButton bnCancel;
        private UltraButton bnOK;
        private Label lbl1;
        private UltraDateTimeEditor dteDate;

        public FormAuditPurge()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Load runs after InitializeComponent, so this six-months-ago default replaces the date
        /// set there from settings.
        /// </summary>
        private void FormAuditPurge_Load(object sender, EventArgs e) { dteDate.DateTime = DateTime.Today.AddMonths(-6); }
        /// <summary>
        /// bnOK also carries DialogResult.OK, so a modal dialog closes after this handler whether
        /// or not the user answers Yes.
        /// </summary>
        private void bnOK_Click(object sender, EventArgs e)
        {
            // Button2 makes No the default, so pressing Enter leaves the data untouched.
            if (MessageBox.Show("Please confirm the purging of ALL audit data prior to " + dteDate.DateTime.ToShortDateString() + ".  This action cannot be reversed!", "Confirm Purge", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                Audits.Purge(dteDate.DateTime);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance cancelAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance okAppearance = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAuditPurge));
            this.bnCancel = new UltraButton();
            this.bnOK = new UltraButton();
            this.lbl1 = new Label();
            this.dteDate = new UltraDateTimeEditor();
            ((System.ComponentModel.ISupportInitialize)(this.dteDate)).BeginInit();
            this.SuspendLayout();
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelAppearance.Image = CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = cancelAppearance;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new Point(147, 63);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new Size(75, 28);
            this.bnCancel.TabIndex = 44;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOK
            // 
            this.bnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okAppearance.Image = resources.GetObject("appearance4.Image");
            this.bnOK.Appearance = okAppearance;
            this.bnOK.DialogResult = DialogResult.OK;
            this.bnOK.Location = new Point(50, 63);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new Size(90, 28);
            this.bnOK.TabIndex = 43;
            this.bnOK.Text = "&OK";
            this.bnOK.Click += new EventHandler(this.bnOK_Click);
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.BackColor = Color.Transparent;
            this.lbl1.Location = new Point(12, 29);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new Size(100, 13);
            this.lbl1.TabIndex = 42;
            this.lbl1.Text = "Purge before Date :";
            // 
            // dteDate
            // 
            this.dteDate.DataBindings.Add(new Binding("DateTime", CALDARIO.LifeCheck.Properties.Settings.Default, "AuditStartDate", true, DataSourceUpdateMode.OnPropertyChanged));
            this.dteDate.DateTime = CALDARIO.LifeCheck.Properties.Settings.Default.AuditStartDate;
            this.dteDate.Location = new Point(128, 25);
            this.dteDate.Name = "dteDate";
            this.dteDate.Size = new Size(94, 21);
            this.dteDate.TabIndex = 46;
            this.dteDate.Value = new DateTime(2010, 1, 1, 0, 0, 0, 0);
            // 
            // FormAuditPurge
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(237, 103);
            this.Controls.Add(this.dteDate);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.lbl1);
            this.Name = "FormAuditPurge";
            this.Text = "Audit Purge";
            this.Load += new EventHandler(this.FormAuditPurge_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dteDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
