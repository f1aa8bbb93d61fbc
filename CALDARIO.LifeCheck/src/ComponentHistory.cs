/*
 * Represents one component's record within a chassis history session: links to the session, the
 * component and its parent, plus a factor. Instances come from the database via
 * LifeCheckDataProvider, from a joined DataRow via FromData, or from XML via FromXML, and are
 * written back with Add, Delete or ToXML. The ChassisHistory and Component references are looked
 * up on first access and cached in private fields. The convenience properties read session details
 * through that cached ChassisHistory and return empty text when there is no session or its
 * SessionName is empty; being JsonIgnore, they do not serialize.
 */
using System;
using System.Xml.Linq;
using CALDARIO.Common;
using System.Data;
using Newtonsoft.Json;
namespace CALDARIO.LifeCheck
{
    [Serializable]
    public class ComponentHistory
    {
        /// <summary>
        /// Cache behind the ChassisHistory getter. FromData fills it directly when the row already
        /// carries chassis history columns, saving a second lookup. The copy constructor does not
        /// copy it, so a copy loads its own.
        /// </summary>
        private ChassisHistory _chassisHistory = null;
        /// <summary>
        /// Cache behind the Component getter; it is never prefilled.
        /// </summary>
        private Component _component = null;

        /// <summary> Auto increment primary key ID </summary>
        public int ID { get; set; }

        /// <summary> Chassis Session ID </summary>
        public int ChassisHistoryID { get; set; }

        /// <summary> Component ID </summary>
        public int ComponentID { get; set; }

        /// <summary> Component Parent ID </summary>
        public int ParentID { get; set; }

        /// <summary> Factor ID </summary>
        public int FactorID { get; set; }

        /// <summary> Factor Value </summary>
        public float FactorValue { get; set; }

        /// <summary> Reference to full Chassis history header object - reference created on demand if not yet loaded </summary>
        [JsonIgnore]
        public ChassisHistory ChassisHistory
        {
            get
            {
                // Null doubles as the "not loaded" marker, so if GetDetails returns null the
                // lookup is repeated on every later access.
                if (_chassisHistory == null)
                    _chassisHistory = ChassisHistory.GetDetails(this.ChassisHistoryID);
                return _chassisHistory;
            }
        }

        /// <summary> Component - not populated at init </summary>
        [JsonIgnore]
        public Component Component
        {
            get
            {
                // A ComponentID of 0 means no component, so no lookup is made and null is
                // returned.
                if (_component == null && this.ComponentID != 0)
                    _component = Component.Find(this.ComponentID);
                return _component;
            }
        }

        /// <summary> Created in this edit session </summary>
        public bool Created { get; set; }

        /// <summary> Modified in this edit sesssion </summary>
        public bool Modified { get; set; }

        /// <summary> This Component Component Comment, does not have to equal the session comment </summary>
        public string Comment { get; set; }

        #region Convenience

        [JsonIgnore]
        public DateTime Date
        {
            // DateTime.MinValue stands in for "no session" so callers get a value type without a
            // null check.
            get { return this.ChassisHistory != null ? this.ChassisHistory.Date : DateTime.MinValue; }
        }

        [JsonIgnore]
        public string Description
        {
            get { return ChassisHistory != null ? ChassisHistory.Description : ""; }
        }

        [JsonIgnore]
        public string SessionName
        {
            get
            {
                // A history with an empty SessionName is treated like having no session, here and
                // in Chassis, Driver, Position, FactoredDistance and Starts.
                if (this.ChassisHistory != null && this.ChassisHistory.SessionName != "")
                    return this.ChassisHistory.FullSessionName(true);
                else
                    return "";
            }
        }

        [JsonIgnore]
        public string Chassis
        {
            get
            {
                if (this.ChassisHistory != null && this.ChassisHistory.SessionName != "")
                    return this.ChassisHistory.Chassis.Name;
                else
                    return "";
            }
        }

        [JsonIgnore]
        public string Distance
        {
            get
            {
                // Unlike the sibling properties, Distance is also shown for histories without a
                // session name whose Description starts with "Relife" or "Manual".
                if (this.ChassisHistory != null && (this.ChassisHistory.SessionName != "" || this.ChassisHistory.Description.StartsWith("Relife") || this.ChassisHistory.Description.StartsWith("Manual")))
                    return Utility.FormatDouble(ChassisHistory.Distance, 0);
                else
                    return "";
            }
        }

        [JsonIgnore]
        public string Driver
        {
            get
            {
                if (this.ChassisHistory != null && this.ChassisHistory.SessionName != "")
                    return this.ChassisHistory.DriverName;
                else
                    return "";
            }
        }

        [JsonIgnore]
        public string Position
        {
            get
            {
                if (this.ChassisHistory != null && this.ChassisHistory.SessionName != "")
                    return this.ChassisHistory.Position.ToString();
                else
                    return "";
            }
        }

        [JsonIgnore]
        public string FactoredDistance
        {
            get
            {
                // The session distance is scaled by this record's factor. For example, a distance
                // of 250.4 with FactorValue 1.5 passes 375.6 to FormatDouble with 0 decimal
                // places.
                if (this.ChassisHistory != null && this.ChassisHistory.SessionName != "")
                    return Utility.FormatDouble(this.ChassisHistory.Distance * this.FactorValue, 0);
                else
                    return "";
            }
        }

        [JsonIgnore]
        public string Starts
        {
            get
            {
                if (this.ChassisHistory != null && this.ChassisHistory.SessionName != "")
                    return this.ChassisHistory.Starts.ToString();
                else
                    return "";
            }
        }

        [JsonIgnore]
        public string ParentComponent
        {
            get
            {
                // ParentID 0 means no parent. The parent is looked up again on every read; it is
                // not cached like Component.
                if (this.ChassisHistory != null && this.ChassisHistory.SessionName != "" && this.ParentID != 0)
                {
                    Component c = Component.Find(this.ParentID);
                    // An Id of 0 on the result is taken as "not found", giving an empty string.
                    if (c.Id != 0)
                        return c.PartNumber + " [" + c.LifeCode + "]";
                }
                return "";
            }
        }

        #endregion

        #region Constructors

        public ComponentHistory()
        {
            ID = 0;
            ChassisHistoryID = 0;
            ComponentID = 0;
            ParentID = 0;
            FactorID = 0;
            // A factor of 1 leaves FactoredDistance equal to the plain distance for new records.
            FactorValue = 1;
            Created = false;
            Modified = false;
            Comment = "";
        }

        public ComponentHistory(int id) : this()
        {
            // An id of 0 yields a blank record with constructor defaults and no database access.
            if (id != 0)
            {
                // The loaded record supplies the listed fields; Created and Modified
                // keep their defaults.
                ComponentHistory ch = new LifeCheckDataProvider().ComponentHistoryFind(id);

                // ID comes from the argument, not from the loaded record.
                ID = id;
                ChassisHistoryID = ch.ChassisHistoryID;
                ComponentID = ch.ComponentID;
                ParentID = ch.ParentID;
                FactorID = ch.FactorID;
                FactorValue = ch.FactorValue;
                Comment = ch.Comment;
            }
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="other"></param>
        public ComponentHistory(ComponentHistory other) : this()
        {
            // Created and Modified are not copied and keep the false defaults set by this(); the
            // cached references are not copied either.
            this.ID = other.ID;
            this.ChassisHistoryID = other.ChassisHistoryID;
            this.ComponentID = other.ComponentID;
            this.ParentID = other.ParentID;
            this.FactorID = other.FactorID;
            this.FactorValue = other.FactorValue;
            this.Comment = other.Comment;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Create a DB entry.
        /// </summary>
        /// <returns></returns>
        public int Add()
        {
            // Created is set before the insert, so the object handed to ComponentHistoryAdd
            // already carries it. The returned id then replaces ID.
            Created = true;

            this.ID = new LifeCheckDataProvider().ComponentHistoryAdd(this);

            return this.ID;
        }

        /// <summary>
        /// Delete a DB entry.
        /// </summary>
        public void Delete()
        {
            new LifeCheckDataProvider().ComponentHistoryDelete(this);
        }

        /// <summary>
        /// Create an Xml object for this component history.
        /// </summary>
        /// <param name="xParentElement"></param>
        /// <returns></returns>
        public XElement ToXML(XElement xParentElement)
        {
            XElement xChElement = new XElement("chrecord");

            // The factor is written by name through FactorName rather than as FactorID, and
            // Comment is not written. Flags are stored as "1" or "0".
            xChElement.SetAttributeValue("id", this.ID.ToString());
            xChElement.SetAttributeValue("chid", this.ChassisHistoryID.ToString());
            xChElement.SetAttributeValue("pid", this.ParentID.ToString());
            xChElement.SetAttributeValue("cid", this.ComponentID.ToString());
            xChElement.SetAttributeValue("fn", new FactorName(this.FactorID).Name);
            xChElement.SetAttributeValue("fv", this.FactorValue.ToString());
            xChElement.SetAttributeValue("cre", this.Created ? "1" : "0");
            xChElement.SetAttributeValue("upd", this.Modified ? "1" : "0");

            xParentElement.Add(xChElement);

            return xChElement;
        }

        /// <summary>
        /// Return a history with Component ID and chassis ID populated
        /// </summary>
        /// <param name="xChElement"></param>
        /// <returns></returns>
        public static ComponentHistory FromXML(XElement xChElement)
        {
            // FactorID is fixed at 0 because the "fn" name written by ToXML is not read back, and
            // Comment stays empty. A missing "fv" gives 0 rather than the constructor's 1. A
            // missing "upd" defaults to true, so the record counts as modified.
            return new ComponentHistory()
            {
                ID = CaldarioXml.GetAttributeInt(xChElement, "id", 0),
                ChassisHistoryID = CaldarioXml.GetAttributeInt(xChElement, "chid", 0),
                ParentID = CaldarioXml.GetAttributeInt(xChElement, "pid", 0),
                ComponentID = CaldarioXml.GetAttributeInt(xChElement, "cid", 0),
                FactorID = 0,
                FactorValue = CaldarioXml.GetAttributeFloat(xChElement, "fv", 0),
                Created = CaldarioXml.GetAttributeBool(xChElement, "cre", false),
                Modified = CaldarioXml.GetAttributeBool(xChElement, "upd", true)
            };
        }

       /// <summary>
       /// Find a component history where it was part of a session.
       /// </summary>
       /// <param name="componentId"></param>
       /// <param name="chassishistoryId"></param>
       /// <returns></returns>
        public static ComponentHistory Find(int componentId, int chassishistoryId)
        {
            // Looks up the record linking a component to one chassis history session through the
            // data provider.
            return new LifeCheckDataProvider()
                .ComponentHistoryFindSession(componentId, chassishistoryId);
        }

        /// <summary>
        /// Return a component history for the last session a component was part of.
        /// </summary>
        /// <param name="componentId"></param>
        /// <returns></returns>
        public static ComponentHistory FindLastEventSession(int componentId)
        {
            // The provider chooses which session counts as last; this method only forwards the
            // component id.
            return new LifeCheckDataProvider()
                .ComponentHistoryFindLastSession(componentId);
        }

        // Used by data access layer only.
        public static ComponentHistory Find(int componentHistoryId)
        {
            // Loads a single record by its own primary key.
            return new LifeCheckDataProvider()
                .ComponentHistoryFind(componentHistoryId);
        }

        /// <summary>
        /// A null row returns null. When no column map is given, one is built from the row's table;
        /// callers converting many rows can pass a map built once to avoid rebuilding it per row.
        /// Each field falls back to 0, false or "" when its column is missing or null.
        /// </summary>
        public static ComponentHistory FromData(DataRow row, ComponentHistoryColumnIndexes ord = null)
        {
            if (row == null) return null;
            if (ord == null) ord = ComponentHistoryColumnIndexes.FromTable(row.Table);

            ComponentHistory component = new ComponentHistory();
            component.ID = Utility.GetDataColumnValueAsIntFast(row, ord.ID, 0);
            component.ChassisHistoryID = Utility.GetDataColumnValueAsIntFast(row, ord.ChassisHistoryID, 0);
            component.ParentID = Utility.GetDataColumnValueAsIntFast(row, ord.ParentID, 0);
            component.ComponentID = Utility.GetDataColumnValueAsIntFast(row, ord.ComponentID, 0);
            component.FactorID = Utility.GetDataColumnValueAsIntFast(row, ord.FactorID, 0);
            component.FactorValue = Utility.GetDataColumnValueAsFloatFast(row, ord.FactorValue, 0);
            component.Created = Utility.GetDataColumnValueAsBoolFast(row, ord.Created, false);
            component.Modified = Utility.GetDataColumnValueAsBoolFast(row, ord.Modified, false);
            component.Comment = Utility.GetDataColumnValueAsStringFast(row, ord.Comment, "");

            // A negative ChassisHistoryDate index means the column is absent. The session is built
            // from the same row only when that date is present; otherwise the ChassisHistory
            // getter loads it later by ChassisHistoryID.
            if (ord.ChassisHistoryDate >= 0 && !row.IsNull(ord.ChassisHistoryDate))
                component._chassisHistory = ChassisHistory.FromData(row);

            return component;
        }
        #endregion
    }
}
