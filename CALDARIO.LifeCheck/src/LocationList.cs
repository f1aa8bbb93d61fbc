/*
 * A list of Location objects with static queries over the GlobalSettings location cache, builders
 * from DataTables, and helpers that shape locations into a two-level tree for Infragistics
 * controls. The Add method here skips any location whose Id is already present, and most builders
 * go through it, so their results hold each Id once. BuildTree links children to their root
 * parents by filling ChildLocations on the very instances in the list, which is why
 * GetTeamLocations clones before building. The chassis queries combine the cache with details
 * reloaded from LifeCheckDataProvider.
 */
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTree;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck {

  [Serializable]
  public class LocationList : List<Location>
  {
    [JsonIgnore]
    public static LocationList SharedLocations => LocationList.GetLocations(new Department(), -1);

    public string IdList
    {
      get
      {
        // Ids are comma-joined with no spaces, e.g. "3,7,12"; an empty list gives an empty string.
        return string.Join<int>(",", this.Select<Location, int>(o => o.Id));
      }
    }

    public LocationList() => this.Clear();

    /// <summary>
    /// AddRange is List's own method and does not go through the Add below, so duplicate Ids in the
    /// source are kept.
    /// </summary>
    public LocationList(List<Location> locations) => this.AddRange(locations);

    public void Clone(LocationList other)
    {
      // Goes through this class's Add, so a source with repeated Ids yields one copy per Id; each
      // copy is a new Location built from its source.
      this.Clear();
      foreach (Location otherLocation in other)
        this.Add(new Location(otherLocation));
    }

    public static LocationList GetAll() => GlobalSettings.Instance.Locations;

    /// <summary>
    /// A null department matches every department. A negative parentLocationId matches any parent,
    /// while 0 matches only root locations. Chassis are always left out, and retired locations
    /// appear only when includeRetired is set.
    /// </summary>
    public static LocationList GetLocations(Department department, int parentLocationId, bool includeRetired = false)
    {
      LocationList locations = new LocationList();
      foreach (Location location in GlobalSettings.Instance.Locations)
      {
        if (department == null || department.Id == location.DepartmentId)
        {
          if (!location.IsChassis)
          {
            if (parentLocationId < 0 || location.ParentId == parentLocationId)
            {
              if (includeRetired || !location.IsRetired)
                locations.Add(location);
            }
          }
        }
      }
      return locations;
    }

    public static LocationList GetTeamLocations(Department department, int teamId)
    {
      // The tree is built from copies, so trimming ChildLocations below leaves the cached
      // Location instances untouched.
      LocationList copies = new LocationList();
      copies.Clone(GlobalSettings.Instance.Locations);
      LocationList teamLocations = copies.BuildTree();
      // The index advances only when the current root is kept, because RemoveAt shifts the next
      // item into the same slot.
      for (int index = 0; index < teamLocations.Count;)
      {
        Location location = teamLocations[index];
        // Keeps shared locations (DepartmentId 0) and those of the given department; department
        // must be non-null whenever a location has a nonzero DepartmentId.
        if (location.IsChassis || location.DepartmentId != 0 && location.DepartmentId != department.Id)
        {
          teamLocations.RemoveAt(index);
        }
        else
        {
          // teamId 0 means no team filter. Otherwise children of other teams are pruned, and a
          // root survives if its own team matches or at least one child remains. For example,
          // filtering by team 5 keeps a team 0 root whose children belong to teams 5 and 7, but
          // with only the team 5 child.
          if (teamId != 0)
          {
            for (int i = 0; i < location.ChildLocations.Count;)
            {
              if (location.ChildLocations[i].TeamId != teamId)
                location.ChildLocations.RemoveAt(i);
              else
                ++i;
            }
          }
          if (location.IsChassis || teamId != 0 && location.TeamId != teamId && location.ChildLocations.Count == 0)
            teamLocations.RemoveAt(index);
          else
            ++index;
        }
      }
      return teamLocations;
    }

      public static LocationList GetChassis(bool showRetired = false, Team forTeam = null, int includeNoSession = 0, bool uiilOnly = false)
      {
          // Same as the dated overload with no date limits.
          return GetChassis(null, null, showRetired, forTeam, includeNoSession, uiilOnly);
      }

      public static LocationList GetChassis(DateTime? sinceDate, DateTime? beforeDate, bool includeRetired = false, Team forTeam = null, int includeNoSession = 0, bool uiilOnly = false)
      {
          LocationList chassis = new LocationList();
          ChassisDetailsList source = new LifeCheckDataProvider().ChassisDetailsGetAll();
          foreach (Location location in GlobalSettings.Instance.Locations)
          {
              // In detached mode only chassis detached to the logged-in department pass; otherwise
              // only chassis that are not detached pass. includeNoSession 1 keeps only spares-only
              // chassis, -1 drops them, and any other value keeps both. forTeam and uiilOnly
              // narrow the result further when given.
              if ((GlobalSettings.Instance.DetachedMode ? location.DetachedDepartmentId == GlobalSettings.Instance.LoggedInDepartment?.Id : location.DetachedDepartmentId == 0) && location.IsChassis && (includeRetired || !location.IsRetired) && (!(includeNoSession == 1 && !location.SparesOnly) && !(includeNoSession == -1 && location.SparesOnly)) && (forTeam == null || location.TeamId == forTeam.Id) && (!uiilOnly || location.IncludeInUiil))
              {
                  // Details are matched by Id against a fresh list from the data provider; a
                  // chassis with no match passes both date checks.
                  ChassisDetails dummy = source.FirstOrDefault<ChassisDetails>(cd => cd.Id == location.ChassisDetails.Id);
                  // Supply dates equal to sinceDate or beforeDate are kept; only dates strictly
                  // before sinceDate or strictly after beforeDate are dropped.
                  if (!sinceDate.HasValue || dummy == null || !(dummy.SupplyDate < sinceDate))
                  {
                      if (!beforeDate.HasValue || dummy == null || !(dummy.SupplyDate > beforeDate))
                          chassis.Add(location);
                  }
              }
          }
          return chassis;
      }

    /// <summary>
    /// No column ordinals are passed, so FromData works them out again for each row; through Add,
    /// only the first of several rows sharing an Id is kept.
    /// </summary>
    public static LocationList FromTable(DataTable table)
    {
      LocationList locationList = new LocationList();
      foreach (DataRow row in (InternalDataCollectionBase) table.Rows)
        locationList.Add(Location.FromData(row));
      return locationList;
    }

    /// <summary>
    /// The path is split on backslashes. One segment names either a chassis, which is returned
    /// alone, or a department, whose locations are all returned. Two segments name a department and
    /// then a location, e.g. "Race\Stores", and exactly three segments return nothing.
    /// </summary>
    public static LocationList FindPath(string locationToFind)
    {
      string[] strArray = locationToFind.Split('\\');
      string name1 = strArray[0];
      LocationList path = new LocationList();
      // The loop body does not use the loop variable, so it repeats once per cached location;
      // Add's Id check keeps repeats out of the result.
      foreach (Location location1 in GlobalSettings.Instance.Locations)
      {
        if (strArray.Length == 1)
        {
          Location location2 = GlobalSettings.Instance.Locations.FirstOrDefault<Location>(loc => loc.IsChassis && loc.Name == locationToFind);
          if (location2 != null)
          {
            path.Add(location2);
            continue;
          }
          Department department = GlobalSettings.Instance.Departments.Find(name1);
          if (department != null)
          {
            foreach (Location location4 in GlobalSettings.Instance.Locations.Where<Location>(loc => loc.DepartmentId == department.Id))
              path.Add(location4);
          }
        }
        else
        {
          Department department = GlobalSettings.Instance.Departments.Find(name1);
          if (department != null)
          {
            string searchLocationName = strArray[1];
            // A location of the named department is preferred over a shared one with the same
            // name, because ordering descending by the bool puts true first.
            Location location3 = GlobalSettings.Instance.Locations.Where<Location>(loc => loc.Name == searchLocationName && (loc.DepartmentId == department.Id || loc.DepartmentId == 0)).OrderByDescending<Location, bool>(loc => loc.DepartmentId == department.Id).FirstOrDefault<Location>();
            if (location3 != null)
            {
              if (strArray.Length != 3)
              {
                // A location with no attached children is returned itself; otherwise its children
                // are returned in its place.
                if (location3.ChildLocations.Count == 0)
                  path.Add(location3);
                else
                {
                  foreach (Location childLocation in location3.ChildLocations)
                    path.Add(childLocation);
                }
              }
            }
          }
        }
      }
      return path;
    }

    /// <summary>
    /// Hides List.Add rather than overriding it, so calls made through a List&lt;Location&gt;
    /// reference bypass the Id check. The return value is always 0.
    /// </summary>
    public int Add(Location Location)
    {
      if (this.FindById(Location.Id) == null)
        base.Add(Location);
      return 0;
    }

    /// <summary>
    /// With recurse set, the search goes depth-first into each location's ChildLocations before
    /// moving on to the next sibling.
    /// </summary>
    public Location FindById(int thisId, bool recurse = false)
    {
      foreach (Location location1 in this)
      {
        if (location1.Id == thisId)
          return location1;
        if (recurse)
        {
          Location byId = location1.ChildLocations.FindById(thisId, recurse);
          if (byId != null)
            return byId;
        }
      }
      return null;
    }

    /// <summary>
    /// departmentId 0 accepts any department; the first location in list order that matches wins.
    /// </summary>
    public Location FindByName(string name, int departmentId = 0, bool chassisOnly = false)
    {
      foreach (Location location in this)
      {
        if (location.Name == name && (departmentId == 0 || departmentId == location.DepartmentId) && (!chassisOnly || location.IsChassis))
          return location;
      }
      return null;
    }

    /// <summary>
    /// Builds a two-band data source in which roots become rows and each child is added under its
    /// parent's row. The child's own Id is then mapped to that same row, so a grandchild also lands
    /// under the top-level row. Parents must come before their children in the list, since a
    /// missing key makes the dictionary indexer throw.
    /// </summary>
    public UltraDataSource ToDataSource()
    {
      Dictionary<int, UltraDataRow> dictionary = new Dictionary<int, UltraDataRow>();
      UltraDataSource dataSource = new UltraDataSource();
      dataSource.Band.Columns.Add("Name", typeof (string));
      dataSource.Band.ChildBands.Add("ChildLocations").Columns.Add("Name", typeof (string));
      foreach (Location location in this)
      {
        if (location.ParentId == 0)
        {
          dictionary.Add(location.Id, dataSource.Rows.Add(new object[] { location.Name }));
        }
        else
        {
          UltraDataRow row = dictionary[location.ParentId];
          if (row != null)
          {
            row.GetChildRows(0).Add(new object[] { location.Name });
            dictionary.Add(location.Id, row);
          }
        }
      }
      return dataSource;
    }

    /// <summary>
    /// Returns direct children only; parentId 0 returns the roots.
    /// </summary>
    public LocationList GetAll(int parentId)
    {
      LocationList all = new LocationList();
      foreach (Location location in this)
      {
        if (location.ParentId == parentId)
          all.Add(location);
      }
      return all;
    }

    /// <summary>
    /// Only children whose parent is a root are attached, and locations deeper down are left out of
    /// the result. The roots are the same instances as in this list, and their ChildLocations gain
    /// children through Add, so building twice does not duplicate them.
    /// </summary>
    public LocationList BuildTree(UltraTree tvLocations = null, Location selectedLocation = null)
    {
      LocationList locationList = new LocationList();
      List<Location> list1 = this.Where<Location>(l => l.ParentId == 0).ToList<Location>();
      List<Location> list2 = this.Where<Location>(l => l.ParentId != 0).ToList<Location>();
      locationList.AddRange(list1);
      foreach (Location childLocation in list2)
      {
        Location location = locationList.FirstOrDefault<Location>(l => l.Id == childLocation.ParentId);
        if (location != null)
          location.ChildLocations.Add(childLocation);
      }
      // When a tree control is given, it is cleared and refilled two levels deep, tagging each
      // node with its Location. If no node matched selectedLocation, the first root is selected.
      if (tvLocations != null)
      {
        tvLocations.Nodes.Clear();
        foreach (Location location1 in locationList)
        {
          UltraTreeNode ultraTreeNode = tvLocations.Nodes.Add();
          ultraTreeNode.Text = location1.Name;
          ultraTreeNode.Tag = location1;
          if (selectedLocation != null && selectedLocation.Id == location1.Id)
            ultraTreeNode.Selected = true;
          foreach (Location childLocation in location1.ChildLocations)
          {
            UltraTreeNode node = ultraTreeNode.Nodes.Add();
            node.Text = childLocation.Name;
            node.Tag = childLocation;
            if (selectedLocation != null && selectedLocation.Id == childLocation.Id)
              node.Selected = true;
          }
        }
        if (tvLocations.Nodes.Count != 0 && tvLocations.SelectedNodes.Count == 0)
          tvLocations.Nodes[0].Selected = true;
      }
      return locationList;
    }
  }
}
