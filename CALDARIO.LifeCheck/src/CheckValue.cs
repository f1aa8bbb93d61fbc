/*
 * Holds one check's limits and usage for one component: distance, race and test duration, and a
 * calendar interval, with remaining amounts derived from them. A CheckValue is loaded from a data
 * row or XML and saved through LifeCheckDataProvider, with Id 0 meaning unsaved. Relifing saves
 * the new limit and records a history entry linked to the component. CheckValues is a list of
 * these with lookups, provider loaders, a picker for the value closest to its limit, and an index
 * by component. Derived members are marked JsonIgnore, so JSON carries only stored fields.
 */
using System;
using System.Data;
using System.Xml.Linq;
using System.Linq;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace CALDARIO.LifeCheck
{
    public class CheckValue
    {
        public enum CALENDARUNITS { days, weeks, months, years }

        public int Id { get; set; }
        public int CheckId { get; set; }
        public int ComponentId { get; set; }
        public float DistanceRun { get; set; }
        public float LifeNew { get; set; }
        public float TestNew { get; set; }
        /// <summary>
        /// Remaining race distance, which turns negative once DistanceRun passes LifeNew; for
        /// example 1000 − 1150 gives −150.
        /// </summary>
        [JsonIgnore]
        public float LifeLeft => LifeNew - DistanceRun;
        /// <summary>
        /// Test distance counts down from the same DistanceRun, so race and test remaining differ
        /// only by their limits.
        /// </summary>
        [JsonIgnore]
        public float TestLeft => TestNew - DistanceRun;
        public int DurationRaceNew { get; set; }
        public int DurationTestNew { get; set; }
        public int DurationRun { get; set; }
        public bool Indeterminate { get; set; }
        /// <summary>
        /// Race and test durations both count down from the single DurationRun.
        /// </summary>
        [JsonIgnore]
        public int DurationRaceLeft => DurationRaceNew - DurationRun;
        [JsonIgnore]
        public int DurationTestLeft => DurationTestNew - DurationRun;

        public DateTime CalendarLastDate { get; set; }
        public int CalendarInterval { get; set; }
        public CALENDARUNITS CalendarUnits { get; set; }


        /// <summary>
        /// A CalendarLastDate with zero ticks, as the constructor sets, means no date is recorded
        /// and gives 0 days. Otherwise the span runs to today's midnight, so a last date that
        /// carries a time of day yields a fractional count.
        /// </summary>
        [JsonIgnore]
        public double CalendarDaysSinceLast
        {
            get
            {
                if (CalendarLastDate.Ticks != 0)
                {
                    return (DateTime.Today - CalendarLastDate).TotalDays;
                }
                return 0;
            }
        }

        /// <summary>
        /// Days left in the interval, negative when overdue. Example: 2 months counts as 60 days,
        /// and a check last done 45 days ago gives 15. With no last date the result is also 0, the
        /// same value as a check due today.
        /// </summary>
        [JsonIgnore]
        public double CalendarDaysToNext
        {
            get
            {
                if (CalendarLastDate.Ticks != 0)
                {
                    return CalendarIntervalDays - CalendarDaysSinceLast;
                }
                return 0;
            }
        }

        /// <summary>
        /// Any unit other than days, weeks or months, including an int that maps to no enum member,
        /// shows as 'Years'.
        /// </summary>
        [JsonIgnore]
        public string CalendarUnitsString
        {
            get
            {
                return CalendarUnits switch
                {
                    CALENDARUNITS.days => "Days",
                    CALENDARUNITS.weeks => "Weeks",
                    CALENDARUNITS.months => "Months",
                    _ => "Years"
                };
            }
        }

        /// <summary>
        /// Converts the interval using fixed lengths of 7 days per week, 30 per month and 365 per
        /// year, and any other unit value counts as a year. Example: 3 months gives 90.
        /// </summary>
        [JsonIgnore]
        public int CalendarIntervalDays => CalendarInterval * (CalendarUnits == CALENDARUNITS.days ? 1 : CalendarUnits == CALENDARUNITS.weeks ? 7 : CalendarUnits == CALENDARUNITS.months ? 30 : 365);

        /// <summary>
        /// Cache behind the CheckName property. It is filled on first read by a lookup on CheckId,
        /// or up front by the three-argument constructor. A null lookup result is not cached, so
        /// the lookup repeats on each read.
        /// </summary>
        private CheckName _checkName = null;
        [JsonIgnore]
        public CheckName CheckName => _checkName ?? (_checkName = CALDARIO.LifeCheck.CheckName.Find(CheckId));

        /// <summary>
        /// Check name taken from the XML 'name' attribute. FromData and the copy constructor leave
        /// it empty.
        /// </summary>
        private string _internalCheckName = "";
        public string InternalCheckName { get => _internalCheckName; set => _internalCheckName = value; }
        /// <summary>
        /// A value counts as enabled when it is Indeterminate or has a race life, race duration or
        /// calendar interval. TestNew and DurationTestNew alone do not enable it, and
        /// CheckName.Reset skips values that are not enabled.
        /// </summary>
        [JsonIgnore]
        public bool CheckEnabled => Indeterminate || LifeNew != 0 || DurationRaceNew != 0 || CalendarInterval != 0;

        /// <summary>
        /// Unsaved defaults: Id 0, all limits zero and a zero-tick CalendarLastDate, so a new value
        /// is not enabled.
        /// </summary>
        public CheckValue()
        {
            Id = 0;
            ComponentId = 0;
            CheckId = 0;
            _internalCheckName = string.Empty;
            DistanceRun = 0;
            LifeNew = 0;
            TestNew = 0;
            DurationTestNew = DurationRaceNew = DurationRun = 0;
            CalendarLastDate = new DateTime(0);
            CalendarInterval = 0; CalendarUnits = CALENDARUNITS.days;
            Indeterminate = false;
        }

        #region XML Methods

        /// <summary>
        /// Writes the value as a 'checkvalue' element under the parent and returns it. The name
        /// comes from the CheckName property, so CheckId must resolve to a stored check, or reading
        /// Name throws. ComponentId goes into a 'cid' child element while the other fields are
        /// attributes, and the calendar date is cut to yyyy-MM-dd.
        /// </summary>
        public XElement ExportToXml(XElement parentElement)
        {
            var thisElement = new XElement("checkvalue");
            thisElement.SetAttributeValue("name", this.CheckName.Name);
            thisElement.SetAttributeValue("id", this.Id.ToString());
            thisElement.SetElementValue("cid", this.ComponentId);
            thisElement.SetAttributeValue("ln", this.LifeNew);
            thisElement.SetAttributeValue("tn", this.TestNew);
            thisElement.SetAttributeValue("dr", this.DistanceRun);
            thisElement.SetAttributeValue("ind", this.Indeterminate);
            thisElement.SetAttributeValue("drn", this.DurationRaceNew);
            thisElement.SetAttributeValue("dtn", this.DurationTestNew);
            thisElement.SetAttributeValue("dur", this.DurationRun);
            thisElement.SetAttributeValue("cl", this.CalendarLastDate.ToString("yyyy-MM-dd"));
            thisElement.SetAttributeValue("ci", this.CalendarInterval);
            thisElement.SetAttributeValue("cu", (int)this.CalendarUnits);
            parentElement.Add(thisElement);

            return thisElement;
        }

        /// <summary>
        /// Reads what ExportToXml writes. CheckId is not set here, so the check is known only
        /// through InternalCheckName. 'cid' is read from a child element when present and from an
        /// attribute of that name otherwise, so both layouts load.
        /// </summary>
        public void FromXml(XElement xElement)
        {
            Id = CALDARIO.Common.CaldarioXml.GetAttributeInt(xElement, "id");
            InternalCheckName = xElement.Attribute("name") == null ? "" : xElement.Attribute("name").Value;

            ComponentId = xElement.Element("cid") != null ? (int)xElement.Element("cid") : CALDARIO.Common.CaldarioXml.GetAttributeInt(xElement, "cid");
            LifeNew = CALDARIO.Common.CaldarioXml.GetAttributeFloat(xElement, "ln");
            TestNew = CALDARIO.Common.CaldarioXml.GetAttributeFloat(xElement, "tn");
            DistanceRun = CALDARIO.Common.CaldarioXml.GetAttributeFloat(xElement, "dr");
            Indeterminate = CALDARIO.Common.CaldarioXml.GetAttributeBool(xElement, "ind");
            DurationRaceNew = CALDARIO.Common.CaldarioXml.GetAttributeInt(xElement, "drn");
            DurationTestNew = CALDARIO.Common.CaldarioXml.GetAttributeInt(xElement, "dtn");
            DurationRun = CALDARIO.Common.CaldarioXml.GetAttributeInt(xElement, "dur");
            CalendarLastDate = CALDARIO.Common.CaldarioXml.GetAttributeDate(xElement, "cl");
            CalendarInterval = CALDARIO.Common.CaldarioXml.GetAttributeInt(xElement, "ci");
            // The units int is cast without a range check, and an unknown number behaves as years
            // in the calendar members.
            CalendarUnits = (CALENDARUNITS)CALDARIO.Common.CaldarioXml.GetAttributeInt(xElement, "cu");
        }
        #endregion

        #region Static Table Conversion Methods
        /// <summary>
        /// Neither InternalCheckName nor the CheckName cache is set here; the name is looked up
        /// from CheckId when first needed.
        /// </summary>
        public static CheckValue FromData(DataRow row)
        {
            return new CheckValue()
            {
                Id = Common.Utility.GetDataColumnValueAsInt(row, "icheckvalues_id"),
                CheckId = Common.Utility.GetDataColumnValueAsInt(row, "ichecktype_id"),
                ComponentId = Common.Utility.GetDataColumnValueAsInt(row, "icomponent_id"),
                DistanceRun = Common.Utility.GetDataColumnValueAsFloat(row, "icheckvalues_distance_run"),
                LifeNew = Common.Utility.GetDataColumnValueAsFloat(row, "icheckvalues_life_new"),
                TestNew = Common.Utility.GetDataColumnValueAsFloat(row, "icheckvalues_test_new"),
                Indeterminate = Common.Utility.GetDataColumnValueAsBool(row, "icheckvalues_indeterminate"),
                DurationRun = Common.Utility.GetDataColumnValueAsInt(row, "icheckvalues_duration_run"),
                DurationRaceNew = Common.Utility.GetDataColumnValueAsInt(row, "icheckvalues_duration_race_new"),
                DurationTestNew = Common.Utility.GetDataColumnValueAsInt(row, "icheckvalues_duration_test_new"),
                CalendarLastDate = Common.Utility.GetDataColumnValueAsDate(row, "icheckvalues_calendar_last"),
                CalendarInterval = Common.Utility.GetDataColumnValueAsInt(row, "icheckvalues_calendar_interval"),
                CalendarUnits = (CALENDARUNITS)Common.Utility.GetDataColumnValueAsInt(row, "icheckvalues_calendar_units")
            };
        }
        #endregion Static

        public CheckValue(int checkId, int componentId) : this()
        {
            CheckId = checkId;
            ComponentId = componentId;
        }

        /// <summary>
        /// Passing the CheckName seeds the cache, so the CheckName property does no lookup.
        /// </summary>
        public CheckValue(int checkId, int componentId, CheckName checkName) : this()
        {
            CheckId = checkId;
            ComponentId = componentId;
            _checkName = checkName;
        }

        /// <summary>
        /// Copies stored fields only; InternalCheckName and the cached CheckName are not copied.
        /// </summary>
        public CheckValue(CheckValue other) : this()
        {
            Id = other.Id;
            CheckId = other.CheckId;
            ComponentId = other.ComponentId;
            DistanceRun = other.DistanceRun;
            Indeterminate = other.Indeterminate;
            LifeNew = other.LifeNew;
            TestNew = other.TestNew;
            DurationRun = other.DurationRun;
            DurationRaceNew = other.DurationRaceNew;
            DurationTestNew = other.DurationTestNew;
            CalendarLastDate = other.CalendarLastDate;
            CalendarInterval = other.CalendarInterval;
            CalendarUnits = other.CalendarUnits;
        }

        /// <summary>
        /// Add and Update hand off to each other by Id. Add inserts and stores the provider's Id
        /// when Id is 0, and updates otherwise; Update inserts when Id is 0. Each path tests Id
        /// before delegating, so they do not call each other in a loop.
        /// </summary>
        public void Add()
        {
            if (Id == 0)
            {
                Id = new LifeCheckDataProvider().CheckValuesAdd(this);
            }
            else
            {
                Update();
            }
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
            }
            else
            {
                new LifeCheckDataProvider().CheckValuesUpdate(this);
            }
        }

        public void Delete()
        {
            new LifeCheckDataProvider().CheckValuesDelete(this);
        }

        /// <summary>
        /// Saves the new race life first, then records a history entry and links its returned id to
        /// the component. Example: reason 'Crack' on check 'Gearbox' gives 'Crack - Gearbox Relife
        /// (Race)', and an empty reason gives 'Gearbox Relife (Race)'. A null reason fails the
        /// empty-string test and gives ' - Gearbox Relife (Race)'.
        /// </summary>
        public void RelifeRace(Component component, float newLife, string reason)
        {
            LifeNew = newLife;
            Update();

            ChassisHistory relifecheck = new ChassisHistory(reason is "" ? CheckName.Name + " Relife (Race)" : reason + " - " + CheckName.Name + " Relife (Race)");
            int ch = relifecheck.Add();
            component.AddComponentHistory(ch);
        }
        /// <summary>
        /// Follows the same steps as RelifeRace for the test life, with '(Test)' in the history
        /// text.
        /// </summary>
        public void RelifeTest(Component component, float newLife, string reason)
        {
            TestNew = newLife;
            Update();
            ChassisHistory relifecheck = new ChassisHistory(reason is "" ? CheckName.Name + " Relife (Test)" : reason + " - " + CheckName.Name + " Relife (Test)");
            int ch = relifecheck.Add();
            component.AddComponentHistory(ch);
        }

        public static CheckValue GetDetails(int id)
        {
            return new LifeCheckDataProvider().ComponentCheckValue(id);
        }

        public static CheckValue GetDetails(Component component, string checkname)
        {
            return new LifeCheckDataProvider().ComponentCheckValue(component, checkname);
        }
    }

    [Serializable]
    public class CheckValues : List<CheckValue>
    {
        public CheckValues() : base()
        {
        }

        public CheckValues(IEnumerable<CheckValue> items) : base(items)
        {
        }

        public CheckValue Find(int thisId)
        {
            return this.FirstOrDefault(thisCheckValues => thisCheckValues.Id == thisId);
        }

        //NOTE:  assumes at most 1 check value per check name
        public CheckValue FindForCheck(int checkId)
        {
            return this.FirstOrDefault(thisCheckValues => thisCheckValues.CheckId == checkId);
        }

        /// <summary>
        /// Returns only the first value for the component; BuildIndex groups every value by
        /// component.
        /// </summary>
        public CheckValue FindForComponent(int componentId)
        {
            return this.FirstOrDefault(thisCheckValues => thisCheckValues.ComponentId == componentId);
        }


        #region static methods

        public static CheckValues Populate(int componentId)
        {
            return new LifeCheckDataProvider().CheckValuesEnumerate(componentId);
        }

        public static CheckValues PopulateForPart(CheckName check, Part part)
        {
            return new LifeCheckDataProvider().CheckValuesEnumerateForPart(check, part);
        }

        public static CheckValues PopulateForPartClass(CheckName check, PartClass partclass)
        {
            return new LifeCheckDataProvider().CheckValuesEnumerateForPartClass(check, partclass);
        }

        /// <summary>
        /// Returns null for an empty list. The first value seeds the result, and each later value
        /// replaces it on the first test that holds, in this order: less race distance left (if it
        /// has a LifeNew), less race duration left (if it has a DurationRaceNew), fewer calendar
        /// days to next (if it has an interval). Each test compares against the current choice's
        /// same measure, even when that choice has no such limit. Example: A with 200 distance
        /// left, then B with a LifeNew and 100 left, makes B the result.
        /// </summary>
        public CheckValue GetWorst()
        {
            CheckValue worstCheck = null;
            foreach (CheckValue cv in this)
            {
                if (worstCheck == null)
                {
                    worstCheck = cv;
                }
                else if (cv.LifeNew != 0 && cv.LifeLeft < worstCheck.LifeLeft)
                {
                    worstCheck = cv;
                }
                else if (cv.DurationRaceNew != 0 && cv.DurationRaceLeft < worstCheck.DurationRaceLeft)
                {
                    worstCheck = cv;
                }
                else if (cv.CalendarInterval != 0 && cv.CalendarDaysToNext < worstCheck.CalendarDaysToNext)
                {
                    worstCheck = cv;
                }
            }
            return worstCheck;
        }

        #endregion

        #region static conversion
        public static CheckValues FromTable(DataTable table)
        {
            var list = new CheckValues();
            foreach (DataRow row in table.Rows)
            {
                list.Add(CheckValue.FromData(row));
            }
            return list;
        }

        /// <summary>
        /// Groups values by ComponentId, keeping input order within each list; a component with no
        /// values gets no key.
        /// </summary>
        public static Dictionary<int, List<CheckValue>> BuildIndex(IEnumerable<CheckValue> checkValues)
        {
            var index = new Dictionary<int, List<CheckValue>>();
            foreach (var cv in checkValues)
            {
                if (!index.TryGetValue(cv.ComponentId, out var list))
                {
                    list = new List<CheckValue>();
                    index[cv.ComponentId] = list;
                }
                list.Add(cv);
            }
            return index;
        }
        #endregion
    }
}
