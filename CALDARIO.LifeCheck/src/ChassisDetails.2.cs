/*
 * Holds the descriptive record of a chassis: name, four free attributes, supply date, odometer
 * reading and two run durations. It also links to a team, driver, chassis type and default build
 * template. Records are built from database rows or XML and saved through LifeCheckDataAccess, and
 * each save then calls GlobalSettings.Instance.RefreshLocations. FindForChassis looks a chassis up
 * by name and creates and stores a record when none exists.
 */
using System;
using System.Data;
using CALDARIO.Common;
using System.Xml.Linq;

namespace CALDARIO.LifeCheck
{
    [Serializable]
    public class ChassisDetails
    {


        public int Id { get; set; }
        public DateTime SupplyDate { get; set; }
        public string Name { get; set; }
        public string Attribute1 { get; set; }
        public string Attribute2 { get; set; }
        public string Attribute3 { get; set; }
        public string Attribute4 { get; set; }
        public Int32 OdometerReading { get; set; }
        public int Duration1Run { get; set; }
        public int Duration2Run { get; set; }
        public int TeamId { get; set; }
        public int DriverId { get; set; }
        public int ChassisTypeId { get; set; }
        public int DefaultTemplateId { get; set; }
        public bool RestrictToTeamComponents { get; set; }

        /// <summary>
        /// Each read calls GetDetails again with no caching; an Id of 0 gives null. The driver and
        /// chassis type properties work the same way.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public Team GetTeam { get { return TeamId != 0 ? Team.GetDetails(TeamId) : null; } }
        [Newtonsoft.Json.JsonIgnore]
        public Driver GetDriver { get { return DriverId != 0 ? Driver.GetDetails(DriverId) : null; } }
        [Newtonsoft.Json.JsonIgnore]
        public ChassisType GetChassisType { get { return ChassisTypeId != 0 ? ChassisType.GetDetails(ChassisTypeId) : null; } }
        

        /// <summary>
        /// SupplyDate defaults to today at midnight; all link Ids are 0, meaning none.
        /// </summary>
        public ChassisDetails()
        {
            Id = 0;
            Name = "";
            Attribute1 = Attribute2 = Attribute3 = Attribute4 = string.Empty;
            SupplyDate = DateTime.Now.Date;
            OdometerReading = 0;
            Duration1Run = Duration2Run = 0;
            TeamId = 0;
            DriverId = 0;
            ChassisTypeId = 0;
            DefaultTemplateId = 0;
            RestrictToTeamComponents = false;
       }
        /// <summary>
        /// Id 0 leaves the defaults; any other Id loads the stored record and copies it in.
        /// </summary>
        public ChassisDetails(int id) 
            : this()
        {
            if (id != 0)
            {
                ChassisDetails details = new LifeCheckDataAccess().ChassisDetailsGetDetails(id);
                Clone(details);
            }
        }
        public ChassisDetails(ChassisDetails other)
            : this()
        {
            Clone(other);
        }
        /// <summary>
        /// Public, so an existing instance can be overwritten in place; every stored field, Id
        /// included, is copied.
        /// </summary>
        public void Clone(ChassisDetails other)
        {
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
            TeamId = other.TeamId;
            DriverId = other.DriverId;
            ChassisTypeId = other.ChassisTypeId;
            DefaultTemplateId = other.DefaultTemplateId;
            RestrictToTeamComponents = other.RestrictToTeamComponents;
        }


        /// <summary>
        /// Always inserts, even when Id is already set, and replaces Id with the new key before
        /// refreshing locations.
        /// </summary>
        public void Add()
        {
            Id = new LifeCheckDataAccess().ChassisDetailsAdd(this);
            GlobalSettings.Instance.RefreshLocations();

        }
        /// <summary>
        /// An unsaved record goes through Add, which does its own refresh, so the early return
        /// avoids a second one.
        /// </summary>
        public void Update()
        {
            if (Id == 0) { Add(); return; }
            new LifeCheckDataAccess().ChassisDetailsUpdate(this);
            GlobalSettings.Instance.RefreshLocations();
        }
        /// <summary>
        /// Lookup by name that never returns null: a missing chassis gets a new record holding only
        /// the name, saved at once, so this call can write to the database.
        /// </summary>
        public static ChassisDetails FindForChassis(string name)
        {
            ChassisDetails cd = new LifeCheckDataAccess().ChassisDetailsFind(name);
            if (cd == null)
            {
                cd = new ChassisDetails() { Name = name };
                cd.Add();
            }
            return cd;
        }
        /// <summary>
        /// Does nothing when no record has that name.
        /// </summary>
        public static void DeleteForChassis(string name)
        {
            LifeCheckDataAccess lifeCheckDB = new LifeCheckDataAccess();
            ChassisDetails cd = lifeCheckDB.ChassisDetailsFind(name);
            if (cd != null) { lifeCheckDB.ChassisDetailsDelete(cd); }
        }

        /// <summary>
        /// Writes onto the given element itself, not a child. Attribute1 to Attribute4 appear as
        /// make, model, serial and supplier, and the supply date as yyyyMMdd. Id, team, driver,
        /// chassis type and RestrictToTeamComponents are not exported.
        /// </summary>
        public void ExportToXml(System.Xml.Linq.XElement xParentElement, string guid) 
        {
            #region Add Chassis Details To Xml File
            xParentElement.SetAttributeValue("name", this.Name);
            xParentElement.SetAttributeValue("chassis_guid", guid);
            xParentElement.SetAttributeValue("make", this.Attribute1);
            xParentElement.SetAttributeValue("model", this.Attribute2);
            xParentElement.SetAttributeValue("serial", this.Attribute3);
            xParentElement.SetAttributeValue("supplier", this.Attribute4);
            xParentElement.SetAttributeValue("supplydate", this.SupplyDate.ToString("yyyyMMdd"));
            xParentElement.SetAttributeValue("odometer", OdometerReading);
            xParentElement.SetAttributeValue("duration1", Duration1Run);
            xParentElement.SetAttributeValue("duration2", Duration2Run);
            xParentElement.SetAttributeValue("templateid", DefaultTemplateId);
            #endregion
        }
        
        /// <summary>
        /// Reads the attributes ExportToXml writes. A missing attribute gives an empty string, 0
        /// or, for supplydate, the current date and time. A malformed number or date makes Parse
        /// throw. Fields not in the XML, Id included, keep their current values.
        /// </summary>
        public void FromXml(XElement xChassisElement)
        {
            Name = xChassisElement.Attribute("name") == null ? "" : xChassisElement.Attribute("name").Value;
            Attribute1 = xChassisElement.Attribute("make") == null ? "" : xChassisElement.Attribute("make").Value;
            Attribute2 = xChassisElement.Attribute("model") == null ? "" : xChassisElement.Attribute("model").Value;
            Attribute3 = xChassisElement.Attribute("serial") == null ? "" : xChassisElement.Attribute("serial").Value;
            Attribute4 = xChassisElement.Attribute("supplier") == null ? "" : xChassisElement.Attribute("supplier").Value;
            SupplyDate = xChassisElement.Attribute("supplydate") == null ? DateTime.Now : DateTime.ParseExact(xChassisElement.Attribute("supplydate").Value, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            OdometerReading = xChassisElement.Attribute("odometer") == null ? 0 : int.Parse(xChassisElement.Attribute("odometer").Value);
            Duration1Run = xChassisElement.Attribute("duration1") == null ? 0 : int.Parse(xChassisElement.Attribute("duration1").Value);
            Duration2Run = xChassisElement.Attribute("duration2") == null ? 0 : int.Parse(xChassisElement.Attribute("duration2").Value);
            DefaultTemplateId = xChassisElement.Attribute("templateid") == null ? 0 : int.Parse(xChassisElement.Attribute("templateid").Value);
        }

        /// <summary>
        /// Builds a record from a query row, mapping the make, model, serial and supplier columns
        /// to Attribute1 to Attribute4. The distance column is read as a float and converted with
        /// Convert.ToInt32, which rounds to the nearest integer with ties to even, e.g. 12.5 gives
        /// 12 and 13.5 gives 14.
        /// </summary>
        public static ChassisDetails FromData(DataRow row)
        {
            ChassisDetails chassisDetails = new ChassisDetails()
            {
                Id = Utility.GetDataColumnValueAsInt(row, "ichassisdetails_id", 0),
                Name = Utility.GetDataColumnValueAsString(row, "ichassisdetails_name"),
                Attribute1 = Utility.GetDataColumnValueAsString(row, "ichassisdetails_make"),
                Attribute2 = Utility.GetDataColumnValueAsString(row, "ichassisdetails_model"),
                Attribute3 = Utility.GetDataColumnValueAsString(row, "ichassisdetails_serial"),
                Attribute4 = Utility.GetDataColumnValueAsString(row, "ichassisdetails_supplier"),
                SupplyDate = Utility.GetDataColumnValueAsDate(row, "ichassisdetails_supply_date"),
                OdometerReading = Convert.ToInt32(Utility.GetDataColumnValueAsFloat(row, "ichassisdetails_distance", 0)),
                Duration1Run = Utility.GetDataColumnValueAsInt(row, "ichassisdetails_duration1", 0),
                Duration2Run = Utility.GetDataColumnValueAsInt(row, "ichassisdetails_duration2", 0),
                TeamId = Utility.GetDataColumnValueAsInt(row, "team_id", 0),
                DriverId = Utility.GetDataColumnValueAsInt(row, "idriver_id", 0),
                ChassisTypeId = Utility.GetDataColumnValueAsInt(row, "chassistype_id", 0),
                DefaultTemplateId = Utility.GetDataColumnValueAsInt(row, "ichassistemplate_id", 0),
                RestrictToTeamComponents = Utility.GetDataColumnValueAsBool(row, "ichassisdetails_teamcomponents", false)
            }; return chassisDetails;
        }
    }
}
