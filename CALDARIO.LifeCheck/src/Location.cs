/*
 * Holds one location record, which is either a place within a department or a chassis, along with
 * the operations that persist it. FromData and the constructors fill the stored columns. The
 * JsonIgnore members derive names, team, department, parent and chassis details on demand, mostly
 * by looking them up in the GlobalSettings caches. The Options integer packs four flags, which the
 * boolean properties read and write bit by bit. Each write method calls a new
 * LifeCheckDataProvider and then GlobalSettings.Instance.RefreshLocations, so the shared location
 * cache is reloaded after every change.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck {
  public class Location {
    
    [JsonIgnore]
    public LocationList ChildLocations { get; set; }
   
    public int Id {get;set;}
    public int DepartmentId {get;set;}
    public int ParentId  {get;set;}
    /// <summary>
    /// Backing value for TeamId; NameIncludingTeam reads it directly, so for a chassis it can
    /// differ from what the TeamId getter returns.
    /// </summary>
    private int _teamId;
    public string Name {get;set;}
    public bool IsChassis {get;set;}
    public string Guid { get; set; }
    public bool IsLocked { get;set;}
    public int DetachedDepartmentId {get;set;}
    public bool IsRetired { get; set; }
    public int ServiceSheetInId {get; set; }
    public int ServiceSheetOutId { get; set; }
    public int ComponentStatusInId { get; set; }
    public int ComponentStatusOutId { get; set; }
    public int AlertDistributionListId { get; set; }
    public int AlertUserId { get; set; }
    public int AlertEmailTemplateId { get; set; }

    /// <summary>
    /// True when either an alert distribution list or an alert user is set, where 0 means none.
    /// </summary>
    public bool RequiresAlert => this.AlertDistributionListId != 0 || this.AlertUserId != 0;

    [JsonIgnore]
    public int TeamId {
      get {
        // For a chassis the team comes from its ChassisDetails, or 0 when there are none, and the
        // stored _teamId is ignored; other locations return the stored value. The setter always
        // writes _teamId, so setting TeamId on a chassis does not change what this getter returns.
        return this.IsChassis == true ? this.ChassisDetails != null ? this.ChassisDetails.TeamId : 0 : this._teamId;
      }
      set {
        this._teamId = value;
      }
    }

    [JsonIgnore]
    public string TeamName {
      get {
        // Gives an empty string when TeamId is 0 or the team lookup returns null.
        return this.Team != null ? this.Team.Name : "";
      }
    }

    [JsonIgnore]
    public string NameIncludingTeam {
      get {
        // Example: Name "Bay 2" with team "Engines" gives "Bay 2 [Engines]"; with _teamId 0 only
        // the name is returned.
        return _teamId != 0 && this.Team != null ? this.Name + " [" + this.TeamName + "]" : this.Name;
      }
    }

    [JsonIgnore]
    public string NameIncludingDriver
    {
      get
      {
        // The driver name is appended in square brackets only when chassis details exist and name
        // a driver; if GetDriver is null the brackets stay empty, e.g. "Car 7 []".
        return this.ChassisDetails != null && this.ChassisDetails.DriverId != 0 ? this.Name + " [" + this.ChassisDetails.GetDriver?.Name + "]" : this.Name;
      }
    }

    /// <summary>
    /// Flag values matching the bits that RequiresNote, IncludeAllocations, SparesOnly and
    /// IncludeInUiil test in Options.
    /// </summary>
    public enum locationoption {requirenote = 0x1, allocations = 0x2, spares = 0x4, includeuiil = 0x8}

    [JsonIgnore]
    public Department Department {
      get {
        // Tries the cached department list first and falls back to Department.GetDepartment only
        // when the cache has no entry; the result is not stored, so each access repeats the
        // lookup.
        Department department = GlobalSettings.Instance.Departments.Find(this.DepartmentId);
        if (department == null) {
          department = CALDARIO.LifeCheck.Department.GetDepartment(this.DepartmentId);
        }
        return department;
      }
    }

    private Location _parentLocation;
    
    [JsonIgnore]
    public Location ParentLocation => this.ParentId != 0 && this._parentLocation == null ? this._parentLocation = Location.FindById(this.ParentId) : this._parentLocation;

    [JsonIgnore]
    public Team Team => this.TeamId != 0 ? CALDARIO.LifeCheck.Team.GetDetails(this.TeamId) : null;

    private ChassisDetails _chassisDetails;
    
    [JsonIgnore]
    public ChassisDetails ChassisDetails
    {
      get
      {
        // Chassis details are looked up by chassis Name the first time they are needed, unless
        // FromData or the setter already supplied them; non-chassis locations return whatever was
        // set.
        if (this.IsChassis && this._chassisDetails == null)
          this._chassisDetails = ChassisDetails.FindForChassis(this.Name);
        return this._chassisDetails;
      }
      set
      {
        this._chassisDetails = value;
      }
    }

    [JsonIgnore]
    public string FullNameIncludingDepartment => !this.IsChassis ? (this.DepartmentId != 0 ? this.Department.Name : "[Shared]") + " \\ " + this.FullName : this.Name;

    [JsonIgnore]
    public string FullNameExcludingDepartment => !this.IsChassis ? (this.DepartmentId != 0 ? this.FullName : "[Shared] \\ " + this.FullName) : this.Name;

    [JsonIgnore]
    public string FullName => this.ParentId != 0 ? GlobalSettings.Instance.Locations.FindById(this.ParentId).Name + " \\ " + this.Name : this.Name;

    /// <summary>
    /// Bit set: 1 is RequiresNote, 2 is IncludeAllocations, 4 is SparesOnly and 8 is IncludeInUiil,
    /// matching the locationoption enum.
    /// </summary>
    public int Options { get; set; }

    [JsonIgnore]
    public bool RequiresNote
    {
      get
      {
        // The setters OR a bit in, or AND with its complement to clear it. For example, Options 11
        // (1+2+8) with RequiresNote set false becomes 11 & -2 = 10, leaving the other bits
        // untouched.
        return (this.Options & 1) != 0;
      }
      set
      {
        if (value)
          this.Options |= 1;
        else
          this.Options &= -2;
      }
    }

    [JsonIgnore]
    public bool IncludeAllocations
    {
      get
      {
        return (this.Options & 2) != 0;
      }
      set
      {
        if (value)
          this.Options |= 2;
        else
          this.Options &= -3;
      }
    }

    [JsonIgnore]
    public bool IncludeInUiil
    {
      get
      {
        return (this.Options & 8) != 0;
      }
      set
      {
        if (value)
          this.Options |= 8;
        else
          this.Options &= -9;
      }
    }

    [JsonIgnore]
    public bool SparesOnly
    {
      get
      {
        return (this.Options & 4) != 0;
      }
      set
      {
        if (value)
          this.Options |= 4;
        else
          this.Options &= -5;
      }
    }

    // The same option bits under the names the desktop program reads: a chassis in the
    // allocations is a current one, and a spares-only location runs no sessions.
    [JsonIgnore]
    public bool IsCurrent
    {
      get { return this.IncludeAllocations; }
      set { this.IncludeAllocations = value; }
    }

    [JsonIgnore]
    public bool NoSessions
    {
      get { return this.SparesOnly; }
      set { this.SparesOnly = value; }
    }

    [JsonIgnore]
    public int ChassisTemplateId => this.ChassisDetails != null ? this.ChassisDetails.DefaultTemplateId : 0;

    public Location()
    {
      // Every stored field starts at 0, false or empty, and ChildLocations at an empty list. The
      // exception is AlertEmailTemplateId, which defaults to 6, the same fallback FromData uses.
      this.Id = 0;
      this.DepartmentId = 0;
      this.ParentId = 0;
      this.TeamId = 0;
      this.Name = "";
      this.IsChassis = false;
      this.IsLocked = false;
      this.DetachedDepartmentId = 0;
      this.IsRetired = false;
      this.ChildLocations = new CALDARIO.LifeCheck.LocationList();
      this.ServiceSheetInId = this.ServiceSheetOutId = 0;
      this.ComponentStatusInId = this.ComponentStatusOutId = 0;
      this.Options = 0;
      this.Guid = string.Empty;
      this.AlertDistributionListId = this.AlertUserId = 0;
      this.AlertEmailTemplateId = 6;
    }

    public Location(int departmentId, string name)
      : this()
    {
      this.DepartmentId = departmentId;
      this.Name = name;
    }

    public Location(int departmentId, string name, bool isChassis)
      : this()
    {
      this.DepartmentId = departmentId;
      this.Name = name;
      this.IsChassis = isChassis;
    }

    /// <summary>
    /// Maps a row to a Location using column ordinals. A caller reading many rows can pass ord and
    /// cdord so the ordinals are resolved once instead of per row. A null row gives null, and each
    /// value falls back to the default passed to the Utility reader.
    /// </summary>
    public static Location FromData(
      DataRow row,
      LocationColumnIndexes ord = null,
      ChassisDetailsColumnIndexes cdord = null)
    {
      if (row == null)
        return null;
      if (ord == null)
        ord = LocationColumnIndexes.FromTable(row.Table);
      // TeamId here goes through the setter into _teamId. A Guid ordinal below 0 or a null cell
      // gives an empty string; otherwise the cell is cast to System.Guid and stored as text.
      Location dataRow = new Location()
      {
        Id = Common.Utility.GetDataColumnValueAsIntFast(row, ord.ID, 0),
        DepartmentId = Common.Utility.GetDataColumnValueAsIntFast(row, ord.DepartmentID, 0),
        ParentId = Common.Utility.GetDataColumnValueAsIntFast(row, ord.ParentID, 0),
        TeamId = Common.Utility.GetDataColumnValueAsIntFast(row, ord.TeamID, 0),
        Name = Common.Utility.GetDataColumnValueAsStringFast(row, ord.Name, ""),
        IsChassis = Common.Utility.GetDataColumnValueAsBoolFast(row, ord.IsChassis, false),
        IsLocked = Common.Utility.GetDataColumnValueAsBoolFast(row, ord.IsLocked, false),
        DetachedDepartmentId = Common.Utility.GetDataColumnValueAsIntFast(row, ord.DetachedDepartmentID, 0),
        IsRetired = Common.Utility.GetDataColumnValueAsBoolFast(row, ord.IsRetired, false),
        ServiceSheetInId = Common.Utility.GetDataColumnValueAsIntFast(row, ord.ServiceSheetInID, 0),
        ServiceSheetOutId = Common.Utility.GetDataColumnValueAsIntFast(row, ord.ServiceSheetOutID, 0),
        ComponentStatusInId = Common.Utility.GetDataColumnValueAsIntFast(row, ord.ComponentStatusInID, 0),
        ComponentStatusOutId = Common.Utility.GetDataColumnValueAsIntFast(row, ord.ComponentStatusOutID, 0),
        Options = Common.Utility.GetDataColumnValueAsIntFast(row, ord.Options, 0),
        Guid = ord.Guid < 0 || row.IsNull(ord.Guid) ? "" : ((System.Guid) row[ord.Guid]).ToString(),
        AlertDistributionListId = Common.Utility.GetDataColumnValueAsIntFast(row, ord.AlertDistributionListID, 0),
        AlertUserId = Common.Utility.GetDataColumnValueAsIntFast(row, ord.AlertUserID, 0),
        AlertEmailTemplateId = Common.Utility.GetDataColumnValueAsIntFast(row, ord.AlertEmailTemplateID, 6)
      };
      // Chassis details are read from this row only when its table has their columns; otherwise
      // the ChassisDetails getter looks them up by name later.
      if (dataRow.IsChassis && row.Table.Columns.Contains("cd_ichassisdetails_id"))
        dataRow.ChassisDetails = ChassisDetails.FromData(row, cdord);
      return dataRow;
    }

    public Location(Location other) => this.Clone(other);

    /// <summary>
    /// Copies the stored fields and deep-copies ChildLocations through LocationList.Clone. TeamId
    /// is read through its getter, so for a chassis the copy's _teamId takes the chassis details'
    /// team. The cached parent and chassis details are not copied, so the copy looks them up again
    /// when first read.
    /// </summary>
    protected void Clone(Location other)
    {
      this.Id = other.Id;
      this.DepartmentId = other.DepartmentId;
      this.ParentId = other.ParentId;
      this.TeamId = other.TeamId;
      this.Name = other.Name;
      this.IsChassis = other.IsChassis;
      this.IsLocked = other.IsLocked;
      this.DetachedDepartmentId = other.DetachedDepartmentId;
      this.IsRetired = other.IsRetired;
      this.ServiceSheetInId = other.ServiceSheetInId;
      this.ServiceSheetOutId = other.ServiceSheetOutId;
      this.ComponentStatusInId = other.ComponentStatusInId;
      this.ComponentStatusOutId = other.ComponentStatusOutId;
      this.Options = other.Options;
      this.Guid = other.Guid;
      this.AlertDistributionListId = other.AlertDistributionListId;
      this.AlertUserId = other.AlertUserId;
      this.AlertEmailTemplateId = other.AlertEmailTemplateId;
      if (other.ChildLocations == null)
      {
        this.ChildLocations = null;
      }
      else
      {
        this.ChildLocations = new LocationList();
        this.ChildLocations.Clone(other.ChildLocations);
      }
    }

        /// <summary>
        /// A static, writable template text holding the placeholders {{U}}, {{L}} and {{LIST}} and
        /// HTML line breaks.
        /// </summary>
        public static string LocationChangeDefaultAlertText = "'{{U}}' Moved the following Component(s) to '{{L}}'<br/><br/>{{LIST}}<br/><br/>Reported by LifeCheck";


        /// <summary>
        /// Inserts when Id is 0 and stores the new Id from the data provider, while a nonzero Id is
        /// routed to Update instead. On the update path the location cache is refreshed twice, once
        /// in Update and once here.
        /// </summary>
        public void Add()
        {
            if (this.Id != 0)
            {
                Update();
            }
            else
            {
                this.Id = new LifeCheckDataProvider().LocationAdd(this);
            }
            GlobalSettings.Instance.RefreshLocations();
        }

        /// <summary>
        /// Mirrors Add: with Id 0 it inserts through Add. Each method hands over only in the case
        /// the other handles directly, so the two do not call each other in a loop.
        /// </summary>
        public void Update()
    {
      LifeCheckDataProvider checkDataProvider = new LifeCheckDataProvider();
      if (this.Id == 0)
      {
        this.Add();
      }
      else
      {
        checkDataProvider.LocationUpdate(this);
      }
            GlobalSettings.Instance.RefreshLocations();
        }

    public void Delete()
    {
      new LifeCheckDataProvider().LocationDelete(this);
            GlobalSettings.Instance.RefreshLocations();
        }

    /// <summary>
    /// Returns without touching the database when the lock state already equals the requested one.
    /// </summary>
    public void Lock(bool set)
    {
      if (this.IsLocked == set)
        return;
      this.IsLocked = set;
      new LifeCheckDataProvider().LocationLock(this, set);
      GlobalSettings.Instance.RefreshLocations();
    }

    /// <summary>
    /// Records the target department locally before telling the data provider; Reattach sends 0 to
    /// undo this.
    /// </summary>
    public void Detach(Department toDepartment)
    {
      this.DetachedDepartmentId = toDepartment.Id;
      new LifeCheckDataProvider().ChassisDetach(this, this.DetachedDepartmentId);
      GlobalSettings.Instance.RefreshLocations();
    }

    public void Reattach()
    {
      new LifeCheckDataProvider().ChassisDetach(this, 0);
      GlobalSettings.Instance.RefreshLocations();
    }

    /// <summary>
    /// Unlike Lock, this always writes, even when IsRetired already equals set.
    /// </summary>
    public void Retire(bool set)
    {
      this.IsRetired = set;
      new LifeCheckDataProvider().ChassisRetire(this, set);
      GlobalSettings.Instance.RefreshLocations();
    }

    public int ComponentCount() => new LifeCheckDataProvider().LocationComponentCount(this);

    /// <summary>
    /// GetLastSessionRun returns a list; its first entry is taken as the last session, and an empty
    /// list gives null.
    /// </summary>
    public ChassisHistory GetLastSessionHistory()
    {
      ChassisHistoryList lastSessionRun = new LifeCheckDataProvider().GetLastSessionRun(this);
      return lastSessionRun.Count == 0 ? null : lastSessionRun[0];
    }

    /// <summary>
    /// Recurses through ChildLocations, so only children already attached to this instance, for
    /// example by BuildTree, are made shared; each level also triggers its own cache refresh.
    /// </summary>
    public void MakeShared()
    {
      new LifeCheckDataProvider().LocationMakeShared(this);
      foreach (Location childLocation in this.ChildLocations)
        childLocation.MakeShared();
      GlobalSettings.Instance.RefreshLocations();
    }

    /// <summary>
    /// A null team clears the assignment by storing 0.
    /// </summary>
    public void SetTeam(Team team)
    {
      this.TeamId = team == null ? 0 : team.Id;
      new LifeCheckDataProvider().LocationSetTeam(this);
      GlobalSettings.Instance.RefreshLocations();
    }

    /// <summary>
    /// Matches names exactly and case-sensitively among cached chassis; the first match wins.
    /// </summary>
    public static Location FindChassis(string name) => GlobalSettings.Instance.Locations.FirstOrDefault<Location>(location => location.Name == name && location.IsChassis);

    public static Location FindById(int locationid) => GlobalSettings.Instance.Locations.FirstOrDefault<Location>(l => l.Id == locationid);

    /// <summary>
    /// Shared locations (DepartmentId 0) are skipped; otherwise both the department name and the
    /// location name must match exactly.
    /// </summary>
    public static Location FindByName(string dName, string lName) => GlobalSettings.Instance.Locations.FirstOrDefault<Location>(l => l.DepartmentId != 0 && l.Department.Name == dName && l.Name == lName);

    public override string ToString() => !this.IsRetired ? this.Name : this.Name + " (RETIRED)";

    /// <summary>
    /// Reads straight from the data provider rather than from the cached GlobalSettings list that
    /// FindById uses.
    /// </summary>
    public static Location GetDetails(int locationId) => new LifeCheckDataProvider().LocationGetDetails(locationId);
  }
}
