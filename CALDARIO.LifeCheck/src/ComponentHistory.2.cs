/*
 * Records a component's part in chassis sessions and totals its use. A ComponentHistory ties a
 * component to a chassis history entry with a factor. Its ChassisHistory and Component are loaded
 * on first read and kept, and its display properties all read through that ChassisHistory, so
 * reading them can trigger a data call. ComponentHistoryList holds these records, loads them for a
 * component or a chassis history, and converts them to and from XML. It totals distance and times
 * by walking the records in order, and a manual update entry replaces the running total.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json;

using CALDARIO.Common;


namespace CALDARIO.LifeCheck
{
    [Serializable()]
    public class ComponentHistory
    {
        public int ID { get; set; }
        public int ChassisHistoryID { get; set; }
        public int ComponentID { get; set; }
        public int ParentID { get; set; }
        public int FactorID { get; set; }
        public float FactorValue { get; set; }
        public string Comment { get; set; }

        public bool Created { get; set; }  // in case last entry modified
        public bool Modified { get; set; }  // in case last entry modified

        /// <summary>
        /// Cache for ChassisHistory. It is set on first read, or set directly by the DataRow
        /// constructor when the row carries chassis history columns.
        /// </summary>
        private ChassisHistory _chassisHistory;

        [JsonIgnore]
        public ChassisHistory ChassisHistory
        {
            // Loaded once by ChassisHistoryID; if GetDetails returns null, the lookup is repeated
            // on every read.
            get
            {
                if (_chassisHistory == null)
                {
                    _chassisHistory = ChassisHistory.GetDetails(ChassisHistoryID);
                }
                return _chassisHistory;
            }
        }

        private Component _component;

        [JsonIgnore]
        public Component Component
        {
            get
            {
                // An id of 0 never triggers a lookup, so a record without a component returns
                // null.
                if (_component == null && ComponentID != 0)
                {
                    _component = Component.Find(ComponentID);
                }
                return _component;
            }
        }

        /// <summary>
        /// Date and Description need a loaded ChassisHistory. The properties below return ""
        /// instead when it is null.
        /// </summary>
        [JsonIgnore]
        public DateTime Date { get { return ChassisHistory.Date; }}
        [JsonIgnore]
        public string Description { get { return ChassisHistory.Description; } }
        /// <summary>
        /// These session properties return "" unless ChassisHistory exists and has a non-empty
        /// SessionName.
        /// </summary>
        [JsonIgnore]
        public string SessionName { get { return ChassisHistory != null && ChassisHistory.SessionName != "" ? ChassisHistory.FullSessionName(true) : ""; } }
        [JsonIgnore]
        public string Chassis { get { return ChassisHistory != null && ChassisHistory.SessionName != "" ? ChassisHistory.Chassis.Name : ""; } }
        [JsonIgnore]
        public string Distance
        {
            // Unlike the other session fields, distance is also shown for entries whose
            // description starts with "Relife" or "Manual", even with no session name. It is
            // formatted with no decimals.
            get
            {
                if (ChassisHistory != null)
                {
                    if (ChassisHistory.SessionName != "" || ChassisHistory.Description.StartsWith("Relife") || ChassisHistory.Description.StartsWith("Manual"))
                        return Utility.FormatDouble(ChassisHistory.Distance, 0);
                }
                return "";
            }
        }
        [JsonIgnore]
        public string Driver { get { return ChassisHistory != null && ChassisHistory.SessionName != "" ? ChassisHistory.DriverName : ""; } }
        [JsonIgnore]
        public string Position { get { return ChassisHistory != null && ChassisHistory.SessionName != "" ? ChassisHistory.Position.ToString() : ""; } }
        /// <summary>
        /// Scales the session distance by this record's FactorValue; for example, 120 with factor
        /// 1.5 gives "180".
        /// </summary>
        [JsonIgnore]
        public string FactoredDistance { get { return ChassisHistory != null && ChassisHistory.SessionName != "" ? Utility.FormatDouble(ChassisHistory.Distance * FactorValue, 0) : ""; } }
        [JsonIgnore]
        public string Starts { get { return ChassisHistory != null && ChassisHistory.SessionName != "" ? ChassisHistory.Starts.ToString() : ""; } }
        [JsonIgnore]
        public string ParentComponent
        {
            get
            {
                // The parent is looked up on every read rather than cached. A found parent shows
                // as its part number and life code, for example "P100 [A12]", while a result with
                // Id 0 gives an empty string.
                if (ChassisHistory != null && ChassisHistory.SessionName != "" && ParentID != 0)
                {
                    Component parent = Component.Find(ParentID);
                    if (parent.Id != 0)
                        return parent.PartNumber + " [" + parent.LifeCode + "]";
                }
                return "";
            }
        }

        /// <summary>
        /// FactorValue starts at 1.0, so an unfactored record counts its session distance in full.
        /// Comment starts empty rather than null.
        /// </summary>
        public ComponentHistory()
        {
            ID = 0;
            ChassisHistoryID = 0;
            ComponentID = 0;
            ParentID = 0;
            FactorID = 0;
            FactorValue = 1.0f;
            Created = false;
            Modified = false;
            Comment = "";
        }

        /// <summary>
        /// Each value falls back to the given default when its column is missing, so FactorValue
        /// falls back to 0.0 here, not the 1.0 set by the default constructor. Any failure is
        /// rethrown as a new Exception that carries only the original message text.
        /// </summary>
        public ComponentHistory(DataRow row)
            : this()
        {
            try
            {
                ID = Utility.GetDataColumnValueAsInt(row, "icomponenthistory_id", 0);
                ChassisHistoryID = Utility.GetDataColumnValueAsInt(row, "ichassishistory_id", 0);
                ParentID = Utility.GetDataColumnValueAsInt(row, "icomponenthistory_parentcomponent_id", 0);
                ComponentID = Utility.GetDataColumnValueAsInt(row, "icomponent_id", 0);
                FactorID = Utility.GetDataColumnValueAsInt(row, "ifactor_id", 0);
                FactorValue = Utility.GetDataColumnValueAsFloat(row, "icomponenthistory_factor_value", 0.0f);
                Created = Utility.GetDataColumnValueAsBool(row, "icomponenthistory_created", false);  // in case last entry modified
                Modified = Utility.GetDataColumnValueAsBool(row, "icomponenthistory_updated", false); // in case last entry modified
                Comment = Utility.GetDataColumnValueAsString(row, "icomponenthistory_comment");

				// for historymodel these colums will be present, and effectively will be fully populating the ComponentHistory, which will have a chassishistory, which will then
				//have a checkvaluelist. However we do not want to populate that upon initial load to keep this quick, as it might not be required
				if (row.Table.Columns.Contains("ichassishistory_date") && !row.IsNull("ichassishistory_date"))
				{
					// Built from the same row, which saves the later lookup by ChassisHistoryID.
					_chassisHistory = CALDARIO.LifeCheck.ChassisHistory.FromData(row);
				}
            }
            catch (Exception Ex)
            {
                throw new Exception("Exception occured creating a ComponentHistory Object, please check database schema.  The message was " + Ex.Message);
            }
        }

        /// <summary>
        /// The flags are not copied from the loaded record.
        /// </summary>
        public ComponentHistory(int id)
            : this()
        {
            // An id of 0 keeps every default and makes no database call. Otherwise the loaded
            // record's values are copied field by field under the given id.
            if (id != 0)
            {
                LifeCheckDataAccess lifeCheckData = new LifeCheckDataAccess();
                ComponentHistory history = lifeCheckData.ComponentHistoryFind(id);
                ID = id;
                ChassisHistoryID = history.ChassisHistoryID;
                ComponentID = history.ComponentID;
                ParentID = history.ParentID;
                FactorID = history.FactorID;
                FactorValue = history.FactorValue;
                Comment = history.Comment;
            }
        }

        /// <summary>
        /// Created and Modified are not copied and stay false from the default constructor.
        /// </summary>
        public ComponentHistory(ComponentHistory other)  // copy constructor
            : this()
        {
            ID = other.ID;
            ChassisHistoryID = other.ChassisHistoryID;
            ComponentID = other.ComponentID;
            FactorID = other.FactorID;
            FactorValue = other.FactorValue;
            Comment = other.Comment;
        }

        /// <summary>
        /// Created is set before the insert so the stored record carries it. The id returned by the
        /// data layer replaces ID and is also returned to the caller.
        /// </summary>
        public int Add()
        {
            LifeCheckDataAccess lifeCheckData = new LifeCheckDataAccess();
            Created = true;
            ID = lifeCheckData.ComponentHistoryAdd(this);
            return ID;
        }

        /// <summary>
        /// Always returns 0; the outcome of the delete is not reported back.
        /// </summary>
        public int Delete()
        {
            LifeCheckDataAccess lifeCheckData = new LifeCheckDataAccess();
            lifeCheckData.ComponentHistoryDelete(this);
            return 0;
        }

        /// <summary>
        /// Writes one chrecord element with short attribute names and adds it to the parent. The
        /// factor is written as its name through FactorName, not as FactorID, and Comment is not
        /// written.
        /// </summary>
        public XElement ToXML(XElement xParentElement)
        {
            XElement xCHElement = new XElement("chrecord");
            xCHElement.SetAttributeValue("id", ID.ToString());
            xCHElement.SetAttributeValue("chid", ChassisHistoryID.ToString());
            xCHElement.SetAttributeValue("pid", ParentID.ToString());
            xCHElement.SetAttributeValue("cid", ComponentID.ToString());
            xCHElement.SetAttributeValue("fn", new FactorName(FactorID).Name);
            xCHElement.SetAttributeValue("fv", FactorValue.ToString());
            xCHElement.SetAttributeValue("cre", (Created ? "1" : "0"));
            xCHElement.SetAttributeValue("upd", (Modified ? "1" : "0"));

            xParentElement.Add(xCHElement);

            return xCHElement;
        }

        /// <summary>
        /// Reverses ToXML for the attributes it writes, except the factor: fn is not read, so
        /// FactorID is 0. Missing ids and fv default to 0, a missing cre to false and a missing upd
        /// to true. Comment stays empty.
        /// </summary>
        public static ComponentHistory FromXML(XElement xChElement)
        {
            ComponentHistory chrecord = new ComponentHistory()
            {
                ID = CaldarioXml.GetAttributeInt(xChElement, "id", 0),
                ChassisHistoryID = CaldarioXml.GetAttributeInt(xChElement, "chid", 0),
                ParentID = CaldarioXml.GetAttributeInt(xChElement, "pid", 0),
                ComponentID = CaldarioXml.GetAttributeInt(xChElement, "cid", 0),
                FactorID = 0,
                FactorValue = CaldarioXml.GetAttributeFloat(xChElement, "fv", 0.0f),
                Created = CaldarioXml.GetAttributeBool(xChElement, "cre", false),
                Modified = CaldarioXml.GetAttributeBool(xChElement, "upd", true)
            };
            return chrecord;
        }

        public static ComponentHistory Find(int componentId, int chassishistoryId)
        {
            LifeCheckDataAccess lifeCheckData = new LifeCheckDataAccess();
            return lifeCheckData.ComponentHistoryFindSession(componentId, chassishistoryId);
        }

        public static ComponentHistory FindLastEventSession(int componentId)
        {
            LifeCheckDataAccess lifeCheckData = new LifeCheckDataAccess();
            return lifeCheckData.ComponentHistoryFindLastSession(componentId);
        }

        public static ComponentHistory Find(int componentHistoryId)
        {
            LifeCheckDataAccess lifeCheckData = new LifeCheckDataAccess();
            return lifeCheckData.ComponentHistoryFind(componentHistoryId);
        }
    }

    /// <summary>
    /// Keeps at most one record per non-zero ID through Add; records with ID 0, such as unsaved
    /// records or those read from XML with no "id", are all kept.
    /// </summary>
    public class ComponentHistoryList : List<ComponentHistory>
    {
        /// <summary>
        /// Creates a new list and fills it through PopulateForComponent.
        /// </summary>
        public static ComponentHistoryList GetForComponent(int componentId)
        {
            ComponentHistoryList list = new ComponentHistoryList();
            list.PopulateForComponent(componentId);

            return list;
        }

        public static ComponentHistoryList GetForPart(Part part)
        {
            LifeCheckDataAccess lifeCheckData = new LifeCheckDataAccess();
            return lifeCheckData.ComponentHistoryEnumerateForPart(part.ID);
        }

        /// <summary>
        /// Replaces the current contents instead of appending and returns the new count. AddRange
        /// bypasses the Add below, so duplicate ids coming from the data layer are kept.
        /// </summary>
        public int PopulateForComponent(int componentId)
        {
            Clear();
            LifeCheckDataAccess lifeCheckData = new LifeCheckDataAccess();
            AddRange(lifeCheckData.ComponentHistoryEnumerateForComponent(componentId));
            return Count;
        }

        public int PopulateForChassisHistory(int chassisHistoryId)
        {
            Clear();
            LifeCheckDataAccess lifeCheckData = new LifeCheckDataAccess();
            AddRange(lifeCheckData.ComponentHistoryEnumerateForChassisHistory(chassisHistoryId));
            return Count;
        }

        /// <summary>
        /// Returns 0 whether or not the record was added. Calls made through the base class, such
        /// as AddRange, do not pass through this check.
        /// </summary>
        public int Add(ComponentHistory componentHistory)
        {
            if (componentHistory.ID == 0 || Find(componentHistory.ID) == null)
            {
                base.Add(componentHistory);
            }
            return 0;
        }

        /// <summary>
        /// Returns the first record with this ID, or null; with 0 it returns the first record that
        /// has no ID.
        /// </summary>
        public ComponentHistory Find(int thisId)
        {
            return this.FirstOrDefault(componentHistory => componentHistory.ID == thisId);
        }

        public ComponentHistory FindSessionForChassisHistory(int chassisHistoryId)
        {
            return this.FirstOrDefault(componentHistory => componentHistory.ChassisHistoryID == chassisHistoryId);
        }

        /// <summary>
        /// Reading Component may load it from the data layer for each record until one matches. The
        /// part number must match exactly, and an empty lifeCode accepts any life code, so the
        /// first record with that part number is returned.
        /// </summary>
        public ComponentHistory FindForComponent(string partNumber, string lifeCode)
        {
            foreach (ComponentHistory componentHistory in this)
            {
                if (componentHistory.Component != null && componentHistory.Component.PartNumber == partNumber)
                {
                    if (lifeCode == "" || (componentHistory.Component.LifeCode == lifeCode))
                        return componentHistory;
                }
            }

            return null; // component not on current chassisHistory
        }

        public ComponentHistory FindByComponentId(int componentId)
        {
            return this.FirstOrDefault(componentHistory => componentHistory.ComponentID == componentId);
        }

        public XElement ExportToXML(XElement xParentElement)
        {
            XElement xCHs = new XElement("ComponentHistory");
            xParentElement.Add(xCHs);

            foreach (ComponentHistory history in this)
            {
                history.ToXML(xCHs);
            }

            return xCHs;
        }

        /// <summary>
        /// Appends to the current contents without clearing them. Records go through Add, so a
        /// non-zero id that is already present is dropped.
        /// </summary>
        public void FromXML(XElement xElement)
        {
            foreach (XElement xhElement in xElement.Elements("chrecord"))
            {
                ComponentHistory history = ComponentHistory.FromXML(xhElement);
                Add(history);
            }
        }

        /// <summary>
        /// Walks the records in list order, reading each ChassisHistory, which may load it. A
        /// "Manual Update (Distance Run)" entry replaces the running total with its distance and
        /// sets manuallyupdated. That exact description is tested first because it also starts with
        /// "Manual"; other Relife or Manual entries add nothing. Entries with a session name add
        /// their distance, and the rest are ignored. Example: sessions of 100 and 50, then the
        /// manual entry of 400, then a session of 30 give 430 and true.
        /// </summary>
        public float TotalDistanceRecorded(out bool manuallyupdated)  //sum of represented ChassisHistory entries in Manual (but if ManualCheck) this overrides
        {
            float distance = 0f;
            manuallyupdated = false;
            foreach (ComponentHistory ch in this)
            {
                ChassisHistory chh = ch.ChassisHistory;
                if (chh != null)
                {
                    if (chh.Description == "Manual Update (Distance Run)")
                    {
                        distance = chh.Distance;
                        manuallyupdated = true;
                    }
                    else if (chh.Description.StartsWith("Relife") || chh.Description.StartsWith("Manual"))
                    {
                        distance = distance + 0f;
                    }
                    else if (chh.SessionName != "")
                    {
                        distance = distance + chh.Distance;
                    }
                }
            }
            return distance;
        }

        /// <summary>
        /// Same walk as TotalDistanceRecorded, except that a "Manual Update (Run Factored)" entry
        /// resets the total, no flag is reported, and each session distance is multiplied by its
        /// record's FactorValue. Example: 100 at factor 1.2 plus 50 at factor 1.0 gives 170.
        /// </summary>
        public float FactoredDistanceRecorded()
        {
            float distance = 0f;
            foreach (ComponentHistory ch in this)
            {
                ChassisHistory chh = ch.ChassisHistory;
                if (chh != null)
                {
                    if (chh.Description == "Manual Update (Run Factored)")
                    {
                        distance = chh.Distance;
                    }
                    else if (chh.Description.StartsWith("Relife") || chh.Description.StartsWith("Manual"))
                    {
                        distance = distance + 0f;
                    }
                    else if (chh.SessionName != "")
                    {
                        distance = distance + (chh.Distance * ch.FactorValue);
                    }
                }
            }
            return distance;
        }

        /// <summary>
        /// Sums Duration1 as an int and returns it as a float. The reset and manuallyupdated are
        /// triggered by the "Manual Update (Distance Run)" entry, the same description that
        /// TotalDistanceRecorded uses.
        /// </summary>
        public float TotalTime1Recorded(out bool manuallyupdated)
        {
            int time = 0;
            manuallyupdated = false;
            foreach (ComponentHistory ch in this)
            {
                ChassisHistory chh = ch.ChassisHistory;
                if (chh != null)
                {
                    if (chh.Description == "Manual Update (Distance Run)")
                    {
                        time = chh.Duration1;
                        manuallyupdated = true;
                    }
                    else if (chh.Description.StartsWith("Relife") || chh.Description.StartsWith("Manual"))
                    {
                        time = time + 0;
                    }
                    else if (chh.SessionName != "")
                    {
                        time = time + chh.Duration1;
                    }
                }
            }
            return time;
        }

        /// <summary>
        /// Same rules as TotalTime1Recorded, applied to Duration2.
        /// </summary>
        public float TotalTime2Recorded(out bool manuallyupdated)
        {
            int time = 0;
            manuallyupdated = false;
            foreach (ComponentHistory ch in this)
            {
                ChassisHistory chh = ch.ChassisHistory;
                if (chh != null)
                {
                    if (chh.Description == "Manual Update (Distance Run)")
                    {
                        time = chh.Duration2;
                        manuallyupdated = true;
                    }
                    else if (chh.Description.StartsWith("Relife") || chh.Description.StartsWith("Manual"))
                    {
                        time = time + 0;
                    }
                    else if (chh.SessionName != "")
                    {
                        time = time + chh.Duration2;
                    }
                }
            }
            return time;
        }

        /// <summary>
        /// Same lookup as FindByComponentId: the first record for the component id, or null.
        /// </summary>
        public ComponentHistory FindComponent(int id)
        {
            return this.FirstOrDefault(componentHistory => componentHistory.ComponentID == id);
        }

        /// <summary>
        /// Rows go through Add, so when a non-zero icomponenthistory_id repeats, only the first of
        /// those rows is kept.
        /// </summary>
        public static ComponentHistoryList FromTable(DataTable table)
        {
            ComponentHistoryList components = new ComponentHistoryList();
            foreach (DataRow row in table.Rows)
            {
                components.Add(new ComponentHistory(row));
            }
            return components;
        }
    }
}
