/*
 * Wizard page that lists chassis locations with checkboxes and, on Next, hands the checked ones to
 * the parent wizard as ChassisToDetach. The list is reloaded and every item rechecked on each
 * activation, so choices made before going Back are not kept. Two buttons check or uncheck every
 * item.
 */
using System;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
    public class FormDetachWizardChassis : InteriorWizardPage
    {
        private LocationList _allChassis;
        private System.ComponentModel.IContainer components;
        private CheckedListBox lbChassis;
        private Button bnSelectAll;
        private Button bnDeselectAll;

        public FormDetachWizardChassis()
        {
            InitializeComponent();
        }

        protected override bool OnSetActive()
        {
            if (!base.OnSetActive())
                return false;

            // The designer texts are replaced on every activation with ones built from the
            // configured container name.
            _titleLabel.Text = $"Please select which {GlobalSettings.Instance.PrimaryContainerName}'s will be detached with you - all components located on these {GlobalSettings.Instance.PrimaryContainerName}'s will also be detached.";
            _subtitleLabel.Text = GlobalSettings.Instance.PrimaryContainerName + "'s to Detach";
            // The date range comes from settings; the end date is stored as a string and converted
            // with StringToDate.
            _allChassis = LocationList.GetChassis(Settings.Default.ChassisStartDate, Settings.Default.ChassisBeforeDate.StringToDate(), false, null, 0, false);

            lbChassis.Items.Clear();
            foreach (Location c in _allChassis)
            {
                var i = lbChassis.Items.Add(c);
                lbChassis.SetItemChecked(i, true);
            }

            return true;
        }

        protected override string OnWizardNext()
        {
            // A new list is built on every Next, so unchecking everything yields an empty list,
            // not null. ParentForm is cast directly, so hosting this page in another form type
            // throws InvalidCastException.
            var chassisToDetach = new LocationList();

            // Check state is read by index; each item is the Location added in OnSetActive, so the
            // cast back holds.
            for (var i = 0; i < lbChassis.Items.Count; i++)
            {
                if (lbChassis.GetItemChecked(i))
                    chassisToDetach.Add((Location)lbChassis.Items[i]);
            }

            ((FormDetachWizard)ParentForm).ChassisToDetach = chassisToDetach;
            return base.OnWizardNext();
        }

        private void bnSelectAll_Click(object sender, EventArgs e)
        {
            for (var i = 0; i < lbChassis.Items.Count; i++)
            {
                lbChassis.SetItemChecked(i, true);
            }
        }

        private void bnDeselectAll_Click(object sender, EventArgs e)
        {
            for (var i = 0; i < lbChassis.Items.Count; i++)
            {
                lbChassis.SetItemChecked(i, false);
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
            this.lbChassis = new System.Windows.Forms.CheckedListBox();
            this.bnSelectAll = new System.Windows.Forms.Button();
            this.bnDeselectAll = new System.Windows.Forms.Button();
            this._headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // _titleLabel
            // 
            this._titleLabel.Text = "Car's to Detach";
            // 
            // _subtitleLabel
            // 
            this._subtitleLabel.Text = "Please select which Car\'s will be detached with you - all components located on " +
                "these Car\'s will also be detached.";
            // 
            // _headerPanel
            // 
            this._headerPanel.Size = new System.Drawing.Size(550, 58);
            // 
            // _headerPicture
            // 
            this._headerPicture.Image = global::CALDARIO.LifeCheck.Properties.Resources.detach_database_48;
            this._headerPicture.Location = new System.Drawing.Point(488, 6);
            // 
            // _headerSeparator
            // 
            this._headerSeparator.Size = new System.Drawing.Size(550, 2);
            // 
            // lbChassis
            // 
            this.lbChassis.CheckOnClick = true;
            this.lbChassis.FormattingEnabled = true;
            this.lbChassis.Location = new System.Drawing.Point(23, 88);
            this.lbChassis.Name = "lbChassis";
            this.lbChassis.Size = new System.Drawing.Size(333, 244);
            this.lbChassis.TabIndex = 5;
            // 
            // bnSelectAll
            // 
            this.bnSelectAll.Location = new System.Drawing.Point(362, 88);
            this.bnSelectAll.Name = "bnSelectAll";
            this.bnSelectAll.Size = new System.Drawing.Size(82, 23);
            this.bnSelectAll.TabIndex = 6;
            this.bnSelectAll.Text = "Select All";
            this.bnSelectAll.UseVisualStyleBackColor = true;
            this.bnSelectAll.Click += new System.EventHandler(this.bnSelectAll_Click);
            // 
            // bnDeselectAll
            // 
            this.bnDeselectAll.Location = new System.Drawing.Point(362, 117);
            this.bnDeselectAll.Name = "bnDeselectAll";
            this.bnDeselectAll.Size = new System.Drawing.Size(82, 23);
            this.bnDeselectAll.TabIndex = 7;
            this.bnDeselectAll.Text = "De-Select All";
            this.bnDeselectAll.UseVisualStyleBackColor = true;
            this.bnDeselectAll.Click += new System.EventHandler(this.bnDeselectAll_Click);
            // 
            // FormDetachWizardChassis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bnDeselectAll);
            this.Controls.Add(this.bnSelectAll);
            this.Controls.Add(this.lbChassis);
            this.Name = "FormDetachWizardChassis";
            this.Size = new System.Drawing.Size(550, 420);
            this.Controls.SetChildIndex(this.lbChassis, 0);
            this.Controls.SetChildIndex(this._headerPanel, 0);
            this.Controls.SetChildIndex(this._headerSeparator, 0);
            this.Controls.SetChildIndex(this._titleLabel, 0);
            this.Controls.SetChildIndex(this._subtitleLabel, 0);
            this.Controls.SetChildIndex(this.bnSelectAll, 0);
            this.Controls.SetChildIndex(this.bnDeselectAll, 0);
            this._headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._headerPicture)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
