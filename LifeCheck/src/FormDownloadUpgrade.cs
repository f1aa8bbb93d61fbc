/*
 * Shows an upgrade dialog with the current and new version, an optional release-notes link and a
 * summary, and downloads the new installer when Download is clicked. The constructor stores the
 * values and Load fills the labels from them. bnOK_Click starts the background worker. DoWork
 * streams the file into the user's application data folder and reports percentages, which
 * ProgressChanged shows on the bar. RunWorkerCompleted either re-enables the button after an error
 * or closes the dialog with OK. DownloadedFile returns the path DoWork chose before downloading,
 * so it is set even when the download failed.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
namespace CALDARIO.LifeCheck
{
	public partial class FormDownloadUpgrade : CALDARIO.Common.ShadedForm
	{
        string _productName;
        string _downloadUrl;
        string _releaseNotesUrl;
        string _summary;
        Version _newVersion;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pbDownload;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private Infragistics.Win.Misc.UltraButton bnCancel;
        private Infragistics.Win.Misc.UltraButton bnOK;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel lbl;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel lblCurrentVersion;
        private Infragistics.Win.Misc.UltraLabel lblNewVersion;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel fllReleaseNotes;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor fteSummary;
        protected System.Windows.Forms.Panel _headerPanel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox;
        protected System.Windows.Forms.Label _subtitleLabel;
        /// <summary>
        /// Empty until the worker runs; it is written on the worker thread and read back through
        /// DownloadedFile.
        /// </summary>
        string _downloadedFile = "";

		public string DownloadedFile 
        {
            get
            {
                return _downloadedFile;
            }
        }

		public FormDownloadUpgrade(string productName, string downloadUrl, Version newVersion, string releaseNotesUrl, string summary)
		{
			InitializeComponent();
            _productName = productName;
            _downloadUrl = downloadUrl;
            _newVersion = newVersion;
            _summary = summary;
            _releaseNotesUrl = releaseNotesUrl;
        }

        private void FormDownloadUpgrade_Load(object sender, EventArgs e)
        {
            // The current version comes from the executing assembly's version, not from
            // _productName.
            lblCurrentVersion.Text = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            lblNewVersion.Text = _newVersion.ToString();
            // Only an exact empty string hides the link; otherwise the LINKGOESHERE placeholder
            // inside the designer's href is replaced with the real URL.
            if (_releaseNotesUrl != "")
            {
                string s = (string)fllReleaseNotes.Value;
                s = s.Replace("LINKGOESHERE", _releaseNotesUrl);
                fllReleaseNotes.Value = s;
            }
            else
                fllReleaseNotes.Visible = false;

            fteSummary.Value = _summary;
        }
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            string docFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            _downloadedFile = System.IO.Path.Combine(docFolder, "lifecheck_" + _newVersion.ToString() +".exe");

            // This first request is used only to read the content length for percentages; the body
            // is fetched again below. Exceptions here or in the loop reach RunWorkerCompleted as
            // e.Error.
            System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)System.Net.HttpWebRequest.Create(new Uri(_downloadUrl)).GetResponse();
            long length = response.ContentLength;
            response.Close();

            long currentBytes = 0;

            // download the file
            using(System.Net.WebClient client = new System.Net.WebClient())
                using (System.IO.Stream responseStream = client.OpenRead(new Uri(_downloadUrl)))
                    using (System.IO.Stream fileStream = new System.IO.FileStream(_downloadedFile,
                        System.IO.FileMode.Create,
                        System.IO.FileAccess.Write,
                        System.IO.FileShare.None))
                    {
                        int bytesRead = 0;
                        byte[] buffer = new byte[81920];
                        while((bytesRead = responseStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            fileStream.Write(buffer, 0, bytesRead);
                            currentBytes = currentBytes + bytesRead;
                            int progress = 0;
                            // ContentLength is -1 when the server omits it, so progress then stays
                            // 0. For example, 40960 of 163840 bytes gives 25, and Min caps the
                            // value at 100 if more bytes arrive than announced.
                            if (length > 0)
                                progress = (int) Math.Min(100.0, ((double)currentBytes/(double)length)*100);
                            this.backgroundWorker1.ReportProgress(progress);
                        }
                        fileStream.Close();
                        responseStream.Close();
                    }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The worker raises this on the UI thread, so the bar can be updated here.
            pbDownload.Value = e.ProgressPercentage;
        }
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the dialog stays open with Download enabled again, so the user can retry.
            if (e.Error != null)
            {
                MessageBox.Show("File download failed: " + e.Error.Message);
                pbDownload.TextVisible = false;
                bnOK.Enabled = true;
                return;
            }
            MessageBox.Show("File download complete");
            pbDownload.TextVisible = false;
            // Setting DialogResult before Close lets the caller of ShowDialog see OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void bnOK_Click(object sender, EventArgs e)
        {
            pbDownload.TextVisible = true;
            // Disabling the button blocks a second RunWorkerAsync while the worker is busy, which
            // would throw.
            bnOK.Enabled = false;
            backgroundWorker1.RunWorkerAsync();
        }
    }
}
