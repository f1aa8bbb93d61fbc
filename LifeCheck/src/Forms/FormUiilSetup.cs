/*
 * Edits the UIIL settings (template and layout file paths, the chassis-limit flag and the FTP or
 * SFTP upload connection), which are kept in the shared GlobalSettings.Instance.LifeCheckSettings
 * object. Load reads each setting into the controls with a fallback default and decrypts the
 * stored password. SaveSettings checks the site address and username, then writes every value back
 * and re-encrypts the password. OK and Test both call SaveSettings first, so a failed check writes
 * nothing and the dialog stays open. Event handlers keep the port in step with the connection
 * type, enable the credentials only for non-anonymous login and warn when the chassis option
 * changes, with the _initialising flag separating Load's changes from the user's.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck.Forms {
    /// <summary>
    /// Settings dialog for the UIIL template, layout file and upload site. Values are read from and
    /// written to GlobalSettings.Instance.LifeCheckSettings.
    /// </summary>
    public class FormUiilSetup : ShadedForm {

        /// <summary>
        /// Owns the tooltip manager, which is created with this container; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabel42;
        private System.Windows.Forms.TextBox tbSourceFile;
        private Infragistics.Win.Misc.UltraButton bnBrowseTemplate;
        private Infragistics.Win.Misc.UltraButton bnBrowseLayout;
        private System.Windows.Forms.TextBox tbTemplateLayout;
        private Infragistics.Win.Misc.UltraLabel ultraLabel43;
        private Infragistics.Win.Misc.UltraButton bnCancel;
        private Infragistics.Win.Misc.UltraButton bnOK;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Infragistics.Win.Misc.UltraGroupBox gbFtpDetails;
        private System.Windows.Forms.TextBox tbFtpFolder;
        private System.Windows.Forms.TextBox tbFtpSiteName;
        /// <summary>
        /// Items are FTP then SFTP. SaveSettings and the port handler both rely on FTP being index
        /// 0.
        /// </summary>
        private System.Windows.Forms.ComboBox cbFTPType;
        /// <summary>
        /// Accepts 0 to 32767 (the designer maximum and the default minimum). The connection type
        /// handler overwrites it whenever the selection changes.
        /// </summary>
        private System.Windows.Forms.NumericUpDown tbFtpPort;
        /// <summary>
        /// Holds the user and password boxes, so one Enabled switch covers both.
        /// </summary>
        private System.Windows.Forms.Panel panelFtpCredentials;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbLoginAnonymous;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        /// <summary>
        /// Holds plain text while the form is open. The password is encrypted only when it is
        /// written to settings.
        /// </summary>
        private System.Windows.Forms.TextBox tbFtpPassword;
        private System.Windows.Forms.TextBox tbFtpUser;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbLimitToChassis;
        private Infragistics.Win.Misc.UltraButton bnTest;

        /// <summary>
        /// Stays true while Load fills the controls, so programmatic changes do not show the
        /// chassis warning. It is cleared only at the end of Load.
        /// </summary>
        private bool _initialising = true;

        /// <summary>
        /// Only builds the controls. Stored values are put into them later, in the Load handler.
        /// </summary>
        public FormUiilSetup() {
            InitializeComponent();
        }

        private void FormUiilSetup_Load(object sender, EventArgs e) {
            // These defaults point to the Templates folder beside the executing assembly. They
            // apply only when no value is stored.
            var examplesPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Example: with the assembly in folder D, the template default becomes
            // D\Templates\CALDARIO_UIIL.xlsx, because Path.Combine inserts the separator after D.
            var uiilTemplate = Path.Combine(examplesPath, "Templates\\CALDARIO_UIIL.xlsx");
            var uiilTemplateLayout = Path.Combine(examplesPath, "Templates\\UIILTemplate.ini");


            tbSourceFile.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_SourceFile, uiilTemplate);
            tbTemplateLayout.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_TemplateLayout, uiilTemplateLayout);
            // The designer default is checked, so a stored false fires CheckedChanged here. The
            // _initialising flag keeps the warning quiet.
            cbLimitToChassis.Checked = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_LimitToChassis, true);

            // Selecting the type fires SelectedIndexChanged, which resets the port to 21 or 22.
            // The stored port must therefore be loaded after this line, or a custom port would be
            // lost.
            cbFTPType.SelectedItem = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Connection, "SFTP");
            // The address falls back to an empty string, so on first use SaveSettings rejects OK
            // and Test until an address is typed in.
            tbFtpSiteName.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_SiteAddress, "");
            // A stored port outside the control's range of 0 to 32767 makes this assignment throw.
            tbFtpPort.Value = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_SitePort, 22);
            tbFtpFolder.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_RemoteFolder, "");
            cbLoginAnonymous.Checked = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Anonymous, false);
            // Set directly because CheckStateChanged fires only when the value changes. The
            // designer already starts the box checked.
            panelFtpCredentials.Enabled = !cbLoginAnonymous.Checked;
            tbFtpUser.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Username, "");
            // Settings hold only the encrypted form. The decrypted text goes into a box masked
            // with '*'.
            var encryptedPassword = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Password, "");
            // An empty stored value skips decryption and leaves the password box empty.
            if (encryptedPassword != "") {
                var sa = new SimpleAES();
                
                tbFtpPassword.Text = sa.DecryptString(encryptedPassword);
            }

            // Cleared last, after every control is filled. An assignment to cbLimitToChassis
            // placed after this line would show the chassis warning.
            _initialising = false;
        }

        private void bnBrowseTemplate_Click(object sender, EventArgs e) {
            var dlg = new OpenFileDialog {
                                         DefaultExt = "xlsx",
                                         FileName = "CALDARIO_UIIL.xlsx",
                                         Filter = Resources.MicrosoftExcelSpecification,
                                         Title = "Select UIIL Template file"
                                     };
            // Only an OK result copies the chosen path. Cancelling the picker leaves the text box
            // as it was.
            if (dlg.ShowDialog() == DialogResult.OK) {
                tbSourceFile.Text = dlg.FileName;
            }
        }

        private void bnBrowseLayout_Click(object sender, EventArgs e) {
            var dlg = new OpenFileDialog {
                                         DefaultExt = "ini",
                                         FileName = "UIILLayout.ini",
                                         Filter = @"Configuration Settings files (*.ini)|*.ini|All files (*.*)|*.*",
                                         Title = "Select UIIL Template Layout file"
                                     };
            // As with the template picker, only an OK result replaces the text, and the filter
            // offers .ini files or all files.
            if (dlg.ShowDialog() == DialogResult.OK) {
                tbTemplateLayout.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// The dialog closes with OK once the settings are saved; it stays open when validation
        /// fails.
        /// </summary>
        private void bnOK_Click(object sender, EventArgs e) {
            if (!SaveSettings()) {
                // Resetting to None stops ShowDialog from returning. SaveSettings has already
                // shown the validation message.
                DialogResult = DialogResult.None;
            } else {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// When a check fails it shows a message and returns false before any setting is written.
        /// Otherwise it writes ten values and returns true.
        /// </summary>
        private bool SaveSettings() {
            // The site must be non-empty and given without a scheme. The prefix checks are
            // case-sensitive.
            if (tbFtpSiteName.Text == "" || tbFtpSiteName.Text.StartsWith("ftp://") || tbFtpSiteName.Text.StartsWith("sftp://")) {
                MessageBox.Show("You must specify a valid (S)FTP site address. (do not include the 'sftp://' or 'ftp://)", "Invalid FTP Site", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            } else {
                // A username is required only for non-anonymous login. Username and password are
                // still saved when anonymous is checked.
                if (!cbLoginAnonymous.Checked) {
                    // Example: with anonymous unchecked and an empty user, this fails. A username
                    // of only spaces passes, because only equality with "" is tested.
                    if (tbFtpUser.Text == "") {
                        MessageBox.Show("You must specify a valid username for the (S)FTP site", "Invalid FTP Site", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            // Both paths are saved as typed. Nothing here checks that either file exists.
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_TemplateLayout, tbTemplateLayout.Text, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_SourceFile, tbSourceFile.Text, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_LimitToChassis, cbLimitToChassis.Checked, true);
            // Index 0 is "FTP" in the item list. Any other index, including -1 for no selection,
            // is saved as "SFTP".
            if (cbFTPType.SelectedIndex == 0) {
                GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Connection, "FTP", true);
            } else {
                GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Connection, "SFTP", true);
            }
            
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_SiteAddress, tbFtpSiteName.Text, true);
            // Value is a decimal, so it is cast to int for storage. The control's range of 0 to
            // 32767 fits an int.
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_SitePort, (int)tbFtpPort.Value, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_RemoteFolder, tbFtpFolder.Text, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Anonymous, cbLoginAnonymous.Checked, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Username, tbFtpUser.Text, true);

            // A new SimpleAES instance is made here and in Load. The stored text is whatever
            // EncryptToString returns, and Load reads it back through DecryptString.
            var sa = new SimpleAES();
            // The password is always re-encrypted and stored, even when empty.
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Password, sa.EncryptToString(tbFtpPassword.Text), true);
            return true;
        }

        /// <summary>
        /// Example: picking SFTP (index 1) sets 22. A selection of -1 also falls to the else branch
        /// and sets 22.
        /// </summary>
        private void cbFTPType_SelectedIndexChanged(object sender, EventArgs e) {
            // Switching type overwrites any custom port with the default for that protocol: 21 for
            // FTP, 22 for SFTP.
            if (cbFTPType.SelectedIndex == 0) {
                tbFtpPort.Value = 21;
            } else {
                tbFtpPort.Value = 22;
            }
        }

        /// <summary>
        /// Runs on user clicks and also during Load when the stored value differs from the
        /// designer's checked state. Disabling the panel greys out the user and password boxes but
        /// keeps their text.
        /// </summary>
        private void cbLoginAnonymous_CheckStateChanged(object sender, EventArgs e) {
            panelFtpCredentials.Enabled = !cbLoginAnonymous.Checked;
        }

        private void cbLimitToChassis_CheckedChanged(object sender, EventArgs e) {
            // Shown on every user toggle after loading, in either direction.
            if (!_initialising) MessageBox.Show("Changing this setting will cause issues with existing UIIL files.\n\nPlease ensure that you have a new UIIL file before changing this setting.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void bnTest_Click(object sender, EventArgs e) {
            // Settings are persisted before testing. A passing test therefore leaves them saved
            // even if the dialog is then cancelled.
            var ok = SaveSettings();
            // Uses the same checks as OK. An invalid entry shows the same error, and no connection
            // test runs.
            if (!ok) return;

            string uiilReply;
            // The WaitCursor is disposed before either message box, so the normal cursor is back
            // when the result appears. uiilReply is declared outside the block so the result can
            // be read after it.
            using (new WaitCursor()) {
                // A new UiilSubmission is created for each test, and Test receives nothing from
                // this form directly.
                var uiilSubmission = new UiilSubmission();
                uiilReply = uiilSubmission.Test();
            }

            // An empty reply means success. Any other text is shown as the error.
            if (uiilReply != "") {
                // Example: any non-empty reply, even a single space, counts as a failure and is
                // shown exactly as returned.
                MessageBox.Show(uiilReply, "Invalid Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } else {
                MessageBox.Show("FTP settings are valid", "FTP Test", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The container releases the tooltip manager. The child controls are disposed by
        /// base.Dispose through the form's control tree.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires all eight handlers above. It starts both check boxes
        /// checked, sets the port to 21 with a maximum of 32767, and fills the connection list with
        /// FTP then SFTP, leaving nothing selected. These start values affect Load: a stored value
        /// equal to the designer value fires no change event. Cancel has no click handler, because
        /// its DialogResult of Cancel closes the dialog without saving.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This is an Excel spreadsheet used as a template for the UIIL", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("this file defines the layout of the UiIIL template file", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUiilSetup));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.ultraLabel42 = new Infragistics.Win.Misc.UltraLabel();
            this.tbSourceFile = new System.Windows.Forms.TextBox();
            this.bnBrowseTemplate = new Infragistics.Win.Misc.UltraButton();
            this.bnBrowseLayout = new Infragistics.Win.Misc.UltraButton();
            this.tbTemplateLayout = new System.Windows.Forms.TextBox();
            this.ultraLabel43 = new Infragistics.Win.Misc.UltraLabel();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.gbFtpDetails = new Infragistics.Win.Misc.UltraGroupBox();
            this.panelFtpCredentials = new System.Windows.Forms.Panel();
            this.tbFtpPassword = new System.Windows.Forms.TextBox();
            this.tbFtpUser = new System.Windows.Forms.TextBox();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.cbLoginAnonymous = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.tbFtpPort = new System.Windows.Forms.NumericUpDown();
            this.tbFtpFolder = new System.Windows.Forms.TextBox();
            this.tbFtpSiteName = new System.Windows.Forms.TextBox();
            this.cbFTPType = new System.Windows.Forms.ComboBox();
            this.cbLimitToChassis = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.bnTest = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.gbFtpDetails)).BeginInit();
            this.gbFtpDetails.SuspendLayout();
            this.panelFtpCredentials.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbLoginAnonymous)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFtpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLimitToChassis)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel42
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel42.Appearance = appearance1;
            this.ultraLabel42.AutoSize = true;
            this.ultraLabel42.Location = new System.Drawing.Point(12, 25);
            this.ultraLabel42.Name = "ultraLabel42";
            this.ultraLabel42.Size = new System.Drawing.Size(85, 14);
            this.ultraLabel42.TabIndex = 50;
            this.ultraLabel42.Text = "UIIL Source File";
            // 
            // tbSourceFile
            // 
            this.tbSourceFile.Location = new System.Drawing.Point(12, 45);
            this.tbSourceFile.Name = "tbSourceFile";
            this.tbSourceFile.Size = new System.Drawing.Size(343, 20);
            this.tbSourceFile.TabIndex = 51;
            ultraToolTipInfo1.ToolTipText = "This is an Excel spreadsheet used as a template for the UIIL";
            this.ultraToolTipManager1.SetUltraToolTip(this.tbSourceFile, ultraToolTipInfo1);
            // 
            // bnBrowseTemplate
            // 
            this.bnBrowseTemplate.Location = new System.Drawing.Point(361, 45);
            this.bnBrowseTemplate.Name = "bnBrowseTemplate";
            this.bnBrowseTemplate.Size = new System.Drawing.Size(25, 20);
            this.bnBrowseTemplate.TabIndex = 52;
            this.bnBrowseTemplate.Text = "...";
            this.bnBrowseTemplate.Click += new System.EventHandler(this.bnBrowseTemplate_Click);
            // 
            // bnBrowseLayout
            // 
            this.bnBrowseLayout.Location = new System.Drawing.Point(361, 103);
            this.bnBrowseLayout.Name = "bnBrowseLayout";
            this.bnBrowseLayout.Size = new System.Drawing.Size(25, 20);
            this.bnBrowseLayout.TabIndex = 66;
            this.bnBrowseLayout.Text = "...";
            this.bnBrowseLayout.Click += new System.EventHandler(this.bnBrowseLayout_Click);
            // 
            // tbTemplateLayout
            // 
            this.tbTemplateLayout.Location = new System.Drawing.Point(12, 103);
            this.tbTemplateLayout.Name = "tbTemplateLayout";
            this.tbTemplateLayout.Size = new System.Drawing.Size(343, 20);
            this.tbTemplateLayout.TabIndex = 65;
            ultraToolTipInfo2.ToolTipText = "this file defines the layout of the UiIIL template file";
            this.ultraToolTipManager1.SetUltraToolTip(this.tbTemplateLayout, ultraToolTipInfo2);
            // 
            // ultraLabel43
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel43.Appearance = appearance2;
            this.ultraLabel43.AutoSize = true;
            this.ultraLabel43.Location = new System.Drawing.Point(12, 81);
            this.ultraLabel43.Name = "ultraLabel43";
            this.ultraLabel43.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel43.TabIndex = 64;
            this.ultraLabel43.Text = "UIIL Layout File";
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = Resources.Cancel;
            this.bnCancel.Appearance = appearance3;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(544, 494);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 68;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = resources.GetObject("appearance4.Image");
            this.bnOK.Appearance = appearance4;
            this.bnOK.Location = new System.Drawing.Point(448, 494);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(90, 28);
            this.bnOK.TabIndex = 67;
            this.bnOK.Text = "&OK";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // gbFtpDetails
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.gbFtpDetails.Appearance = appearance5;
            this.gbFtpDetails.Controls.Add(this.bnTest);
            this.gbFtpDetails.Controls.Add(this.panelFtpCredentials);
            this.gbFtpDetails.Controls.Add(this.cbLoginAnonymous);
            this.gbFtpDetails.Controls.Add(this.ultraLabel5);
            this.gbFtpDetails.Controls.Add(this.ultraLabel4);
            this.gbFtpDetails.Controls.Add(this.ultraLabel3);
            this.gbFtpDetails.Controls.Add(this.ultraLabel2);
            this.gbFtpDetails.Controls.Add(this.tbFtpPort);
            this.gbFtpDetails.Controls.Add(this.tbFtpFolder);
            this.gbFtpDetails.Controls.Add(this.tbFtpSiteName);
            this.gbFtpDetails.Controls.Add(this.cbFTPType);
            this.gbFtpDetails.Location = new System.Drawing.Point(13, 198);
            this.gbFtpDetails.Name = "gbFtpDetails";
            this.gbFtpDetails.Size = new System.Drawing.Size(606, 285);
            this.gbFtpDetails.TabIndex = 72;
            this.gbFtpDetails.Text = "FTP Upload Site Settings";
            // 
            // panelFtpCredentials
            // 
            this.panelFtpCredentials.Controls.Add(this.tbFtpPassword);
            this.panelFtpCredentials.Controls.Add(this.tbFtpUser);
            this.panelFtpCredentials.Controls.Add(this.ultraLabel8);
            this.panelFtpCredentials.Controls.Add(this.ultraLabel7);
            this.panelFtpCredentials.Location = new System.Drawing.Point(0, 179);
            this.panelFtpCredentials.Name = "panelFtpCredentials";
            this.panelFtpCredentials.Size = new System.Drawing.Size(606, 61);
            this.panelFtpCredentials.TabIndex = 78;
            // 
            // tbFtpPassword
            // 
            this.tbFtpPassword.Location = new System.Drawing.Point(269, 33);
            this.tbFtpPassword.Name = "tbFtpPassword";
            this.tbFtpPassword.PasswordChar = '*';
            this.tbFtpPassword.Size = new System.Drawing.Size(189, 20);
            this.tbFtpPassword.TabIndex = 77;
            // 
            // tbFtpUser
            // 
            this.tbFtpUser.Location = new System.Drawing.Point(27, 33);
            this.tbFtpUser.Name = "tbFtpUser";
            this.tbFtpUser.Size = new System.Drawing.Size(189, 20);
            this.tbFtpUser.TabIndex = 76;
            // 
            // ultraLabel8
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel8.Appearance = appearance6;
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(269, 13);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(54, 14);
            this.ultraLabel8.TabIndex = 75;
            this.ultraLabel8.Text = "Password";
            // 
            // ultraLabel7
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel7.Appearance = appearance7;
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(27, 13);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(42, 14);
            this.ultraLabel7.TabIndex = 74;
            this.ultraLabel7.Text = "User ID";
            // 
            // cbLoginAnonymous
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.cbLoginAnonymous.Appearance = appearance8;
            this.cbLoginAnonymous.BackColor = System.Drawing.Color.Transparent;
            this.cbLoginAnonymous.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbLoginAnonymous.Checked = true;
            this.cbLoginAnonymous.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLoginAnonymous.Location = new System.Drawing.Point(10, 157);
            this.cbLoginAnonymous.Name = "cbLoginAnonymous";
            this.cbLoginAnonymous.Size = new System.Drawing.Size(140, 20);
            this.cbLoginAnonymous.TabIndex = 77;
            this.cbLoginAnonymous.Text = "Login as Anonymous";
            this.cbLoginAnonymous.CheckStateChanged += new System.EventHandler(this.cbLoginAnonymous_CheckStateChanged);
            // 
            // ultraLabel5
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Appearance = appearance9;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(370, 94);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(75, 14);
            this.ultraLabel5.TabIndex = 75;
            this.ultraLabel5.Text = "Default Folder";
            // 
            // ultraLabel4
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Appearance = appearance10;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(269, 94);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(25, 14);
            this.ultraLabel4.TabIndex = 74;
            this.ultraLabel4.Text = "Port";
            // 
            // ultraLabel3
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance11;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(27, 94);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(108, 14);
            this.ultraLabel3.TabIndex = 73;
            this.ultraLabel3.Text = "Site Name / Address";
            // 
            // ultraLabel2
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance12;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(27, 36);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(90, 14);
            this.ultraLabel2.TabIndex = 72;
            this.ultraLabel2.Text = "Connection Type";
            // 
            // tbFtpPort
            // 
            this.tbFtpPort.Location = new System.Drawing.Point(269, 114);
            this.tbFtpPort.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.tbFtpPort.Name = "tbFtpPort";
            this.tbFtpPort.Size = new System.Drawing.Size(64, 20);
            this.tbFtpPort.TabIndex = 71;
            this.tbFtpPort.Value = new decimal(new int[] {
            21,
            0,
            0,
            0});
            // 
            // tbFtpFolder
            // 
            this.tbFtpFolder.Location = new System.Drawing.Point(370, 113);
            this.tbFtpFolder.Name = "tbFtpFolder";
            this.tbFtpFolder.Size = new System.Drawing.Size(215, 20);
            this.tbFtpFolder.TabIndex = 69;
            // 
            // tbFtpSiteName
            // 
            this.tbFtpSiteName.Location = new System.Drawing.Point(27, 113);
            this.tbFtpSiteName.Name = "tbFtpSiteName";
            this.tbFtpSiteName.Size = new System.Drawing.Size(215, 20);
            this.tbFtpSiteName.TabIndex = 68;
            // 
            // cbFTPType
            // 
            this.cbFTPType.FormattingEnabled = true;
            this.cbFTPType.Items.AddRange(new object[] {
            "FTP",
            "SFTP"});
            this.cbFTPType.Location = new System.Drawing.Point(27, 56);
            this.cbFTPType.Name = "cbFTPType";
            this.cbFTPType.Size = new System.Drawing.Size(99, 21);
            this.cbFTPType.TabIndex = 66;
            this.cbFTPType.SelectedIndexChanged += new System.EventHandler(this.cbFTPType_SelectedIndexChanged);
            // 
            // cbLimitToChassis
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.cbLimitToChassis.Appearance = appearance13;
            this.cbLimitToChassis.AutoSize = true;
            this.cbLimitToChassis.BackColor = System.Drawing.Color.Transparent;
            this.cbLimitToChassis.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbLimitToChassis.Checked = true;
            this.cbLimitToChassis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLimitToChassis.Location = new System.Drawing.Point(13, 146);
            this.cbLimitToChassis.Name = "cbLimitToChassis";
            this.cbLimitToChassis.Size = new System.Drawing.Size(284, 17);
            this.cbLimitToChassis.TabIndex = 78;
            this.cbLimitToChassis.Text = "Only Include UIIL Components if on a UIIL'd Chassis";
            this.cbLimitToChassis.CheckedChanged += new System.EventHandler(this.cbLimitToChassis_CheckedChanged);
            // 
            // bnTest
            // 
            this.bnTest.Location = new System.Drawing.Point(498, 246);
            this.bnTest.Name = "bnTest";
            this.bnTest.Size = new System.Drawing.Size(102, 30);
            this.bnTest.TabIndex = 79;
            this.bnTest.Text = "Test Settings";
            this.bnTest.Click += new System.EventHandler(this.bnTest_Click);
            // 
            // FormUiilSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(631, 534);
            this.Controls.Add(this.cbLimitToChassis);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.bnBrowseLayout);
            this.Controls.Add(this.tbTemplateLayout);
            this.Controls.Add(this.ultraLabel43);
            this.Controls.Add(this.bnBrowseTemplate);
            this.Controls.Add(this.ultraLabel42);
            this.Controls.Add(this.tbSourceFile);
            this.Controls.Add(this.gbFtpDetails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormUiilSetup";
            this.Text = "UIIL Settings";
            this.Load += new System.EventHandler(this.FormUiilSetup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gbFtpDetails)).EndInit();
            this.gbFtpDetails.ResumeLayout(false);
            this.gbFtpDetails.PerformLayout();
            this.panelFtpCredentials.ResumeLayout(false);
            this.panelFtpCredentials.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbLoginAnonymous)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFtpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLimitToChassis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
