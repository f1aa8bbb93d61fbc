/*
 * Shows a fixed dialog with a drop-down of every series from RaceSeriesList.GetAll, with the first
 * one preselected. Clicking OK copies that series' name, database connection values and web API
 * values into Settings.Default, then saves them. The button's DialogResult closes the dialog,
 * after which callers can read SelectedSeries.
 */
namespace CALDARIO.LifeCheck
{
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using CALDARIO.LifeCheck.Properties;

    public class FormSelectSeries : Form
    {
        private IContainer components;
        private UltraComboEditor comboSeries;
        private Label label1;
        private Label lblSeries;
        private UltraButton bnOk;

        public FormSelectSeries()
        {
            this.InitializeComponent();
        }

        private void bnOk_Click(object sender, EventArgs e)
        {
            RaceSeries dataValue = null;
            // DataValue is the RaceSeries object added in the Load handler. DropDownList style
            // lets the user choose only listed items.
            dataValue = (RaceSeries) this.comboSeries.SelectedItem.DataValue;
            Settings.Default["CurrentSeries"] = dataValue.Name;
            Settings.Default["DatabaseServer"] = dataValue.Server;
            Settings.Default["DatabaseName"] = dataValue.Database;
            Settings.Default["DatabaseAzure"] = dataValue.AzureDatabase;
            Settings.Default["DatabaseTrustedConnection"] = dataValue.TrustedConnection;
            Settings.Default["DatabaseUser"] = dataValue.User;
            Settings.Default["DatabasePassword"] = dataValue.Password;
            Settings.Default["WebApiHostingKey"] = dataValue.WebApiHostingKey;
            Settings.Default["WebApiUrl"] = dataValue.WebApiUrl;
            Settings.Default.Save();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FormSelectSeries_Load(object sender, EventArgs e)
        {
            foreach (RaceSeries series in RaceSeriesList.GetAll())
            {
                this.comboSeries.Items.Add(series, series.Name);
            }
            // Preselecting the first item gives the OK handler a series to read even if the user
            // never opens the list.
            this.comboSeries.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FormSelectSeries));
            this.comboSeries = new UltraComboEditor();
            this.lblSeries = new Label();
            this.label1 = new Label();
            this.bnOk = new UltraButton();
            this.comboSeries.BeginInit();
            base.SuspendLayout();
            this.comboSeries.DropDownStyle = DropDownStyle.DropDownList;
            this.comboSeries.Location = new System.Drawing.Point(0x5e, 0x38);
            this.comboSeries.Name = "comboSeries";
            this.comboSeries.Size = new System.Drawing.Size(0xd6, 0x15);
            this.comboSeries.TabIndex = 10;
            this.lblSeries.AutoSize = true;
            this.lblSeries.BackColor = System.Drawing.Color.Transparent;
            this.lblSeries.Location = new System.Drawing.Point(30, 60);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(0x2a, 13);
            this.lblSeries.TabIndex = 9;
            this.lblSeries.Text = "Series :";
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(11, 0x17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(310, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Before logging in, please select the Race Series to be displayed.";
            this.bnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance2.Image = manager.GetObject("appearance1.Image");
            this.bnOk.Appearance = appearance2;
            this.bnOk.DialogResult = DialogResult.OK;
            this.bnOk.Location = new System.Drawing.Point(0x100, 0x67);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(90, 0x1c);
            this.bnOk.TabIndex = 12;
            this.bnOk.Text = "OK";
            this.bnOk.Click += new EventHandler(this.bnOk_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(0x166, 0x8f);
            this.ControlBox = false;
            base.Controls.Add(this.bnOk);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.comboSeries);
            base.Controls.Add(this.lblSeries);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormSelectSeries";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Select Series";
            base.Load += new EventHandler(this.FormSelectSeries_Load);
            this.comboSeries.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Reads the same DataValue as the OK handler, so it reflects the combo's current
        /// selection.
        /// </summary>
        public RaceSeries SelectedSeries =>
            ((RaceSeries)this.comboSeries.SelectedItem.DataValue);
    }
}
