using System;
using System.Data;
using System.Linq;
using CALDARIO.Common;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Locations represent a hierachy of areas in a department. A Location can also be
    /// flagged as a chassis.
    /// </summary>
    public class Location
    {
        /// <summary>
        /// Bit flags combined into Options; each value must stay a distinct power of two.
        /// </summary>
        public enum locationoption
        {
            requirenote = 1,
            current = 2,
            nosession = 4,
            includeuiil = 8
        }

        public int Id { get; set; }							// Location ID Part of key
        public int DepartmentId { get; set; }				// Department ID - Part of key
        public int ParentId { get; set; }					// Parent Locations ID - None if top level

        private Location _parentLocation;
        [JsonIgnore()]
        public LocationList ChildLocations { get; set; }				// Child Locations (if any)
        public string Name { get; set; }					// Location Name
        public bool IsChassis { get; set; }					// Is this a chassis?
        /// <summary>
        /// Guid of linked Dallara Id
        /// </summary>
        public string Guid { get; set; }
        public bool IsLocked { get; set; }					// Locked 
        public int DetachedDepartmentId { get; set; }   	// Set if this is detached chassis
        public bool IsRetired { get; set; }					// Has this chassis been retired?

        private int _teamId;
        [JsonIgnore()]
        public int TeamId
        {
            // For a chassis the team comes from its chassis details, and the stored _teamId is
            // ignored; 0 means no team.
            get
            {
                if (!IsChassis)
                    return _teamId;
                else
                {
                    if (this.ChassisDetails != null)
                        return this.ChassisDetails.TeamId;
                    else
                        return 0;
                }
            }
            set { _teamId = value; }
        }

        [JsonIgnore()]
        public string TeamName
        {
            get
            {
                if (this.Team != null)
                    return this.Team.Name;
                else
                    return "";
            }
        }

        [JsonIgnore()]
        public string NameIncludingTeam
        {
            get
            {
                // This checks the stored _teamId, not TeamId, so for a chassis the suffix is shown
                // only when _teamId is also set.
                if (_teamId == 0 || this.Team == null)
                    return Name;
                else
                    return Name + " [" + TeamName + "]";
            }
        }

        [JsonIgnore()]
        public Department Department
        {
            get
            {
                // Looks in the department cache first and only queries directly on a miss; it can
                // still return null, for example for a shared location with DepartmentId 0.
                Department dept = GlobalSettings.Instance.Departments.Find(this.DepartmentId);
                if (dept == null)
                {
                    dept = Department.GetDepartment(this.DepartmentId);
                }
                return dept; ;
            }
        }
        //Chassis Details
        public int ChassisTemplateId { get; set; }

        [JsonIgnore()]
        public Location ParentLocation
        {
            get
            {
                // The parent is resolved once and cached; it is not refreshed if ParentId changes
                // later.
                if (ParentId != 0 && _parentLocation == null)
                {
                    _parentLocation = Location.FindById(ParentId);
                }
                return this._parentLocation;
            }

        }

        [JsonIgnore()]
        public Team Team
        {
            get
            {
                if (TeamId == 0)
                    return null;
                else
                    return Team.GetDetails(TeamId);
            }
        }

        private ChassisDetails _chassisDetails;
        [JsonIgnore()]
        public ChassisDetails ChassisDetails
        {
            get
            {
                // Looked up by chassis name and cached; after a rename the old details are kept,
                // and a failed lookup is retried on the next access.
                if (IsChassis && _chassisDetails == null)
                    _chassisDetails = ChassisDetails.FindForChassis(this.Name);
                return _chassisDetails;
            }
        }

        private BuildTemplate _chassisTemplate;

        [JsonIgnore()]
        public BuildTemplate ChassisTemplate
        {
            get
            {
                if (IsChassis && ChassisTemplateId != 0)
                {
                    if (_chassisTemplate == null)
                        _chassisTemplate = BuildTemplate.Get(ChassisTemplateId);
                    return _chassisTemplate;
                }
                return null;
            }
        }



        [JsonIgnore()]
        public string FullNameIncludingDepartment
        {
            get
            {
                if (IsChassis)
                    return Name;
                else
                {
                    // DepartmentId 0 marks a shared location, shown with the "[Shared]" prefix.
                    var department = DepartmentId != 0 ? this.Department.Name : "[Shared]";
                    return department + @" \ " + FullName;
                }
            }
        }

        //How location displays by itself
        [JsonIgnore()]
        public string FullNameExcludingDepartment
        {
            get
            {
                if (IsChassis)
                    return Name;
                else if (DepartmentId != 0)
                    return (IsChassis ? "[" + GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PrimaryContainerName, LifeCheckSettings.DEF_PRIMARYCONTAINERNAME) + @"] \ " : "") + FullName;

                return "[Shared]" + @" \ " + FullName;
            }
        }

        [JsonIgnore()]
        public string FullName
        {
            get
            {
                // Only the immediate parent's name is included, not the full path, and a parent
                // missing from the cache would throw here.
                if (ParentId != 0)
                    return GlobalSettings.Instance.Locations.FindById(ParentId, false).Name + @" \ " + Name;
                else
                    return Name;
            }
        }

        public int Options { get; set; }

        // Requires a note to be entered
        [JsonIgnore()]
        public bool RequiresNote
        {
            get { return (Options & (int)locationoption.requirenote) != 0; }
            set
            {
                if (value)
                    Options |= (int)locationoption.requirenote;
                else
                    Options &= ~(int)locationoption.requirenote;
            }
        }

        // Flag this location as the current location
        [JsonIgnore()]
        public bool IsCurrent
        {
            get { return (Options & (int)locationoption.current) != 0; }
            set
            {
                if (value)
                    Options |= (int)locationoption.current;
                else
                    Options &= ~(int)locationoption.current;
            }
        }

        [JsonIgnore()]
        public bool IncludeInUiil
        {
            get { return (Options & (int)locationoption.includeuiil) != 0; }
            set
            {
                if (value)
                    Options |= (int)locationoption.includeuiil;
                else
                    Options &= ~(int)locationoption.includeuiil;
            }
        }


        // if true, this location is for components only, not runsheets (for example; Rebuild, scrapped etc.)
        [JsonIgnore()]
        public bool NoSessions
        {
            get { return (Options & (int)locationoption.nosession) != 0; }
            set
            {
                if (value)
                    Options |= (int)locationoption.nosession;
                else
                    Options &= ~(int)locationoption.nosession;
            }
        }

        public int ServiceSheetInId { get; set; }
        public int ServiceSheetOutId { get; set; }
        public int ComponentStatusInId { get; set; }
        public int ComponentStatusOutId { get; set; }

        /// <summary>
        /// Constructor: Essentially used when we 'add' and item.. and set ID to 0 to create... or use existing ID to UPDATE
        /// </summary>
        public Location()
        {
            Id = 0;
            DepartmentId = 0;
            ParentId = 0;
            TeamId = 0;
            Name = "";
            IsChassis = false;
            IsLocked = false;
            DetachedDepartmentId = 0;
            IsRetired = false;
            ChassisTemplateId = 0;
            ChildLocations = new LocationList();
            // Zero IDs mean "not set"; Id 0 in particular makes Add insert a new row.
            ServiceSheetInId = ServiceSheetOutId = 0;
            ComponentStatusInId = ComponentStatusOutId = 0;
            Options = 0;
            Guid = string.Empty;
        }

        /// <summary>
        /// Constructor: Create new location based on knowing a department ID and name
        /// </summary>
        /// <param name="departmentId"></param>
        /// <param name="name"></param>
        public Location(int departmentId, string name)
            : this()
        {
            DepartmentId = departmentId;
            Name = name;
        }

        /// <summary>
        /// Constructor: Create new location based on knowing a department ID, name and if this will be a chassis
        /// </summary>
        /// <param name="departmentId"></param>
        /// <param name="name"></param>
        /// <param name="isChassis"></param>
        public Location(int departmentId, string name, bool isChassis)
            : this()
        {
            DepartmentId = departmentId;
            Name = name;
            IsChassis = isChassis;
        }

        /// <summary>
        /// Create a new instance of the location class based on data retrieved from the database
        /// </summary>
        /// <param name="dataRow">Location Data from Database</param>
        /// <returns>Completed instance of a location</returns>
        public static Location FromData(DataRow dataRow)
        {
            return new Location()
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "ilocation_id", 0),
                DepartmentId = Utility.GetDataColumnValueAsInt(dataRow, "idepartment_id", 0),
                ParentId = Utility.GetDataColumnValueAsInt(dataRow, "ilocation_parent_id", 0),
                TeamId = Utility.GetDataColumnValueAsInt(dataRow, "team_id", 0),
                Name = Utility.GetDataColumnValueAsString(dataRow, "ilocation_name"),
                IsChassis = Utility.GetDataColumnValueAsBool(dataRow, "ilocation_ischassis", false),
                IsLocked = Utility.GetDataColumnValueAsBool(dataRow, "ilocation_locked", false),
                DetachedDepartmentId = Utility.GetDataColumnValueAsInt(dataRow, "ilocation_detached_department_id", 0),
                IsRetired = Utility.GetDataColumnValueAsBool(dataRow, "ilocation_retired", false),
                ChassisTemplateId = Utility.GetDataColumnValueAsInt(dataRow, "ichassistemplate_id", 0),
                ServiceSheetInId = Utility.GetDataColumnValueAsInt(dataRow, "iservicesheet_in_id", 0),
                ServiceSheetOutId = Utility.GetDataColumnValueAsInt(dataRow, "iservicesheet_out_id", 0),
                ComponentStatusInId = Utility.GetDataColumnValueAsInt(dataRow, "icomponentstatus_in_id", 0),
                ComponentStatusOutId = Utility.GetDataColumnValueAsInt(dataRow, "icomponentstatus_out_id", 0),
                Options = Utility.GetDataColumnValueAsInt(dataRow, "ilocation_options", 0),
                Guid = dataRow.IsNull("ilocation_guid") ? "" : ((System.Guid)dataRow["ilocation_guid"]).ToString()
            };
        }

        /// <summary>
        /// Copy constructor: creates a deep copy of the parameter location
        /// V3.4B1 Modified to handle recursively
        /// </summary>
        /// <param name="other"></param>
        public Location(Location other)
        {
            Clone(other);
        }

        /// <summary>
        /// Copies every stored field and deep-copies the child list, leaving the lazy caches empty
        /// so they reload for the copy.
        /// </summary>
        protected void Clone(Location other)
        {
            Id = other.Id;
            DepartmentId = other.DepartmentId;
            ParentId = other.ParentId;
            // This sets the stored _teamId from the other's TeamId, which for a chassis is its
            // chassis-details team.
            TeamId = other.TeamId;
            Name = other.Name;
            IsChassis = other.IsChassis;
            IsLocked = other.IsLocked;
            DetachedDepartmentId = other.DetachedDepartmentId;
            IsRetired = other.IsRetired;
            ChassisTemplateId = other.ChassisTemplateId;
            ServiceSheetInId = other.ServiceSheetInId;
            ServiceSheetOutId = other.ServiceSheetOutId;
            ComponentStatusInId = other.ComponentStatusInId;
            ComponentStatusOutId = other.ComponentStatusOutId;
            Options = other.Options;
            Guid = other.Guid;
            if (other.ChildLocations != null)
            {
                this.ChildLocations = new LocationList();
                this.ChildLocations.Clone(other.ChildLocations);
            }
            else
                this.ChildLocations = null;
        }

        /// <summary>
        /// Adds a new location to the database
        /// </summary>
        public void Add()
        {
            // Add and Update hand off to each other by Id, so either one can be called on a new or
            // an existing location.
            if (this.Id != 0)
                Update();
            else
            {
                this.Id = new LifeCheckDataAccess().LocationAdd(this);
            }

            //update cache
            GlobalSettings.Instance.RefreshLocations();
        }

        /// <summary>
        /// Updates a location in the database based on the location id key
        /// </summary>
        public void Update()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();

            if (this.Id == 0)
                Add();
            else
            {
                dataAccess.LocationUpdate(this);
            }

            //update cache
            GlobalSettings.Instance.RefreshLocations();
        }

        /// <summary>
        /// Deletes the location with the requested ID
        /// </summary>
        public void Delete()
        {
            new LifeCheckDataAccess().LocationDelete(this);

            //update cache
            GlobalSettings.Instance.RefreshLocations();
        }


        /// <summary>
        /// Locks/Unlocks the specified Chassis
        /// </summary>
        /// <param name="set">true to lock, else unlock</param>
        public void Lock(bool set)
        {
            // Hits the database only when the state actually changes.
            if (IsLocked != set)
            {
                IsLocked = set;
                new LifeCheckDataAccess().LocationLock(this, set);

                //update cache
                GlobalSettings.Instance.RefreshLocations();
            }
        }

        /// <summary>
        /// Detach a chassis by assigning its detatched department to the departmental location
        /// </summary>
        /// <param name="toDepartment">Department to detach to</param>
        public void Detach(Department toDepartment)
        {
            // The detached department ID is written to the chassis; Reattach writes 0.
            DetachedDepartmentId = toDepartment.Id;
            new LifeCheckDataAccess().ChassisDetach(this, DetachedDepartmentId);
            //update cache
            GlobalSettings.Instance.RefreshLocations();
        }

        /// <summary>
        /// Reattach 
        /// </summary>
        public void Reattach()
        {
            // The in-memory DetachedDepartmentId is not cleared here; the cache refresh reloads it
            // from the database.
            new LifeCheckDataAccess().ChassisDetach(this, 0);
            //update cache
            GlobalSettings.Instance.RefreshLocations();
        }

        public void Retire(bool set)
        {
            this.IsRetired = set;
            new LifeCheckDataAccess().ChassisRetire(this, set);

            //update cache
            GlobalSettings.Instance.RefreshLocations();
        }

        public int ComponentCount()
        {
            return new LifeCheckDataAccess().LocationComponentCount(this);
        }

        public ChassisHistory GetLastSessionHistory()
        {
            // Only the first row is used; null means the chassis has no recorded session.
            ChassisHistoryList list = new LifeCheckDataAccess().GetLastSessionRun(this);
            if (list.Count != 0)
                return list[0];
            else
                return null;
        }

        /// <summary>
        /// Applied recursively to the whole subtree so no child is left in a department under a
        /// shared parent.
        /// </summary>
        public void MakeShared()
        {
            new LifeCheckDataAccess().LocationMakeShared(this);
            foreach (Location child in ChildLocations)
                child.MakeShared();

            GlobalSettings.Instance.RefreshLocations();
        }

        public void SetTeam(Team team)
        {
            // A null team clears the assignment by storing 0.
            this.TeamId = team == null ? 0 : team.Id;
            new LifeCheckDataAccess().LocationSetTeam(this);
            GlobalSettings.Instance.RefreshLocations();
        }
        /// <summary>
        /// Find Chasis
        /// </summary>
        /// <param name="name">Name of chassis</param>
        /// <returns>The chassis, or null if not found</returns>
        public static Location FindChassis(string name)
        {
            return GlobalSettings.Instance.Locations.FirstOrDefault(location => location.Name == name && location.IsChassis);
        }

        /// <summary>
        /// Finds a location from our list of locations - because its a cache system we'll
        /// need to refesh if we start adding locations from other sources..
        /// </summary>
        /// <param name="locationid">location id to find</param>
        /// <returns>Location object or null for not found</returns>
        public static Location FindById(int locationid)
        {
            return GlobalSettings.Instance.Locations.FirstOrDefault(l => l.Id == locationid);
        }

        /// <summary>
        /// Find a location from the cache of locations based on department name and location name
        /// </summary>
        /// <param name="dName">department name</param>
        /// <param name="lName">location name</param>
        /// <returns></returns>
        public static Location FindByName(string dName, string lName)
        {
            // Shared locations, with DepartmentId 0, are never matched by name.
            return GlobalSettings.Instance.Locations.FirstOrDefault(l => ((l.DepartmentId != 0 && l.Department.Name == dName) && (l.Name == lName)));
        }

        public override string ToString()
        {
            // The suffix is display-only; compare on Name, not ToString.
            return Name + (IsRetired ? " (RETIRED)" : "");
        }

        public static Location GetDetails(int locationId)
        {
            return new LifeCheckDataAccess().LocationGetDetails(locationId);
        }

    }
}
