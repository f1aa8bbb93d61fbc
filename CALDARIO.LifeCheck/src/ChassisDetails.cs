using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Xml.Linq;
using Newtonsoft.Json;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// A chassis record. The Get properties are excluded from JSON and look up their object again
    /// on every read; nothing is cached.
    /// </summary>
    [Serializable]
    public class ChassisDetails
    {
        /// <summary>The id for this chassis</summary>
        public int Id { get; set; }

        /// <summary>The date the chassis was supplied</summary>
        public DateTime SupplyDate { get; set; }

        /// <summary>The name of the chassis</summary>
        public string Name { get; set; }

        /// <summary>Attribute 1 (made up user defined thing)</summary>
        public string Attribute1 { get; set; }

        /// <summary>Attribute 2 (made up user defined thing)</summary>
        public string Attribute2 { get; set; }

        /// <summary>Attribute 3 (made up user defined thing)</summary>
        public string Attribute3 { get; set; }

        /// <summary>Attribute 4 (made up user defined thing)</summary>
        public string Attribute4 { get; set; }

        /// <summary>The odometer reading for the chassis</summary>
        public int OdometerReading { get; set; }

        /// <summary>The recorded duration 1 for the chassis</summary>
        public int Duration1Run { get; set; }

        /// <summary>The recorded duration 2 for the chassis</summary>
        public int Duration2Run { get; set; }

        /// <summary>The id of the current race formula</summary>
        public int RaceFormulaId { get; set; }

        /// <summary>The id of the team this chassis belongs to</summary>
        public int TeamId { get; set; }

        /// <summary>The id of the driver this chassis belongs to</summary>
        public int DriverId { get; set; }

        /// <summary>Chassis Type of this chassis</summary>
        public int ChassisTypeId { get; set; }

        /// <summary>The id of the template used to add this chassis</summary>
        public int DefaultTemplateId { get; set; }

        /// <summary>When true, parts will be restricted based on team settings</summary>
        public bool RestrictToTeamComponents { get; set; }

        /// <summary>Gets the race formula.</summary>
        [JsonIgnore]
        public RaceFormula GetRaceFormula
        {
            get
            {
                // An id of 0 means none is set, and null is returned without a lookup.
                if (RaceFormulaId != 0)
                {
                    return RaceFormula.GetDetails(RaceFormulaId);
                }

                return null;
            }
        }

        /// <summary>Gets this chassis's team</summary>
        [JsonIgnore]
        public Team GetTeam
        {
            get
            {
                if (TeamId != 0)
                {
                    return Team.GetDetails(TeamId);
                }

                return null;
            }
        }

        /// <summary>Gets this chassis's driver</summary>
        [JsonIgnore]
        public Driver GetDriver
        {
            get
            {
                if (DriverId != 0)
                {
                    return Driver.GetDetails(DriverId);
                }

                return null;
            }
        }

        /// <summary>Gets the chassis type of this chassis</summary>
        [JsonIgnore]
        public ChassisType GetChassisType
        {
            get
            {
                if (ChassisTypeId != 0)
                {
                    return ChassisType.GetDetails(ChassisTypeId);
                }

                return null;
            }
        }

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public ChassisDetails()
        {
            Id = 0;
            Name = "";
            Attribute1 = Attribute2 = Attribute3 = Attribute4 = string.Empty;
            // Today at midnight. FromXml's fallback for a missing supplydate keeps the current
            // time instead.
            SupplyDate = System.DateTime.Now.Date;
            OdometerReading = 0;
            Duration1Run = Duration2Run = 0;
            RaceFormulaId = 0;
            TeamId = 0;
            DriverId = 0;
            ChassisTypeId = 0;
            DefaultTemplateId = 0;
            RestrictToTeamComponents = false;
        }

        /// <summary>
        /// Constructor that reads all the data for a chassis.
        /// </summary>
        /// <param name="id">The id of the chassis</param>
        public ChassisDetails(int id) : this()
        {
            // check for valid id
            if (id == 0)
            {
                return;
            }

            // The provider's result is copied field by field, Id included.
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            ChassisDetails theDetails = ldp.ChassisDetailsGetDetails(id);
            Clone(theDetails);
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="other">The source instance to copy from</param>
        public ChassisDetails(ChassisDetails other) : this()
        {
            Clone(other);
        }

        /// <summary>
        /// Clone all the properties of other into this instance.
        /// </summary>
        /// <param name="other">The source instance to clone from</param>
        public void Clone(ChassisDetails other)
        {
            // Copies every stored field including Id, so a copy refers to the same database row
            // and Update on it writes to that row.
            Id = other.Id;
            Name = other.Name;
            Attribute1 = other.Attribute1;
            Attribute2 = other.Attribute2;
            Attribute3 = other.Attribute3;
            Attribute4 = other.Attribute4;
            SupplyDate = other.SupplyDate;
            OdometerReading = other.OdometerReading;
            Duration1Run = other.Duration1Run;
            Duration2Run = other.Duration2Run;
            RaceFormulaId = other.RaceFormulaId;
            TeamId = other.TeamId;
            DriverId = other.DriverId;
            ChassisTypeId = other.ChassisTypeId;
            DefaultTemplateId = other.DefaultTemplateId;
            RestrictToTeamComponents = other.RestrictToTeamComponents;
        }

        /// <summary>
        /// Adds this chassis to the database.
        /// </summary>
        public void Add()
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            // The new Id comes from the provider, so a later Update changes this row instead of
            // adding another.
            Id = ldp.ChassisDetailsAdd(this);
            GlobalSettings.Instance.RefreshLocations();
        }

        /// <summary>
        /// Update this chassis to the database
        /// </summary>
        public void Update()
        {
            // An unsaved chassis (Id 0) is added instead, so Update also serves as save.
            if (Id == 0)
            {
                Add();
                return;
            }

            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            ldp.ChassisDetailsUpdate(this);
            GlobalSettings.Instance.RefreshLocations();
        }

        /// <summary>
        /// Finds a chassis by name, adding it if not found.
        /// </summary>
        /// <param name="name">The name of the chassis to find</param>
        /// <returns>The chassisDetails object for the chassis name</returns>
        public static ChassisDetails FindForChassis(string name)
        {
            // Finding has a side effect: an unknown name creates and stores a chassis with that
            // name and default values.
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            ChassisDetails theDetails = ldp.ChassisDetailsFind(name);

            if (theDetails == null)
            {
                theDetails = new ChassisDetails {Name = name};
                theDetails.Add();
            }

            return theDetails;
        }

        public static void DeleteForChassis(string name)
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();

            ChassisDetails theDetails = ldp.ChassisDetailsFind(name);

            // An unknown name does nothing.
            if (theDetails != null)
            {
                ldp.ChassisDetailsDelete(theDetails);
            }
        }

        public void ExportToXml(XElement xParentElement, string guid)
        {
            // Attribute1 to Attribute4 go out as make, model, serial and supplier, and FromXml
            // reads the same names, so both must change together. Id, RaceFormulaId, TeamId,
            // DriverId, ChassisTypeId and RestrictToTeamComponents are not written. chassis_guid
            // is written but not read back.
            xParentElement.SetAttributeValue("name", Name);
            xParentElement.SetAttributeValue("chassis_guid", guid);
            xParentElement.SetAttributeValue("make", Attribute1);
            xParentElement.SetAttributeValue("model", Attribute2);
            xParentElement.SetAttributeValue("serial", Attribute3);
            xParentElement.SetAttributeValue("supplier", Attribute4);
            // Day only, as eight digits, matching the ParseExact format in FromXml.
            xParentElement.SetAttributeValue("supplydate", SupplyDate.ToString("yyyyMMdd"));
            xParentElement.SetAttributeValue("odometer", OdometerReading);
            xParentElement.SetAttributeValue("duration1", Duration1Run);
            xParentElement.SetAttributeValue("duration2", Duration2Run);
            xParentElement.SetAttributeValue("templateid", DefaultTemplateId);
        }

        public void FromXml(XElement xChassisElement)
        {
            // Only the exported fields are set; Id and the linked ids keep their current values.
            // Missing attributes take defaults. A present but non-numeric odometer, duration or
            // templateid makes int.Parse throw, and a bad supplydate throws from ParseExact.
            // Fields set before the failure keep their new values.
            Name = xChassisElement.Attribute("name") == null ? "" : xChassisElement.Attribute("name").Value;
            Attribute1 = xChassisElement.Attribute("make") == null ? "" : xChassisElement.Attribute("make").Value;
            Attribute2 = xChassisElement.Attribute("model") == null ? "" : xChassisElement.Attribute("model").Value;
            Attribute3 = xChassisElement.Attribute("serial") == null ? "" : xChassisElement.Attribute("serial").Value;
            Attribute4 = xChassisElement.Attribute("supplier") == null ? "" : xChassisElement.Attribute("supplier").Value;
            SupplyDate = xChassisElement.Attribute("supplydate") == null ? System.DateTime.Now : System.DateTime.ParseExact(xChassisElement.Attribute("supplydate").Value, "yyyyMMdd", CultureInfo.InvariantCulture);
            OdometerReading = xChassisElement.Attribute("odometer") == null ? 0 : int.Parse(xChassisElement.Attribute("odometer").Value);
            Duration1Run = xChassisElement.Attribute("duration1") == null ? 0 : int.Parse(xChassisElement.Attribute("duration1").Value);
            Duration2Run = xChassisElement.Attribute("duration2") == null ? 0 : int.Parse(xChassisElement.Attribute("duration2").Value);
            DefaultTemplateId = xChassisElement.Attribute("templateid") == null ? 0 : int.Parse(xChassisElement.Attribute("templateid").Value);
        }
        public static ChassisDetails FromData(DataRow row, ChassisDetailsColumnIndexes ord = null)
        {
            // A null row gives null. Without ord, column positions are looked up from the row's
            // table on every call, so pass one ord when reading many rows.
            if (row == null) return null;
            if (ord == null) ord = ChassisDetailsColumnIndexes.FromTable(row.Table);

            // The odometer is read as a float and rounded to the nearest int, with halves going to
            // the even value: 12.5 gives 12 and 13.5 gives 14.
            return new ChassisDetails
            {
                Id = Utility.GetDataColumnValueAsIntFast(row, ord.Id, 0),
                Name = Utility.GetDataColumnValueAsStringFast(row, ord.Name, ""),
                Attribute1 = Utility.GetDataColumnValueAsStringFast(row, ord.Attribute1, ""),
                Attribute2 = Utility.GetDataColumnValueAsStringFast(row, ord.Attribute2, ""),
                Attribute3 = Utility.GetDataColumnValueAsStringFast(row, ord.Attribute3, ""),
                Attribute4 = Utility.GetDataColumnValueAsStringFast(row, ord.Attribute4, ""),
                SupplyDate = Utility.GetDataColumnValueAsDateFast(row, ord.SupplyDate),
                OdometerReading = Convert.ToInt32(Utility.GetDataColumnValueAsFloatFast(row, ord.OdometerReading, 0)),
                Duration1Run = Utility.GetDataColumnValueAsIntFast(row, ord.Duration1Run, 0),
                Duration2Run = Utility.GetDataColumnValueAsIntFast(row, ord.Duration2Run, 0),
                RaceFormulaId = Utility.GetDataColumnValueAsIntFast(row, ord.RaceFormulaId, 0),
                TeamId = Utility.GetDataColumnValueAsIntFast(row, ord.TeamId, 0),
                DriverId = Utility.GetDataColumnValueAsIntFast(row, ord.DriverId, 0),
                ChassisTypeId = Utility.GetDataColumnValueAsIntFast(row, ord.ChassisTypeId, 0),
                DefaultTemplateId = Utility.GetDataColumnValueAsIntFast(row, ord.DefaultTemplateId, 0),
                RestrictToTeamComponents = Utility.GetDataColumnValueAsBoolFast(row, ord.RestrictToTeamComponents, false)
            };
        }
        public static List<ChassisDetails> GetAll()
        {
            var provider = new LifeCheckDataProvider();
            return provider.ChassisDetailsGetAll();
        }
    }

    public class ChassisDetailsList : List<ChassisDetails>
    {
        public ChassisDetails FindById(int id)
        {
            // List.Find gives null when no chassis has the id.
            return Find(chassisDetails => chassisDetails.Id == id);
        }

        public ChassisDetails FindByName(string name)
        {
            // Names match ignoring case under the invariant culture.
            return Find(chassisDetails => chassisDetails.Name.Equals(name, System.StringComparison.InvariantCultureIgnoreCase));
        }
    }
}
