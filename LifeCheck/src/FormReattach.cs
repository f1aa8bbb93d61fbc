/*
 * Merges a department's detached LifeCheck database back into the factory database from a Windows
 * Forms dialog. The user enters the factory server details, Connect checks them and compares
 * database versions, and Re-Attach runs a BackgroundWorker while a progress window is shown
 * modally. The worker reads the detached updates, components and chassis while the shared
 * CALDARIODataConnection singleton still points at the detached database. It then repoints that
 * connection at the factory, replays ADDs in four dependency-ordered phases, then UPDATEs and
 * DELETEs, and rewrites foreign keys through a list of detached-to-factory id pairs built as rows
 * are added. Each step is appended to a log file in the temp folder, and a successful run saves
 * the factory connection as the application's database settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
  /// <summary>
  /// Dialog that holds the re-attach state shared between the UI thread handlers and the background
  /// worker, which run one after the other, never together.
  /// </summary>
  public class FormReattach : ShadedForm
  {
    #region Member Variables

    /// <summary>
    /// Pending detached changes. The worker appends component-history entries to this list and
    /// removes entries as each phase handles them, so later phases only see what is left.
    /// </summary>
    private DetachedUpdateList _listDetachedUpdates;
    /// <summary>
    /// Components owned by the logged-in department, loaded before the connection switches so they
    /// can be remapped and written to the factory at the end.
    /// </summary>
    private ComponentList _listDetachedComponents = new ComponentList();
    private LocationList _listDetachedChassis = new LocationList();
    /// <summary>
    /// Phase 1 tables are replayed first. UpdateTableLinks rewrites no ids for them, so they can be
    /// added before anything else is mapped.
    /// </summary>
    private readonly List<string> _listPhase1Tables = new List<string>();
    /// <summary>
    /// Phase 2 tables link only to phase 1 rows or to each other, such as a part pointing at its
    /// manufacturer, supplier and subsection.
    /// </summary>
    private readonly List<string> _listPhase2Tables = new List<string>();
    private readonly List<string> _listPhase3Tables = new List<string>();
    /// <summary>
    /// Phase 4 tables point at components, so they must follow phase 3, which adds the components
    /// themselves.
    /// </summary>
    private readonly List<string> _listPhase4Tables = new List<string>();
    /// <summary>
    /// Map from (table, detached id) to the factory id that AddRow returned. GetFactoryDatabaseId
    /// reads it, and it only grows during a run.
    /// </summary>
    private List<DetachedRecord> _listDetachedRecords = new List<DetachedRecord>();
    /// <summary>
    /// Set when Re-Attach is clicked. RunWorkerCompleted reads it again to open the log and attach
    /// it to the failure report.
    /// </summary>
    private string _logFileName;
    /// <summary>
    /// Stays null until Re-Attach is clicked, which is why ConnectToFactory writes to it with
    /// null-conditional calls. The worker closes it in its finally block.
    /// </summary>
    private StreamWriter _logFileWriter;
    /// <summary>
    /// True only when the user confirms a forced re-attach. Duplicate life codes are then logged as
    /// ignored instead of aborting the run.
    /// </summary>
    private bool _reattachIgnoreErrors;
    /// <summary>
    /// Version read at form load, while the connection still points at the detached database. The
    /// connect check treats it as the detached database's version.
    /// </summary>
    private int _factoryMajorVersion;
    private int _factoryMinorVersion;
    /// <summary>
    /// Count of rows added so far, shown in each progress message and reset at the start of every
    /// worker run.
    /// </summary>
    private int _updatesApplied;

    private IContainer components;
    private Label label9;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox10;
    private Panel panelAttachAuthentication;
    private Label label11;
    private Label label12;
    private TextBox tbReattachPassword;
    private TextBox tbReattachUsername;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor comboReattachAuthentication;
    private Label label8;
    private Label label10;
    private Label label13;
    private TextBox tbReattachServer;
    private Label label14;
    private Button bnReattachConnect;
    private Button bnReattach;
    private Infragistics.Win.Misc.UltraButton bnCancel;
    protected Panel _headerPanel;
    private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox;
    protected Label _subtitleLabel;
    private BackgroundWorker reattachBackgroundWorker;
    private TextBox tbReattachDatabaseName;
    private Label label1;
    private CheckBox cbForceReattach;

    #endregion

    #region Constructors

    /// <summary>
    /// Fills the four phase lists once. A table's phase decides when its ADD updates are replayed
    /// relative to the rows it references.
    /// </summary>
    public FormReattach()
    {
      InitializeComponent();
      _listPhase1Tables.AddRange(new[] { "ichecknames", "icircuit", "idriver", "ifactornames", "ilocation", "imanufacturer",
                                         "isupplier", "isection", "isession", "ispecificationnames" });
      _listPhase2Tables.AddRange(new[] { "ichassishistory", "ievents", "ifactorvalues", "ipart", "ipurchaseorder", "ispecificationvalues",
                                         "isubsection", "ichassistemplatecomponent" });
      _listPhase3Tables.AddRange(new[] { "icomponent" });
      _listPhase4Tables.AddRange(new[] { "ipoline", "icheckvalues", "icomponenthistory", "idocument", "inote", "ichassistemplatecomponent","audit" });
    }

    #endregion

    #region Event Handlers

    // -------------------------------------------------------------------------------------------
    // FormReattach_Load
    // -------------------------------------------------------------------------------------------
    private void FormReattach_Load(object sender, EventArgs e)
    {
      // Initialise the default values displayed
      tbReattachServer.Text = Settings.Default.FactoryDatabaseServer;
      // Indexes 0 and 1 match the combo items with DataValue 0 (SQL Server authentication) and 1
      // (Windows authentication).
      tbReattachDatabaseName.Text = Settings.Default.FactoryDatabaseName;
      comboReattachAuthentication.SelectedIndex = Settings.Default.FactoryDatabaseTrustedConnection ? 1 : 0;
      if (!Settings.Default.FactoryDatabaseTrustedConnection)
      {
        tbReattachUsername.Text = Settings.Default.FactoryDatabaseUser;
        tbReattachPassword.Text = Settings.Default.FactoryDatabasePassword;
      }
      // The handlers are called directly with a null EventArgs so that the credentials panel and
      // the Connect button match the values just loaded. The handlers ignore their arguments.
      comboReattachAuthentication_SelectionChanged(this, null);
      tbReattachServer_TextChanged(this, null);

      // Read the version of the factory database
      LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
      // The connection still points at the detached database here, so these fields receive the
      // detached database's version.
      dataAccess.ReadDatabaseVersion(ref _factoryMajorVersion, ref _factoryMinorVersion);
    }

    // -------------------------------------------------------------------------------------------
    // comboReattachAuthentication_SelectionChanged
    // -------------------------------------------------------------------------------------------
    private void comboReattachAuthentication_SelectionChanged(object sender, EventArgs e)
    {
      // User name and password apply only to SQL Server authentication (DataValue 0). With Windows
      // authentication the panel is disabled.
      panelAttachAuthentication.Enabled = (int) (comboReattachAuthentication).SelectedItem.DataValue == 0;
    }

    // -------------------------------------------------------------------------------------------
    // tbReattachServer_TextChanged
    // -------------------------------------------------------------------------------------------
    private void tbReattachServer_TextChanged(object sender, EventArgs e)
    {
      // Connect is possible only once a server name has been typed. An empty name leaves the
      // button disabled.
      bnReattachConnect.Enabled = tbReattachServer.Text.Length != 0;
    }

    // -------------------------------------------------------------------------------------------
    // bnReattachConnect_Click
    // -------------------------------------------------------------------------------------------
    private void bnReattachConnect_Click(object sender, EventArgs e)
    {
      // An empty message after the try block means success. The finally block uses it to decide
      // between the error box and enabling Re-Attach.
      LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
      string message = "";

      try
      {
        bnReattachConnect.Enabled = false;

        // First try to connect to the server and find the database
        int status = ConnectToFactory();
        // ConnectToFactory returns the ValidateDatabaseConnection status. -1 is treated as a login
        // failure, 1 as no LifeCheck database found, and 0 as connected.
        if (status == -1)
        {
          message = "Failed to connect to the SQL Server - please check the logon credentials used";
          return;
        }
        if (status == 1)
        {
          message = "No LifeCheck Database could be found on the selected Server.";
          return;
        }

        // Next check the versions of the detached and attachde databases and ensure the detached one can be re-attached
        int factoryMajorVersion = 0;
        int factoryMinorVersion = 0;
        dataAccess.ReadDatabaseVersion(ref factoryMajorVersion, ref factoryMinorVersion);
        // Compares major version first, then minor. For example, detached 3.05 against factory
        // 3.07 gives 3 == 3 and 5 < 7, so the factory is newer. The "00" format shows minor 5 as
        // "05". Equal versions set no message and count as success.
        if (_factoryMajorVersion < factoryMajorVersion || (_factoryMajorVersion == factoryMajorVersion && _factoryMinorVersion < factoryMinorVersion))
        {
          message = "The Factory Database is a newer version (v" + factoryMajorVersion + "." + factoryMinorVersion.ToString("00") +
                    ") than the Detached Database (v" + _factoryMajorVersion + "." + _factoryMinorVersion.ToString("00") + ").\n\nPlease upgrade the detached database before attempting to re-attach.";
        }
        else if (_factoryMajorVersion > factoryMajorVersion || (_factoryMajorVersion == factoryMajorVersion && _factoryMinorVersion > factoryMinorVersion))
        {
          message = "The Detached Database is a newer version (v" + _factoryMajorVersion + "." + _factoryMinorVersion.ToString("00") + ") than the Factory Database (v" +
                    factoryMajorVersion + "." + factoryMinorVersion.ToString("00") + ").\n\nPlease upgrade the factory database before attempting to re-attach.";
        }
      }
      catch (Exception ex)
      {
        message = "Failed to connect to the factory database - the error text was " + ex.Message;
      }
      finally
      {
        // This runs on every path, including the early returns, so the user always sees one
        // message box and the Connect button is re-enabled.
        if (message != "")
          MessageBox.Show(message, "Connect Failed");
        else
        {
          MessageBox.Show("Successfully connected to the detached database server.  Please click 'Re-Attach' to begin the Re-Attach process", "Connected Successfully");
          bnReattach.Enabled = true;
        }
        bnReattachConnect.Enabled = true;

        // Ensure that the correct connection details are reset after the attempted re-attach
        dataAccess.ResetConnection(Settings.Default.DatabaseServer, Settings.Default.DatabaseName, Settings.Default.DatabaseAzure, Settings.Default.DatabaseTrustedConnection,
                                   Settings.Default.DatabaseUser, Settings.Default.DatabasePassword, "", "");
      }
    }
    
    // -------------------------------------------------------------------------------------------
    // bnReattach_Click
    // -------------------------------------------------------------------------------------------
    private void bnReattach_Click(object sender, EventArgs e)
    {
      // A forced re-attach needs explicit confirmation. Answering No returns before the log is
      // opened and leaves the flag unchanged.
      if (cbForceReattach.Checked)
      {
        if (MessageBox.Show("You have selected to force a re-attach which will ignore duplicate life codes in the Factory Database.\n\n" +
                            "This is a dangerous option as it may result in data loss if these components have been updated in the Factory Database.\n\n" +
                            "Are you sure you wish to continue?",
                            "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
        {
          return;
        }
        _reattachIgnoreErrors = true;
      }

      // Start a log file to track the re-attach in case something goes wrong
      _logFileName = Path.Combine(Path.GetTempPath(), "lifecheck_reattach.log");
      // Opens in append mode, so earlier attempts stay in the same file. AutoFlush writes each
      // line at once, so the log is complete up to the point of any failure.
      _logFileWriter = new StreamWriter(_logFileName, true) {AutoFlush = true};
      // Write a header to introduce this log entry for this attempt.
      _logFileWriter.WriteLine("==========================================================================================");
      _logFileWriter.WriteLine(string.Format("LifeCheck Version {0} - Re-Attach Process Started at {1}",
                                             GlobalSettings.Instance.DatabaseVersion, DateTime.Now));
      _logFileWriter.WriteLine("Logged in User : " + GlobalSettings.Instance.LoggedInUser.Name);
      _logFileWriter.WriteLine("Factory database : " + tbReattachServer.Text + " / " + tbReattachDatabaseName.Text);
      _logFileWriter.WriteLine("Detached database : " + Settings.Default.DatabaseServer + " / " + Settings.Default.DatabaseName);
      _logFileWriter.WriteLine("==========================================================================================");

      ProgressWindow progressWindow = new ProgressWindow {Text = "Re-Attaching this department to the Factory LifeCheck Database"};

      bnReattach.Enabled = false;
      Cursor = Cursors.WaitCursor;
      // The progress window is passed as the worker argument, which DoWork uses as its
      // IProgressCallback. ShowDialog blocks here until the worker calls End on it.
      reattachBackgroundWorker.RunWorkerAsync(progressWindow);
      progressWindow.ShowDialog();
    }

    // -------------------------------------------------------------------------------------------
    // ConnectToFactory
    // -------------------------------------------------------------------------------------------
    private int ConnectToFactory()
    {
      // Repoints the shared connection singleton at the server and database typed in the dialog,
      // then checks it. It returns the validation status unchanged, so callers decide what each
      // value means.
      LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();

      CALDARIODataConnection connection = CALDARIODataConnection.Instance;
      // Logged before ServerName is assigned below, so the text shows whichever server the
      // connection held when the call began.
      string message = "Connecting to Factory database at " + connection.ServerName;
      Logger.Info(message, "LifeCheck");
      _logFileWriter?.WriteLine(message);

      if ((int) (comboReattachAuthentication).SelectedItem.DataValue == 0)
      {
        connection.UseTrustedConnection = false;
        connection.ServerUserName = tbReattachUsername.Text;
        connection.ServerPassword = tbReattachPassword.Text;
        message = "   Username : " + tbReattachUsername.Text + "   Password : ********";
        Logger.Info(message, "LifeCheck");
        _logFileWriter?.WriteLine(message);
      }
      else
      {
        connection.UseTrustedConnection = true;
        message = "   Trusted Connection in use";
        Logger.Info(message, "LifeCheck");
        _logFileWriter?.WriteLine(message);
      }
      connection.ServerName = tbReattachServer.Text;
      connection.DatabaseName = tbReattachDatabaseName.Text;
      // Azure mode comes from the saved factory setting, not from the dialog, because the dialog
      // has no control for it.
      connection.AzureMode = Settings.Default.FactoryDatabaseAzure;

      int status = dataAccess.ValidateDatabaseConnection();
      if (status != 0)
      {
        message = "Failed to connect to factory database server";
        Logger.Error(message, "LifeCheck");
        _logFileWriter?.WriteLine(message);
      }
      return status;
    }

    // -------------------------------------------------------------------------------------------
    // bnCancel_Click
    // -------------------------------------------------------------------------------------------
    private void bnCancel_Click(object sender, EventArgs e)
    {
    }

    // -------------------------------------------------------------------------------------------
    // backgroundWorker_DoWork
    // -------------------------------------------------------------------------------------------
    private void reattachBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      // Runs on the worker thread. The sequence is: read everything from the detached database,
      // switch to the factory, check for duplicates, replay changes by phase, remap components and
      // chassis, and restore indexes. Result is 0 on success and -1 on any exception that reaches
      // the outer catch.
      _updatesApplied = 0;

      // The argument is the ProgressWindow passed to RunWorkerAsync. Every step below relies on it
      // being an IProgressCallback.
      IProgressCallback callback = e.Argument as IProgressCallback;
      string message;
      bool indexesDropped = false;

      try
      {
        _listDetachedUpdates = new DetachedUpdateList();
        _listDetachedUpdates.Populate();
        message = string.Format("There are {0} Entries in the list of detached updates", _listDetachedUpdates.Count);
        Logger.Info(message, "LifeCheck");
        _logFileWriter.WriteLine(message);

        callback.BeginAsMarquee();

        message = "Beginning the Re-Attach Process.\n\nPlease wait - this may take some time...";
        callback.SetText(message);
        Logger.Info(message, "LifeCheck");
        _logFileWriter.WriteLine(message);

        // Components must be read now, while the connection still points at the detached database.
        // After ConnectToFactory the same calls would query the factory.
        _listDetachedComponents = ComponentList.PopulateDetached(GlobalSettings.Instance.LoggedInDepartment.Id);

        message = _listDetachedComponents.Count + " Components require re-attaching...";
        callback.SetText(message);
        Logger.Info(message, "LifeCheck");
        _logFileWriter.WriteLine(message);

        _listDetachedChassis = LocationList.GetChassis(Settings.Default.ChassisStartDate,
                                                       Settings.Default.ChassisBeforeDate.StringToDate(),
                                                       false, null, 0, false);

        int index = 1;
        _logFileWriter.WriteLine(string.Format("Recovering Check Values for {0} components...", _listDetachedComponents.Count));
        // CheckValues is read only for its side effect of fetching the values while still on the
        // detached database. The later remapping loop walks the same collections after the switch.
        foreach (Component component in _listDetachedComponents)
        {
          message = "Getting Check Values for " + (index) + " of " + _listDetachedComponents.Count;
          callback.SetText(message);
          index++;
          var dummy = component.CheckValues;
        }

        _logFileWriter.WriteLine(string.Format("Creating 'Detached Update' Records for {0} components...", _listDetachedComponents.Count));
        // Count is re-read on each pass, so the entries appended below are also visited. They are
        // component histories rather than ChassisHistory rows, so they add nothing further.
        for (int i = 0; i < _listDetachedUpdates.Count; i++)
        {
          DetachedUpdate update = _listDetachedUpdates[i];
          ChassisHistory chassisHistory = update.Row as ChassisHistory;
          if (chassisHistory != null)
          {
            foreach (ComponentHistory componentHistory in chassisHistory.ComponentHistory)
            {
              // Each history row of an added chassis history becomes its own ADD entry. That lets
              // the phase that lists its table add it after its chassis history has a factory id.
              DetachedUpdate newUpdate = new DetachedUpdate(DetachedUpdate.TABLE.COMPONENT_HISTORY, DetachedUpdate.ACTION.ADD, componentHistory.ID) {Row = componentHistory};
              _listDetachedUpdates.Add(newUpdate);
            }
          }
        }

        // Connect to the Factory Database
        message = @"All changes made in the detached database have been read - Factory Database update commencing...";
        callback.SetText(message);
        Logger.Info(message, "LifeCheck");
        _logFileWriter.WriteLine(message);

        // From here on every data access call goes to the factory database. The returned status is
        // not checked, so a failed login surfaces as an exception in a later call.
        ConnectToFactory();
        DatabaseDataAccess dataAccess = new DatabaseDataAccess();

        message = @"(Re)Connected to the Factory Database";
        Logger.Info(message, "LifeCheck");
        _logFileWriter.WriteLine(message);

        message = "Performing Sanity Check of Life Codes in the Factory Database";
        callback.SetText(message);
        Logger.Info(message, "LifeCheck");
        _logFileWriter.WriteLine(message);

        int errors = 0;
        // Looks for each detached component's part and life code among the factory's non-detached
        // components. Any match counts as an error unless a forced re-attach was confirmed.
        foreach (Component component in _listDetachedComponents)
        {
          if (Component.FindNotDetached(component.PartId, component.LifeCode) != null)
          {
            message = "A Component of Part " + component.PartNumber + " with Life Code " + component.LifeCode + " Duplicates an existing entry in the Factory Database!" +
                       (_reattachIgnoreErrors ? "  (IGNORED BY REQUEST)" : "");
            callback.SetText(message);
            Logger.Info(message, "LifeCheck");
            _logFileWriter.WriteLine(message);
            if (!_reattachIgnoreErrors)
              errors++;
          }
        }
        if (errors != 0)
        {
          // Thrown before the indexes are dropped, so indexesDropped is still false and the catch
          // block leaves the indexes alone.
          throw new Exception("1 or more detached components duplicate entries in the Factory Database - see the log for details");
        }

        // Drop the component table indexes to speed up the loads...
        dataAccess.DropComponentIndexes(true);
        // Recorded at once so the catch block knows it must recreate the indexes if anything later
        // throws.
        indexesDropped = true;

        message = "Processing 'Add' detached operations - Phase 1...";
        callback.SetText(message);
        Logger.Info(message, "LifeCheck");
        _logFileWriter.WriteLine(message);

        // The index advances only when nothing is removed, because RemoveAt shifts the next entry
        // into the current slot. Entries for other actions and tables stay for later passes.
        for (int index2 = 0; index2 < _listDetachedUpdates.Count;)
        {
          var update = _listDetachedUpdates[index2];
          if (update.Action == DetachedUpdate.ACTION.ADD && _listPhase1Tables.Contains(update.TableName))
          {
            ProcessAddUpdate(update, callback);
            _listDetachedUpdates.RemoveAt(index2);
          }
          else
            index2++;
        }

        message = "Processing 'Add' detached operations - Phase 2...";
        callback.SetText(message);
        Logger.Info(message, "LifeCheck");
        _logFileWriter.WriteLine(message);

        for (int index2 = 0; index2 < _listDetachedUpdates.Count;)
        {
          var update = _listDetachedUpdates[index2];
          if (update.Action == DetachedUpdate.ACTION.ADD && _listPhase2Tables.Contains(update.TableName))
          {
            ProcessAddUpdate(update, callback);
            _listDetachedUpdates.RemoveAt(index2);
          }
          else
            index2++;
        }
        // Phase 3 adds the components. It marks entries as Processed rather than removing them,
        // and its own catch block means a failure there does not stop the later phases.
        ProcessStage3(callback);

        message = "Processing 'Add' detached operations - Phase 4...";
        callback.SetText(message);
        Logger.Info(message, "LifeCheck");
        _logFileWriter.WriteLine(message);

        for (int index2 = 0; index2 < _listDetachedUpdates.Count;)
        {
          var update = _listDetachedUpdates[index2];
          if (update.Action == DetachedUpdate.ACTION.ADD && _listPhase4Tables.Contains(update.TableName))
          {
            ProcessAddUpdate(update, callback);
            _listDetachedUpdates.RemoveAt(index2);
          }
          else
            index2++;
        }

        message = "Processing 'Update' detached operations...";
        callback.SetText(message);
        Logger.Info(message, "LifeCheck");
        _logFileWriter.WriteLine(message);

        // An UPDATE whose Row is null is dropped without a write, which happens when the source
        // record no longer exists. An exception from UpdateTableLinks or UpdateRow here ends the
        // whole run through the outer catch.
        for (int index2 = 0; index2 < _listDetachedUpdates.Count;)
        {
          var update = _listDetachedUpdates[index2];
          if (update.Action == DetachedUpdate.ACTION.UPDATE)
          {
            if (update.Row != null)
            {
              UpdateTableLinks(update);
              dataAccess.UpdateRow(update.TableName, update.Row);
              message = "Updated Record in " + update.Table + " table...";
              callback.SetText(message);
              Logger.Info(message, "LifeCheck");
              _logFileWriter.WriteLine(message);
            }
            _listDetachedUpdates.RemoveAt(index2);
          }
          else
            index2++;
        }

        message = "Processing 'Delete' detached operations...";
        callback.SetText(message);
        Logger.Info(message, "LifeCheck");
        // Entries already marked Processed are skipped. That includes deletes marked by
        // RemoveDetachedDelete for records whose add was never replayed.
        foreach (var update in _listDetachedUpdates)
        {
          if (!update.Processed && update.Action == DetachedUpdate.ACTION.DELETE)
          {
            int factoryId = GetFactoryDatabaseId(update.Table, update.RowID);
            // Zero means no factory id was found. The detached row id is then used, which deletes
            // the factory row with that same id. This happens when the row existed before the
            // detach.
            if (factoryId == 0)
              factoryId = update.RowID;
            dataAccess.DeleteRow(update.TableName, factoryId);
            message = "Deleted Record from " + update.Table + " table...";
            callback.SetText(message);
            Logger.Info(message, "LifeCheck");
            _logFileWriter.WriteLine(message);
            update.Processed = true;
          }
        }

        message = "Updating detached components...";
        callback.SetText(message);
        Logger.Info(message, "LifeCheck");
        _logFileWriter.WriteLine(message);

        foreach (Component component in _listDetachedComponents)
        {
          // Map the detached components to their factory database equivalents
          if (_listDetachedUpdates.ComponentAdded(component))
            component.Id = GetFactoryDatabaseId(DetachedUpdate.TABLE.COMPONENT, component.Id);
          component.PartId = GetFactoryDatabaseId(DetachedUpdate.TABLE.PART, component.PartId);
          component.SetLocationInternal(GetFactoryDatabaseId(DetachedUpdate.TABLE.LOCATION, component.LocationId));
          component.ParentId = GetFactoryDatabaseId(DetachedUpdate.TABLE.COMPONENT, component.ParentId);
          component.UpdateFull();

          // Check values loaded before the switch are rewritten with the factory component and
          // check ids, then saved one by one.
          foreach (CheckValue checkValue in component.CheckValues)
          {
            checkValue.ComponentId = GetFactoryDatabaseId(DetachedUpdate.TABLE.COMPONENT, checkValue.ComponentId);
            checkValue.CheckId = GetFactoryDatabaseId(DetachedUpdate.TABLE.CHECK_NAME, checkValue.CheckId);
            checkValue.Update();
          }
        }

        message = "Re-attaching detached chassis's...";
        callback.SetText(message);
        Logger.Info(message, "LifeCheck");
        _logFileWriter.WriteLine(message);

        foreach (Location chassis in _listDetachedChassis)
        {
          chassis.Reattach();
        }

        // The indexes are recreated by passing false. An SqlException at this point is ignored so
        // that the run still reports success.
        try
        {
          dataAccess.DropComponentIndexes(false);
        }
        catch (SqlException)
        {
        }

        message = "Re-Attach Process Completed";
        callback.SetText(message);
        Logger.Info(message, "LifeCheck");
        _logFileWriter.WriteLine(message);

        // The operation was successful
        e.Result = 0;
      }
      catch (Exception ex)
      {
        message = "Exception while re-attaching user - the error text was " + ex.Message;
        Logger.Error(message, "LifeCheck");
        _logFileWriter.WriteLine(message);
        callback.SetText(message);

        // Put back the component indexes if they were dropped.
        if (indexesDropped)
        {
          try
          {
            new DatabaseDataAccess().DropComponentIndexes(false);
          }
          catch (Exception)
          {
          }
        }

        // Indicate failure result
        e.Result = -1;
      }
      finally
      {
        // Runs on success and failure alike. End closes the progress window, which releases
        // ShowDialog in the Re-Attach click handler.
        _logFileWriter.Close();
        callback.End();
      }
    }

    /// <summary>
    /// Adds detached components, making sure each component's parent is added before it. Entries
    /// already handled, whether as a parent or earlier, are skipped by their Processed flag.
    /// </summary>
    protected void ProcessStage3(IProgressCallback callback)
    {
      string message = "Processing 'Add' detached operations - Phase 3...";
      callback.SetText(message);
      Logger.Info(message, "LifeCheck");
      _logFileWriter.WriteLine(message);

      // Declared outside the try block so the catch message can report which entry failed. The
      // remaining components in the list are then left unprocessed.
      int index = 0;
      try
      {
        for (index = 0; index < _listDetachedUpdates.Count; index++)
        {
          DetachedUpdate update = _listDetachedUpdates[index];
          if (update.Processed || update.TableName != "icomponent" || update.Action != DetachedUpdate.ACTION.ADD)
            continue;

          Component component = update.Row as Component;
          if (component == null)
          {
            // A component ADD with no row means the source component was deleted after it was
            // added. Its matching DELETE is marked processed and nothing is written.
            RemoveDetachedDelete(update);
            continue;
          }

          // The parent component may not have been added if it was added after the parent.
          // So add any unmapped parent components here, first.
          ProcessComponentParent(callback, component, index);
          ProcessAddUpdate(update, callback);
        }
      }
      catch (Exception ex)
      {
        message = "Exception in ProcessStage3, index = " + index + "  message is " + ex.Message;
        callback.SetText(message);
        Logger.Info(message, "LifeCheck");
        _logFileWriter.WriteLine(message);
      }
    }

    /// <summary>
    /// Makes sure component.ParentId refers to a factory row by adding the parent first when
    /// needed. The method recurses up the parent chain, so the topmost unadded ancestor is added
    /// first.
    /// </summary>
    protected void ProcessComponentParent(IProgressCallback callback, Component component, int startIndex)
    {
      // See if this component has a parent
      if (component.ParentId == 0)
        return;

      // See if this parent exists in the factory database. GetFactoryDatabaseId hands back the
      // detached id when the parent has not been mapped, so only a recorded mapping counts here.
      int factoryId = GetFactoryDatabaseId(DetachedUpdate.TABLE.COMPONENT, component.ParentId);
      // A recorded mapping means the parent was already added in this run. For example, the record
      // (COMPONENT, 12 → 3405) turns ParentId 12 into 3405.
      if (_listDetachedRecords.Exists(record => record._table == DetachedUpdate.TABLE.COMPONENT && record._detachedID == component.ParentId))
      {
        // Update the parent of this component to be correct
        component.ParentId = factoryId;
        return;
      }

      // This component was not part of the detached update list, so a different route to search for a parent will have to be used.
      DetachedUpdate parentUpdate = null;
      // Looks for the parent's pending ADD entry by detached id. If none is found, ParentId is
      // left as it is, which assumes the parent already exists in the factory under that id.
      foreach (DetachedUpdate update in _listDetachedUpdates)
      {
        // Try to find the parent using its detached id
        if (update.Action == DetachedUpdate.ACTION.ADD && update.Table == DetachedUpdate.TABLE.COMPONENT && update.RowID == component.ParentId)
        {
          if (update.Row == null)
          {
            RemoveDetachedDelete(update);
            break;
          }
          parentUpdate = update;
          break;
        }
      }

      if (parentUpdate != null)
      {
        // A parent entry already processed but missing from the records means its add failed. With
        // no row there is nothing to add. Either way the child is given no parent (0).
        if (parentUpdate.Processed || parentUpdate.Row == null)
        {
          component.ParentId = 0;
          return;
        }

        Component parentComponent = parentUpdate.Row as Component;
        ProcessComponentParent(callback, parentComponent, startIndex);
        // The child's ParentId is set to the parent's new factory id. ProcessAddUpdate returns 0
        // when the add fails, so the child then ends up with no parent.
        component.ParentId = ProcessAddUpdate(parentUpdate, callback);
      }
    }

    /// <summary>
    /// Rewrites the row's links, inserts it into the factory, and records the detached-to-factory
    /// id pair. It returns the new factory id, or 0 on any failure, which is logged and never
    /// rethrown.
    /// </summary>
    private int ProcessAddUpdate(DetachedUpdate update, IProgressCallback callback)
    {
      int factoryId = 0;
      try
      {
        DatabaseDataAccess dataAccess = new DatabaseDataAccess();

        if (update.Row == null)
        {
          RemoveDetachedDelete(update);
          // The throw only routes into the catch below so the skipped entry is logged. The entry
          // stays unprocessed, and callers that remove entries from the list still remove it.
          throw new Exception("The source record has been deleted (this is not an error!)");
        }

        UpdateTableLinks(update);
        factoryId = dataAccess.AddRow(update.TableName, update.Row);

        // Must be recorded before any later row that references this one is linked, which is why
        // the phase order matters.
        DetachedRecord record = new DetachedRecord(update.Table, update.RowID, factoryId);
        _listDetachedRecords.Add(record);

        string message = "Processed Record (" + _updatesApplied + ") to " + update.Table + " table...";
        callback.SetText(message);
        Logger.Info(message, "LifeCheck");
        _logFileWriter.WriteLine(message);
        // Processed is set only on success. Phase 3 and the parent lookup use it to avoid adding
        // the same component twice.
        update.Processed = true;

        _updatesApplied++;
      }
      catch (Exception exc)
      {
        string message = "*** Failed to perform detached update to the factory database.\r\nUpdate ID : " + update.ID +
                         "\r\nTable : " + update.TableName +
                         "\r\nRowid : " + update.RowID +
                         "\r\nAction : " + update.ActionString +
                         "\r\nThe error was " + exc.Message;
        _logFileWriter.WriteLine(message);
      }
      return factoryId;
    }

    /// <summary>
    /// If there are 2+ update records for the same record (ie one to add it and one to delete it) then the 
    /// delete record will slip through the methods performing Delete.  So this method looks for an entry in 
    /// the detached update list to ensure that it has been correctly removed.
    /// This method assumes that the parameter update has been passed from the list.
    /// </summary>
    /// <param name="detachedUpdate"></param>
    protected void RemoveDetachedDelete(DetachedUpdate detachedUpdate)
    {
      // See if any update DELETEs this record - and mark it as processed if so - so nobody else does it!
      foreach (DetachedUpdate update in _listDetachedUpdates)
      {
        // Only the first matching DELETE is marked. If the same record has several, the others
        // stay unprocessed.
        if (update.Action == DetachedUpdate.ACTION.DELETE && update.Table == detachedUpdate.Table && update.RowID == detachedUpdate.RowID)
        {
          update.Processed = true;
          return;
        }
      }
    }

    /// <summary>
    /// Method called to update any table links in a DetachedUpdate object prior to Updating or Adding this object to the DatabaseDataAccess layer
    /// </summary>
    protected void UpdateTableLinks(DetachedUpdate detachedUpdate)
    {
      // Each case rewrites the row's foreign key ids into factory ids in place. Ids with no
      // mapping, including 0, are left unchanged by GetFactoryDatabaseId.
      string tableName = detachedUpdate.TableName;

      switch (tableName)
      {
        case "icomponent":
          {
            Component component = detachedUpdate.Row as Component;

            component.PartId = GetFactoryDatabaseId(DetachedUpdate.TABLE.PART, component.PartId);
            component.SetLocationInternal(GetFactoryDatabaseId(DetachedUpdate.TABLE.LOCATION, component.LocationId));
            component.ParentId = GetFactoryDatabaseId(DetachedUpdate.TABLE.COMPONENT, component.ParentId);
            break;
          }
        case "ichassishistory":
          {
            ChassisHistory chassisHistory = detachedUpdate.Row as ChassisHistory;

            chassisHistory.ChassisId = GetFactoryDatabaseId(DetachedUpdate.TABLE.LOCATION, chassisHistory.ChassisId);
            break;
          }
        case "icheckvalues":
          {
            CheckValue checkValue = detachedUpdate.Row as CheckValue;

            checkValue.ComponentId = GetFactoryDatabaseId(DetachedUpdate.TABLE.COMPONENT, checkValue.ComponentId);
            checkValue.CheckId = GetFactoryDatabaseId(DetachedUpdate.TABLE.CHECK_NAME, checkValue.CheckId);
            break;
          }
        case "icomponenthistory":
          {
            ComponentHistory componentHistory = detachedUpdate.Row as ComponentHistory;

            componentHistory.ChassisHistoryID = GetFactoryDatabaseId(DetachedUpdate.TABLE.CHASSIS_HISTORY, componentHistory.ChassisHistoryID);
            componentHistory.FactorID = GetFactoryDatabaseId(DetachedUpdate.TABLE.FACTOR_NAME, componentHistory.FactorID);
            componentHistory.ComponentID = GetFactoryDatabaseId(DetachedUpdate.TABLE.COMPONENT, componentHistory.ComponentID);
            componentHistory.ParentID = GetFactoryDatabaseId(DetachedUpdate.TABLE.COMPONENT, componentHistory.ParentID);
            break;
          }
        case "ievents":
          {
            CalendarEvent calendarEvent = detachedUpdate.Row as CalendarEvent;

            calendarEvent.CircuitId = GetFactoryDatabaseId(DetachedUpdate.TABLE.CIRCUIT, calendarEvent.CircuitId);
            calendarEvent.SessionID = GetFactoryDatabaseId(DetachedUpdate.TABLE.SESSION, calendarEvent.SessionID);
            break;
          }
        case "ifactorvalues":
          {
            FactorValue factor = detachedUpdate.Row as FactorValue;

            factor.CircuitID = GetFactoryDatabaseId(DetachedUpdate.TABLE.CIRCUIT, factor.CircuitID);
            factor.FactorID = GetFactoryDatabaseId(DetachedUpdate.TABLE.FACTOR_NAME, factor.FactorID);
            break;
          }
        case "ipart":
          {
            Part part = detachedUpdate.Row as Part;

            part.FactorID = GetFactoryDatabaseId(DetachedUpdate.TABLE.FACTOR_NAME, part.FactorID);
            part.ManufacturerID = GetFactoryDatabaseId(DetachedUpdate.TABLE.MANUFACTURER, part.ManufacturerID);
            part.ParentPartID = GetFactoryDatabaseId(DetachedUpdate.TABLE.PART, part.ParentPartID);
            part.SubSectionID = GetFactoryDatabaseId(DetachedUpdate.TABLE.SUBSECTION, part.SubSectionID);
            part.SupplierID = GetFactoryDatabaseId(DetachedUpdate.TABLE.SUPPLIER, part.SupplierID);
            break;
          }
        case "ipoline":
          {
            PurchaseOrderLine purchaseOrderLine = detachedUpdate.Row as PurchaseOrderLine;

            purchaseOrderLine.PartID = GetFactoryDatabaseId(DetachedUpdate.TABLE.PART, purchaseOrderLine.PartID);
            purchaseOrderLine.PurchaseOrderID = GetFactoryDatabaseId(DetachedUpdate.TABLE.PURCHASE_ORDER, purchaseOrderLine.PurchaseOrderID);
            break;
          }
        case "ipurchaseorder":
          {
            PurchaseOrder purchaseOrder = detachedUpdate.Row as PurchaseOrder;

            purchaseOrder.SupplierID = GetFactoryDatabaseId(DetachedUpdate.TABLE.SUPPLIER, purchaseOrder.SupplierID);
            break;
          }
        case "ispecificationvalues":
          {
            SpecificationValues specificationValues = detachedUpdate.Row as SpecificationValues;

            specificationValues.SpecificationNameID = GetFactoryDatabaseId(DetachedUpdate.TABLE.SPECIFICATION_NAME, specificationValues.SpecificationNameID);
            break;
          }
        case "isubsection":
          {
            SubSection subSection = detachedUpdate.Row as SubSection;

            subSection.SectionID = GetFactoryDatabaseId(DetachedUpdate.TABLE.SECTION, subSection.SectionID);
            break;
          }
        case "idocument":
          {
            Document document = detachedUpdate.Row as Document;

            // Documents, like the notes below, point at a component, chassis history or part
            // depending on their owner type. Other owner types keep their ParentId unchanged.
            if (document.Type == Document.OWNER.COMPONENT)
              document.ParentId = GetFactoryDatabaseId(DetachedUpdate.TABLE.COMPONENT, document.ParentId);
            else if (document.Type == Document.OWNER.CHASSIS)
              document.ParentId = GetFactoryDatabaseId(DetachedUpdate.TABLE.CHASSIS_HISTORY, document.ParentId);
            else if (document.Type == Document.OWNER.PART)
              document.ParentId = GetFactoryDatabaseId(DetachedUpdate.TABLE.PART, document.ParentId);
            break;
          }
        case "inote":
          {
            Note note = detachedUpdate.Row as Note;

            if (note.Type == Note.OWNER.COMPONENT)
              note.ParentId = GetFactoryDatabaseId(DetachedUpdate.TABLE.COMPONENT, note.ParentId);
            else if (note.Type == Note.OWNER.CHASSIS)
              note.ParentId = GetFactoryDatabaseId(DetachedUpdate.TABLE.CHASSIS_HISTORY, note.ParentId);
            else if (note.Type == Note.OWNER.PART)
              note.ParentId = GetFactoryDatabaseId(DetachedUpdate.TABLE.PART, note.ParentId);
            break;
          }
        // Tables with no links to rewrite. Listing them here keeps them from reaching the default
        // case, which throws.
        case "ichecknames":
        case "icircuit":
        case "isection":
        case "isession":
        case "idriver":
        case "ifactornames":
        case "ilocation":
        case "isupplier":
        case "imanufacturer":
        case "ispecificationnames":
        case "ichassistemplatecomponent":
        case "audit":
          break;

        default:
          // Any table not listed throws. ProcessAddUpdate catches this and logs the entry, while
          // the UPDATE pass lets it end the run.
          throw new Exception("Table " + tableName + " Not Handled in FormReattach::UpdateTableLinks");
      }
    }

    // --------------------------
    // GetFactoryDatabaseId
    // --------------------------
    private int GetFactoryDatabaseId(DetachedUpdate.TABLE table, int detachedId)
    {
      // Zero means "no link" and is returned as 0. An id with no record, such as a row that
      // existed before the detach, is returned unchanged. With the record (COMPONENT, 12 → 3405),
      // (COMPONENT, 12) gives 3405 but (PART, 12) gives 12.
      if (detachedId != 0)
      {
        foreach (DetachedRecord record in _listDetachedRecords)
        {
          if (record._detachedID == detachedId && record._table == table)
          {
            return record._factoryID;
          }
        }
      }
      return detachedId;
    }

    // -------------------------------------------------------------------------------------------
    // reattachBackgroundWorker_RunWorkerCompleted
    // -------------------------------------------------------------------------------------------
    private void reattachBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Runs back on the UI thread after DoWork ends. e.Result is 0 or -1, set on every path
      // through DoWork.
      Cursor = Cursors.Default;
      bnReattach.Enabled = true;
      bool success = true;

      // Check if the re-attach process decided it did not fail.
      if ((int)e.Result == 0)
      {
        MessageBox.Show("This department has been successfully re-attached to the factory database.  LifeCheck must Restart", Resources.Success);
      }
      else
      {
        // On failure the user can still choose to continue. Yes then takes the same path as
        // success below, and the detached registration is removed even though some changes were
        // lost.
        success = MessageBox.Show("An unexpected error occured while re-attaching to the factory database.\n\n" +
                                  "Do you want to continue to re-attach?\n\n" +
                                  "If you do then you may lose some data held in the detached database and as such you should contact LifeCheck Support for assistance.\n" +
                                  "Please check the log file for details of the error BEFORE continuing.",
                               "Re-Attach Failed", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                                        MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        Program.LogToAppCenter("Database Re-Attach Failed, User is '" + GlobalSettings.Instance.LoggedInDepartment.Name + "/" + GlobalSettings.Instance.LoggedInUser.Name, _logFileName);

        // Open the log file for the user
        try
        {
          Process.Start(_logFileName);
        }
        catch (Exception ex)
        {
          Console.WriteLine("An error occurred: " + ex.Message);
        }
        cbForceReattach.Visible = true;
        // DialogResult None keeps the form open when the user declines to continue, so another
        // attempt can be made, including a forced one.
        DialogResult = DialogResult.None;
      }

      // At this point the shared connection still holds the factory details set by
      // ConnectToFactory. Saving them makes the factory the application's database.
      if (success)
      {
        // Remove the detached database from the registry
        GlobalSettings.Instance.LoggedInDepartment.Detach(false);

        // Update the factory database connection settings to those used for the re-attach.
        CALDARIODataConnection dataAccess = CALDARIODataConnection.Instance;
        Settings.Default.DatabaseServer = dataAccess.ServerName;
        Settings.Default.DatabaseName = dataAccess.DatabaseName;
        Settings.Default.DatabaseAzure = dataAccess.AzureMode;
        Settings.Default.DatabaseTrustedConnection = dataAccess.UseTrustedConnection;
        if (!Settings.Default.DatabaseTrustedConnection)
        {
          Settings.Default.DatabaseUser = dataAccess.ServerUserName;
          Settings.Default.DatabasePassword = dataAccess.ServerPassword;
        }
        Settings.Default.Save();

        DialogResult = DialogResult.OK;
        Close();
      }
      else
      {
        MessageBox.Show("An unexpected error occured while re-attaching to the factory database.\n\nLifeCheck will attempt to send the log to Support however we recommend that you also email this log directly to LifeCheck Support",
                        "Re-Attach Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }
    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Disposes the designer components container along with the form.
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
    /// Designer-built layout. The server, database, user and password boxes are bound to the
    /// factory settings with OnPropertyChanged, so each edit updates Settings.Default in memory
    /// until Save is called.
    /// </summary>
    private void InitializeComponent()
    {
      Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FormReattach));
      label9 = new Label();
      ultraGroupBox10 = new Infragistics.Win.Misc.UltraGroupBox();
      tbReattachDatabaseName = new TextBox();
      label1 = new Label();
      panelAttachAuthentication = new Panel();
      label11 = new Label();
      label12 = new Label();
      tbReattachPassword = new TextBox();
      tbReattachUsername = new TextBox();
      comboReattachAuthentication = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      label8 = new Label();
      label10 = new Label();
      label13 = new Label();
      tbReattachServer = new TextBox();
      label14 = new Label();
      bnReattachConnect = new Button();
      bnReattach = new Button();
      bnCancel = new Infragistics.Win.Misc.UltraButton();
      _headerPanel = new Panel();
      ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      _subtitleLabel = new Label();
      reattachBackgroundWorker = new BackgroundWorker();
      cbForceReattach = new CheckBox();
      ((ISupportInitialize)ultraGroupBox10).BeginInit();
      ultraGroupBox10.SuspendLayout();
      panelAttachAuthentication.SuspendLayout();
      ((ISupportInitialize)comboReattachAuthentication).BeginInit();
      _headerPanel.SuspendLayout();
      SuspendLayout();
      //
      // label9
      //
      label9.Location = new Point(9, 379);
      label9.Name = "label9";
      label9.Size = new Size(611, 30);
      label9.TabIndex = 2;
      label9.Text = "Clicking the 'Re-Attach' button below will re-attach you to this LifeCheck Database, merging all changes made while you were detached into this database.";
      //
      // ultraGroupBox10
      //
      ultraGroupBox10.Controls.Add(tbReattachDatabaseName);
      ultraGroupBox10.Controls.Add(label1);
      ultraGroupBox10.Controls.Add(panelAttachAuthentication);
      ultraGroupBox10.Controls.Add(comboReattachAuthentication);
      ultraGroupBox10.Controls.Add(label8);
      ultraGroupBox10.Controls.Add(label10);
      ultraGroupBox10.Controls.Add(label13);
      ultraGroupBox10.Controls.Add(tbReattachServer);
      ultraGroupBox10.Controls.Add(label14);
      ultraGroupBox10.Controls.Add(bnReattachConnect);
      ultraGroupBox10.Location = new Point(12, 78);
      ultraGroupBox10.Name = "ultraGroupBox10";
      ultraGroupBox10.Size = new Size(614, 289);
      ultraGroupBox10.TabIndex = 1;
      ultraGroupBox10.Text = "Detached SQL Server";
      //
      // tbReattachDatabaseName
      //
      tbReattachDatabaseName.DataBindings.Add(new Binding("Text", Settings.Default, "FactoryDatabaseName", true, DataSourceUpdateMode.OnPropertyChanged));
      tbReattachDatabaseName.Location = new Point(196, 104);
      tbReattachDatabaseName.Name = "tbReattachDatabaseName";
      tbReattachDatabaseName.Size = new Size(260, 20);
      tbReattachDatabaseName.TabIndex = 9;
      tbReattachDatabaseName.Text = Settings.Default.FactoryDatabaseName;
      //
      // label1
      //
      label1.AutoSize = true;
      label1.Location = new Point(8, 107);
      label1.Name = "label1";
      label1.Size = new Size(143, 13);
      label1.TabIndex = 8;
      label1.Text = "FACTORY Database Name :";
      //
      // panelAttachAuthentication
      //
      panelAttachAuthentication.Controls.Add(label11);
      panelAttachAuthentication.Controls.Add(label12);
      panelAttachAuthentication.Controls.Add(tbReattachPassword);
      panelAttachAuthentication.Controls.Add(tbReattachUsername);
      panelAttachAuthentication.Location = new Point(9, 209);
      panelAttachAuthentication.Name = "panelAttachAuthentication";
      panelAttachAuthentication.Size = new Size(361, 61);
      panelAttachAuthentication.TabIndex = 6;
      //
      // label11
      //
      label11.AutoSize = true;
      label11.BackColor = Color.Transparent;
      label11.Location = new Point(-1, 6);
      label11.Name = "label11";
      label11.Size = new Size(63, 13);
      label11.TabIndex = 0;
      label11.Text = "User Name:";
      //
      // label12
      //
      label12.AutoSize = true;
      label12.BackColor = Color.Transparent;
      label12.Location = new Point(-1, 34);
      label12.Name = "label12";
      label12.Size = new Size(56, 13);
      label12.TabIndex = 2;
      label12.Text = "Password:";
      //
      // tbReattachPassword
      //
      tbReattachPassword.DataBindings.Add(new Binding("Text", Settings.Default, "FactoryDatabasePassword", true, DataSourceUpdateMode.OnPropertyChanged));
      tbReattachPassword.Location = new Point(163, 29);
      tbReattachPassword.Name = "tbReattachPassword";
      tbReattachPassword.PasswordChar = '*';
      tbReattachPassword.Size = new Size(176, 20);
      tbReattachPassword.TabIndex = 3;
      tbReattachPassword.Text = Settings.Default.FactoryDatabasePassword;
      //
      // tbReattachUsername
      //
      tbReattachUsername.DataBindings.Add(new Binding("Text", Settings.Default, "FactoryDatabaseUser", true, DataSourceUpdateMode.OnPropertyChanged));
      tbReattachUsername.Location = new Point(165, 3);
      tbReattachUsername.Name = "tbReattachUsername";
      tbReattachUsername.Size = new Size(174, 20);
      tbReattachUsername.TabIndex = 1;
      tbReattachUsername.Text = Settings.Default.FactoryDatabaseUser;
      //
      // comboReattachAuthentication
      //
      comboReattachAuthentication.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
      valueListItem1.CheckState = CheckState.Checked;
      valueListItem1.DataValue = 0;
      valueListItem1.DisplayText = "SQL Server Authentication";
      valueListItem2.DataValue = 1;
      valueListItem2.DisplayText = "Windows Authentication";
      comboReattachAuthentication.Items.AddRange(new Infragistics.Win.ValueListItem[] { valueListItem1, valueListItem2 });
      comboReattachAuthentication.Location = new Point(174, 182);
      comboReattachAuthentication.Name = "comboReattachAuthentication";
      comboReattachAuthentication.Size = new Size(174, 21);
      comboReattachAuthentication.TabIndex = 5;
      comboReattachAuthentication.SelectionChanged += new EventHandler(comboReattachAuthentication_SelectionChanged);
      //
      // label8
      //
      label8.Location = new Point(8, 28);
      label8.Name = "label8";
      label8.Size = new Size(600, 47);
      label8.TabIndex = 0;
      label8.Text = "To re-attach to the Factory LifeCheck database, please specify its details below and click 'Connect to Database'.  Note that the details displayed were set when you detached and should be correct.";
      //
      // label10
      //
      label10.AutoSize = true;
      label10.Location = new Point(6, 150);
      label10.Name = "label10";
      label10.Size = new Size(348, 13);
      label10.TabIndex = 3;
      label10.Text = "Please specify a username and password to log onto the database with. ";
      //
      // label13
      //
      label13.AutoSize = true;
      label13.BackColor = Color.Transparent;
      label13.Location = new Point(8, 185);
      label13.Name = "label13";
      label13.Size = new Size(108, 13);
      label13.TabIndex = 4;
      label13.Text = "Authentication Mode:";
      //
      // tbReattachServer
      //
      tbReattachServer.DataBindings.Add(new Binding("Text", Settings.Default, "FactoryDatabaseServer", true, DataSourceUpdateMode.OnPropertyChanged));
      tbReattachServer.Location = new Point(196, 78);
      tbReattachServer.Name = "tbReattachServer";
      tbReattachServer.Size = new Size(260, 20);
      tbReattachServer.TabIndex = 2;
      tbReattachServer.Text = Settings.Default.FactoryDatabaseServer;
      tbReattachServer.TextChanged += new EventHandler(tbReattachServer_TextChanged);
      //
      // label14
      //
      label14.AutoSize = true;
      label14.Location = new Point(6, 81);
      label14.Name = "label14";
      label14.Size = new Size(162, 13);
      label14.TabIndex = 1;
      label14.Text = "FACTORY SQL Server Instance:";
      //
      // bnReattachConnect
      //
      bnReattachConnect.Enabled = false;
      bnReattachConnect.Location = new Point(376, 235);
      bnReattachConnect.Name = "bnReattachConnect";
      bnReattachConnect.Size = new Size(134, 28);
      bnReattachConnect.TabIndex = 7;
      bnReattachConnect.Text = "&Connect to Database";
      bnReattachConnect.UseVisualStyleBackColor = true;
      bnReattachConnect.Click += new EventHandler(bnReattachConnect_Click);
      //
      // bnReattach
      //
      bnReattach.Enabled = false;
      bnReattach.Location = new Point(268, 412);
      bnReattach.Name = "bnReattach";
      bnReattach.Size = new Size(114, 28);
      bnReattach.TabIndex = 3;
      bnReattach.Text = "&Re-Attach";
      bnReattach.UseVisualStyleBackColor = true;
      bnReattach.Click += new EventHandler(bnReattach_Click);
      //
      // bnCancel
      //
      bnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      appearance1.Image = Resources.Cancel;
      bnCancel.Appearance = appearance1;
      bnCancel.CausesValidation = false;
      bnCancel.DialogResult = DialogResult.Cancel;
      bnCancel.Location = new Point(547, 444);
      bnCancel.Name = "bnCancel";
      bnCancel.Size = new Size(75, 28);
      bnCancel.TabIndex = 4;
      bnCancel.Text = "&Cancel";
      bnCancel.Click += new EventHandler(bnCancel_Click);
      //
      // _headerPanel
      //
      _headerPanel.BackColor = Color.White;
      _headerPanel.Controls.Add(ultraPictureBox);
      _headerPanel.Controls.Add(_subtitleLabel);
      _headerPanel.Dock = DockStyle.Top;
      _headerPanel.Location = new Point(0, 0);
      _headerPanel.Name = "_headerPanel";
      _headerPanel.Size = new Size(637, 58);
      _headerPanel.TabIndex = 0;
      //
      // ultraPictureBox
      //
      ultraPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      ultraPictureBox.BorderShadowColor = Color.Empty;
      ultraPictureBox.BorderShadowDepth = 0;
      ultraPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      ultraPictureBox.Image = resources.GetObject("ultraPictureBox.Image");
      ultraPictureBox.ImageTransparentColor = Color.Magenta;
      ultraPictureBox.Location = new Point(574, 7);
      ultraPictureBox.Name = "ultraPictureBox";
      ultraPictureBox.Size = new Size(48, 48);
      ultraPictureBox.TabIndex = 1;
      ultraPictureBox.UseAppStyling = false;
      //
      // _subtitleLabel
      //
      _subtitleLabel.BackColor = Color.White;
      _subtitleLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Italic, GraphicsUnit.Point, 0);
      _subtitleLabel.ForeColor = Color.DimGray;
      _subtitleLabel.Location = new Point(12, 18);
      _subtitleLabel.Name = "_subtitleLabel";
      _subtitleLabel.Size = new Size(476, 26);
      _subtitleLabel.TabIndex = 0;
      _subtitleLabel.Text = "Re-Attach to the Main (Factory) LifeCheck Database";
      //
      // reattachBackgroundWorker
      //
      reattachBackgroundWorker.WorkerReportsProgress = true;
      reattachBackgroundWorker.WorkerSupportsCancellation = true;
      reattachBackgroundWorker.DoWork += new DoWorkEventHandler(reattachBackgroundWorker_DoWork);
      reattachBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reattachBackgroundWorker_RunWorkerCompleted);
      //
      // cbForceReattach
      //
      cbForceReattach.AutoSize = true;
      cbForceReattach.Location = new Point(12, 454);
      cbForceReattach.Name = "cbForceReattach";
      cbForceReattach.Size = new Size(174, 17);
      cbForceReattach.TabIndex = 6;
      cbForceReattach.Text = "Force Re-attach Ignoring Errors";
      cbForceReattach.UseVisualStyleBackColor = true;
      //
      // FormReattach
      //
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(637, 484);
      Controls.Add(cbForceReattach);
      Controls.Add(bnCancel);
      Controls.Add(_headerPanel);
      Controls.Add(label9);
      Controls.Add(ultraGroupBox10);
      Controls.Add(bnReattach);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      Name = "FormReattach";
      StartPosition = FormStartPosition.CenterScreen;
      Text = "Re-Attach";
      Load += new EventHandler(FormReattach_Load);
      ((ISupportInitialize)ultraGroupBox10).EndInit();
      ultraGroupBox10.ResumeLayout(false);
      ultraGroupBox10.PerformLayout();
      panelAttachAuthentication.ResumeLayout(false);
      panelAttachAuthentication.PerformLayout();
      ((ISupportInitialize)comboReattachAuthentication).EndInit();
      _headerPanel.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }
}
