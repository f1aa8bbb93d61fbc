/*
 * Lets the user view, add, edit and delete notification definitions, and turn all notifications on
 * or off. Load fills a binding list from Notifications.GetAll and binds the list box to it.
 * Picking an item copies its fields into the details group, and Update writes them back and calls
 * Update on the definition. The shared field _selectedNotification controls the mode. When it is
 * null, Update creates a new definition with the type picked in the combo. Delete asks for
 * confirmation, deletes the definition, takes it out of the list and refreshes the details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;

namespace CALDARIO.LifeCheck.Forms
{
    public class FormNotifications : CALDARIO.Common.ShadedForm
    {
        /// <summary>
        /// Source for the list box, so adding, removing or resetting it updates the display. Add
        /// also reads it to work out which types are still free.
        /// </summary>
        private readonly System.ComponentModel.BindingList<Notification> _notifications = new System.ComponentModel.BindingList<Notification>();
        /// <summary>
        /// The definition being edited. It is null when nothing is selected or a new one is being
        /// entered, and bnUpdate_Click uses that to decide between insert and edit.
        /// </summary>
        private Notification _selectedNotification;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraButton bnOK;
        private Infragistics.Win.Misc.UltraButton bnDelete;
        private Infragistics.Win.Misc.UltraButton bnAdd;
        private System.Windows.Forms.ListBox lbNotifications;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private System.Windows.Forms.ComboBox comboNotificationType;
        private System.Windows.Forms.ComboBox comboAction;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private UltraFormattedTextEditor ufteTemplate;
        private Infragistics.Win.Misc.UltraButton bnUpdate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private System.Windows.Forms.TextBox tbSubjectLine;
        private System.Windows.Forms.CheckBox cbIsHtml;
        private Infragistics.Win.Misc.UltraGroupBox gbNotificationDetails;
        private System.Windows.Forms.TextBox tbNotificationType;
        private System.Windows.Forms.CheckBox cbNotificationsEnabled;

        public FormNotifications()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads. It fills both combos and the list, then syncs the global
        /// checkbox.
        /// </summary>
        private void FormNotifications_Load(object sender, EventArgs e)
        {
            _selectedNotification = null;

            // bind stuff...
            comboAction.DataSource = Notification.NotificationActionStrings;
            var existingnotifications = Notifications.GetAll();
            foreach (Notification n in existingnotifications)
                _notifications.Add(n);
            // get available notification types - the ones available minus the ones already being used
            var notificationtypes = Notification.NotificationTypeStrings;
            var availabletypes = new List<string> { "<Select>" };
            foreach (var notificationtype in notificationtypes)
            {
                // Types that already have a definition are left out so each type is defined at
                // most once. Add builds the list again from the definitions then listed.
                if (existingnotifications.FirstOrDefault(n => n.TypeAsString == notificationtype) == null)
                    availabletypes.Add(notificationtype);
            }
            comboNotificationType.DataSource = availabletypes;
            // Binding the list can select its first item and raise SelectedIndexChanged. That
            // handler looks up the action in comboAction, so comboAction is bound above before
            // this line.
            lbNotifications.DataSource = _notifications;
            lbNotifications.DisplayMember = "TypeAsString";
            // Setting Checked here raises CheckedChanged, which writes the same value back to
            // Notification.Enabled.
            cbNotificationsEnabled.Checked = Notification.Enabled;
        }

        /// <summary>
        /// Copies the selected definition into the details controls. bnDelete_Click also calls it
        /// directly after a removal.
        /// </summary>
        private void lbNotifications_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is -1 when the list is empty or nothing is chosen. The details group is
            // disabled so no fields can be edited without a definition.
            if (lbNotifications.SelectedIndex == -1)
            {
                // nothing obviously selected
                _selectedNotification = null;
                gbNotificationDetails.Enabled = false;
                cbIsHtml.Checked = false;
                bnDelete.Enabled = bnUpdate.Enabled = false;
                return;
            }
            gbNotificationDetails.Enabled = true;
            // an item is selected - populate the information fields... 
            _selectedNotification = (Notification) lbNotifications.SelectedItem;
            // Existing definitions show their type in the read-only text box, and the type combo
            // is hidden. bnAdd_Click reverses this.
            tbNotificationType.Visible = true;
            tbNotificationType.Text = _selectedNotification.TypeAsString;
            comboNotificationType.Visible = false;
            //action 
            int index = comboAction.FindStringExact(_selectedNotification.ActionAsString);
            // An action string not found in the combo falls back to the first entry rather than
            // leaving nothing selected.
            comboAction.SelectedIndex = index == -1 ? 0 : index;
            tbSubjectLine.Text = _selectedNotification.SubjectLine;
            ufteTemplate.Value = _selectedNotification.Template;
            cbIsHtml.Checked = _selectedNotification.IsHtml;
            // Delete and Update only become usable once a real definition is shown.
            bnDelete.Enabled = bnUpdate.Enabled = true;

        }

        /// <summary>
        /// Checks the fields in a fixed order and reports only the first failure. If all pass, it
        /// copies the fields into the definition and saves it.
        /// </summary>
        private void bnUpdate_Click(object sender, EventArgs e)
        {
            // A null selection means Add was pressed, so this click inserts a new definition
            // instead of editing one.
            if (_selectedNotification == null)
            {
                // trying to insert a new one - must have valid type selected
                var er = "";
                // Index 0 is the "<Select>" placeholder, so zero and -1 both mean no type has been
                // chosen.
                if (comboNotificationType.SelectedIndex <= 0) er = "Must specify a Notification Type";
                else if (tbSubjectLine.Text == "") er = "Must specify a Subject Line";
                else if (ufteTemplate.Value.ToString() == "") er = "Must specify a Message";
                // An empty string means every check passed.
                if (er != "")
                {
                    MessageBox.Show(er, "Error");
                    return;
                }
                // The enum value comes from the type's position in NotificationTypeStrings, not
                // the combo index, because the combo has "<Select>" first and leaves out used
                // types. With types A,B,C and none in use, picking A is combo index 1 but enum
                // value 0.
                _selectedNotification = new Notification() { Type = (Notification.NotificationType) Notification.NotificationTypeStrings.IndexOf(comboNotificationType.Text) };
            }
            // The action enum is likewise the position of the chosen text in
            // NotificationActionStrings.
            _selectedNotification.Action = (Notification.NotificationAction) Notification.NotificationActionStrings.IndexOf(comboAction.Text);
            // The same field copy and save serve both new and existing definitions.
            _selectedNotification.Template = ufteTemplate.Value.ToString();
            _selectedNotification.SubjectLine = tbSubjectLine.Text;
            _selectedNotification.IsHtml = cbIsHtml.Checked;
            // The definition is saved before it is added to the list, so a list item always has a
            // saved definition behind it.
            _selectedNotification.Update();
            // Adding to the bound list makes the new definition show up in the list box. It is added
            // once its fields are read, because the first one added is selected, which shows its fields.
            if (!_notifications.Contains(_selectedNotification))
                _notifications.Add(_selectedNotification);
            // ResetBindings makes the list box redraw TypeAsString for items whose fields changed.
            _notifications.ResetBindings();
            MessageBox.Show("Notification Updated", "Success");
            // The global switch is written again here, as well as when its checkbox changes.
            Notification.Enabled = cbNotificationsEnabled.Checked;
        }

        /// <summary>
        /// Puts the details group into insert mode with empty fields. Clearing the field makes the
        /// next Update click create a new definition.
        /// </summary>
        private void bnAdd_Click(object sender, EventArgs e)
        {
            
            // deselect anything in the list, show empty editing controls...
            _selectedNotification = null;
            // Delete keeps whatever state the last selection gave it.
            gbNotificationDetails.Enabled = bnUpdate.Enabled = true;
            // For a new definition the type is picked from the combo. Existing ones show their
            // type in a read-only box, because the type cannot change after creation.
            tbNotificationType.Visible = false;
            comboNotificationType.Visible = true;
            // The type list is built from the in-memory list, not the database, so it counts
            // definitions added or deleted in this session. For example, with types A, B and C and
            // only B defined, the combo holds "<Select>", A and C.
            comboNotificationType.DataSource = new List<string> { "<Select>" }.Concat(Notification.NotificationTypeStrings.Where(t => _notifications.All(n => n.TypeAsString != t))).ToList();
            tbSubjectLine.Text = "";
            ufteTemplate.Value = "";
            cbIsHtml.Checked = false;
        }

        /// <summary>
        /// Deletes the selected definition after confirmation and refreshes the details.
        /// </summary>
        private void bnDelete_Click(object sender, EventArgs e)
        {
            if (_selectedNotification == null)
                return;
            //confirm
            if (MessageBox.Show("Please confirm you want to delete this notification definition", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            _selectedNotification.Delete();
            // Removing the item from the bound list takes it out of the list box, which can change
            // the selection, so the details are shown again for what the list now selects.
            _notifications.Remove(_selectedNotification);
            // Called directly so the details group is disabled or refilled even when the removal
            // raises no selection event.
            lbNotifications_SelectedIndexChanged(lbNotifications, EventArgs.Empty);

        }

        /// <summary>
        /// The global switch is stored as soon as the box is toggled, without waiting for Update.
        /// </summary>
        private void cbNotificationsEnabled_CheckedChanged(object sender, EventArgs e)
        {
            Notification.Enabled = cbNotificationsEnabled.Checked;
        }

        /// <summary>
        /// Releases the components container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires the event handlers. The details group starts
        /// disabled. bnOK carries DialogResult.OK, and ControlBox is off, so that button is the way
        /// to close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNotifications));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.bnDelete = new Infragistics.Win.Misc.UltraButton();
            this.bnAdd = new Infragistics.Win.Misc.UltraButton();
            this.lbNotifications = new System.Windows.Forms.ListBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.comboNotificationType = new System.Windows.Forms.ComboBox();
            this.comboAction = new System.Windows.Forms.ComboBox();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ufteTemplate = new UltraFormattedTextEditor();
            this.bnUpdate = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.tbSubjectLine = new System.Windows.Forms.TextBox();
            this.cbIsHtml = new System.Windows.Forms.CheckBox();
            this.gbNotificationDetails = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbNotificationType = new System.Windows.Forms.TextBox();
            this.cbNotificationsEnabled = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.gbNotificationDetails)).BeginInit();
            this.gbNotificationDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // bnOK
            // 
            this.bnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance1.Image = resources.GetObject("appearance1.Image");
            this.bnOK.Appearance = appearance1;
            this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOK.Location = new System.Drawing.Point(672, 516);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(90, 28);
            this.bnOK.TabIndex = 39;
            this.bnOK.Text = "&Close";
            // 
            // bnDelete
            // 
            appearance2.Image = CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDelete.Appearance = appearance2;
            this.bnDelete.Location = new System.Drawing.Point(218, 116);
            this.bnDelete.Name = "bnDelete";
            this.bnDelete.Size = new System.Drawing.Size(75, 30);
            this.bnDelete.TabIndex = 72;
            this.bnDelete.Text = "&Delete";
            this.bnDelete.Click += new System.EventHandler(this.bnDelete_Click);
            // 
            // bnAdd
            // 
            this.bnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            appearance3.Image = CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAdd.Appearance = appearance3;
            this.bnAdd.Location = new System.Drawing.Point(218, 78);
            this.bnAdd.Name = "bnAdd";
            this.bnAdd.Size = new System.Drawing.Size(75, 30);
            this.bnAdd.TabIndex = 70;
            this.bnAdd.Text = "&Add";
            this.bnAdd.Click += new System.EventHandler(this.bnAdd_Click);
            // 
            // lbNotifications
            // 
            this.lbNotifications.Location = new System.Drawing.Point(12, 78);
            this.lbNotifications.Name = "lbNotifications";
            this.lbNotifications.Size = new System.Drawing.Size(200, 420);
            this.lbNotifications.TabIndex = 69;
            this.lbNotifications.SelectedIndexChanged += new System.EventHandler(this.lbNotifications_SelectedIndexChanged);
            // 
            // ultraLabel1
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance4;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 58);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(114, 14);
            this.ultraLabel1.TabIndex = 73;
            this.ultraLabel1.Text = "Select a Notification...";
            // 
            // ultraLabel2
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance5;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(55, 24);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(101, 14);
            this.ultraLabel2.TabIndex = 74;
            this.ultraLabel2.Text = "Type of Notification";
            // 
            // ultraLabel3
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance6;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(58, 78);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(98, 14);
            this.ultraLabel3.TabIndex = 75;
            this.ultraLabel3.Text = "Action to be Taken";
            // 
            // comboNotificationType
            // 
            this.comboNotificationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNotificationType.FormattingEnabled = true;
            this.comboNotificationType.Location = new System.Drawing.Point(20, 44);
            this.comboNotificationType.Name = "comboNotificationType";
            this.comboNotificationType.Size = new System.Drawing.Size(173, 21);
            this.comboNotificationType.TabIndex = 76;
            // 
            // comboAction
            // 
            this.comboAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAction.FormattingEnabled = true;
            this.comboAction.Items.AddRange(new object[] { "Email" });
            this.comboAction.Location = new System.Drawing.Point(20, 98);
            this.comboAction.Name = "comboAction";
            this.comboAction.Size = new System.Drawing.Size(174, 21);
            this.comboAction.TabIndex = 77;
            // 
            // ultraLabel4
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Appearance = appearance7;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(21, 197);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel4.TabIndex = 78;
            this.ultraLabel4.Text = "Email Template";
            // 
            // ufteTemplate
            // 
            this.ufteTemplate.Location = new System.Drawing.Point(21, 217);
            this.ufteTemplate.Name = "ufteTemplate";
            this.ufteTemplate.Size = new System.Drawing.Size(386, 202);
            this.ufteTemplate.TabIndex = 79;
            this.ufteTemplate.Value = "";
            // 
            // bnUpdate
            // 
            this.bnUpdate.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            appearance8.Image = CALDARIO.LifeCheck.Properties.Resources.Save_16;
            this.bnUpdate.Appearance = appearance8;
            this.bnUpdate.Location = new System.Drawing.Point(210, 39);
            this.bnUpdate.Name = "bnUpdate";
            this.bnUpdate.Size = new System.Drawing.Size(75, 30);
            this.bnUpdate.TabIndex = 80;
            this.bnUpdate.Text = "&Update";
            this.bnUpdate.Click += new System.EventHandler(this.bnUpdate_Click);
            // 
            // ultraLabel5
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Appearance = appearance9;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(21, 140);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(73, 14);
            this.ultraLabel5.TabIndex = 81;
            this.ultraLabel5.Text = "Email Subject";
            // 
            // tbSubjectLine
            // 
            this.tbSubjectLine.Location = new System.Drawing.Point(20, 161);
            this.tbSubjectLine.Name = "tbSubjectLine";
            this.tbSubjectLine.Size = new System.Drawing.Size(387, 20);
            this.tbSubjectLine.TabIndex = 82;
            // 
            // cbIsHtml
            // 
            this.cbIsHtml.AutoSize = true;
            this.cbIsHtml.Location = new System.Drawing.Point(305, 196);
            this.cbIsHtml.Name = "cbIsHtml";
            this.cbIsHtml.Size = new System.Drawing.Size(102, 17);
            this.cbIsHtml.TabIndex = 83;
            this.cbIsHtml.Text = "Is HTML Format";
            this.cbIsHtml.UseVisualStyleBackColor = true;
            // 
            // gbNotificationDetails
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.gbNotificationDetails.Appearance = appearance10;
            this.gbNotificationDetails.Controls.Add(this.tbNotificationType);
            this.gbNotificationDetails.Controls.Add(this.ufteTemplate);
            this.gbNotificationDetails.Controls.Add(this.ultraLabel2);
            this.gbNotificationDetails.Controls.Add(this.cbIsHtml);
            this.gbNotificationDetails.Controls.Add(this.ultraLabel3);
            this.gbNotificationDetails.Controls.Add(this.tbSubjectLine);
            this.gbNotificationDetails.Controls.Add(this.comboNotificationType);
            this.gbNotificationDetails.Controls.Add(this.ultraLabel5);
            this.gbNotificationDetails.Controls.Add(this.comboAction);
            this.gbNotificationDetails.Controls.Add(this.bnUpdate);
            this.gbNotificationDetails.Controls.Add(this.ultraLabel4);
            this.gbNotificationDetails.Enabled = false;
            this.gbNotificationDetails.Location = new System.Drawing.Point(321, 65);
            this.gbNotificationDetails.Name = "gbNotificationDetails";
            this.gbNotificationDetails.Size = new System.Drawing.Size(438, 433);
            this.gbNotificationDetails.TabIndex = 85;
            this.gbNotificationDetails.Text = "Notification Details";
            // 
            // tbNotificationType
            // 
            this.tbNotificationType.Location = new System.Drawing.Point(21, 44);
            this.tbNotificationType.Name = "tbNotificationType";
            this.tbNotificationType.ReadOnly = true;
            this.tbNotificationType.Size = new System.Drawing.Size(173, 20);
            this.tbNotificationType.TabIndex = 84;
            this.tbNotificationType.Visible = false;
            // 
            // cbNotificationsEnabled
            // 
            this.cbNotificationsEnabled.AutoSize = true;
            this.cbNotificationsEnabled.BackColor = System.Drawing.Color.Transparent;
            this.cbNotificationsEnabled.Checked = true;
            this.cbNotificationsEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbNotificationsEnabled.ForeColor = System.Drawing.Color.Red;
            this.cbNotificationsEnabled.Location = new System.Drawing.Point(12, 21);
            this.cbNotificationsEnabled.Name = "cbNotificationsEnabled";
            this.cbNotificationsEnabled.Size = new System.Drawing.Size(161, 17);
            this.cbNotificationsEnabled.TabIndex = 86;
            this.cbNotificationsEnabled.Text = "NOTIFICATIONS ENABLED";
            this.cbNotificationsEnabled.UseVisualStyleBackColor = false;
            this.cbNotificationsEnabled.CheckedChanged += new System.EventHandler(this.cbNotificationsEnabled_CheckedChanged);
            // 
            // FormNotifications
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 556);
            this.ControlBox = false;
            this.Controls.Add(this.cbNotificationsEnabled);
            this.Controls.Add(this.gbNotificationDetails);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.bnDelete);
            this.Controls.Add(this.bnAdd);
            this.Controls.Add(this.lbNotifications);
            this.Controls.Add(this.bnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormNotifications";
            this.Text = "Notification Setup";
            this.Load += new System.EventHandler(this.FormNotifications_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gbNotificationDetails)).EndInit();
            this.gbNotificationDetails.ResumeLayout(false);
            this.gbNotificationDetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
