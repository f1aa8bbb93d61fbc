/*
 * Saves, loads and runs component life reports held in XML files. LifeCheckReport loads a report
 * file, reads the general section (name, description, version) and returns a namespace manager;
 * its Save opens an indented UTF-8 writer, writes the report root and general section, and returns
 * the writer with the root still open. LifeReport builds on both: its Load calls the base Load
 * first and then reads its filter sections from the shared document, and its Save calls the base
 * Save, appends its sections, and closes the root and the writer. RunReport turns the location and
 * part filters into ids, fetches components, removes those rejected by the life or part filters,
 * and clears parent links to components that are not in the result.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using CALDARIO.Common;
using System.IO;
using System.Text;
using System.Linq;

namespace CALDARIO.LifeCheck {

    public class LifeCheckReport {

        /// <summary>
        /// Version is static, so every Load overwrites it for all instances and each later Save
        /// writes the last loaded file's version.
        /// </summary>
        public static string Version = "4.2";

        /// <summary>
        /// Null until Load runs; the derived Load queries it after calling the base Load.
        /// </summary>
        protected XmlDocument _document;
        public string Name { get; set; }
        public string Description { get; set; }
        readonly string S_GENERAL = "general";
        readonly string V_NAME = "name";
        readonly string V_DESCRIPTION = "description";
        readonly string V_VERSION = "version";

        public LifeCheckReport() {
            Name = Description = "";
        }

        /// <summary>
        /// LifeReport declares its own Load with the same parameter and an int result, and that
        /// method calls this one first.
        /// </summary>
        public virtual XmlNamespaceManager Load(string filename) {

            _document = new XmlDocument();
            // PreserveWhitespace keeps text nodes exactly as they appear in the file.
            _document.PreserveWhitespace = true;
            try {
                _document.Load(filename);
            }
            catch (Exception ex) {
                // Any read or parse failure is rethrown as a ReportException whose message names
                // the file and the original error.
                throw new ReportException("Failed to read the specified Life Report File " + filename + ".\n\nThe error was " + ex.Message);
            }

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(_document.NameTable);
            // The root element's namespace is bound to the prefix lc, so the lc: paths below and
            // in the derived Load match elements in that namespace.
            nsmgr.AddNamespace("lc", _document.DocumentElement.NamespaceURI);

            XmlNode node = _document.SelectSingleNode("lc:report/" + S_GENERAL, nsmgr);

            // The name and version attributes are read without checks and so must be present,
            // while a missing description becomes an empty string.
            Name = node.Attributes[V_NAME].Value;
            Description = node.Attributes[V_DESCRIPTION] == null ? "" : node.Attributes[V_DESCRIPTION].Value;
            Version = node.Attributes[V_VERSION].Value;

            return nsmgr;
        }

        /// <summary>
        /// Returns null when the user declines to overwrite an existing file; otherwise the caller
        /// receives an open writer and must finish the document and close it.
        /// </summary>
        protected XmlTextWriterEx Save(string filename, bool checkExists) {

            if (checkExists && File.Exists(filename)) {
                // Only a Yes answer goes on to overwrite; any other result leaves the existing
                // file untouched.
                if (MessageBox.Show("A report of this name already exists, would you like to over-write the existing report?",
                            "Report Exists", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes) {
                    return null;
                }
            }

            XmlTextWriterEx output = new XmlTextWriterEx(filename, Encoding.UTF8);
            output.Formatting = Formatting.Indented;
            output.WriteStartDocument();

            output.WriteComment("LifeCheck Life Report File");

            output.WriteStartElement("report");

            output.WriteStartElement(S_GENERAL);
            output.WriteAttributeString(V_NAME, Name);
            output.WriteAttributeString(V_DESCRIPTION, Description);
            output.WriteAttributeString(V_VERSION, Version);
            output.EndSection();

            return output;
        }
    }

    /// <summary>
    /// Carries the user-facing message built by Load when a report file cannot be read.
    /// </summary>
    [Serializable]
    public class ReportException : Exception {
        public ReportException(string message) : base(message) { }
        public ReportException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class LifeReport : LifeCheckReport {

        /// <summary>
        /// Aliases share values: All and None are 0, More and BetterThan 1, LessThan and WorseThan
        /// 2, with NewOnly 3 and UsedOnly 4. The file stores the integer, so the aliases are
        /// interchangeable when a report is loaded.
        /// </summary>
        public enum Lifefilter { None, BetterThan, WorseThan, All = None, More = BetterThan, LessThan = WorseThan, NewOnly = 3, UsedOnly = 4 }
        /// <summary>
        /// Race to Service take 0 to 4 and Any takes 99; this integer is saved as the scope
        /// attribute. Service has no case of its own in FilterResultsByLife and falls to the
        /// named-check branch there.
        /// </summary>
        public enum Lifetype { Race, Test, Time1, Time2, Service, Any = 99 }

        /// <summary>
        /// Each entry is a location path that RunReport expands, through LocationList.FindPath,
        /// into the ids of that whole branch.
        /// </summary>
        public List<string> Locations { get; set; }
        /// <summary>
        /// Saved as a single columns attribute in ColumnLayoutList's text form, and its names are
        /// passed into the component query.
        /// </summary>
        public ColumnLayoutList DisplayColumns { get; set; }
        public int TeamId { get; set; }
        public bool NonOwnedComponents { get; set; }
        public bool IncludeHolding { get; set; }

        public List<string> Sections { get; set; }
        public List<string> Parts { get; set; }
        public string IssueNumber { get; set; }
        public string BatchNumber { get; set; }

        public List<string> PartClasses { get; set; }

        public Lifefilter FilterOnLife { get; set; }
        public int LifeMinutes { get; set; }
        public int LifeDistance { get; set; }
        public Lifetype LifeType { get; set; }
        public string CheckName { get; set; }
        public bool SimulateDistance { get; set; }
        public int SimulatedDistance { get; set; }
        public int SimulatedCircuitId { get; set; }

        /// <summary>
        /// -1 is the value used when no status section exists, and it is also the default set by
        /// the constructor.
        /// </summary>
        public int ComponentStatus { get; set; }
        public int HistoryMonths { get; set; }
        public DateTime ChangedSinceDate { get; set; }
        public int ExpiryDays { get; set; }

        public bool OfflineMode { get; set; }
        public int OfflineDays { get; set; }
        public DateTime OfflineLastRun { get; set; } = DateTime.MinValue;
        public string OfflineFolder { get; set; }
        public string OfflineEmail { get; set; }
        public string OfflineEmailSubject { get; set; }
        public string OfflineEmailBody { get; set; }
        public bool OfflineEmailIsHtml { get; set; }

        public static string ALL = "[ALL]";
        /// <summary>
        /// Joins PartClasses into one string for the component query.
        /// </summary>
        public static string delimiter = ";";

        /// <summary>
        /// S_ names are element names and V_ names are attribute names within them; Load and Save
        /// must use the same names for a saved report to read back.
        /// </summary>
        readonly string S_LOCATIONS = "locations";
        readonly string S_LOCATION = "location";
        readonly string V_LOCATIONNAME = "name";
        readonly string V_LOCATIONTEAM = "team";
        readonly string V_LOCATIONNNONOWNED = "notowned";
        readonly string V_LOCATIONHOLDING = "holding";

        readonly string S_COLUMNS = "columns";
        readonly string V_COLUMNS = "columns";

        readonly string S_SECTIONS = "sections";
        readonly string S_SECTION = "section";
        readonly string V_SECTIONNAME = "name";

        readonly string S_PARTS = "parts";
        readonly string S_PART = "part";
        readonly string V_PARTNUMBER = "PartNumber";
        readonly string V_BATCHNUMBER = "batchnumber";
        readonly string V_ISSUENUMBER = "issuenumber";

        readonly string S_PARTCLASSES = "partclasses";
        readonly string S_PARTCLASS = "PartClass";
        readonly string V_PARTCLASS = "name";

        readonly string S_LIFELEFT = "lifefilter";
        readonly string V_LIFELEFT_FILTER = "type";
        readonly string V_LIFELEFT_CHECK = "check";
        readonly string V_LIFELEFT_MINUTES = "minutes";
        readonly string V_LIFELEFT_DISTANCE = "distance";
        readonly string V_LIFELEFT_SCOPE = "scope";
        readonly string V_LIFE_EXPIRYDAYS = "expirydays";
        readonly string S_SIMULATION = "simulation";
        readonly string V_SIMULATED_DISTANCE = "distance";
        readonly string V_SIMULATED_CIRCUITID = "circuitid";

        readonly string S_STATUS = "status";
        readonly string V_STATUS = "status";

        readonly string S_HISTORY = "history";
        readonly string V_HISTORY_MONTHS = "months";
        readonly string V_HISTORY_CHANGEDDATE = "changedate";

        readonly string S_OFFLINE = "offline";
        readonly string V_OFFLINE_DAYS = "days";
        readonly string V_OFFLINE_LASTRUN = "lastrun";
        readonly string V_OFFLINE_FOLDER = "folder";
        readonly string V_OFFLINE_EMAIL = "email";
        readonly string V_OFFLINE_EMAIL_SUBJECT = "subject";
        readonly string V_OFFLINE_EMAIL_BODY = "body";
        readonly string V_OFFLINE_EMAIL_HTML = "html";

        public static string LifeReportExtension = ".lcr";


        /// <summary>
        /// These defaults match what Load assigns when an optional section or attribute is missing,
        /// such as -1 for status and 0 for expiry days.
        /// </summary>
        public LifeReport() {

            FilterOnLife = Lifefilter.None;
            LifeDistance = 0;
            LifeMinutes = 0;
            LifeType = Lifetype.Race;
            CheckName = "";

            SimulateDistance = false;
            SimulatedDistance = 0;
            SimulatedCircuitId = 0;

            ComponentStatus = -1;

            Locations = new List<string>();
            DisplayColumns = new ColumnLayoutList();
            TeamId = 0;
            NonOwnedComponents = false;
            IncludeHolding = false;

            Sections = new List<string>();
            Parts = new List<string>();
            IssueNumber = "";
            BatchNumber = "";

            PartClasses = new List<string>();

            ExpiryDays = 0;
        }

        /// <summary>
        /// Always returns 0; file read errors arrive as ReportException from the base Load, while a
        /// bad number or date in a later section throws directly.
        /// </summary>
        public int Load(string filename) {

            XmlNamespaceManager nsmgr = base.Load(filename);

            // The lifefilter and simulation sections are read without null checks, so they must be
            // present; the status, locations, parts, history, offline and columns sections are
            // optional.
            XmlNode node = _document.SelectSingleNode("lc:report/" + S_LIFELEFT, nsmgr);
            FilterOnLife = (Lifefilter)Convert.ToInt32(node.Attributes[V_LIFELEFT_FILTER].Value);
            // When the filter is None, distance, minutes, scope and check name are not read and
            // keep their current values.
            if (FilterOnLife != Lifefilter.None) {
                LifeDistance = Convert.ToInt32(node.Attributes[V_LIFELEFT_DISTANCE].Value);
                LifeMinutes = Convert.ToInt32(node.Attributes[V_LIFELEFT_MINUTES].Value);
                LifeType = (Lifetype)Convert.ToInt32(node.Attributes[V_LIFELEFT_SCOPE].Value);
                CheckName = node.Attributes[V_LIFELEFT_CHECK] == null ? "" : node.Attributes[V_LIFELEFT_CHECK].Value;
            }
            ExpiryDays = node.Attributes[V_LIFE_EXPIRYDAYS] == null ? 0 : Convert.ToInt32(node.Attributes[V_LIFE_EXPIRYDAYS].Value);

            node = _document.SelectSingleNode("lc:report/" + S_SIMULATION, nsmgr);
            SimulatedDistance = Convert.ToInt32(node.Attributes[V_SIMULATED_DISTANCE].Value);
            // The simulate flag is not stored; it is inferred as true whenever the saved distance
            // is nonzero.
            SimulateDistance = SimulatedDistance != 0;
            SimulatedCircuitId = Convert.ToInt32(node.Attributes[V_SIMULATED_CIRCUITID].Value);

            node = _document.SelectSingleNode("lc:report/" + S_STATUS, nsmgr);
            ComponentStatus = node == null ? -1 : Convert.ToInt32(node.Attributes[V_STATUS].Value);

            // Each list is cleared before it is filled, so loading into a reused object does not
            // add to earlier entries.
            Locations.Clear();
            // This path has no prefix and no namespace manager, so it matches elements in no
            // namespace, which is how Save writes them; a location lacking a name attribute is
            // skipped by the empty catch.
            foreach (XmlNode nd in _document.SelectNodes("report/locations/location")) {
                try {
                    string location = nd.Attributes["name"].Value;
                    Locations.Add(location);
                }
                catch (Exception) {
                }
            }

            node = _document.SelectSingleNode("lc:report/" + S_LOCATIONS, nsmgr);
            TeamId = node == null || node.Attributes[V_LOCATIONTEAM] == null ? 0 : Convert.ToInt32(node.Attributes[V_LOCATIONTEAM].Value);
            // The holding and not-owned flags are true only when the attribute parses to exactly
            // 1.
            IncludeHolding = node != null && node.Attributes[V_LOCATIONHOLDING] != null && Convert.ToInt32(node.Attributes[V_LOCATIONHOLDING].Value) == 1;
            NonOwnedComponents = node != null && node.Attributes[V_LOCATIONNNONOWNED] != null && Convert.ToInt32(node.Attributes[V_LOCATIONNNONOWNED].Value) == 1;

            Sections.Clear();
            foreach (XmlNode nd in _document.SelectNodes("report/sections/section")) {
                try {
                    string section = nd.Attributes[V_SECTIONNAME].Value;
                    Sections.Add(section);
                }
                catch (Exception) {
                }
            }

            Parts.Clear();
            node = _document.SelectSingleNode("lc:report/" + S_PARTS, nsmgr);
            IssueNumber = node == null || node.Attributes[V_ISSUENUMBER] == null ? "" : node.Attributes[V_ISSUENUMBER].Value;
            BatchNumber = node == null || node.Attributes[V_BATCHNUMBER] == null ? "" : node.Attributes[V_BATCHNUMBER].Value;

            // The attribute name here is the capitalised "PartNumber", matching what Save writes;
            // parts without it are skipped.
            foreach (XmlNode nd in _document.SelectNodes("report/parts/part")) {
                try {
                    if (nd.Attributes[V_PARTNUMBER] != null) {
                        string partNumber = nd.Attributes[V_PARTNUMBER].Value;
                        Parts.Add(partNumber);
                    }
                }
                catch (Exception) {
                }
            }

            PartClasses.Clear();
            foreach (XmlNode nd in _document.SelectNodes("report/partclasses/PartClass")) {
                try {
                    if (nd.Attributes[V_PARTCLASS] != null) {
                        string partClass = nd.Attributes[V_PARTCLASS].Value;
                        PartClasses.Add(partClass);
                    }
                }
                catch (Exception) {
                }
            }

            node = _document.SelectSingleNode("lc:report/" + S_HISTORY, nsmgr);
            HistoryMonths = node == null || node.Attributes[V_HISTORY_MONTHS] == null ? 0 : Convert.ToInt32(node.Attributes[V_HISTORY_MONTHS].Value);
            // A missing change date becomes new DateTime(0), a zero tick count.
            ChangedSinceDate = node == null || node.Attributes[V_HISTORY_CHANGEDDATE] == null ? new DateTime(0) : DateTime.Parse(node.Attributes[V_HISTORY_CHANGEDDATE].Value);

            node = _document.SelectSingleNode("lc:report/" + S_OFFLINE, nsmgr);
            OfflineDays = node == null || node.Attributes[V_OFFLINE_DAYS] == null ? 0 : Convert.ToInt32(node.Attributes[V_OFFLINE_DAYS].Value);
            // Offline mode is inferred from a nonzero day count; the other offline attributes are
            // read only in that case and otherwise keep their previous values.
            OfflineMode = OfflineDays != 0;
            if (OfflineMode) {
                OfflineFolder = node.Attributes[V_OFFLINE_FOLDER]?.Value;
                OfflineEmail = node.Attributes[V_OFFLINE_EMAIL]?.Value;
                // A missing or unparsable last-run time falls back to DateTime.MinValue, and the
                // HTML flag is true only for the exact value "Y".
                OfflineLastRun = DateTime.TryParse(node.Attributes[V_OFFLINE_LASTRUN]?.Value, out DateTime result) ? result : DateTime.MinValue;
                OfflineEmailSubject = node.Attributes[V_OFFLINE_EMAIL_SUBJECT]?.Value;
                OfflineEmailBody = node.Attributes[V_OFFLINE_EMAIL_BODY]?.Value;
                OfflineEmailIsHtml = node.Attributes[V_OFFLINE_EMAIL_HTML]?.Value == "Y";
            }

            node = _document.SelectSingleNode("lc:report/" + S_COLUMNS, nsmgr);
            string columns = node == null || node.Attributes[V_COLUMNS] == null ? "" : node.Attributes[V_COLUMNS].Value;

            // A missing columns section gives an empty string, which FromString turns into an
            // empty list.
            DisplayColumns = ColumnLayoutList.FromString(columns);

            return 0;
        }

        /// <summary>
        /// Returns -1 if the user declines to overwrite and 0 after writing; passing checkExists as
        /// false skips the prompt.
        /// </summary>
        public int Save(string filename, bool checkExists = true) {

            XmlTextWriterEx output = base.Save(filename, checkExists);
            if (output == null) { return -1; }

            output.StartSection(S_LOCATIONS);
            output.WriteAttributeString(V_LOCATIONTEAM, TeamId.ToString());
            output.WriteAttributeString(V_LOCATIONHOLDING, IncludeHolding ? "1" : "0");
            output.WriteAttributeString(V_LOCATIONNNONOWNED, NonOwnedComponents ? "1" : "0");
            foreach (string location in Locations) {
                output.WriteStartElement(S_LOCATION);
                output.WriteAttributeString(V_LOCATIONNAME, location);
                output.WriteEndElement();
            }
            output.EndSection();

            output.StartSection(S_SECTIONS);
            foreach (string section in Sections) {
                output.WriteStartElement(S_SECTION);
                output.WriteAttributeString(V_SECTIONNAME, section);
                output.WriteEndElement();
            }
            output.EndSection();

            output.StartSection(S_PARTS);
            output.WriteAttributeString(V_ISSUENUMBER, IssueNumber);
            output.WriteAttributeString(V_BATCHNUMBER, BatchNumber);
            foreach (string part in Parts) {
                output.WriteStartElement(S_PART);
                output.WriteAttributeString(V_PARTNUMBER, part);
                output.WriteEndElement();
            }
            output.EndSection();

            output.StartSection(S_PARTCLASSES);
            foreach (string partClass in PartClasses) {
                output.WriteStartElement(S_PARTCLASS);
                output.WriteAttributeString(V_PARTCLASS, partClass);
                output.WriteEndElement();
            }
            output.EndSection();

            // Every life-filter attribute is written even when the filter is None, but Load reads
            // distance, minutes, scope and check only when it is not.
            output.WriteStartElement(S_LIFELEFT);
            output.WriteAttributeString(V_LIFELEFT_FILTER, ((int)FilterOnLife).ToString());
            output.WriteAttributeString(V_LIFELEFT_DISTANCE, LifeDistance.ToString());
            output.WriteAttributeString(V_LIFELEFT_MINUTES, LifeMinutes.ToString());
            output.WriteAttributeString(V_LIFELEFT_SCOPE, ((int)LifeType).ToString());
            output.WriteAttributeString(V_LIFELEFT_CHECK, CheckName);
            output.WriteAttributeString(V_LIFE_EXPIRYDAYS, ExpiryDays.ToString());
            output.EndSection();

            output.StartSection(S_SIMULATION);
            output.WriteAttributeString(V_SIMULATED_DISTANCE, SimulatedDistance.ToString());
            output.WriteAttributeString(V_SIMULATED_CIRCUITID, SimulatedCircuitId.ToString());
            output.EndSection();

            output.StartSection(S_STATUS);
            output.WriteAttributeString(V_STATUS, ComponentStatus.ToString());
            output.EndSection();

            output.StartSection(S_HISTORY);
            output.WriteAttributeString(V_HISTORY_MONTHS, HistoryMonths.ToString());
            output.WriteAttributeString(V_HISTORY_CHANGEDDATE, ChangedSinceDate.ToString("yyyy/MM/dd"));
            output.EndSection();

            output.StartSection(S_OFFLINE);
            // Writing 0 days when not offline is what makes a reload switch offline mode off.
            output.WriteAttributeString(V_OFFLINE_DAYS, OfflineMode ? OfflineDays.ToString() : "0");
            if (OfflineMode == true) {
                output.WriteAttributeString(V_OFFLINE_FOLDER, OfflineFolder);
                output.WriteAttributeString(V_OFFLINE_EMAIL, OfflineEmail);
                // The invariant culture keeps the saved time in a form DateTime.TryParse in Load
                // can read back.
                output.WriteAttributeString(V_OFFLINE_LASTRUN, OfflineLastRun.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                // Subject, body and the HTML flag are taken from the current global settings, with
                // the given defaults, rather than from this report's OfflineEmailSubject,
                // OfflineEmailBody and OfflineEmailIsHtml properties.
                output.WriteAttributeString(V_OFFLINE_EMAIL_SUBJECT, GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.OfflineReportSubject, "LifeCheck Report [NAME] Results"));
                output.WriteAttributeString(V_OFFLINE_EMAIL_BODY, GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.OfflineReportBody, "Please find attached the results of the '[NAME]' report run on [DATE]"));
                output.WriteAttributeString(V_OFFLINE_EMAIL_HTML, GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.OfflineReportIsHtml, "Y"));
            }
            output.EndSection();

            // The columns section is left out when no columns are set; Load then reads an empty
            // list.
            if (DisplayColumns.Count != 0) {
                string columns = DisplayColumns.ToString();

                output.StartSection(S_COLUMNS);
                output.WriteAttributeString(V_COLUMNS, columns);
                output.EndSection();
            }

            // Closes the report root element that the base Save left open.
            output.WriteEndElement();
            output.WriteEndDocument();
            output.Flush();
            output.Close();

            return 0;
        }

        /// <summary>
        /// Sets the five life-filter values together; ExpiryDays is left unchanged.
        /// </summary>
        public void SetFilterOnLife(Lifefilter filter, int distance, int minutes, Lifetype lifeType, string checkName) {
            FilterOnLife = filter;
            LifeDistance = distance;
            LifeMinutes = minutes;
            LifeType = lifeType;
            CheckName = checkName;
        }

        public void SetSimulateDistance(bool simulate, int distance, int circuitId) {
            SimulateDistance = simulate;
            SimulatedDistance = distance;
            SimulatedCircuitId = circuitId;
        }

        /// <summary>
        /// The life filter runs first and the part filter runs only for components the life filter
        /// keeps, because || stops at the first true result.
        /// </summary>
        public ComponentList RunReport() {

            List<int> locationIds = new List<int>();
            // An empty Locations list passes an empty id list to the query.
            if (Locations.Count != 0) {
                foreach (string location in Locations) {
                    LocationList branch = LocationList.FindPath(location);
                    locationIds.AddRange(branch.Select(a => a.Id));
                }
            }

            string partClasses = Utility.ListToString(PartClasses, delimiter);

            List<int> partsIds = new List<int>();
            if (Parts.Count != 0) {
                // Part numbers not found among the parts are skipped, and removing each match from
                // the local list stops a repeated part number from adding the same id twice.
                PartList partsOnDb = PartList.GetParts();
                foreach (string part in Parts) {
                    Part part1 = partsOnDb.Find(part);

                    if (part1 != null) {
                        partsIds.Add(part1.ID);
                        partsOnDb.Remove(part1);
                    }
                }
            }

            ComponentList data = ComponentList.GetAllForLife(locationIds, IncludeHolding, TeamId, NonOwnedComponents, partClasses, partsIds, ComponentStatus, ExpiryDays, HistoryMonths, ChangedSinceDate, DisplayColumns.Names);

            // i advances only when nothing is removed, because Remove shifts the next item into
            // slot i; removing the item at index 2 moves index 3 down to 2, which is then checked.
            for (int i = 0; i < data.Count;) {

                Component component = data[i];

                if (FilterResultsByLife(component) || FilterResultsByParts(component)) {
                    data.Remove(component);
                }
                else {
                    i++;
                }
            }

            // Check for any components who do not have a parent -- this stops assembly locations
            // from masking components
            foreach (Component component in data) {
                // Each lookup scans the whole result, so a component whose parent was filtered out
                // gets ParentId 0 and is shown at the top level.
                if (component.ParentId != 0) {
                    if (!data.Any(component2 => component.ParentId == component2.Id)) {
                        component.ParentId = 0;
                    }
                }
            }

            return data;
        }

        /// <summary>
        /// Returns true when the component should be removed from the results.
        /// </summary>
        bool FilterResultsByLife(Component component) {

            if (FilterOnLife == Lifefilter.None) {
                return false;
            }

            // New Only removes anything that has run, and Used Only anything that has not.
            if (FilterOnLife == Lifefilter.NewOnly || FilterOnLife == Lifefilter.UsedOnly) {
                // This test comes before the lifed check, so it applies to components without life
                // limits as well.
                return FilterOnLife == Lifefilter.NewOnly ? component.DistanceRun > 0f : component.DistanceRun == 0f;
            }

            // Components without life limits are removed unless the scope is Service, which is
            // judged by its named check instead.
            if (!component.Lifed && LifeType != Lifetype.Service) {
                return true;
            }

            // The check name list is used only by the default branch of the switch.
            CheckNameList checkNameList = CheckNameList.GetAll();

            List<float> compareLife = new List<float>();
            List<int> compareTime = new List<int>();

            // Each case collects remaining distance into compareLife and remaining minutes into
            // compareTime, and only for limits whose new value is nonzero, since zero means no
            // limit is set.
            switch (LifeType) {
                case Lifetype.Race:
                    if (component.Lifed && component.LifeLimit1New != 0) {
                        compareLife.Add(component.LifeLeft);
                    }
                    break;
                case Lifetype.Test:
                    if (component.Lifed && component.LifeLimit2New != 0) {
                        compareLife.Add(component.LifeTestLeft);
                    }
                    break;
                case Lifetype.Time1:
                    if (component.Lifed && component.Duration1New != 0) {
                        // Remaining time is the limit minus the time run, so a limit of 600 with
                        // 450 run gives 150.
                        compareTime.Add(component.Duration1New - component.Duration1Run);
                    }
                    break;
                case Lifetype.Time2:
                    if (component.Lifed && component.Duration2New != 0) {
                        compareTime.Add(component.Duration2New - component.Duration2Run);
                    }
                    break;
                case Lifetype.Any:
                    if (component.Lifed) {
                        if (component.LifeLimit1New != 0) {
                            compareLife.Add(component.LifeLeft);
                        }
                        if (component.LifeLimit2New != 0) {
                            compareLife.Add(component.LifeTestLeft);
                        }
                        if (component.Duration1New != 0) {
                            compareTime.Add(component.Duration1New - component.Duration1Run);
                        }
                        if (component.Duration2New != 0) {
                            compareTime.Add(component.Duration2New - component.Duration2Run);
                        }
                    }
                    // For each check value a distance limit takes precedence, and its time is used
                    // only when it has no distance limit.
                    foreach (CheckValue value in component.CheckValues) {
                        if (value.LifeNew != 0) {
                            compareLife.Add(value.LifeLeft);
                        }
                        else if (value.DurationRaceNew != 0) {
                            compareTime.Add(value.DurationRaceLeft);
                        }
                    }
                    break;
                // Service and any other scope without a case look up the check named by CheckName;
                // if that check has neither limit set the component is removed, and if no such
                // check exists nothing is collected and the final return removes it.
                default:
                    CheckName checkName = checkNameList.Find(CheckName);
                    if (checkName != null) {
                        CheckValue checkValue = checkName.GetValue(component);
                        if (checkValue.LifeNew != 0) {
                            compareLife.Add(checkValue.LifeLeft);
                        }
                        else if (checkValue.DurationRaceNew != 0) {
                            compareTime.Add(checkValue.DurationRaceLeft);
                        }
                        else {
                            return true;
                        }
                    }
                    break;
            }

            if (!component.Lifed && compareLife.Count == 0 && compareTime.Count == 0) {
                return true;
            }

            // One passing value is enough to keep the component. With LifeDistance 500, a
            // remaining 620 keeps it under BetterThan (620 >= 500) but not under WorseThan.
            foreach (float life in compareLife) {
                if ((FilterOnLife == Lifefilter.BetterThan && life >= LifeDistance) ||
                    (FilterOnLife == Lifefilter.WorseThan && life <= LifeDistance)) {
                    return false;
                }
            }

            // Times are compared with LifeMinutes rather than LifeDistance, using the same
            // better-or-worse rule.
            foreach (int time in compareTime) {
                if ((FilterOnLife == Lifefilter.BetterThan && time >= LifeMinutes) ||
                    (FilterOnLife == Lifefilter.WorseThan && time <= LifeMinutes)) {
                    return false;
                }
            }

            // Reached when no collected value passes, including when nothing was collected.
            return true;
        }

        /// <summary>
        /// Returns true to remove a component whose part number is not in Parts, or whose issue or
        /// batch number differs from a non-empty filter value.
        /// </summary>
        bool FilterResultsByParts(Component component) {

            if (Parts.Count != 0) {
                // List.Contains compares whole strings with case-sensitive equality.
                if (!Parts.Contains(component.PartNumber)) {
                    return true;
                }
            }

            // An empty issue or batch filter applies no test, so with BatchNumber "B7" only
            // components in batch "B7" are kept.
            return (IssueNumber != "" && IssueNumber != component.IssueNumber) || (BatchNumber != "" && BatchNumber != component.BatchNumber);
        }
    }
}
