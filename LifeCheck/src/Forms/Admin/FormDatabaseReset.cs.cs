/*
 * Lets an administrator pick groups of stored data to wipe and, after a second confirmation, calls
 * each checked group's DeleteAll under a wait cursor. The Parts and Components checkboxes force
 * their dependent boxes on and lock them, so those groups cannot be left out. Deletion runs
 * events, purchase orders, templates, part classes, components, then parts.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;

using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck.Forms.Admin {
    public class FormDatabaseReset : System.Windows.Forms.Form {

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbParts;
        private System.Windows.Forms.CheckBox cbComponents;
        private System.Windows.Forms.CheckBox cbPartClasses;
        private System.Windows.Forms.CheckBox cbTemplates;
        private System.Windows.Forms.CheckBox cbPurchaseOrders;
        private System.Windows.Forms.CheckBox cbEvents;
        private Infragistics.Win.Misc.UltraButton bnCancel;
        private Infragistics.Win.Misc.UltraButton bnOK;

        public FormDatabaseReset() {
            InitializeComponent();            
        }

        private void bnOK_Click(object sender, EventArgs e) {

            FormConfirm Confirm = new FormConfirm("Confirm Reset", "Please confirm Database Reset, Final Chance to back out!", false, false);

            // Nothing is deleted unless the confirm dialog returns OK and its Confirmed flag is
            // set.
            if (Confirm.ShowDialog() != DialogResult.OK || !Confirm.Confirmed) return;

            // Purchase orders, templates and components are removed before parts, matching the
            // groups that the Parts box forces on.
            using (new WaitCursor()) {

                if (cbEvents.Checked) CalendarEventList.DeleteAll();
                    
                if (cbPurchaseOrders.Checked) PurchaseOrderList.DeleteAll();

                if (cbTemplates.Checked) BuildTemplates.DeleteAll();

                if (cbPartClasses.Checked) PartClassList.DeleteAll();

                if (cbComponents.Checked) ComponentList.DeleteAll();

                if (cbParts.Checked) PartList.DeleteAll();

            }

            // Shown after the checked deletes return; it does not list which groups were cleared.
            MessageBox.Show("All requested data deleted - please restart LifeCheck", "Restart");

        }

        /// <summary>
        /// Setting cbComponents.Checked here also raises cbComponents_CheckedChanged, which sets
        /// the same two boxes again. Unchecking Parts re-enables the locked boxes but leaves them
        /// checked.
        /// </summary>
        private void cbParts_CheckedChanged(object sender, EventArgs e) {
            if (cbParts.Checked) {
                cbComponents.Checked = true;
                cbComponents.Enabled = false;
                cbTemplates.Checked = true;
                cbTemplates.Enabled = false;
                cbPurchaseOrders.Checked = true;
                cbPurchaseOrders.Enabled = false;
            } else {
                cbComponents.Enabled = true;
                cbTemplates.Enabled = true;
                cbPurchaseOrders.Enabled = true;
            }
        }

        /// <summary>
        /// For example, checking Components alone ticks and locks Templates and Purchase Orders,
        /// while Parts and Part Classes stay as they were.
        /// </summary>
        private void cbComponents_CheckedChanged(object sender, EventArgs e) {
            if (cbComponents.Checked) {                
                cbTemplates.Checked = true;
                cbTemplates.Enabled = false;
                cbPurchaseOrders.Checked = true;
                cbPurchaseOrders.Enabled = false;
            } else {                                 
                cbTemplates.Enabled = true;
                cbPurchaseOrders.Enabled = true;
            }
        }
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// bnOK's DialogResult of OK closes this form after bnOK_Click returns, whether or not the
        /// reset was confirmed.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDatabaseReset));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraFormattedLinkLabel1 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbParts = new System.Windows.Forms.CheckBox();
            this.cbComponents = new System.Windows.Forms.CheckBox();
            this.cbPartClasses = new System.Windows.Forms.CheckBox();
            this.cbTemplates = new System.Windows.Forms.CheckBox();
            this.cbPurchaseOrders = new System.Windows.Forms.CheckBox();
            this.cbEvents = new System.Windows.Forms.CheckBox();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // ultraFormattedLinkLabel1
            // 
            this.ultraFormattedLinkLabel1.Location = new System.Drawing.Point(13, 13);
            this.ultraFormattedLinkLabel1.Name = "ultraFormattedLinkLabel1";
            this.ultraFormattedLinkLabel1.Size = new System.Drawing.Size(566, 111);
            this.ultraFormattedLinkLabel1.TabIndex = 0;
            this.ultraFormattedLinkLabel1.TabStop = true;
            this.ultraFormattedLinkLabel1.Value = resources.GetString("ultraFormattedLinkLabel1.Value");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(154, 127);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(206, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Select the Items / Tables to be CLEARED";
            // 
            // cbParts
            // 
            this.cbParts.AutoSize = true;
            this.cbParts.Location = new System.Drawing.Point(16, 163);
            this.cbParts.Name = "cbParts";
            this.cbParts.Size = new System.Drawing.Size(254, 17);
            this.cbParts.TabIndex = 2;
            this.cbParts.Text = "ALL Parts (Other Tables MUST also be cleared!)";
            this.cbParts.UseVisualStyleBackColor = true;
            this.cbParts.CheckedChanged += new System.EventHandler(this.cbParts_CheckedChanged);
            // 
            // cbComponents
            // 
            this.cbComponents.AutoSize = true;
            this.cbComponents.Location = new System.Drawing.Point(16, 197);
            this.cbComponents.Name = "cbComponents";
            this.cbComponents.Size = new System.Drawing.Size(107, 17);
            this.cbComponents.TabIndex = 3;
            this.cbComponents.Text = "ALL Components";
            this.cbComponents.UseVisualStyleBackColor = true;
            this.cbComponents.CheckedChanged += new System.EventHandler(this.cbComponents_CheckedChanged);
            // 
            // cbPartClasses
            // 
            this.cbPartClasses.AutoSize = true;
            this.cbPartClasses.Location = new System.Drawing.Point(16, 234);
            this.cbPartClasses.Name = "cbPartClasses";
            this.cbPartClasses.Size = new System.Drawing.Size(84, 17);
            this.cbPartClasses.TabIndex = 4;
            this.cbPartClasses.Text = "Part Classes";
            this.cbPartClasses.UseVisualStyleBackColor = true;
            // 
            // cbTemplates
            // 
            this.cbTemplates.AutoSize = true;
            this.cbTemplates.Location = new System.Drawing.Point(16, 270);
            this.cbTemplates.Name = "cbTemplates";
            this.cbTemplates.Size = new System.Drawing.Size(182, 17);
            this.cbTemplates.TabIndex = 5;
            this.cbTemplates.Text = "Chassis and Assembly Templates";
            this.cbTemplates.UseVisualStyleBackColor = true;
            // 
            // cbPurchaseOrders
            // 
            this.cbPurchaseOrders.AutoSize = true;
            this.cbPurchaseOrders.Location = new System.Drawing.Point(16, 310);
            this.cbPurchaseOrders.Name = "cbPurchaseOrders";
            this.cbPurchaseOrders.Size = new System.Drawing.Size(216, 17);
            this.cbPurchaseOrders.TabIndex = 6;
            this.cbPurchaseOrders.Text = "Purchase Orders and Associated Tables";
            this.cbPurchaseOrders.UseVisualStyleBackColor = true;
            // 
            // cbEvents
            // 
            this.cbEvents.AutoSize = true;
            this.cbEvents.Location = new System.Drawing.Point(16, 351);
            this.cbEvents.Name = "cbEvents";
            this.cbEvents.Size = new System.Drawing.Size(221, 17);
            this.cbEvents.TabIndex = 7;
            this.cbEvents.Text = "Race Calendar Events and Appointments";
            this.cbEvents.UseVisualStyleBackColor = true;
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance1;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(504, 426);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 61;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.bnOK.Appearance = appearance2;
            this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOK.Location = new System.Drawing.Point(408, 426);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(90, 28);
            this.bnOK.TabIndex = 60;
            this.bnOK.Text = "&OK";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // FormDatabaseReset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 466);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.cbEvents);
            this.Controls.Add(this.cbPurchaseOrders);
            this.Controls.Add(this.cbTemplates);
            this.Controls.Add(this.cbPartClasses);
            this.Controls.Add(this.cbComponents);
            this.Controls.Add(this.cbParts);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ultraFormattedLinkLabel1);
            this.Name = "FormDatabaseReset";
            this.Text = "FormDatabaseReset";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
