/*
 * Models a calibration, a named quantity with display units that is either measured or counted,
 * and moves it between database rows, the data provider and XML. Add and Update both save: each
 * hands off to the other depending on whether Id is still 0, so either can be called on a new or
 * an existing object. AddValue starts a new reading for a component from the previous reading.
 * ToXml and FromXml carry the per-part minimum and maximum limits alongside the calibration.
 * CalibrationList adds lookups and bulk loading from a table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    [Serializable]
    public partial class Calibration
    {
        public enum CALIBRATIONTYPE
        {
            MEASUREMENT=0,
            COUNT,
            /// <summary>
            /// Stress_Limited has the same value 0 as MEASUREMENT, so a stored 0 equals both names
            /// and every MEASUREMENT branch also covers it.
            /// </summary>
            Stress_Limited = MEASUREMENT
        }
        
        public int Id { get; set; }
        public string Name { get; set; }
        public string DisplayUnits { get; set; }
        public CALIBRATIONTYPE CalibrationType { get; set; }

        [JsonIgnore]
        public string CalibrationTypeString => this.CalibrationType == CALIBRATIONTYPE.MEASUREMENT ? "Measurement" : "Cumulative Count";

        public Calibration()
        {
            Id = 0;
            Name = "<New Calibration>";
            DisplayUnits = "";
            CalibrationType = CALIBRATIONTYPE.MEASUREMENT;
        }

        /// <summary>
        /// Starts from the parameterless defaults. If reading a column throws, a message box is
        /// shown and the object keeps whatever was set before the failure, so the caller still
        /// receives an object. The type column is cast without a range check.
        /// </summary>
        public Calibration(DataRow dataRow) : this()
        {
            try
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "icalibration_id", 0);
                Name = Utility.GetDataColumnValueAsString(dataRow, "icalibration_name");
                DisplayUnits = Utility.GetDataColumnValueAsString(dataRow, "icalibration_units");
                CalibrationType =
                    (CALIBRATIONTYPE)Utility.GetDataColumnValueAsInt(dataRow, "icalibration_type", 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception occurred creating a Calibration Object, please check database schema.  The message was " + ex.Message);
            }
        }
        
        public Calibration(int id) : this()
        {
            // Id 0 keeps the defaults and skips the database. Otherwise fields are copied from the
            // provider's record, while Id comes from the argument.
            if (id == 0) return;

            Calibration calibration =new LifeCheckDataProvider().CalibrationGetDetails(id);
            
            Id = id;
            Name = calibration.Name;
            DisplayUnits = calibration.DisplayUnits;
            CalibrationType = calibration.CalibrationType;
        }

        public Calibration(Calibration other) : this()
        {
            Id = other.Id;
            Name = other.Name;
            DisplayUnits = other.DisplayUnits;
            CalibrationType = other.CalibrationType;
        }

        /// <summary>
        /// Add and Update test Id in opposite ways, so the handoff happens at most once. A new
        /// object (Id 0) is inserted and takes the Id the provider returns; an existing one is
        /// updated.
        /// </summary>
        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }
            Id = new LifeCheckDataProvider().CalibrationAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }
            new LifeCheckDataProvider().CalibrationUpdate(this);
        }

        public void Delete()
        {
            new LifeCheckDataProvider().CalibrationDelete(this);
        }

        public void RemoveFromPart(int partId)
        {
            new LifeCheckDataProvider().CalibrationDeleteForPart(this, partId);
        }

        /// <summary>
        /// Builds an unsaved reading stamped with the component's current distance and weighted
        /// distance and with the logged-in department, or 0 when there is none. A previous reading
        /// seeds the new one: a measurement copies Value and a count copies TotalValue, so a
        /// running count continues from its last total. With no previous reading, neither is set
        /// here.
        /// </summary>
        public CalibrationValue AddValue(Component forComponent, CalibrationValue lastCalibration)
        {
            var result = new CalibrationValue()
            {
                ComponentId = forComponent.Id,
                CalibrationId = Id,
                DepartmentId = (GlobalSettings.Instance.LoggedInDepartment==null)?0:GlobalSettings.Instance.LoggedInDepartment.Id,
                Distance = forComponent.DistanceRun,
                FactoredDistance = forComponent.WeightedDistanceRun
            };

            if (lastCalibration != null)
            {
                if (this.CalibrationType == CALIBRATIONTYPE.MEASUREMENT)
                {
                    result.Value = lastCalibration.Value;
                }
                else if (this.CalibrationType == CALIBRATIONTYPE.COUNT)
                {
                    result.TotalValue = lastCalibration.TotalValue;
                }
            }
            return result;
        }

        public PartCalibration GetLimits(Component forComponent)
        {
            return PartCalibration.GetPartCalibration(Id, forComponent.PartId);
        }

        public override string ToString()
        {
            return Name;
        }

        #region XML Serialisation

        /// <summary>
        /// Minimum and maximum are written only when set, so FromXml can tell an unset limit from a
        /// zero limit. XAttribute formats the float limits through XmlConvert, which matches the
        /// XmlConvert.ToSingle parsing in FromXml. The new element is both appended to
        /// parentElement and returned.
        /// </summary>
        public XElement ToXml(XElement parentElement, Component forComponent)
        {
            XElement xCalibrationElement = new XElement("calibration");
            // Attributes relevant to the calibration
            PartCalibration limits = GetLimits(forComponent);
            xCalibrationElement.SetAttributeValue("name", Name);
            xCalibrationElement.SetAttributeValue("units", DisplayUnits);
            xCalibrationElement.SetAttributeValue("type", ((int)CalibrationType).ToString());

            if (limits.MinimumSet)
            {
                xCalibrationElement.SetAttributeValue("minimum", limits.Minimum);
            }
            if (limits.MaximumSet)
            {
                xCalibrationElement.SetAttributeValue("maximum", limits.Maximum);
            }
            parentElement.Add(xCalibrationElement);
            return xCalibrationElement;
        }

        public void FromXml(XElement xCalibrationElement ,out PartCalibration limits)
        {
            // A missing name or units becomes an empty string.
            Name = (xCalibrationElement.Attribute("name") == null)?"":xCalibrationElement.Attribute("name").Value;
            DisplayUnits = (xCalibrationElement.Attribute("units") == null) ? "" : xCalibrationElement.Attribute("units").Value;
            // Type "0" or a missing type gives MEASUREMENT, and any other text gives COUNT. ToXml
            // writes "0" or "1", so the round trip is preserved. Id is not read and keeps its
            // current value.
            CalibrationType = (xCalibrationElement.Attribute("type") == null) ? CALIBRATIONTYPE.MEASUREMENT : (xCalibrationElement.Attribute("type").Value == "0")?CALIBRATIONTYPE.MEASUREMENT:CALIBRATIONTYPE.COUNT;

            // limits is always a fresh object whose Set flags record which bounds were present. A
            // bound that is not valid XML float text makes XmlConvert.ToSingle throw.
            limits = new PartCalibration();
            if (xCalibrationElement.Attribute("minimum") != null)
            {
                limits.MinimumSet = true;
                limits.Minimum = XmlConvert.ToSingle(xCalibrationElement.Attribute("minimum").Value);
            }
            if (xCalibrationElement.Attribute("maximum") != null)
            {
                limits.MaximumSet = true;
                limits.Maximum = XmlConvert.ToSingle(xCalibrationElement.Attribute("maximum").Value);
            }
        }

        #endregion
    }


    public class CalibrationList : List<Calibration>
    {
        public Calibration Find(int thisId)
        {
            // Returns the first match or null; the name overload matches exactly and is
            // case-sensitive.
            return this.FirstOrDefault(thisCalibration => thisCalibration.Id == thisId);
        }

        public Calibration Find(string name)
        {
            return this.FirstOrDefault(thisCalibration => thisCalibration.Name == name);
        }

        public static CalibrationList GetPartCalibrations(int partId = 0)
        {
            return new LifeCheckDataProvider().EnumerateCalibrations(partId);
        }

        public static CalibrationList FromTable(DataTable table)
        {
            var list = new CalibrationList();
            // Each row goes through the DataRow constructor, so a row that fails to read still
            // adds a calibration holding defaults once its message box is dismissed.
            list.AddRange(table.Rows.Cast<DataRow>().Select(datarow => new Calibration(datarow)).ToList());
            return list;
        }
    }
}
