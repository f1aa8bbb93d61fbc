/*
 * Filters, looks up and arranges the application's location records held in
 * GlobalSettings.Instance.Locations. The static queries (GetLocations, GetChassis, FindPath) walk
 * that shared list and return new LocationList objects holding references to the same Location
 * instances. GetTeamLocations instead works on new Location objects made by Clone. BuildTree
 * rebuilds each entry's ChildLocations into a two-level hierarchy from ParentId values and can
 * mirror it into an UltraTree, while ToDataSource lays the list out as a two-band UltraDataSource.
 * Results filled through Add keep Ids unique; AddRange skips that check.
 */
namespace CALDARIO.LifeCheck
{
    using Infragistics.Win.UltraWinDataSource;
    using Infragistics.Win.UltraWinTree;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using CALDARIO.Common;

    /// <summary>
    /// The Add below hides List.Add rather than overriding it, so calls made through a
    /// List&lt;Location&gt; reference, AddRange and the list constructor can add entries with
    /// repeated Ids.
    /// </summary>
    [Serializable()]
    public class LocationList : List<Location>
    {
        /// <summary>
        /// Recomputed on every read: non-chassis, non-retired locations whose DepartmentId equals
        /// the Id of a freshly constructed Department, at any parent level because -1 turns the
        /// parent filter off.
        /// </summary>
        [JsonIgnore]
        public static LocationList SharedLocations
        {
            get
            {
                return GetLocations(new Department(), parentLocationId: -1, includeRetired: false);
            }
        }
        /// <summary>Create a new LocationList object</summary>
        public LocationList()
        {
            Clear();
        }
        /// <summary>
        /// Takes the given entries as they are, in order, holding the same Location references and
        /// without the duplicate-Id check of Add.
        /// </summary>
        public LocationList(List<Location> locations)
        {
            AddRange(locations);
        }
        /// <summary>
        /// Replaces this list's contents with new Location objects built from each entry of other.
        /// Because they go through Add, a later entry whose Id is already present is dropped; other
        /// itself is not modified.
        /// </summary>
        public void Clone(LocationList other)
        {
            Clear();
            foreach (Location location in other)
            {
                Add(new Location(location));
            }
        }
        /// <summary>
        /// Returns the global list itself, not a copy, so adding to or removing from the result
        /// changes the application-wide location set.
        /// </summary>
        public static LocationList GetAll()
        {
            return GlobalSettings.Instance.Locations;
        }
        /// <summary>
        /// Every condition must pass. A null department means any department, chassis entries are
        /// always skipped, a negative parentLocationId means any parent (0 selects roots, since
        /// ParentId 0 marks a root elsewhere in this class), and retired entries are skipped unless
        /// includeRetired is true. Example: department Id 3 and parentLocationId 7 return the
        /// non-chassis, non-retired children of location 7 that belong to department 3.
        /// </summary>
        public static LocationList GetLocations(Department department, int parentLocationId, bool includeRetired = false)
        {
            var results = new LocationList();

            foreach (var location in GlobalSettings.Instance.Locations)
            {
                if (department != null)
                {
                    if (department.Id != location.DepartmentId)
                        continue;
                }

                if (location.IsChassis)
                    continue;

                if (parentLocationId >= 0)
                    if (location.ParentId != parentLocationId)
                        continue;

                if (!includeRetired)
                    if (location.IsRetired)
                        continue;

                results.Add(location);
            }


            return results;
        }
        /// <summary>
        /// Returns the root locations visible to a department and team, each with its
        /// ChildLocations already narrowed. BuildTree keeps only roots and their direct children,
        /// so deeper levels never appear. Roots with DepartmentId 0 pass for any department; others
        /// must equal department.Id, so department must be non-null whenever such a root is
        /// reached.
        /// </summary>
        public static LocationList GetTeamLocations(Department department, int teamId)
        {
            // The tree is built from copies, so the RemoveAt below leaves the shared Location
            // objects untouched.
            var copies = new LocationList();
            copies.Clone(GlobalSettings.Instance.Locations);
            var results = copies.BuildTree(null, null);

            // pos advances only when the current root is kept; each RemoveAt shifts the next root
            // into pos, so continue re-examines the same index.
            int pos = 0;
            while (pos < results.Count)
            {
                var location = results[pos];
                // The chassis and department checks apply to roots only; children are filtered by
                // team alone, and only when teamId is non-zero.
                if (location.IsChassis)
                {
                    results.RemoveAt(pos);
                    continue;
                }

                if (location.DepartmentId != 0)
                {
                    if (location.DepartmentId != department.Id)
                    {
                        results.RemoveAt(pos);
                        continue;
                    }
                }

                // Example with teamId 5: a root with TeamId 0 and children of TeamId 5 and 3 keeps
                // only the TeamId 5 child; a root with TeamId 3 whose children are all removed is
                // dropped, while a root with TeamId 5 stays even with no children left.
                if (teamId != 0)
                {
                    int scanPos = 0;
                    while (scanPos < location.ChildLocations.Count)
                    {
                        if (location.ChildLocations[scanPos].TeamId != teamId)
                        {
                            location.ChildLocations.RemoveAt(scanPos);

                        }
                        else
                        {
                            scanPos++;
                        }
                    }


                    if (location.IsChassis || (teamId != 0 && location.TeamId != teamId && location.ChildLocations.Count == 0))
                    {
                        results.RemoveAt(pos);
                        continue;
                    }
                }

                pos++;
            }

            return results;
        }
        /// <summary>
        /// Returns chassis entries from the global list that pass every given filter. In detached
        /// mode only entries whose DetachedDepartmentId equals the logged-in department's Id
        /// qualify; otherwise only entries with DetachedDepartmentId 0. includeNoSession is
        /// tri-state: 1 keeps only NoSessions entries, -1 excludes them, any other value ignores
        /// the flag. The date bounds are inclusive on SupplyDate: a chassis supplied exactly on
        /// sinceDate or beforeDate is kept.
        /// </summary>
        public static LocationList GetChassis(DateTime? sinceDate, DateTime? beforeDate, bool includeRetired = false, Team forTeam = null, int includeNoSession = 0, bool uiilOnly = false)
        {
            var results = new LocationList();

            foreach (var location in GlobalSettings.Instance.Locations)
            {
                if (GlobalSettings.Instance.DetachedMode)
                {
                    if (location.DetachedDepartmentId != GlobalSettings.Instance.LoggedInDepartment?.Id)
                        continue;
                }
                else if (location.DetachedDepartmentId != 0)
                    continue;

                if (!location.IsChassis)
                    continue;

                if (!includeRetired)
                    if (location.IsRetired)
                        continue;

                if (includeNoSession == 1)
                {
                    if (!location.NoSessions)
                        continue;
                }
                else if (includeNoSession == -1)
                {
                    if (location.NoSessions)
                        continue;
                }

                if (forTeam != null)
                    if (location.TeamId != forTeam.Id)
                        continue;

                if (uiilOnly)
                    if (!location.IncludeInUiil)
                        continue;

                if (sinceDate != null)
                    if (location.ChassisDetails.SupplyDate < sinceDate)
                        continue;

                if (beforeDate != null)
                    if (location.ChassisDetails.SupplyDate > beforeDate)
                        continue;

                results.Add(location);
            }

            return results;

        }
        /// <summary>
        /// Builds one Location per row through Location.FromData; a row whose Id already appears in
        /// the result is dropped by Add, so the first such row wins.
        /// </summary>
        public static LocationList FromTable(DataTable table)
        {
            var results = new LocationList();
            foreach (DataRow dataRow in table.Rows)
            {
                results.Add(Location.FromData(dataRow));
            }
            return results;
        }
        /// <summary>
        /// Resolves a backslash-separated path such as "Dept\Location". If the global list is empty
        /// the loop body never runs and the result is empty.
        /// </summary>
        public static LocationList FindPath(string locationToFind)
        {
            var pathItems = locationToFind.Split('\\');
            var departmentName = pathItems[0];
            var results = new LocationList();

            // The body does not use the loop variable, so it runs once and then stops.
            foreach (var location in GlobalSettings.Instance.Locations)
            {
                // A single segment is first tried as an exact chassis name; failing that it is
                // treated as a department name, and every global location of that department is
                // returned, chassis included.
                if (pathItems.Length == 1)
                {
                    var chassis = (from loc in GlobalSettings.Instance.Locations where loc.IsChassis && loc.Name == locationToFind select loc).FirstOrDefault();
                    if (chassis != null)
                    {
                        results.Add(chassis);
                    }
                    else
                    {
                        var department = GlobalSettings.Instance.Departments.Find(departmentName);
                        if (department != null)
                            results.AddRange(GlobalSettings.Instance.Locations.Where(loc => loc.DepartmentId == department.Id));
                    }
                }
                else
                {
                    // From two segments on, the first names the department and the second the
                    // location looked up below.
                    var department = GlobalSettings.Instance.Departments.Find(departmentName);
                    if (department != null)
                    {
                        var locations = GlobalSettings.Instance.Locations.GetAll(department.Id);
                        string searchLocationName = pathItems[1];
                        // Looked up by name among the named department's locations and the shared
                        // ones; the department's own location is preferred.
                        var nextMatch = (from loc in GlobalSettings.Instance.Locations where loc.Name == searchLocationName && (loc.DepartmentId == department.Id || loc.DepartmentId == 0) orderby loc.DepartmentId == department.Id descending select loc).FirstOrDefault();
                        if (nextMatch != null)
                        {
                            if (pathItems.Length == 3)
                            {
                                string chassisName = pathItems[2];
                            }
                            else
                            {
                                // A matched location that has children yields those children in
                                // place of itself; one with none is returned alone.
                                if (nextMatch.ChildLocations.Count == 0)
                                    results.Add(nextMatch);
                                else
                                    results.AddRange(nextMatch.ChildLocations);
                            }
                        }
                    }
                }
                break;
            }

            return results;
        }
        /// <summary>
        /// Appends only when no entry at this level already has the same Id (ChildLocations are not
        /// searched), and returns 0 whether or not the entry was added.
        /// </summary>
        public int Add(Location Location)
        {
            var currLocation = FindById(Location.Id);
            if (currLocation == null)
            {
                base.Add(Location);
            }
            return 0;
        }
        /// <summary>
        /// Returns the first entry with the given Id, or null. With recurse, each entry's
        /// ChildLocations subtree is searched depth-first before moving on to the next sibling;
        /// without it only this level is checked.
        /// </summary>
        public Location FindById(int thisId, bool recurse = false)
        {
            foreach (var location in this)
            {
                if (location.Id == thisId) return location;
                if (recurse)
                {
                    var result = location.ChildLocations.FindById(thisId, recurse); ;
                    if (result != null) return result;
                }
            }
            return null;
        }
        /// <summary>
        /// Exact, case-sensitive name match at this level only, first in list order; departmentId 0
        /// accepts any department, any other value requires an equal DepartmentId.
        /// </summary>
        public Location FindByName(String name, int departmentId = 0)
        {
            foreach (var curLocation in this)
            {
                if (curLocation.Name == name)
                {
                    if ((departmentId == 0) || (departmentId == curLocation.DepartmentId))
                    {
                        return curLocation;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Root rows come from entries with ParentId 0. The dictionary maps each placed Id to the
        /// root row it sits under, so a grandchild is also added as a child row of that root and
        /// deeper levels collapse into the second band: A(Id 1, ParentId 0), B(2, 1), C(3, 2) give
        /// root A with child rows B and C. A parent must come earlier in the list than its
        /// children, or they are skipped; a repeated Id throws ArgumentException from
        /// Dictionary.Add.
        /// </summary>
        public UltraDataSource ToDataSource()
        {
            var dataSource = new UltraDataSource();
            dataSource.Band.Columns.Add("Name", typeof(string));
            dataSource.Band.ChildBands.Add("ChildLocations").Columns.Add("Name", typeof(string));
            var dict = new Dictionary<int, UltraDataRow>();
            foreach (Location Rec in this)
            {
                if (Rec.ParentId == 0)
                {
                    var row = dataSource.Rows.Add(Rec.Name);
                    dict.Add(Rec.Id, row);
                }
                else
                {
                    dict.TryGetValue(Rec.ParentId, out var row);
                    if (row != null)
                    {
                        row.GetChildRows(0).Add(Rec.Name);
                        dict.Add(Rec.Id, row);
                    }
                }
            }
            return dataSource;
        }
        /// <summary>
        /// Instance filter, unlike the static GetAll: returns entries at this level whose ParentId
        /// equals parentId, with 0 giving the roots; ChildLocations are not searched.
        /// </summary>
        public LocationList GetAll(int parentId)
        {
            var results = new LocationList();
            foreach (var curLocation in this)
            {
                if (curLocation.ParentId == parentId)
                {
                    results.Add(curLocation);
                }
            }
            return results;
        }
        /// <summary>
        /// Every entry's ChildLocations is cleared, then each non-root is attached to the root
        /// whose Id equals its ParentId, and only roots are returned. Example: A(Id 1, ParentId 0),
        /// B(2, 1), C(3, 2) give [A] with A.ChildLocations = [B]; C has no root parent, so it is
        /// attached nowhere and B ends with no children. Because the entries themselves change,
        /// calling this on the global list rewrites the shared objects.
        /// </summary>
        public LocationList BuildTree(UltraTree tvLocations = null, Location selectedLocation = null)
        {
            LocationList Locations = new LocationList();
            var parentLocations = this.Where(l => l.ParentId == 0).ToList();
            var childLocations = this.Where(l => l.ParentId != 0).ToList();
            // Clearing every entry before attaching keeps links from an earlier build from
            // lingering.
            foreach (Location location in this)
                location.ChildLocations.Clear();
            Locations.AddRange(parentLocations);
            foreach (Location childLocation in childLocations)
            {
                Location parent = Locations.FirstOrDefault(l => l.Id == childLocation.ParentId);
                if (parent != null)
                    parent.ChildLocations.Add(childLocation);
            }

            // The tree's nodes are replaced with the same two levels, each node's Tag holding its
            // Location. The node whose Location Id equals selectedLocation's is selected; if none
            // matched, the first root is selected, so a non-empty tree always ends with a
            // selection.
            if (tvLocations != null)
            {
                tvLocations.Nodes.Clear();
                foreach (Location loc in Locations)
                {
                    UltraTreeNode node = tvLocations.Nodes.Add();
                    node.Text = loc.Name;
                    node.Tag = loc;
                    if ((selectedLocation != null) && (selectedLocation.Id == loc.Id))
                        node.Selected = true;
                    foreach (Location childLoc in loc.ChildLocations)
                    {
                        UltraTreeNode childNode = node.Nodes.Add();
                        childNode.Text = childLoc.Name;
                        childNode.Tag = childLoc;
                        if ((selectedLocation != null) && (selectedLocation.Id == childLoc.Id))
                            childNode.Selected = true;
                    }
                }

                if (tvLocations.Nodes.Count != 0 && tvLocations.SelectedNodes.Count == 0)
                    tvLocations.Nodes[0].Selected = true;
            }

            return Locations;
        }
    }

}
