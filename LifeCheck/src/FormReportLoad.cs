/*
 * Dialog that lists saved reports from either the shared or the user reports folder and lets one
 * be picked or deleted. Loading the form and toggling either radio button rebuild the list. Each
 * file with the given extension is loaded as a LifeCheckReport. Its full path is kept in the
 * item's Tag, which SelectedReportName and the delete handler both read.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
  /// <summary>
  ///   The form to load the reports...
  /// </summary>
  public partial class FormReportLoad : ShadedForm
  {
    string _reportsFolder;
    string _reportExtension;

    /// <summary>
    /// The selected report name.
    /// </summary>
    public string SelectedReportName
    {
      get
      {
        // Returns the full file path stored in Tag, not the display name, or an empty string when
        // nothing is selected.
        return lvReports.SelectedItems.Count == 0 ? "" : lvReports.SelectedItems[0].Tag.ToString();
      }
    }

    /// <summary>
    /// Create the form and pass the extension for the reports to be viewed.
    /// </summary>
    /// <param name="reportExtension">Report extension</param>
    public FormReportLoad(string reportExtension)
    {
      InitializeComponent();

      _reportExtension = reportExtension;
    }

    private void FormReportLoad_Load(object sender, System.EventArgs e)
    {
      InitialiseReports();
    }

    private void rbShowSharedReports_CheckedChanged(object sender, EventArgs e)
    {
      InitialiseReports();
    }

    private void rbShowUserReports_CheckedChanged(object sender, EventArgs e)
    {
      InitialiseReports();
    }

    private void InitialiseReports()
    {

      // Shared reports come from the global LifeCheck settings, user reports from the
      // application's own settings. Either being empty falls back to a Reports folder beside the
      // executable.
      _reportsFolder = rbShowSharedReports.Checked ? GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.ReportsFolder) : Properties.Settings.Default.ReportsFolder;
      if (_reportsFolder == "")
      {
        _reportsFolder = Path.Combine(Application.StartupPath, "Reports");
      }

      if (!Directory.Exists(_reportsFolder))
      {
        try
        {
          Directory.CreateDirectory(_reportsFolder);
        }
        catch (Exception e)
        {
          MessageBox.Show($"Failed to create the requested reports folder {_reportsFolder}, the error was {e.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          // Returning before Clear leaves the previous list on screen.
          return;
        }
      }

      lvReports.Items.Clear();

      var reportsFolder = new DirectoryInfo(_reportsFolder);
      // The pattern is a wildcard plus the extension, e.g. ".xml" gives "*.xml".
      foreach (var reportFile in reportsFolder.GetFiles("*" + _reportExtension))
      {
        var report = new LifeCheckReport();

        try
        {
          report.Load(reportFile.FullName);
        }
        catch (Exception ex)
        {
          MessageBox.Show("Failed to open Report File " + reportFile.FullName + ", the reason was " + ex.Message + ". The report will be skipped.");
          // A file that fails to load is reported and skipped, so one bad file does not stop the
          // rest being listed.
          continue;
        }

        // Name fills the main column and Description the single sub-item, with the full path as
        // both key and Tag.
        lvReports.Items.Add(new UltraListViewItem(report.Name, new[] { new UltraListViewSubItem { Value = report.Description } }, reportFile.FullName) { Tag = reportFile.FullName });
      }
    }

    private void lvReports_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
    {
      // OK and Delete are enabled only while exactly one report is selected.
      bnOK.Enabled = bnDelete.Enabled = lvReports.SelectedItems.Count == 1;
    }

    private void bnDelete_Click(object sender, System.EventArgs e)
    {
      if (MessageBox.Show("Are you sure you want to delete the selected report?  This action cannot be reversed!", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
      {
        return;
      }

      // Tag already holds an absolute path, so Path.Combine returns it unchanged.
      File.Delete(Path.Combine(_reportsFolder, lvReports.SelectedItems[0].Tag.ToString()));
      InitialiseReports();
    }
  }
}
