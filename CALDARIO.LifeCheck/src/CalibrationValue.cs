/*
 * Holds one calibration reading for a component in a department: value, total, distance, factored
 * distance, date and notes. An instance starts at defaults and is then filled from a database row,
 * loaded by id through LifeCheckDataProvider, copied from another instance, or read back from XML.
 * The Calibration, Department, Component and Limit getters look up related records from the stored
 * ids the first time they are read and keep them in private fields. Add and Update choose between
 * insert and update by whether Id is zero, so either can be called on a new or a stored reading.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Xml.Linq;
using Newtonsoft.Json;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    [Serializable]
    public class CalibrationValue
    {
        /// <summary>
        /// Caches for the lazy getters, kept out of JSON; once one is non-null it is returned as
        /// is, even if the matching id property is changed later.
        /// </summary>
        [JsonIgnore] private Department _department;
        [JsonIgnore] private Component _component;
        [JsonIgnore] private Calibration _calibration;
        [JsonIgnore] private PartCalibration _limit;

        public int Id { get; set; }
        public int CalibrationId { get; set; }
        public int DepartmentId { get; set; }
        public int ComponentId { get; set; }
        public DateTime Date { get; set; }
        public float Value { get; set; }
        public float TotalValue { get; set; }
        public float Distance { get; set; }
        public float FactoredDistance { get; set; }
        public string Notes { get; set; }

        [JsonIgnore]
        public Calibration Calibration
        {
            get
            {
                // An id of zero means there is no related record, so null is returned; if the
                // lookup itself returns null, it is tried again on the next read.
                if (_calibration == null && CalibrationId != 0)
                {
                    _calibration = new Calibration(CalibrationId);
                }

                return _calibration;
            }
        }

        [JsonIgnore]
        public Department Department
        {
            get
            {
                if (_department == null && DepartmentId != 0)
                {
                    _department = Department.GetDepartment(DepartmentId);
                }

                return _department;
            }
        }

        [JsonIgnore]
        public Component Component
        {
            get
            {
                if (_component == null && ComponentId != 0)
                {
                    _component = Component.Find(ComponentId, false);
                }

                return _component;
            }
        }

        [JsonIgnore]
        public PartCalibration Limit
        {
            get
            {
                if (_limit == null && ComponentId != 0)
                {
                    // Goes through the Calibration and Component getters, so reading Limit may
                    // load and cache both of those as well.
                    _limit = PartCalibration.GetPartCalibration(Calibration.Id, Component.PartId);
                }

                return _limit;
            }
        }

        /// <summary>Initializes a new instance of the <see cref="CalibrationValue"/> class.</summary>
        public CalibrationValue()
        {
            // Zero ids mark a new, unsaved reading, which Add and Update rely on; Date takes the
            // current time of day, not just the date.
            Id = 0;
            DepartmentId = 0;
            ComponentId = 0;
            CalibrationId = 0;
            Date = DateTime.Now;
            Notes = "";
            Value = TotalValue = 0f;
            Distance = 0f;
            FactoredDistance = 0f;
        }

        /// <summary>Initializes a new instance of the <see cref="CalibrationValue"/> class.</summary>
        /// <param name="dataRow">The data row.</param>
        public CalibrationValue(DataRow dataRow) : this()
        {
            // If a column read throws, a message box is shown and the constructor still returns;
            // fields read before the failure keep their row values and the rest keep their
            // defaults.
            try
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "icalibrationvalue_id", 0);
                CalibrationId = Utility.GetDataColumnValueAsInt(dataRow, "icalibration_id", 0);
                DepartmentId = Utility.GetDataColumnValueAsInt(dataRow, "idepartment_id", 0);
                ComponentId = Utility.GetDataColumnValueAsInt(dataRow, "icomponent_id", 0);
                Date = Utility.GetDataColumnValueAsDate(dataRow, "icalibrationvalue_date");
                Notes = Utility.GetDataColumnValueAsString(dataRow, "icalibrationvalue_note");
                Value = Utility.GetDataColumnValueAsFloat(dataRow, "icalibrationvalue_value", 0);
                // The Value just read is passed as the default, so this line must stay after the
                // Value line.
                TotalValue = Utility.GetDataColumnValueAsFloat(dataRow, "total_value", Value);
                Distance = Utility.GetDataColumnValueAsFloat(dataRow, "icalibrationvalue_distance", 0);
                FactoredDistance = Utility.GetDataColumnValueAsFloat(dataRow, "icalibrationvalue_factored_distance", 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception occurred creating a CalibrationValue Object, please check database schema.  The message was " + ex.Message);
            }
        }

        /// <summary>Initializes a new instance of the <see cref="CalibrationValue"/> class.</summary>
        /// <param name="id">The id.</param>
        public CalibrationValue(int id) : this()
        {
            var ldp = new LifeCheckDataProvider();

            var theCalibration = ldp.CalibrationValueGetDetails(id);

            // Copies the loaded reading's scalar fields into this instance; the related-object
            // caches stay empty and are filled on demand.
            Clone(theCalibration);
        }

        /// <summary>Initializes a new instance of the <see cref="CalibrationValue"/> class.</summary>
        /// <param name="other">The other.</param>
        public CalibrationValue(CalibrationValue other) : this()
        {
            Clone(other);
        }

        /// <summary>Clones the specified other.</summary>
        /// <param name="other">The other.</param>
        protected void Clone(CalibrationValue other)
        {
            // Copies only ids and scalar values, not the cached related objects, so the copy looks
            // them up again itself.
            Id = other.Id;
            DepartmentId = other.DepartmentId;
            ComponentId = other.ComponentId;
            CalibrationId = other.CalibrationId;
            Date = other.Date;
            Notes = other.Notes;
            Value = other.Value;
            Distance = other.Distance;
            FactoredDistance = other.FactoredDistance;
            TotalValue = other.TotalValue;
        }

        /// <summary>
        /// Appends a calibrationvalue element to the parent and returns it. CalibrationId,
        /// ComponentId and TotalValue are not written, and the date keeps only its day part.
        /// </summary>
        public XElement ToXml(XElement parentElement)
        {
            var xElement = new XElement("calibrationvalue");
            xElement.SetAttributeValue("id", Id.ToString());
            xElement.SetAttributeValue("did", DepartmentId.ToString());
            xElement.SetAttributeValue("dt", Date.ToString("yyyy-MM-dd"));
            xElement.SetAttributeValue("v", Value);
            xElement.SetAttributeValue("d", Distance);
            xElement.SetAttributeValue("fd", FactoredDistance);
            xElement.SetAttributeValue("n", Notes);

            parentElement.Add(xElement);

            return xElement;
        }

        public static CalibrationValue FromXml(XElement xElement)
        {
            // Built from the default constructor, so CalibrationId, ComponentId and TotalValue
            // come back as 0. Date comes back at midnight of the stored day.
            return new CalibrationValue
            {
                Id = CaldarioXml.GetAttributeInt(xElement, "id", 0),
                DepartmentId = CaldarioXml.GetAttributeInt(xElement, "did", 0),
                Date = CaldarioXml.GetAttributeDate(xElement, "dt"),
                Value = CaldarioXml.GetAttributeFloat(xElement, "v", 0),
                Distance = CaldarioXml.GetAttributeFloat(xElement, "d", 0),
                FactoredDistance = CaldarioXml.GetAttributeFloat(xElement, "fd", 0),
                Notes = CaldarioXml.GetAttributeString(xElement, "n")
            };
        }

        /// <summary>Updates this instance of the <see cref="CalibrationValue"/> to the database.</summary>
        public void Add()
        {
            // A stored reading (nonzero Id) is sent to Update; otherwise the provider inserts it
            // and the returned id is kept. Update sends a zero Id back here, and because each
            // method hands off only in the case the other handles directly, the two never loop.
            if (Id != 0)
            {
                Update();
                return;
            }

            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            Id = ldp.CalibrationValueAdd(this);
        }

        /// <summary>Updates this instance of the <see cref="CalibrationValue"/> to the database.</summary>
        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }

            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            ldp.CalibrationValueUpdate(this);
        }

        /// <summary>Deletes this instance of the <see cref="CalibrationValue"/> from the database.</summary>
        public void Delete()
        {
            // The provider is called whatever the Id is, including zero for a reading that was
            // never saved.
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            ldp.CalibrationValueDelete(this);
        }
    }
}
