/*
 * Runs database creation on a BackgroundWorker and shows its progress in a list view and a
 * progress bar. Each click starts a fresh worker. Its DoWork calls
 * DatabaseDataAccess.CreateDatabase, and that object's ShowProgress callbacks are forwarded
 * through ReportProgress, so the list and bar are changed in the ProgressChanged handler rather
 * than in DoWork. When the worker finishes, an integer result of 0 counts as success, a message
 * box reports the outcome, and OnCompleted is raised with the same verdict.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    [ToolboxItem(true)]
    public partial class CreateDatabaseControl : UserControl
    {
        /// <summary>
        /// Signature for OnCompleted; status is true only when CreateDatabase returned 0.
        /// </summary>
        public delegate void Completed(bool status);
        public event Completed OnCompleted;
        /// <summary>
        /// A new worker replaces this on every click; ShowProgress reads it, so it must be assigned
        /// before RunWorkerAsync starts DoWork.
        /// </summary>
        private BackgroundWorker _backgroundWorker;

        /// <summary>
        /// Write-only: the value only fills the disabled server box, and nothing in this class
        /// reads it back.
        /// </summary>
        public string DatabaseServer
        {
            set { tbServerName.Text = value; }
        }

        public string DatabaseName
        {
            set { tbDatabaseName.Text = value; }
        }

        /// <summary>
        /// Reset to false at each start and set true only when the worker result is 0.
        /// </summary>
        public bool Success { get; private set; }

        public CreateDatabaseControl()
        {
            InitializeComponent();
        }

        private void CreateDatabaseControl_Load(object sender, EventArgs e)
        {
        }

        private void bnCreateDatabase_Click(object sender, EventArgs e)
        {
            // The button is disabled before the worker starts, so a second run cannot begin while
            // one is in progress; only a failed run enables it again.
            Success = false;
            lvProgress.Items.Clear();
            bnCreateDatabase.Enabled = false;
            _backgroundWorker = new BackgroundWorker()
            {
                WorkerReportsProgress = true, 
                WorkerSupportsCancellation = true
            };
            _backgroundWorker.DoWork += backgroundWorker_DoWork;
            _backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
            _backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            pbCreation.Value = 0;
            _backgroundWorker.RunWorkerAsync();
        }

        private bool ShowProgress(ProgressDetails progressDetails)
        {
            // The percentage is fixed at 0 because the handler ignores it and uses only the
            // ProgressDetails passed as UserState. The method always returns true.
            _backgroundWorker.ReportProgress(0, progressDetails);
            return true;
        }

        void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            DatabaseDataAccess dataAccess = new DatabaseDataAccess();
            dataAccess.ShowProgress += ShowProgress;
            // The integer returned here becomes e.Result for the completed handler.
            e.Result = dataAccess.CreateDatabase();
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                ProgressDetails progressDetails = (ProgressDetails)e.UserState;
                // Header sets the bar's range; for example, MaximumSteps 12 gives a range of 0 to
                // 12.
                if (progressDetails.State == ProgressDetails.eState.Header)
                {
                    pbCreation.Minimum = 0;
                    pbCreation.Maximum = progressDetails.MaximumSteps;
                }
                else if (progressDetails.State == ProgressDetails.eState.StepStart)
                {
                    ListViewItem item = new ListViewItem(progressDetails.Text);
                    // A started step gets image index 2; Ok later sets the newest row to 0 and
                    // Fail sets it to 1.
                    item.ImageIndex = 2;
                    lvProgress.Items.Add(item);
                }
                else if (progressDetails.State == ProgressDetails.eState.Ok)
                {
                    // Ok and Fail act on the last row, which is expected to be the matching
                    // StepStart. With an empty list the index is -1, and the resulting exception
                    // is swallowed by the empty catch below.
                    lvProgress.Items[lvProgress.Items.Count - 1].ImageIndex = 0;
                    if (progressDetails.Text != "")
                    {
                        ListViewItem item = new ListViewItem(progressDetails.Text);
                        item.ImageIndex = 0;
                        lvProgress.Items.Add(item);
                    }
                }
                else if (progressDetails.State == ProgressDetails.eState.Fail)
                {
                    ListViewItem item = lvProgress.Items[lvProgress.Items.Count - 1];
                    item.ImageIndex = 1;
                    if (progressDetails.Text != "")
                    {
                        item = new ListViewItem(progressDetails.Text);
                        item.ImageIndex = 1;
                        lvProgress.Items.Add(item);
                    }
                    // Within this handler only a Fail advances the bar, by one step per call.
                    pbCreation.Increment(1);
                }

                // Keeps the newest row in view and widens the single column to fit its text.
                if (lvProgress.Items.Count > 0)
                {
                    lvProgress.EnsureVisible(lvProgress.Items.Count - 1);
                    lvProgress.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
                }
            }
            catch (Exception)
            {
            }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result is the int from CreateDatabase; 0 means success and any other value means
            // failure.
            switch ((int)e.Result)
            {
                case 0:
                    Success = true;
                    MessageBox.Show("The LifeCheck database was successfuly created.", "Success",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                default:
                    MessageBox.Show("An error occurred while creating the database.  Please check the log for details", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // After a success the button stays disabled.
                    bnCreateDatabase.Enabled = true;
                    break;
            }
            // Subscribers receive the same verdict that Success holds.
            if (OnCompleted != null)
                OnCompleted.Invoke((int)e.Result == 0);
        }
    }
}
