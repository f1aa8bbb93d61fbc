/*
 * Holds one chassis history record, such as a session run or a reset entry. The record is stored
 * through LifeCheckDataAccess, exported to and imported from XML, and built from database rows. An
 * Id of 0 marks a record that is not yet stored, and Add and Update use it to choose between
 * insert and update. The related chassis and component histories are looked up lazily from
 * GlobalSettings and the data layer. ChassisHistoryList collects these records, totals only
 * entries that have a SessionName, and can merge follow-on subsessions into their first subsession
 * when history is fetched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using CALDARIO.Common;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// A record with Id 0 is unsaved; Add stores it and copies the generated key back into Id, so
    /// later Update calls change that row instead of inserting again.
    /// </summary>
    [Serializable]
    public class ChassisHistory
    {

        
        public int Id { get; set; }
        public int ChassisId { get; set; }
        public int UserId { get; set; }
        public string Guid { get; set; }
        public DateTime Date { get; set; }
        public string Description { get; set; }
        public float Distance { get; set; }
        public string EventName { get; set; }
        public string SessionName { get; set; }
        public int Subsession { get; set; }
        public string DriverName { get; set; }
        public int Starts { get; set; }
        public int Duration1 { get; set; }
        public int Duration2 { get; set; }
        public int Position { get; set; }
        public int Cycles { get; set; }
        public int OdometerReading { get; set; }
        public string Comments { get; set; }
        public bool Created { get; set; }
        public bool Modified { get; set; }
        

        /// <summary>
        /// Filled on the first successful lookup of ChassisId. A null result is not cached, so the
        /// lookup runs again on the next read. Changing ChassisId after a successful lookup does
        /// not refresh the cached location.
        /// </summary>
        private Location _chassis = null;
        [JsonIgnore]
        public Location Chassis
        {
            get
            {
                return (_chassis ?? (_chassis = GlobalSettings.Instance.Locations.FindById(ChassisId, false)));
            }
        }

        /// <summary>
        /// Looked up on every read with no caching; a UserId of 0 returns null without consulting
        /// the user list.
        /// </summary>
        [JsonIgnore]
        public User User 
        { 
            get
            {
                if (UserId != 0)
                    return (GlobalSettings.Instance.Users.Find(UserId));
                return (null);
            }
        }
        
        
        /// <summary>
        /// Joins Description and session, e.g. Description "Test", SessionName "FP1", Subsession 2
        /// gives "Test - FP1 (2)"; with an empty SessionName the result ends in "Test - ".
        /// </summary>
        [JsonIgnore]
        public string FullSessionDescription
        {
            get
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                if (Description != "")
                {
                    sb.Append(Description + " - ");
                }

                if (SessionName != "")
                {
                    sb.Append(SessionName == "" ? "" : SessionName + " (" + Subsession.ToString() + ")");
                }
                return (sb.ToString());
            }
        }

        /// <summary>
        /// Prefixes the event when present, e.g. EventName "Race" turns "Test - FP1 (2)" into "Race
        /// - Test - FP1 (2)".
        /// </summary>
        [JsonIgnore]
        public string FullSessionDescriptionWithEvent
        {
            get
            {
                if (this.EventName != "")
                {
                    return (this.EventName + " - " + FullSessionDescription);
                }
                else
                {
                    return (FullSessionDescription);
                }
            }
        }

        /// <summary>
        /// Loaded on first access to ComponentHistory using the current Id, and kept until
        /// ResetComponentHistory clears it. Reading it on an unsaved record queries with Id 0.
        /// </summary>
        [JsonIgnore]
        private ComponentHistoryList _listComponentHistory = null;
        [JsonIgnore]
        public ComponentHistoryList ComponentHistory
        {
            get
            {
                if (_listComponentHistory != null)
                    return (_listComponentHistory);

                _listComponentHistory = new ComponentHistoryList();
                _listComponentHistory.PopulateForChassisHistory(this.Id);
                return (_listComponentHistory);
            }
        }
        
        

        /// <summary>
        /// Defaults every field, stamps the current time and takes the logged-in user's Id, or 0
        /// when nobody is logged in. Subsession starts at 0 here, while FromXml uses 1 when the
        /// attribute is missing.
        /// </summary>
        public ChassisHistory()
        {
            Id = 0;
            ChassisId = 0;
            Date = DateTime.Now;
            Description = "";
            Distance = 0;
            EventName = SessionName = "";
            Subsession = 0;
            DriverName = "";
            Starts = 0;
            OdometerReading = 0;
            Position = 0;
            Comments = "";
            Cycles = 0;
            Duration1 = Duration2 = 0;
            Created = Modified = false;
            UserId = GlobalSettings.Instance.LoggedInUser?.Id ?? 0;
            Guid = "";
        }

        /// <summary>
        /// this() sets the defaults first, so a null argument leaves a default record with the
        /// logged-in user rather than throwing.
        /// </summary>
        public ChassisHistory(ChassisHistory other) : this()
        {
            Clone(other);
        }

        private void Clone(ChassisHistory other)
        {
            if (other == null)
            {
                return;
            }
            Id = other.Id;
            ChassisId = other.ChassisId;
            Date = other.Date;
            Description = other.Description;
            Distance = other.Distance;
            EventName = other.EventName;
            SessionName = other.SessionName;
            Subsession = other.Subsession;
            DriverName = other.DriverName;
            Starts = other.Starts;
            OdometerReading = other.OdometerReading;
            Position = other.Position;
            Comments = other.Comments;
            Cycles = other.Cycles;
            Created = other.Created;
            Modified = other.Modified;
            Duration1 = other.Duration1;
            Duration2 = other.Duration2;
            UserId = other.UserId;
            Guid = other.Guid;
            // The cached component history list is shared by reference, so the copy and the source
            // see the same list until one of them calls ResetComponentHistory.
            _listComponentHistory = other._listComponentHistory;
        }

        /// <summary>
        /// Inserts only when unsaved. A second call returns the existing Id without writing, and
        /// the returned value equals Id in both cases.
        /// </summary>
        public int Add()
        {
            if (Id == 0)
            {
                Id = new LifeCheckDataAccess().ChassisHistoryAdd(this);
            }
            return (Id);
        }
        
        /// <summary>
        /// Lets callers use Update for new and existing records alike; an unsaved record is
        /// inserted instead.
        /// </summary>
        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }
            new LifeCheckDataAccess().ChassisHistoryUpdate(this);
        }
        
        /// <summary>
        /// Detaches every component history and wheel history entry linked to this Id through
        /// Component.RemoveSession before the record itself is deleted, so no history entry still
        /// points at a removed row. Reading ComponentHistory here loads the list if it was not
        /// cached yet.
        /// </summary>
        public void DeleteSession()
        {
            {
                // delete each component history object that points at this
                foreach (ComponentHistory component in this.ComponentHistory)
                {
                    Component.RemoveSession(this, component);
                }
            }

            {
                // delete each wheel history object that points at this
                WheelHistories histories = WheelHistories.GetForChassisHistory(this.Id);
                foreach (WheelHistory history in histories)
                {
                    Component.RemoveSession(this, history);
                }
            }

            new LifeCheckDataAccess().ChassisHistoryDelete(this);
        }
        
        /// <summary>
        /// With EventName "Race", SessionName "FP1" and Subsession 3, this gives "Race - FP1 (3)",
        /// or "FP1 (3)" when includeEvent is false. An empty SessionName with an event gives "Race
        /// - ", and unlike FullSessionDescription, Description is never included.
        /// </summary>
        public string FullSessionName(bool includeEvent=true)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            if (includeEvent)
            {
                if (this.EventName != "")
                {
                    sb.Append(this.EventName + " - ");
                }
            }
            if (SessionName != "")
            {
                sb.Append(SessionName == "" ? "" : SessionName + " (" + Subsession.ToString() + ")");
            }
            return (sb.ToString());
        }

        public bool HasAttachments()
        {
            // The assert only fires in debug builds; in release an unsaved record queries with Id
            // 0.
            System.Diagnostics.Debug.Assert(Id != 0);
            return (new LifeCheckDataAccess().HasAttachments(2, Id));
        }

        public void UpdateDistanceRun(float newDistanceRun)
        {
            // Writes the new distance straight to the stored row by Id; the in-memory Distance
            // property keeps its old value.
            System.Diagnostics.Debug.Assert(newDistanceRun != 0);
            new LifeCheckDataAccess().ChassisHistoryUpdateDistance(this.Id, newDistanceRun);
        }

        public void UpdateDurationsRun(int newDuration1, int newDuration2)
        {
            // Writes both durations to the stored row by Id; Duration1 and Duration2 on this
            // object are not changed. The assert only requires one of them to be non-zero.
            System.Diagnostics.Debug.Assert(newDuration1 != 0 || newDuration2 != 0);
            new LifeCheckDataAccess().ChassisHistoryUpdateDurations(this.Id, newDuration1, newDuration2);
        }

        /// <summary>
        /// Writes one "chrecord" child with short attribute names, the date in a fixed "yyyy-MM-dd
        /// HH:mm:ss" form and the flags as "1" or "0". Duration1, Duration2 and UserId are not
        /// written. The element is appended to the given parent and also returned.
        /// </summary>
        public XElement ToXml(XElement xParentElement)
        {
            XElement xEvent = new XElement("chrecord");
            xEvent.SetAttributeValue("id", this.Id.ToString());
            xEvent.SetAttributeValue("cid", this.ChassisId.ToString());
            xEvent.SetAttributeValue("dat", this.Date.ToString("yyyy-MM-dd HH:mm:ss"));
            xEvent.SetAttributeValue("dsc", this.Description);
            xEvent.SetAttributeValue("dir", this.Distance.ToString());
            xEvent.SetAttributeValue("sess", this.SessionName);
            xEvent.SetAttributeValue("subsess", this.Subsession.ToString());
            xEvent.SetAttributeValue("evn", this.EventName);
            xEvent.SetAttributeValue("drv", this.DriverName);
            xEvent.SetAttributeValue("sta", this.Starts.ToString());
            xEvent.SetAttributeValue("odo", this.OdometerReading.ToString());
            xEvent.SetAttributeValue("pos", this.Position.ToString());
            xEvent.SetAttributeValue("com", this.Comments);
            xEvent.SetAttributeValue("cyc", this.Cycles.ToString());
            xEvent.SetAttributeValue("cre", (this.Created ? "1" : "0"));
            xEvent.SetAttributeValue("mod", (this.Modified ? "1" : "0"));
            // The chassis name and Guid are only written when the chassis resolves. The "gui"
            // attribute carries the chassis's Guid, which FromXml reads back into the record's own
            // Guid, and FromXml uses "chn" to map the record onto a local chassis.
            Location chassis = Location.FindById(this.ChassisId);
            if (chassis != null)
            {
                xEvent.SetAttributeValue("chn", chassis.Name);
                xEvent.SetAttributeValue("gui", chassis.Guid);
            }

            xParentElement.Add(xEvent);
            return (xEvent);
        }

        /// <summary>
        /// Missing attributes fall back to defaults: Subsession 1, Modified true, Created false and
        /// numeric values 0. Duration1 and Duration2 stay 0 and UserId is the importing user from
        /// the constructor. Nothing is stored here.
        /// </summary>
        public static ChassisHistory FromXml(XElement xChElement)
        {
            ChassisHistory ch = new ChassisHistory()
            {
                Id = CaldarioXml.GetAttributeInt(xChElement, "id", 0),
                ChassisId = CaldarioXml.GetAttributeInt(xChElement, "cid", 0),
                Date = CaldarioXml.GetAttributeDate(xChElement, "dat"),
                Description = CaldarioXml.GetAttributeString(xChElement, "dsc"),
                Distance = CaldarioXml.GetAttributeFloat(xChElement, "dir", 0),
                SessionName = CaldarioXml.GetAttributeString(xChElement, "sess"),
                Subsession = CaldarioXml.GetAttributeInt(xChElement, "subsess", 1),
                EventName = CaldarioXml.GetAttributeString(xChElement, "evn"),
                DriverName = CaldarioXml.GetAttributeString(xChElement, "drv"),
                Starts = CaldarioXml.GetAttributeInt(xChElement, "sta", 0),
                OdometerReading = CaldarioXml.GetAttributeInt(xChElement, "odo", 0),
                Position = CaldarioXml.GetAttributeInt(xChElement, "pos", 0),
                Comments = CaldarioXml.GetAttributeString(xChElement, "com"),
                Cycles = CaldarioXml.GetAttributeInt(xChElement, "cyc", 0),
                Created = CaldarioXml.GetAttributeBool(xChElement, "cre", false),
                Modified = CaldarioXml.GetAttributeBool(xChElement, "mod", true),
                Guid = CaldarioXml.GetAttributeString(xChElement, "gui")
            };

            {
                // When a chassis name is present, the exported cid is replaced by the Id of the
                // local chassis with that name. When the name is unknown, a chassis is created
                // under the logged-in department, added and retired at once. Without a name, the
                // imported cid is kept as it is.
                string chName = CaldarioXml.GetAttributeString(xChElement, "chn");
                if (!string.IsNullOrEmpty(chName))
                {
                    // find if this already has a chassis ID?
                    Location loc = Location.FindChassis(chName);
                    if (loc == null)
                    {
                        loc = new Location(GlobalSettings.Instance.LoggedInDepartment.Id, chName, true);
                        loc.Add();
                        loc.Retire(true);
                    }

                    ch.ChassisId = loc.Id;
                }
            }

            return (ch);
        }

        /// <summary>
        /// Loads a single stored record by its key through the data layer.
        /// </summary>
        public static ChassisHistory GetDetails(int id)
        {
            return new LifeCheckDataAccess().ChassisHistoryFind(id);
        }

        /// <summary>
        /// Drops the cached list so the next read of ComponentHistory reloads it from the store.
        /// </summary>
        public void ResetComponentHistory()
        {
            _listComponentHistory = null;
        }

        /// <summary>
        /// Returns the first row the data layer gives back for the chassis, or null when it gives
        /// none.
        /// </summary>
        public static ChassisHistory GetLastSession(Location forChassis)
        {
            ChassisHistoryList list =
                new LifeCheckDataAccess().ChassisHistoryGetLastSession(forChassis);
            return (list.Count == 0 ? null : list[0]);
        }

        /// <summary>
        /// Maps database columns onto the properties; Modified comes from the
        /// "ichassishistory_updated" column and Guid is not read, so it stays empty. Any mapping
        /// failure is rethrown as a plain Exception whose text includes the original message.
        /// </summary>
        public static ChassisHistory FromData(DataRow row)
        {
            try
            {
                ChassisHistory newCheck = new ChassisHistory()
                {
                    Id = Utility.GetDataColumnValueAsInt(row, "ichassishistory_id", 0),
                    ChassisId = Utility.GetDataColumnValueAsInt(row, "ilocation_id", 0),
                    Date = Utility.GetDataColumnValueAsDate(row, "ichassishistory_date"),
                    Description = Utility.GetDataColumnValueAsString(row, "ichassishistory_description"),
                    Distance = Utility.GetDataColumnValueAsFloat(row, "ichassishistory_distance", 0),
                    EventName = Utility.GetDataColumnValueAsString(row, "eventname"),
                    SessionName = Utility.GetDataColumnValueAsString(row, "ichassishistory_sessionname"),
                    Subsession = Utility.GetDataColumnValueAsInt(row, "ichassishistory_subsession", 0),
                    DriverName = Utility.GetDataColumnValueAsString(row, "ichassishistory_drivername"),
                    Starts = Utility.GetDataColumnValueAsInt(row, "ichassishistory_starts", 0),
                    OdometerReading = Utility.GetDataColumnValueAsInt(row, "odometer_reading", 0),
                    Duration1 = Utility.GetDataColumnValueAsInt(row, "ichassishistory_duration", 0),
                    Duration2 = Utility.GetDataColumnValueAsInt(row, "ichassishistory_duration2", 0),
                    Position = Utility.GetDataColumnValueAsInt(row, "ichassishistory_position", 0),
                    Cycles = Utility.GetDataColumnValueAsInt(row, "ichassishistory_cycles", 0),
                    Comments = Utility.GetDataColumnValueAsString(row, "ichassishistory_comments"),
                    Created = Utility.GetDataColumnValueAsBool(row, "ichassishistory_created", false),
                    Modified = Utility.GetDataColumnValueAsBool(row, "ichassishistory_updated", false),
                    UserId = Utility.GetDataColumnValueAsInt(row, "user_id", 0)
                };
                return (newCheck);

            }
            catch (Exception ex)
            {
                throw new Exception("Exception occured creating a ChassisHistory Object, please check database schema.  The message was " + ex.Message);
            }
        }


    }


    /// <summary>
    /// List of history records with session-based totals, duplicate-aware adding and query helpers
    /// that optionally merge subsessions.
    /// </summary>
    public class ChassisHistoryList : List<ChassisHistory>
    {

        /// <summary>
        /// Only entries with a SessionName count, so description-only entries such as the reset
        /// records made by CheckName.Reset are left out.
        /// </summary>
        public int SessionCount
        {
            get
            {
                return (this.Where(ch => ch.SessionName != "").Count());
            }
        }

        /// <summary>
        /// Uses the same SessionName filter, e.g. sessions of 10 and 5 plus a reset entry of 3
        /// total 15.
        /// </summary>
        public float TotalDistance
        {
            get
            {
                return (this.Where(ch => ch.SessionName != "").Sum(ch => ch.Distance));
            }
        }

        /// <summary>
        /// Sums Duration1 and Duration2 separately over the same session-only entries, one pass
        /// each.
        /// </summary>
        public void TotalTimes(out int time1, out int time2)
        {
            time1 = this.Where(ch => ch.SessionName != "").Sum(ch => ch.Duration1);
            time2 = this.Where(ch => ch.SessionName != "").Sum(ch => ch.Duration2);
        }

        public ChassisHistoryList()
        {
        }

        public static ChassisHistoryList PopulateToExport(Location chassis)
        {
            return new LifeCheckDataAccess().EnumerateChassisHistoryToExport(chassis);
        }

        /// <summary>
        /// Skips a record whose non-zero Id is already in the list. Records with Id 0 are always
        /// added, so several unsaved records can coexist. Always returns 0. This hides List.Add, so
        /// calls through a List&lt;ChassisHistory&gt; reference skip the duplicate check.
        /// </summary>
        public int Add(ChassisHistory chassisHistory)
        {
            if ((chassisHistory.Id == 0 ? null : Find(chassisHistory.Id)) == null)
            {
                base.Add(chassisHistory);
            }
            return (0);
        }

        /// <summary>
        /// Linear scan that returns the first match or null; with thisId 0 it finds the first
        /// unsaved record.
        /// </summary>
        public ChassisHistory Find(int thisId)
        {
            foreach (ChassisHistory check in this)
            {
                if (check.Id == thisId)
                {
                    return (check);
                }
            }
            return (null);
        }

        /// <summary>
        /// Collects the distinct chassis in record order, deduplicated by name, so the first
        /// location seen for a name is kept.
        /// </summary>
        public LocationList GetChassis()
        {
            LocationList listChassis = new LocationList();
            foreach (ChassisHistory chassisHistory in this)
            {
                // find chassis from history
                // if not found, then add
                if (listChassis.FindByName(chassisHistory.Chassis.Name, 0) == null)
                {
                    listChassis.Add(chassisHistory.Chassis);
                }

            }
            return (listChassis);

        }

        /// <summary>
        /// The container element is attached to the parent before the records are written into it,
        /// and each record is added as its own child.
        /// </summary>
        public void ToXml(XElement xParentElement)
        {
            XElement xChassisHistory = new XElement("chassishistory");
            xParentElement.Add(xChassisHistory);

            foreach (ChassisHistory ch in this)
            {
                ch.ToXml(xChassisHistory);
            }
        }

        /// <summary>
        /// Expects the "chassishistory" container itself, not its parent, and reads only its direct
        /// "chrecord" children. Records whose non-zero Id is already present are skipped by Add.
        /// </summary>
        public void FromXml(XElement xParentElement)
        {
            IEnumerable<XElement> events = xParentElement.Elements("chrecord");
            foreach (XElement xEvent in events)
            {
                ChassisHistory ch = ChassisHistory.FromXml(xEvent);
                Add(ch);
            }
        }

        /// <summary>
        /// Without combining, the data layer's list is returned unchanged. With combining, a new
        /// list receives each record that CombineSessions did not fold into an earlier entry.
        /// </summary>
        public static ChassisHistoryList GetChassisHistory(Location forChassis, DateTime sinceDate, DateTime beforeDate, bool combineSessions)
        {
            LifeCheckDataAccess da = new LifeCheckDataAccess();

            ChassisHistoryList list = da.ChassisHistoryEnumerate(forChassis, sinceDate, beforeDate);

            if (combineSessions)
            {
                ChassisHistoryList sessionList = new ChassisHistoryList();
                foreach (ChassisHistory history in list)
                {
                    if (!CombineSessions(sessionList, history))
                    {
                        sessionList.Add(history);
                    }
                }
                return (sessionList);
            }
            return (list);
        }

        /// <summary>
        /// Same merge as the date-range overload, but the rows are selected by event name.
        /// </summary>
        public static ChassisHistoryList GetChassisHistory(Location forChassis, string forEvent, bool combineSessions)
        {
            ChassisHistoryList sessionList = new ChassisHistoryList();
            LifeCheckDataAccess da = new LifeCheckDataAccess();

            ChassisHistoryList list = da.ChassisHistoryEnumerate(forChassis, forEvent);

            if (!combineSessions)
                return list;

            foreach (ChassisHistory history in list)
            {
                if (!CombineSessions(sessionList, history))
                {
                    sessionList.Add(history);
                }
            }
            return (sessionList);
        }

        public static ChassisHistoryList GetAllForEventName(string eventname)
        {
            return new LifeCheckDataAccess().EnumerateChassisHistoryForEventName(eventname);
        }

        public static ChassisHistoryList GetAllWithFaults(EventName eventname, Location chassis)
        {
            return new LifeCheckDataAccess().EnumerateChassisHistoryWithFaults(eventname, chassis);
        }

        /// <summary>
        /// Only subsessions above 1 are merged, into the most recently added entry that has
        /// Subsession 1 and the same chassis, Description and SessionName. Starts, Cycles, Distance
        /// and both durations are added to it. Position and OdometerReading are not. E.g. FP1(1)
        /// with 10 and FP1(2) with 5 leave FP1(1) at 15 and drop FP1(2). The target object is
        /// changed in place, and it is the same instance the data layer returned. A subsession
        /// arriving before its first subsession stays separate.
        /// </summary>
        private static bool CombineSessions(ChassisHistoryList listChassisHistory, ChassisHistory chassisHistory)
        {
            bool bCombined = false;
            if (chassisHistory.Subsession > 1)
            {
                for (int i = listChassisHistory.Count; i > 0; i--)
                {
                    ChassisHistory checkHistory = listChassisHistory[i - 1];
                    if (checkHistory.Subsession == 1 && checkHistory.ChassisId == chassisHistory.ChassisId && checkHistory.Description == chassisHistory.Description && checkHistory.SessionName == chassisHistory.SessionName)
                    {
                        checkHistory.Starts += chassisHistory.Starts;
                        checkHistory.Cycles += chassisHistory.Cycles;
                        checkHistory.Distance += chassisHistory.Distance;
                        checkHistory.Duration1 += chassisHistory.Duration1;
                        checkHistory.Duration2 += chassisHistory.Duration2;
                        bCombined = true;
                        break;
                    }
                }
            }

            return (bCombined);
        }

        /// <summary>
        /// Passes sinceDate through to the data layer; null is forwarded as is.
        /// </summary>
        public static List<string> EventNames(DateTime? sinceDate)
        {
            return new LifeCheckDataAccess().EnumerateChassisHistoryEventNames(sinceDate);
        }

        /// <summary>
        /// Builds one record per row through ChassisHistory.FromData, so a schema mismatch in any
        /// row aborts the whole list. Add drops rows whose non-zero Id repeats.
        /// </summary>
        public static ChassisHistoryList FromTable(DataTable table)
        {
            ChassisHistoryList list = new ChassisHistoryList();
            foreach (DataRow row in table.Rows)
            {
                list.Add(ChassisHistory.FromData(row));
            }
            return (list);
        }

    }
}
