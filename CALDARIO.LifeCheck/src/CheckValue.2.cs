/*
 * Holds one component's wear-tracking values for a single check: a distance-based race and test
 * life, race and test duration limits, and a calendar interval, with the remaining amounts worked
 * out on each read. Values arrive from a database row through FromData or from XML through
 * FromXml, and leave through ExportToXml. Storage goes through LifeCheckDataAccess, where Add and
 * Update hand off to each other depending on whether Id is still zero. The CheckName property
 * looks up the check by CheckId on first use and keeps the result. RelifeRace and RelifeTest store
 * a new limit, then write a chassis history entry and a component history record linked to it.
 */
namespace CALDARIO.LifeCheck
{
    using Common;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Xml.Linq;

    public class CheckValue
    {
        /// <summary>
        /// Stored and exported as its int value (days 0 to years 3) and cast back on load, so an
        /// out-of-range int still loads; the derived properties below treat any such value as
        /// years.
        /// </summary>
        public enum CALENDARUNITS
        {
            days,
            weeks,
            months,
            years,
        }

        /// <summary>
        /// Cache behind CheckName; the three-argument constructor presets it, while the copy
        /// constructor leaves it null so the copy looks the check up again.
        /// </summary>
        private CheckName _checkName;
        /// <summary>
        /// Filled from the XML "name" attribute by FromXml and kept apart from CheckName, which is
        /// resolved from CheckId.
        /// </summary>
        private string _internalCheckName = "";

        public int Id { get; set; }
        public int CheckId { get; set; }
        public int ComponentId { get; set; }

        public float DistanceRun { get; set; } = 0;

        public float LifeNew { get; set; } = 0;
        public float TestNew { get; set; } = 0;
        /// <summary>
        /// Goes negative once the distance run passes the limit, e.g. LifeNew 5000 and DistanceRun
        /// 5200 give -200.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public float LifeLeft => LifeNew - DistanceRun;

        [Newtonsoft.Json.JsonIgnore()]
        public float TestLeft => TestNew - DistanceRun;

        public int DurationRaceNew { get; set; } = 0;
        public int DurationTestNew { get; set; } = 0;
        public int DurationRun { get; set; } = 0;

        [Newtonsoft.Json.JsonIgnore()]
        public int DurationRaceLeft => DurationRaceNew - DurationRun;

        [Newtonsoft.Json.JsonIgnore()]
        public int DurationTestLeft => DurationTestNew - DurationRun;

        /// <summary>
        /// Zero ticks marks "no last date"; both calendar day properties return 0 while it is
        /// unset.
        /// </summary>
        public DateTime CalendarLastDate { get; set; } = new DateTime(0);
        public int CalendarInterval { get; set; } = 0;
        public CALENDARUNITS CalendarUnits { get; set; } = CALENDARUNITS.days;
        /// <summary>
        /// Measured from DateTime.Today, so a last date ten days ago gives 10, and a stored time of
        /// day leaves a fraction.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public double CalendarDaysSinceLast =>
            CalendarLastDate.Ticks == 0 ? 0 : (DateTime.Today - this.CalendarLastDate).TotalDays;

        /// <summary>
        /// An interval of 2 weeks is 14 days; last done 10 days ago leaves 4, and an overdue check
        /// gives a negative number.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public double CalendarDaysToNext =>
            CalendarLastDate.Ticks == 0 ? 0 : this.CalendarIntervalDays - this.CalendarDaysSinceLast;

        [Newtonsoft.Json.JsonIgnore()]
        public string CalendarUnitsString =>
            CalendarUnits == CALENDARUNITS.days ? "Days" :
                CalendarUnits == CALENDARUNITS.weeks ? "Weeks" :
                CalendarUnits == CALENDARUNITS.months ? "Months" : "Years";

        /// <summary>
        /// Months count as 30 days and years as 365, so an interval of 3 months gives 90.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public int CalendarIntervalDays =>
            CalendarInterval * (CalendarUnits == CALENDARUNITS.days ? 1 :
                CalendarUnits == CALENDARUNITS.weeks ? 7 :
                CalendarUnits == CALENDARUNITS.months ? 30 : 365);

        /// <summary>
        /// The lookup runs only while the cache is null, so a lookup that returns null is tried
        /// again on the next read.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public CheckName CheckName
        {
            get
            {
                if (_checkName == null)
                {
                    _checkName = CheckName.Find(this.CheckId);
                }
                return _checkName;
            }
        }

        public string InternalCheckName
        {
            get => _internalCheckName;

            set => _internalCheckName = value;
        }

        /// <summary>
        /// Only the race life, race duration or calendar interval switch a check on; a nonzero
        /// TestNew or DurationTestNew alone does not.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public bool CheckEnabled => LifeNew != 0 || DurationRaceNew != 0 || CalendarInterval != 0;

        /// <summary>
        /// New check with defaults
        /// </summary>
        public CheckValue()
        {
            this.Id = 0;
            this.ComponentId = 0;
            this.CheckId = 0;
            this._internalCheckName = string.Empty;
            this.DistanceRun = 0;
            this.LifeNew = 0;
            this.TestNew = 0;
            this.DurationTestNew = this.DurationRaceNew = this.DurationRun = 0;
            this.CalendarLastDate = new DateTime(0);
            this.CalendarInterval = 0;
            this.CalendarUnits = CALENDARUNITS.days;
        }

        public XElement ExportToXml(XElement parentElement)
        {
            XElement checkElm = new XElement("checkvalue");

            // Reading CheckName here can trigger the lookup by CheckId when the cache is still
            // empty.
            checkElm.SetAttributeValue("name", CheckName.Name);
            checkElm.SetAttributeValue("id", this.Id.ToString());
            // Written as a child element, which is how FromXml reads "cid".
            checkElm.SetElementValue("cid", this.ComponentId);
            checkElm.SetAttributeValue("ln", this.LifeNew);
            checkElm.SetAttributeValue("tn", this.TestNew);
            checkElm.SetAttributeValue("dr", this.DistanceRun);
            checkElm.SetAttributeValue("drn", this.DurationRaceNew);
            checkElm.SetAttributeValue("dtn", this.DurationTestNew);
            checkElm.SetAttributeValue("dur", this.DurationRun);
            // Written as a date only, so any time of day is dropped; an unset date writes
            // 0001-01-01.
            checkElm.SetAttributeValue("cl", this.CalendarLastDate.ToString("yyyy-MM-dd"));
            checkElm.SetAttributeValue("ci", this.CalendarInterval);
            // Written as the enum's int so FromXml can cast it straight back.
            checkElm.SetAttributeValue("cu", (int)this.CalendarUnits);
            parentElement.Add(checkElm);
            return checkElm;
        }

        /// <summary>
        /// The check is read only by name into InternalCheckName; CheckId and the CheckName cache
        /// are left as they were, and each missing numeric attribute falls back to 0.
        /// </summary>
        public void FromXml(XElement xElement)
        {
            this.Id = CaldarioXml.GetAttributeInt(xElement, "id", 0);
            this.InternalCheckName = xElement.Attribute("name") == null ? "" : xElement.Attribute("name").Value;
            // Prefers a "cid" child element and falls back to an attribute of the same name.
            this.ComponentId = xElement.Element("cid") != null ? (int)xElement.Element("cid") : CaldarioXml.GetAttributeInt(xElement, "cid", 0);
            this.LifeNew = CaldarioXml.GetAttributeFloat(xElement, "ln", 0);
            this.TestNew = CaldarioXml.GetAttributeFloat(xElement, "tn", 0);
            this.DistanceRun = CaldarioXml.GetAttributeFloat(xElement, "dr", 0);
            this.DurationRaceNew = CaldarioXml.GetAttributeInt(xElement, "drn", 0);
            this.DurationTestNew = CaldarioXml.GetAttributeInt(xElement, "dtn", 0);
            this.DurationRun = CaldarioXml.GetAttributeInt(xElement, "dur", 0);
            this.CalendarLastDate = CaldarioXml.GetAttributeDate(xElement, "cl");
            this.CalendarInterval = CaldarioXml.GetAttributeInt(xElement, "ci", 0);
            this.CalendarUnits = (CALENDARUNITS)CaldarioXml.GetAttributeInt(xElement, "cu", 0);
        }

        /// <summary>
        /// Create a single check value populated from the given resource data row
        /// </summary>
        /// <param name="row">A DataRow from the resource</param>
        static public CheckValue FromData(DataRow row)
        {
            // Each property comes from one column of the row; the units column is cast to the enum
            // without a range check.
            CheckValue checkValue = new CheckValue
            {
                Id = row.GetDataColumnValueAsInt("icheckvalues_id"),
                CheckId = row.GetDataColumnValueAsInt("ichecktype_id"),
                ComponentId = row.GetDataColumnValueAsInt("icomponent_id"),
                DistanceRun = row.GetDataColumnValueAsFloat("icheckvalues_distance_run"),
                LifeNew = row.GetDataColumnValueAsFloat("icheckvalues_life_new"),
                TestNew = row.GetDataColumnValueAsFloat("icheckvalues_test_new"),
                DurationRun = row.GetDataColumnValueAsInt("icheckvalues_duration_run"),
                DurationRaceNew = row.GetDataColumnValueAsInt("icheckvalues_duration_race_new"),
                DurationTestNew = row.GetDataColumnValueAsInt("icheckvalues_duration_test_new"),
                CalendarLastDate = row.GetDataColumnValueAsDate("icheckvalues_calendar_last"),
                CalendarInterval = row.GetDataColumnValueAsInt("icheckvalues_calendar_interval"),
                CalendarUnits = (CheckValue.CALENDARUNITS)row.GetDataColumnValueAsInt("icheckvalues_calendar_units")
            };
            return checkValue;
        }

        public CheckValue(int checkId, int componentId)
            : this()
        {
            this.CheckId = checkId;
            this.ComponentId = componentId;
        }

        /// <summary>
        /// Passing the check name here presets the cache, so CheckName needs no lookup later.
        /// </summary>
        public CheckValue(int checkId, int componentId, CheckName checkName)
            : this()
        {
            this.CheckId = checkId;
            this.ComponentId = componentId;
            _checkName = checkName;
        }

        /// <summary>
        /// Copies the stored values, Id included, but neither name field.
        /// </summary>
        public CheckValue(CheckValue other)
            : this()
        {
            this.Id = other.Id;
            this.CheckId = other.CheckId;
            this.ComponentId = other.ComponentId;
            this.DistanceRun = other.DistanceRun;
            this.LifeNew = other.LifeNew;
            this.TestNew = other.TestNew;
            this.DurationRun = other.DurationRun;
            this.DurationRaceNew = other.DurationRaceNew;
            this.DurationTestNew = other.DurationTestNew;
            this.CalendarLastDate = other.CalendarLastDate;
            this.CalendarInterval = other.CalendarInterval;
            this.CalendarUnits = other.CalendarUnits;
        }

        /// <summary>
        /// Add the check value to the resource
        /// </summary>
        public void Add()
        {
            // A nonzero Id means the value is already stored, so this becomes an update; otherwise
            // the id returned by the data layer is kept. Update calls back here only when Id is
            // zero, and that path never calls Update, so the two cannot loop.
            if (this.Id != 0)
            {
                this.Update();
            }
            else
            {
                LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
                this.Id = dataAccess.CheckValuesAdd(this);
            }
        }

        /// <summary>
        /// Update the check value in the resource
        /// </summary>
        public void Update()
        {
            if (this.Id == 0)
            {
                // Not already added to the resource, so just redirect to the "add" logic which will figure out the right path
                this.Add();
                return;
            }

            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            dataAccess.CheckValuesUpdate(this);
        }

        /// <summary>
        /// Delete this check value from the resource
        /// </summary>
        public void Delete()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            dataAccess.CheckValuesDelete(this);
        }

        /// <summary>
        /// The new limit is stored before any history is written; DistanceRun is not reset. With an
        /// empty reason the entry reads "&lt;check name&gt; Relife (Race)", and with reason "Crack"
        /// it reads "Crack - &lt;check name&gt; Relife (Race)".
        /// </summary>
        public void RelifeRace(Component component, float newLife, string reason)
        {
            this.LifeNew = newLife;
            this.Update();

            var chassisHistory = new ChassisHistory();
            chassisHistory.Description = reason == "" ? $"{CheckName.Name} Relife (Race)" : $"{reason} - {CheckName.Name} Relife (Race)";
            int chassisHistoryID = chassisHistory.Add();
            // The component history record gets the chassis history id before its own Add, so the
            // stored record points at the entry just written.
            ComponentHistory hist = component.AddComponentHistory();
            hist.ChassisHistoryID = chassisHistoryID;
            hist.Add();
        }

        /// <summary>
        /// Same order as RelifeRace, but it sets TestNew and writes a "(Test)" entry.
        /// </summary>
        public void RelifeTest(Component component, float newLife, string reason)
        {
            this.TestNew = newLife;
            this.Update();

            var chassisHistory = new ChassisHistory();
            chassisHistory.Description = reason == "" ? $"{CheckName.Name} Relife (Test)" : $"{reason} - {CheckName.Name} Relife (Test)";
            int chassisHistoryID = chassisHistory.Add();
            ComponentHistory hist = component.AddComponentHistory();
            hist.ChassisHistoryID = chassisHistoryID;
            hist.Add();
        }

        /// <summary>
        /// Get a single check value from the resource
        /// </summary>
        /// <param name="id">The id of the check value</param>
        /// <returns>A single check value, if found, otherwise null</returns>
        public static CheckValue GetDetails(int id)
        {
            // Returns whatever the data layer finds for this id, which the summary above describes
            // as null when nothing matches.
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            CheckValue checkValue = dataAccess.ComponentCheckValue(id);
            return checkValue;
        }

        /// <summary>
        /// Get a check value for a component and check name
        /// </summary>
        public static CheckValue GetDetails(Component component, string checkname)
        {
            // Matches by the given check name string rather than by CheckId.
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            CheckValue checkValue = dataAccess.ComponentCheckValue(component, checkname);
            return checkValue;
        }
    }
}
