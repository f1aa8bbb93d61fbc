using System;
using System.Linq;
using System.Data;

using CALDARIO.Common;
using System.Xml.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Access to details about a calibration.  Calibrations are measurable attributes that describe
    /// information about a component (a torque value, a weight value, etc.).
    /// </summary>
    [Serializable]
    public class Calibration
    {

        /// <summary>
        /// Id of the calibration.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Calibration name.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Units for measurement.
        /// </summary>
        public string DisplayUnits { get; set; }

        /// <summary>
        /// The calibration type.
        /// </summary>
        public Calibration.CALIBRATIONTYPE CalibrationType { get; set; }

        /// <summary>
        /// Defines enumerators used for the different types of calibrations.
        /// </summary>
        public enum CALIBRATIONTYPE { MEASUREMENT, COUNT };

        /// <summary>
        /// Retrieve the calibration type as a string.
        /// </summary>
        [JsonIgnore()]
        public string CalibrationTypeString
        {
            get
            {
                switch (CalibrationType)
                {
                    case CALIBRATIONTYPE.MEASUREMENT:
                        return "Measurement";
                    default:
                        return "Cumulative Count";
                }
            }
        }

        /// <summary>
        /// Initialize a new calibration object.
        /// </summary>
        public Calibration()
        {
            // Id zero marks a calibration that has not been stored yet. Add and Update use it to
            // choose between insert and update.
            Id = 0;
            Name = "<New Calibration>";
            DisplayUnits = "";
            CalibrationType = CALIBRATIONTYPE.MEASUREMENT;
        }

        /// <summary>
        /// Create a new Calibration object from an ADO.NET database row.
        /// </summary>
        /// <param name="dataRow"></param>
        public Calibration(DataRow dataRow) : this()
        {
            // A failed column read is reported in a message box and swallowed. The object keeps
            // whatever fields were set before the failure, with defaults for the rest.
            try
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "icalibration_id");
                Name = Utility.GetDataColumnValueAsString(dataRow, "icalibration_name");
                DisplayUnits = Utility.GetDataColumnValueAsString(dataRow, "icalibration_units");
                // The integer is cast directly to the enum. A value other than 0 or 1 still shows
                // as "Cumulative Count" in CalibrationTypeString.
                CalibrationType = (CALIBRATIONTYPE)Utility.GetDataColumnValueAsInt(dataRow, "icalibration_type");
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception occured creating a Calibration Object, please check database schema.  The message was " + e.Message);
            }

        }

        /// <summary>
        /// Initialize a new calibration object from an id value.
        /// </summary>
        /// <param name="id">Id of the calibration.</param>
        public Calibration(int id) : this()
        {
            // An id of zero keeps the new-object defaults and makes no database call.
            if (id != 0)
            {
                Calibration calibration = new LifeCheckDataAccess().CalibrationGetDetails(id);
                Id = id;
                Name = calibration.Name;
                DisplayUnits = calibration.DisplayUnits;
                CalibrationType = calibration.CalibrationType;
            }
        }

        /// <summary>
        /// Initialize this object as a copy of another object.
        /// </summary>
        /// <param name="other">Another object to copy.</param>
        public Calibration(Calibration other) : this()
        {
            Id = other.Id;
            Name = other.Name;
            DisplayUnits = other.DisplayUnits;
            CalibrationType = other.CalibrationType;
        }

        /// <summary>
        /// Add a new calibration object to the database.
        /// </summary>
        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }
            Id = new LifeCheckDataAccess().CalibrationAdd(this);
        }

        /// <summary>
        /// Update the current values of this object in the database.
        /// </summary>
        public void Update()
        {
            if (Id == 0)
                Add();
            else
                new LifeCheckDataAccess().CalibrationUpdate(this);
        }

        /// <summary>
        /// Delete this object from the database.
        /// </summary>
        public void Delete()
        {
            new LifeCheckDataAccess().CalibrationDelete(this);

        }

        public void RemoveFromPart(int partId)
        {
            new LifeCheckDataAccess().CalibrationDeleteForPart(this, partId);
        }

        /// <summary>
        /// Add a calbration value for this object for place in a new CalibrationValue object.
        /// </summary>
        /// <param name="forComponent">The component this calibration value is measuring.</param>
        /// <returns>A CalibrationValue representing the value of this calibration at the time this method is called.</returns>
        public CalibrationValue AddValue(Component forComponent)
        {
            return new CalibrationValue()
            {
                ComponentId = forComponent.Id,
                CalibrationId = this.Id,
                DepartmentId = GlobalSettings.Instance.LoggedInDepartment?.Id ?? 0,
                Distance = forComponent.DistanceRun,
                FactoredDistance = forComponent.WeightedDistanceRun

            };
        }

        /// <summary>
        /// Retrieves the limits for this object for a specific component.
        /// </summary>
        /// <param name="forComponent">A component to locate limits for.</param>
        /// <returns>A PartCalibration object which defines the calibration limits for this calibration.</returns>
        public PartCalibration GetLimits(Component forComponent)
        {
            return PartCalibration.GetPartCalibration(this.Id, forComponent.PartId);
        }

        /// <summary>
        /// Retrieve a string representation of this object.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Export this object to an XML element.  NOTE: This adds a new element to the existing object you provide.
        /// </summary>
        /// <param name="parentElement"></param>
        /// <returns></returns>
        public XElement ToXml(XElement parentElement, Component forComponent)
        {

            XElement xCalibrationElement = new XElement("calibration");
            PartCalibration limits = this.GetLimits(forComponent);
            xCalibrationElement.SetAttributeValue("name", Name);
            xCalibrationElement.SetAttributeValue("units", DisplayUnits);
            // The type is written as its enum integer, so MEASUREMENT is "0" and COUNT is "1".
            // FromXml relies on this encoding.
            xCalibrationElement.SetAttributeValue("type", ((int)(CalibrationType)).ToString());
            // Only limits that are actually set are written. A missing attribute on import then
            // means that side has no limit.
            if (limits.MinimumSet)
                xCalibrationElement.SetAttributeValue("minimum", limits.Minimum);
            if (limits.MaximumSet)
                xCalibrationElement.SetAttributeValue("maximum", limits.Maximum);
            // The element is attached to the caller's parent and also returned, so the caller can
            // go on adding to it.
            parentElement.Add(xCalibrationElement);
            return xCalibrationElement;
        }

        /// <summary>
        /// Read the data from an XML element and set this object to the values you see.
        /// </summary>
        /// <param name="xCalibrationElement">The XML element that contains calibration records.</param>
        /// <param name="limits">An empty PartCalibration object that will be filled with the limits of the 
        /// element in the XML element.</param>
        public void FromXml(XElement xCalibrationElement, out PartCalibration limits)
        {
            Name = xCalibrationElement.Attribute("name") == null ? "" : xCalibrationElement.Attribute("name").Value;
            DisplayUnits = xCalibrationElement.Attribute("units") == null ? "" : xCalibrationElement.Attribute("units").Value;
            // Only "0" maps to MEASUREMENT. Any other type value maps to COUNT, and a missing type
            // attribute defaults to MEASUREMENT.
            CalibrationType = xCalibrationElement.Attribute("type") == null ? CALIBRATIONTYPE.MEASUREMENT : xCalibrationElement.Attribute("type").Value == "0" ? CALIBRATIONTYPE.MEASUREMENT : CALIBRATIONTYPE.COUNT;
            // The limits always come back as a new object, and Id is left as it was.
            limits = new PartCalibration();
            if (xCalibrationElement.Attribute("minimum") != null)
            {
                limits.MinimumSet = true;
                // float.Parse uses the current culture, while the export writes the value through
                // XAttribute in invariant format. A comma-decimal locale could therefore misread
                // or reject "1.5". Bad text throws FormatException.
                limits.Minimum = float.Parse(xCalibrationElement.Attribute("minimum").Value);
            }
            if (xCalibrationElement.Attribute("maximum") != null)
            {
                limits.MaximumSet = true;
                limits.Maximum = float.Parse(xCalibrationElement.Attribute("maximum").Value);
            }
        }
    }
}
