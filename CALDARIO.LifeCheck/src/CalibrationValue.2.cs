/*
 * Represents one calibration reading taken on a component for a department: date, value, distance,
 * factored distance and notes. Readings come from database rows, XML or a copy. They are saved
 * through LifeCheckDataAccess, with Add and Update forwarding on whether Id is 0. The related
 * calibration, department, component and limit are loaded on first access and cached in private
 * fields. CalibrationValueList holds a set of readings for lookup by Id and XML export.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALDARIO.Common;
using System.Xml.Linq;

namespace CALDARIO.LifeCheck
{
    [Serializable]
    public class CalibrationValue
    {
        public int Id { get; set; }
        public int CalibrationId { get; set; }
        public int DepartmentId { get; set; }
        public int ComponentId { get; set; }
        public DateTime Date { get; set; }
        public float Value { get; set; }
        public float Distance { get; set; }
        public float FactoredDistance { get; set; }
        public string Notes { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        private Department _department = null;
        [Newtonsoft.Json.JsonIgnore]
        private Component _component = null;
      
        /// <summary>
        /// Loaded on first read and cached; with CalibrationId 0 it stays null. The cache is not
        /// cleared when CalibrationId later changes.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore] 
        public Calibration Calibration
        {
            get 
            { 
                if (_calibration == null && CalibrationId != 0)
                    _calibration = new Calibration(CalibrationId);
                return _calibration; 
            }
        }
        /// <summary>
        /// Same lazy pattern keyed on DepartmentId; the Component property below follows it with
        /// ComponentId.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore] 
        public Department Department
        {
            get
            {
                if (_department == null && DepartmentId != 0)
                    _department = Department.GetDepartment(this.DepartmentId);
                return _department;
            }
        }
        [Newtonsoft.Json.JsonIgnore] 
        public Component Component
        {
            get 
            {
                if (_component == null && ComponentId != 0)
                    _component = Component.Find(ComponentId);
                return _component;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        private PartCalibration _limit = null;
        /// <summary>
        /// The part-specific limit for this calibration, found from the calibration's Id and the
        /// component's PartId. Needs both ComponentId and CalibrationId nonzero: the guard tests
        /// ComponentId and the lookup goes through Calibration.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore] 
        public PartCalibration Limit
        {
            get 
            {
                if (_limit == null && ComponentId != 0)
                {
                    _limit = PartCalibration.GetPartCalibration(this.Calibration.Id, Component.PartId);
                }
                return _limit; 
            }
        }

        [Newtonsoft.Json.JsonIgnore] 
        private Calibration _calibration = null;

        /// <summary>
        /// Defaults describe an unsaved reading dated now; Id 0 makes the first Add insert.
        /// </summary>
        public CalibrationValue()
        {
            Id = 0;
            DepartmentId = 0;
            ComponentId = 0;
            CalibrationId = 0;
            Date = DateTime.Now;
            Notes = "";
            Value = 0;
            Distance = 0;
            FactoredDistance = 0;
        }
        /// <summary>
        /// Reads one query row. On an exception a message box is shown, and the object keeps the
        /// fields read so far, with constructor defaults for the rest, instead of throwing.
        /// </summary>
        public CalibrationValue(DataRow dataRow)
            : this()
        {
            try
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "icalibrationvalue_id", 0);
                CalibrationId = Utility.GetDataColumnValueAsInt(dataRow, "icalibration_id", 0);
                DepartmentId = Utility.GetDataColumnValueAsInt(dataRow, "idepartment_id", 0);
                ComponentId = Utility.GetDataColumnValueAsInt(dataRow, "icomponent_id", 0);
                Date = Utility.GetDataColumnValueAsDate(dataRow, "icalibrationvalue_date");
                Notes = Utility.GetDataColumnValueAsString(dataRow, "icalibrationvalue_note");
                Value = Utility.GetDataColumnValueAsFloat(dataRow, "icalibrationvalue_value", 0);
                Distance = Utility.GetDataColumnValueAsFloat(dataRow, "icalibrationvalue_distance", 0);
                FactoredDistance = Utility.GetDataColumnValueAsFloat(dataRow, "icalibrationvalue_factored_distance", 0);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Exception occured creating a CalibrationValue Object, please check database schema.  The message was " + ex.Message);
            }
        }
        /// <summary>
        /// Fetches the stored reading by Id and copies its fields into this instance.
        /// </summary>
        public CalibrationValue(int id)
            : this()
        {
            CalibrationValue calValue = new LifeCheckDataAccess().CalibrationValueGetDetails(id);
            Clone(calValue);
        }
        public CalibrationValue(CalibrationValue other)
            : this()
        {
            Clone(other);
        }
        /// <summary>
        /// Copies stored fields only; the cached related objects stay null and are reloaded on
        /// demand.
        /// </summary>
        protected void Clone(CalibrationValue other)
        {
            Id = other.Id;
            DepartmentId = other.DepartmentId;
            ComponentId = other.ComponentId;
            CalibrationId = other.CalibrationId;
            Date = other.Date;
            Notes = other.Notes;
            Value = other.Value;
            Distance = other.Distance;
            FactoredDistance = other.FactoredDistance;
        }

        /// <summary>
        /// Writes an element with short attribute names and appends it to parentElement.
        /// CalibrationId and ComponentId are not written, and the date keeps only its day.
        /// </summary>
        public System.Xml.Linq.XElement ToXml(System.Xml.Linq.XElement parentElement)
        {
            XElement element = new XElement("calibrationvalue");
            element.SetAttributeValue("id", this.Id.ToString());
            element.SetAttributeValue("did", this.DepartmentId.ToString());
            element.SetAttributeValue("dt", this.Date.ToString("yyyy-MM-dd"));
            element.SetAttributeValue("v", this.Value);
            element.SetAttributeValue("d", this.Distance);
            element.SetAttributeValue("fd", this.FactoredDistance);
            element.SetAttributeValue("n", this.Notes);
            parentElement.Add(element);
            return element;
        }
        /// <summary>
        /// Reverses ToXml; the returned value has CalibrationId and ComponentId 0 until the caller
        /// sets them.
        /// </summary>
        public static CalibrationValue FromXml(XElement xElement)
        {
             CalibrationValue calVal = new CalibrationValue()
                {
                    Id = CaldarioXml.GetAttributeInt(xElement, "id", 0),
                    DepartmentId = CaldarioXml.GetAttributeInt(xElement, "did", 0),
                    Date = CaldarioXml.GetAttributeDate(xElement, "dt"),
                    Value = CaldarioXml.GetAttributeFloat(xElement, "v", 0),
                    Distance = CaldarioXml.GetAttributeFloat(xElement, "d", 0),
                    FactoredDistance = CaldarioXml.GetAttributeFloat(xElement, "fd", 0),
                    Notes = CaldarioXml.GetAttributeString(xElement, "n")
                };

            return calVal;
        }

        /// <summary>
        /// Add and Update forward to each other once based on Id, so either call saves a new or an
        /// existing reading.
        /// </summary>
        public void Add()
        {
            if (Id != 0) { Update(); return; }
            Id = new LifeCheckDataAccess().CalibrationValueAdd(this);
        }
        public void Update()
        {
            if (Id == 0) { Add(); return; }
            LifeCheckDataAccess lifeCheckDB = new LifeCheckDataAccess();
            lifeCheckDB.CalibrationValueUpdate(this);
        }
        public void Delete()
        {
            new LifeCheckDataAccess().CalibrationValueDelete(this);
        }
    }

    public class CalibrationValueList : List<CalibrationValue>
    {
        /// <summary>
        /// Linear search returning the first reading with that Id, or null.
        /// </summary>
        public CalibrationValue Find(int thisId)
        {
            foreach (CalibrationValue cal in this)
            {
                if (cal.Id == thisId)
                    return cal;
            }
            return null;
        }

        /// <summary>
        /// Loads the readings for a calibration and component from the data layer; lastvalueonly is
        /// passed through unchanged.
        /// </summary>
        public static CalibrationValueList GetAll(int calibrationid, int componentid, bool lastvalueonly)
        {
            CalibrationValueList calValues = new LifeCheckDataAccess().EnumerateCalibrationValues(calibrationid, componentid, lastvalueonly);
            return calValues;
        }


        public void ExportToXML(System.Xml.Linq.XElement xParentElement)
        {
            foreach (CalibrationValue cal in this)
            {
                cal.ToXml(xParentElement);
            }

        }

        /// <summary>
        /// One CalibrationValue per row; a bad row yields a partly filled value and a message box
        /// rather than stopping the loop.
        /// </summary>
        public static CalibrationValueList FromTable(DataTable table)
        {
            CalibrationValueList calList = new CalibrationValueList();
            foreach (DataRow row in table.Rows)
            {
                calList.Add(new CalibrationValue(row));
            }
            return calList;
        }


    }
}
