/*
 * Holds one department's identity, rights, access level, detach and login state and display
 * colour, and saves it through LifeCheckDataAccess. FromData builds an instance from a data row.
 * Add and Update hand off to each other depending on whether Id is still 0, and Update and Delete
 * refresh the cached tables in GlobalSettings afterwards. Static members supply name constants,
 * synthetic Shared and chassis departments with Id 0, and a holding department that is read from
 * the data layer on each access. GetDetails searches the cached department list in GlobalSettings,
 * not the database.
 */
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;
using System.Data;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    ///  Represents a Department.
    /// </summary>
    public class Department
    {
        /// <summary>
        /// FromData casts the idepartment_level column to this type, so the numbers, including -1
        /// for Disabled, must stay as they are.
        /// </summary>
        public enum AccessLevels
        {
            Administrator = 0,
            Standard = 1,
            ReadOnly = 2,
            Disabled = -1,
        }

        public int Id { get; set; }
        public int CustomerId { get; set; }
        public string Name { get; set; }
        [JsonIgnore()]
        public string DetailedName
        {
            get
            {
                // A detached department named "Stores" shows as "Stores [Detached]"; JSON output
                // skips this derived name.
                return IsDetached ? Name + " [Detached]" : Name;
            }
        }
        public int DepartmentRights { get; set; }
        public bool IsDetached { get; set; }
        public bool IsLoggedIn { get; set; }
        public AccessLevels AccessLevel { get; set; }
        public Color OwnerColor { get; set; }

        [JsonIgnore]
        public string AccessLevelAsString
        {
            // Computed from AccessLevel on each read and left out of JSON.
            get { return GetAccessLevelString(AccessLevel); }
        }

        public LocationList Locations(int parentId)
        {
            // An Id of -1 selects the shared location list and ignores parentId; any other Id asks
            // LocationList for this department's locations under parentId.
            return (Id == -1) ? LocationList.SharedLocations : LocationList.GetLocations(this, parentId, false);
        }

        public static string AdminDepartmentName = "Admin";
        public static string SharedDepartmentName = "[Shared]";
        /// <summary>
        /// Evaluated once, when the class's static fields are first set up, so a later change to
        /// PrimaryContainerName is not picked up here; the name is wrapped in square brackets.
        /// </summary>
        public static string ChassisDepartmentName = $"[{GlobalSettings.Instance.PrimaryContainerName}]";

        [JsonIgnore]
        public static Department HoldingDepartment
        {
            get
            {
                // Each read creates a new data access object and runs a new query, so callers
                // should keep the result rather than read the property repeatedly.
                var lifecheckDataAccess = new LifeCheckDataAccess();
                return lifecheckDataAccess.GetHoldingDepartment();
            }
        }

        [JsonIgnore()]
        public static Department SharedDepartment
        {
            get
            {
                // Each read builds a fresh instance with Id 0; the other fields keep the
                // parameterless constructor's defaults.
                return new Department(SharedDepartmentName) { Id = 0 };
            }
        }

        [JsonIgnore()]
        public static Department ChassisDepartment
        {
            get
            {
                return new Department(ChassisDepartmentName) { Id = 0 };
            }
        }

        #region Object Construction

        public Department()
        {
            Id = 0;
            CustomerId = 0;
            Name = "";
            DepartmentRights = 0;
            IsDetached = false;
            IsLoggedIn = false;
            // New departments start at Administrator, the level with value 0, with a white owner
            // colour.
            AccessLevel = AccessLevels.Administrator;
            OwnerColor = Color.White;
        }

        public Department(string name) : this()
        {
            Name = name;
        }

        public Department(Department other)
        {
            // Does not chain to the default constructor, so fields not copied by Clone keep their
            // type defaults.
            Clone(other);
        }

        /// <summary>
        /// CustomerId is copied with the rest, so a copy keeps its customer.
        /// </summary>
        private void Clone(Department other)
        {
            Id = other.Id;
            CustomerId = other.CustomerId;
            Name = other.Name;
            DepartmentRights = other.DepartmentRights;
            IsDetached = other.IsDetached;
            IsLoggedIn = other.IsLoggedIn;
            AccessLevel = other.AccessLevel;
            OwnerColor = other.OwnerColor;
        }
        #endregion
        //Interface methods

        public void Add()
        {
            // Add and Update delegate to each other on Id: a saved department (Id not 0) is
            // updated instead of inserted, so each call ends in one data-layer write.
            if (Id != 0)
            {
                Update();
                return;
            }

            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            // The data layer returns the new key; storing it sends later saves down the update
            // path.
            Id = dataAccess.DepartmentAdd(this);
        }

        public static Department GetDetails(string departmentName)
        {
            // Searches only the in-memory department list held by GlobalSettings and matches Name
            // exactly; returns null when no department has that name.
            return GlobalSettings.Instance.Departments.Find(departmentName);
        }


        public void Update()
        {
            if (Id == 0)
            {
                Add();
            }
            else
            {
                LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
                dataAccess.DepartmentUpdate(this);
                // Reloads the shared cached tables so the cached department list that GetDetails
                // searches reflects the change.
                GlobalSettings.Instance.RefreshCachedTables();
            }
        }

        public void Delete()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            dataAccess.DepartmentDelete(this);
            GlobalSettings.Instance.RefreshCachedTables();
        }

        public bool Detach (bool detach)
        {
            // The in-memory flag is set before the data-layer call, whatever that call then
            // returns.
            IsDetached = detach;
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.DepartmentDetach(this, detach);
        }

        public void SetLoggedIn(bool loggedin)
        {
            IsLoggedIn = loggedin;
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            // The data layer receives the whole department and reads the new IsLoggedIn value from
            // it.
            dataAccess.SetLoggedIn(this);
        }

        public bool HasComponents()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            bool res = dataAccess.DepartmentHasComponents(this);
            return res;

        }

        public override string ToString()
        {
            return Name;
        }
        public static Department GetDepartment(int id)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.DepartmentGetDetails(id);
        }

        /// <summary>
        /// Converts an access level to a string representation
        /// </summary>
        /// <param name="accessLevel">accesslevel to convert</param>
        /// <returns></returns>
        public static string GetAccessLevelString(AccessLevels accessLevel)
        {
            // Standard is shown as "User"; Disabled and any other value fall through to "Unknown".
            switch (accessLevel)
            {
                case AccessLevels.Administrator:
                    return "Administrator";
                case AccessLevels.Standard:
                    return "User";
                case AccessLevels.ReadOnly:
                    return "READ-ONLY";
                default:
                    return "Unknown";
            }

        }

        public static Department FromData(DataRow dataRow)
        {

            // Columns are read with 0 or false passed as the default; for the level, 0 maps to
            // Administrator.
            var department = new Department
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "idepartment_id", 0),
                CustomerId = Utility.GetDataColumnValueAsInt(dataRow, "customer_id", 0),
                Name = Utility.GetDataColumnValueAsString(dataRow, "idepartment_name"),
                DepartmentRights = Utility.GetDataColumnValueAsInt(dataRow, "rights", 0),
                IsDetached = Utility.GetDataColumnValueAsBool(dataRow, "idepartment_isdetached", false),
                IsLoggedIn = Utility.GetDataColumnValueAsBool(dataRow, "idepartment_isloggedin", false),
                AccessLevel = (AccessLevels)Utility.GetDataColumnValueAsInt(dataRow, "idepartment_level", 0)
            };
            var colourHtml = Utility.GetDataColumnValueAsString(dataRow, "ownercolor");
            // An empty ownercolor string gives white; any other value is parsed as an HTML colour,
            // so "#00FF00" and a named colour such as "Red" both work.
            department.OwnerColor = (colourHtml == "") ? Color.White : ColorTranslator.FromHtml(colourHtml);

            return department;
        }
    }
}
