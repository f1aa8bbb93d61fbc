/*
 * Holds the data for run sheets: one record per sheet row that links a build tree node to an old
 * and new part number and life code, a list of those records that it splits into errors and
 * changes, named session flags, and the layout options stored in the LifeCheck settings. A record
 * counts as an error whenever its Error text is anything other than "", and that includes null.
 * RunSheetOptions reads each setting once, in its constructor, and Save writes the same set back.
 * Changes made to settings elsewhere after construction are not seen by an existing options
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using CALDARIO.LifeCheck;
using CALDARIOCommon;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// One sheet row's change. RowIndex and the tree node locate it, the old and new values
    /// describe it, and Error holds a message when the row could not be applied.
    /// </summary>
    public class RunSheetChange
    {
        public int RowIndex { get; set; }
        public UltraTreeNode BuildTreeNode { get; set; }
        public Component ComponentOut { get; set; }
        public Component ComponentIn { get; set; }
        public string OldPartNumber { get; set; }
        public string NewPartNumber { get; set; }
        public string OldLifeCode { get; set; }
        public string NewLifeCode { get; set; }
        public string Comment { get; set; }
        public string Error { get; set; }

        /// <summary>
        /// Leaves Error null, so a record built this way counts as an error in RunSheetChanges
        /// until Error is set to "".
        /// </summary>
        public RunSheetChange() { }
        /// <summary>
        /// Sets every property except ComponentOut and ComponentIn. Those must be assigned
        /// afterwards for ComponentChanged to match the record.
        /// </summary>
        public RunSheetChange(int rowIndex, UltraTreeNode treenode, string oldPartNumber, string newPartNumber, 
            string oldLifeCode, string newLifeCode, string comment, string error)
        {
            RowIndex = rowIndex;
            BuildTreeNode = treenode;
            OldPartNumber = oldPartNumber;
            NewPartNumber = newPartNumber;
            OldLifeCode = oldLifeCode;
            NewLifeCode = newLifeCode;
            Comment = comment;
            Error = error;
        }
    }

    public class RunSheetChanges : List<RunSheetChange>
    {
        /// <summary>
        /// ErrorCount and ChangeCount always add up to Count, because a null Error falls on the
        /// error side. Example: Error values "", "Part not found" and null give ChangeCount 1 and
        /// ErrorCount 2.
        /// </summary>
        public int ErrorCount { get { return this.Count(x => x.Error != "");} }
        public int ChangeCount { get { return this.Count(x => x.Error == ""); } }
        /// <summary>
        /// Messages come back in list order, one per error record, so a null Error shows up as a
        /// null entry and repeated messages are kept.
        /// </summary>
        public List<string> Errors { get {return this.Where(x => x.Error != "").Select(x => x.Error).ToList();} }


        public RunSheetChanges()
        { }

        /// <summary>
        /// Matches on the removed component's Id only. Records with no ComponentOut are skipped by
        /// the null-conditional operator, but the argument itself must not be null because its Id
        /// is read directly.
        /// </summary>
        public bool ComponentChanged(Component component)
        {
            return this.Exists(x => x.ComponentOut?.Id == component.Id);
        }
    }

    /// <summary>
    /// The state of one named session. The two flags are independent, so a session can be applied
    /// without being recorded, or the other way round.
    /// </summary>
    public class RunSheetSession
    {
        public string Name { get; set; }
        public bool Applied { get; set; }
        public bool Recorded { get; set; }

        public RunSheetSession(string name, bool applied, bool recorded)
        {
            Name = name;
            Applied = applied;
            Recorded = recorded;
        }
    }

    public class RunSheetSessions : List<RunSheetSession>
    {
        /// <summary>
        /// Returns true if any entry with exactly this name, compared case-sensitively, is applied.
        /// Duplicate names are allowed, and one applied entry is enough. An unknown name gives
        /// false.
        /// </summary>
        public bool Applied(string sessionName)
        {
            return this.Exists(rss => rss.Name == sessionName && rss.Applied);
        }

        /// <summary>
        /// Works like Applied but checks the Recorded flag. Because the entries are searched
        /// independently, one name can appear as applied in one entry and recorded in another.
        /// </summary>
        public bool Recorded(string sessionName)
        {
            return this.Exists(rss => rss.Name == sessionName && rss.Recorded);
        }
    }

    /// <summary>
    /// Sheet layout and export choices. Cells are located by integer row numbers paired with column
    /// letters, for example EventRow 1 with EventColumn "B".
    /// </summary>
    public class RunSheetOptions
    {
        public string LastSaved { get; set; }
        public string DefaultFolder { get; set; }
        public string Template { get; set; }
        public bool UpdateExistingSheet { get; set; }
        public string Sessions { get; set; }

        public int EventRow { get; set; }
        public string EventColumn { get; set; }

        public int CircuitRow { get; set; }
        public string CircuitColumn { get; set; }

        public int ChassisRow { get; set; }
        public string ChassisColumn { get; set; }

        /// <summary>
        /// Neither loaded in the constructor nor written by Save, so it starts at 0 unless
        /// assigned.
        /// </summary>
        public int PartsFirstRow { get; set; }

        public int SessionsFirstRow { get; set; }
        public string SessionNameColumn { get; set; }
        public string SessionDistanceColumn { get; set; }
        public string SessionLapsColumn { get; set; }
        /// <summary>
        /// Typed as a date rather than a column letter, and it is neither loaded nor saved, so it
        /// holds DateTime's default value unless assigned.
        /// </summary>
        public DateTime SessionDateColumn { get; set; }
        public string DescriptionColumn { get; set; }

        /// <summary>
        /// Split again on every read. Empty pieces are dropped but spaces are not trimmed, so
        /// "FP1;;FP2;" gives FP1 and FP2, while "FP1; FP2" gives FP1 and " FP2".
        /// </summary>
        public string[] SessionNames { get { return Sessions.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries); } }


        /// <summary>
        /// True for the default value "" and also for "-". Either value means there is no distance
        /// column, so distance is taken as laps. Any other text names a real column.
        /// </summary>
        public bool DistanceAsLaps { get { return (SessionDistanceColumn == "" || SessionDistanceColumn == "-"); } }

        public bool ExportGroups { get; set; }
        public bool IgnoreMissingInUpdate { get; set; }
        public string ExistingSheetName { get; set; }
        public string PartNumberColumn { get; set; }
        public string CommentColumn { get; set; }
        public string BaseLifecodeColumn { get; set; }
        public string OutputFilename { get; set; }
        public bool IgnoreUnrecognisedSessions { get; set; }

        /// <summary>
        /// Each property takes its stored setting, or the fallback given here when nothing is
        /// stored. For example, with nothing stored, the session rows start at row 8, session names
        /// are in column A and laps are in column B.
        /// </summary>
        public RunSheetOptions()
        {
            LastSaved = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetLastSaved, string.Empty);
            // With no stored folder, this falls back to the current user's desktop path.
            DefaultFolder = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetDefaultFolder, Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            Template = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetTemplate, string.Empty);
            Sessions = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetSessions, string.Empty);
            EventRow = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetEventRow, 1);
            EventColumn = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetEventColumn, "B");
            CircuitRow = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetCircuitRow, 2);
            CircuitColumn = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetCircuitColumn, "B");
            ChassisRow = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetChassisRow, 3);
            ChassisColumn = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetChassisColumn, "B");
            SessionsFirstRow = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetSessionsFirstRow, 8);
            SessionNameColumn = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetSessionNameColumn, "A");
            SessionDistanceColumn = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetSessionDistanceColumn, "");
            SessionLapsColumn = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetSessionLapsColumn, "B");
            UpdateExistingSheet = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetUpdateExistingSheet, false);
            ExistingSheetName = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetExistingSheetName, string.Empty);
            PartNumberColumn = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetPartNumberColumn, "A");
            CommentColumn = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetCommentColumn, "B");
            BaseLifecodeColumn = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetBaseLifecodeColumn, "C");
            DescriptionColumn = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetDescriptionColumn, "-");
            ExportGroups = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetExportGroups, true);
            IgnoreMissingInUpdate = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetIgnoreMissingInUpdate, true);
            IgnoreUnrecognisedSessions = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetIgnoreUnRecognisedSessions, true);
            // Always starts empty and is not among the settings Save writes, so it lasts only as
            // long as this instance.
            OutputFilename = "";
        }

        /// <summary>
        /// Writes back the same settings the constructor reads, passing true as the third argument
        /// to every call. OutputFilename, PartsFirstRow and SessionDateColumn are left out, so
        /// their values are lost when a new instance is created.
        /// </summary>
        public void Save()
        {
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetLastSaved, LastSaved, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetDefaultFolder, DefaultFolder, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetTemplate, Template, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetSessions, Sessions, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetUpdateExistingSheet, UpdateExistingSheet, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetEventRow, EventRow, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetEventColumn, EventColumn, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetCircuitRow, CircuitRow, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetCircuitColumn, CircuitColumn, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetChassisRow, ChassisRow, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetChassisColumn, ChassisColumn, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetSessionsFirstRow, SessionsFirstRow, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetSessionNameColumn, SessionNameColumn, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetSessionDistanceColumn, SessionDistanceColumn, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetSessionLapsColumn, SessionLapsColumn, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetExistingSheetName, ExistingSheetName, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetPartNumberColumn, PartNumberColumn, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetCommentColumn, CommentColumn, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetBaseLifecodeColumn, BaseLifecodeColumn, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetDescriptionColumn, DescriptionColumn, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetExportGroups, ExportGroups, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetIgnoreMissingInUpdate, IgnoreMissingInUpdate, true);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.RunSheetIgnoreUnRecognisedSessions, IgnoreUnrecognisedSessions, true);
            
        }
    }
}
