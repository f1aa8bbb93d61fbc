/*
 * Keeps a settings panel of shared folder paths, file extensions and SQL backup options in step
 * with GlobalSettings.Instance.LifeCheckSettings. The first OnPanelOpening call runs Initialise,
 * which fills the controls from stored values or defaults under Application.StartupPath. After
 * that, text edits, browse buttons and the backup check box set _settingsAreDirty. OnPanelClosing
 * writes every value back only when that flag is set, then commits with UpdateSettings and clears
 * the flag.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace CALDARIO.LifeCheck
{
    public partial class GlobalFoldersPanel : LifeCheckMainPanel
    {
        /// <summary>
        /// True until the first OnPanelOpening, so Initialise loads settings once per panel
        /// instance; later openings keep whatever the controls hold.
        /// </summary>
        private bool _initialising = true;
        /// <summary>
        /// Set by every change handler and cleared only after a successful save in OnPanelClosing.
        /// </summary>
        private bool _settingsAreDirty = false;

        public GlobalFoldersPanel()
        {
            InitializeComponent();
        }

        #region << overriden Methods >>

        public override void OnPanelClosing()
        {
            // Every field is written, not just the changed ones, so one edit rewrites all of them.
            if (_settingsAreDirty)
            {
                LifeCheckSettings settings = GlobalSettings.Instance.LifeCheckSettings;
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.ReportsFolder, tbSharedReports.Text, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.PartImagesFolder, tbPartImageLocation.Text, false);
                // Strips a single leading dot so the extension is stored bare: ".bmp" becomes
                // "bmp", "..bmp" becomes ".bmp", and an empty box stays empty.
                string s = tbPartImageExtension.Text.StartsWith(".") ? tbPartImageExtension.Text.Substring(1) : tbPartImageExtension.Text;
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.PartImagesExtension, s, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.DocumentsFolder, tbDocumentRootFolder.Text, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.DrawingsFolder, tbDrawingsRootFolder.Text, false);
                s = tbDrawingsExtension.Text.StartsWith(".") ? tbDrawingsExtension.Text.Substring(1) : tbDrawingsExtension.Text;
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.DrawingsExtension, s, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.BuildSheetTemplateFolder, tbBuildSheetFolder.Text, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.BuildSheetOutputFolder, tbBuildTemplateOutputFolder.Text, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.CustomIconsFolder, tbCustomIconsFolder.Text, false);
                // The check box is stored as "Y" or "N", the same pair Initialise compares
                // against.
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.SqlAutoBackup, cbAutoSqlBackup.Checked ? "Y" : "N", false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.SqlAutoBackupDays, nupBackupDays.Value, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.SqlBackupFolder, tbSqlBackupFolder.Text, false);

                // The SetSetting calls above pass false, and this call commits them together. If
                // it throws, _settingsAreDirty stays true, so the next close tries the save again.
                settings.UpdateSettings();
                _settingsAreDirty = false;
            }
        }

        public override void OnPanelOpening()
        {
            if (_initialising)
            {
                // Setting the controls' text here raises TextChanged, so _settingsAreDirty is
                // already true when Initialise returns. The first close therefore saves all
                // values, defaults included.
                Initialise();
                _initialising = false;
            }
        }

        #endregion

        #region << Private Methods >>

        private void Initialise()
        {
            string s;
            LifeCheckSettings settings = GlobalSettings.Instance.LifeCheckSettings;
            // Most folder defaults are subfolders of the application's startup directory, for
            // example StartupPath plus "Reports".
            s = System.IO.Path.Combine(Application.StartupPath, "Reports");
            tbSharedReports.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ReportsFolder, s);
            s = System.IO.Path.Combine(Application.StartupPath, "Part_Images");
            tbPartImageLocation.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PartImagesFolder, s);
            tbPartImageExtension.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PartImagesExtension, "bmp");
            s = System.IO.Path.Combine(Application.StartupPath, "Documents");
            tbDocumentRootFolder.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.DocumentsFolder, s);
            // Drawings and the SQL backup folder default to empty, unlike the other folders.
            tbDrawingsRootFolder.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.DrawingsFolder, "");
            tbDrawingsExtension.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.DrawingsExtension, "pdf");
            s = System.IO.Path.Combine(Application.StartupPath, "BuildSheetTemplates");
            tbBuildSheetFolder.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.BuildSheetTemplateFolder, s);
            // The build output folder reuses s, so it defaults to the same BuildSheetTemplates
            // path as the template folder.
            tbBuildTemplateOutputFolder.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.BuildSheetOutputFolder, s);
            s = System.IO.Path.Combine(Application.StartupPath, "CustomImages");
            tbCustomIconsFolder.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.CustomIconsFolder, s);
            // Any stored value other than "Y" leaves the box unchecked. Checking it here fires
            // cbAutoSqlBackup_CheckedChanged, which enables nupBackupDays. Otherwise the control
            // keeps the disabled state set by the designer.
            cbAutoSqlBackup.Checked = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.SqlAutoBackup, "N") == "Y";
            tbSqlBackupFolder.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.SqlBackupFolder, "");
            // The day count must fit NumericUpDown's range, 0 to 100 by default since the designer
            // sets no limits. A stored value outside it throws and stops Initialise before the
            // last-backup label is set.
            nupBackupDays.Value = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.SqlAutoBackupDays, 7); string l = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.SqlLastBackup, "");
            if(string.IsNullOrEmpty(l))
            {
                // Replaces the designer's placeholder label text.
                lblSqlLastBackup.Text = "Last Backup : Never";
            }
            else
            {
                // SqlLastBackup must be eight digits in year, month, day order; ParseExact throws
                // FormatException on anything else, which stops Initialise here. The label shows
                // the date in the current culture's short date format.
                DateTime d = DateTime.ParseExact(l, "yyyyMMdd", CultureInfo.InvariantCulture);
                lblSqlLastBackup.Text = "Last Backup was on " + d.ToShortDateString();
            }
        }

        #endregion

        #region << Event handlers >>

        void GlobalFolderSettings_Changed(object sender, EventArgs e)
        {
            // Shared by every text box and the day counter, so any keystroke or value change marks
            // the whole panel for saving.
            _settingsAreDirty = true;
        }

        private void bnSharedReportsBrowse_Click(object sender, EventArgs e)
        {
            // The dialog opens at the path currently in the text box. Cancel leaves both the text
            // and the dirty flag untouched.
            folderBrowserDialog1.SelectedPath = tbSharedReports.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                tbSharedReports.Text = folderBrowserDialog1.SelectedPath;
                // Marks the panel dirty even when the chosen path equals the current text, which
                // raises no TextChanged.
                _settingsAreDirty = true;
            }
        }

        private void bnPartImageLocation_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = tbPartImageLocation.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                tbPartImageLocation.Text = folderBrowserDialog1.SelectedPath;
                _settingsAreDirty = true;
            }
        }

        private void bnDocumentsRootFolderLocation_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = tbDocumentRootFolder.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                tbDocumentRootFolder.Text = folderBrowserDialog1.SelectedPath;
                _settingsAreDirty = true;
            }
        }

        private void bnDrawingsLocation_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = tbDrawingsRootFolder.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                tbDrawingsRootFolder.Text = folderBrowserDialog1.SelectedPath;
                _settingsAreDirty = true;
            }
        }

        private void bnBuildSheetsLocation_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = tbBuildSheetFolder.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                tbBuildSheetFolder.Text = folderBrowserDialog1.SelectedPath;
                _settingsAreDirty = true;
            }
        }

        private void bnBuildSheetsOutput_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = tbBuildTemplateOutputFolder.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                tbBuildTemplateOutputFolder.Text = folderBrowserDialog1.SelectedPath;
                _settingsAreDirty = true;
            }
        }

        private void bnCustomIconsLocation_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = tbCustomIconsFolder.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                tbCustomIconsFolder.Text = folderBrowserDialog1.SelectedPath;
                _settingsAreDirty = true;
            }
        }

        private void cbAutoSqlBackup_CheckedChanged(object sender, EventArgs e)
        {
            // The day count is editable only while automatic backup is checked. Its value is still
            // saved when unchecked.
            nupBackupDays.Enabled = cbAutoSqlBackup.Checked;
            _settingsAreDirty = true;
        }

        private void bnBrowseSqlBackupFolder_Click(object sender, EventArgs e)
        {
            // Uses the second dialog and does not preset SelectedPath from tbSqlBackupFolder, so
            // the dialog starts from its own last selection.
            if (folderBrowserDialogNetwork.ShowDialog() == DialogResult.OK)
            {
                tbSqlBackupFolder.Text = folderBrowserDialogNetwork.SelectedPath;
                _settingsAreDirty = true;
            }
        }
        #endregion
    }
}
