/*
 * Models a department with its access level, detached and logged-in flags and display colour,
 * together with a list type that holds departments. Instance methods persist through a new
 * LifeCheckDataProvider on each call, and Update and Delete then refresh the cached tables in
 * GlobalSettings, which GetDetails searches by name. Add and Update hand off to each other by Id,
 * so a zero Id inserts and a non-zero Id updates. Departments merges entries by Id when adding.
 * Its static loaders fetch, sort and filter the licensed departments, and can append the pseudo
 * Shared, Chassis and Holding entries.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALDARIO.Common;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    #region Department

    public  class Department
    {
        #region ENUM

        public static string AdminDepartmentName = "Admin"; 
        public static string SharedDepartmentName = "[Shared]";
        public static string HoldingDepartmentName = "Holding Area";
        /// <summary>
        /// Built once, when the static fields are initialised, from the container name held in
        /// GlobalSettings at that moment and wrapped in square brackets; it does not follow later
        /// changes to that setting unless reassigned.
        /// </summary>
        public static string ChassisDepartmentName = "[" + GlobalSettings.Instance.PrimaryContainerName + "]";

        /// <summary>
        /// Readonly is an alias that shares the value 2 with ReadOnly. Disabled is -1, so a stored
        /// -1 read by FromData becomes Disabled, and the loaders in Departments drop such entries.
        /// </summary>
        public enum AccessLevels { Administrator = 0, Standard = 1, ReadOnly = 2, Disabled = -1, Readonly = ReadOnly, EmailGroupOnly = 3 }
        #endregion ENUM

        #region Properties
        public int Id { get; set; }
        public int CustomerId { get; set; }
        public string Name { get; set; }

        [JsonIgnore]
        public string DetailedName
        {
            get
            {
                string name = this.Name;
                // For example, Name "Paint" with IsDetached true gives "Paint [Detached]".
                if (this.IsDetached) name = name + " [Detached]";
                return name;
            }
        }
        public int DepartmentRights { get; set; }
        public bool IsDetached { get; set; }
        public bool IsLoggedIn { get; set; }

        public AccessLevels AccessLevel { get; set; }

        public Color OwnerColor { get; set; }

        [JsonIgnore]
        public string AccessLevelAsString { get { return GetAccessLevelString(this.AccessLevel); } }

        #endregion Properties
        #region Methods
        /// <summary>
        /// An Id of -1 returns the static shared location list; any other Id, including 0, asks the
        /// provider for the locations under parentId, which defaults to 0.
        /// </summary>
        public LocationList Locations(int parentId = 0)
        {
            // If id == -1 then this is a 'Shared' department
            if (this.Id == -1)
            {
                return LocationList.SharedLocations;
            }
            else
            {
                return LocationList.GetLocations(this, parentId, false);
            }
        }

        #region Factory
        [JsonIgnore]
        public static Department HoldingDepartment { get { return new LifeCheckDataProvider().GetHoldingDepartment(); } }

        [JsonIgnore]
        public static Department SharedDepartment { get { return new Department(SharedDepartmentName) { Id = 0 }; } }

        [JsonIgnore]
        public static Department ChassisDepartment { get { return new Department(ChassisDepartmentName) { Id = 0 }; } }
 
        #endregion Factory
        #region Construction

        /// <summary>
        /// Defaults give Administrator access and white as the owner colour, so a freshly built
        /// department has the highest level until changed.
        /// </summary>
        public Department()
        {
            Id = 0;
            CustomerId = 0;
            Name = "";
            DepartmentRights = 0;
            IsDetached = false;
            IsLoggedIn = false;
            AccessLevel = AccessLevels.Administrator;
            OwnerColor = Color.White;
        }
        public Department(string name)
            : this()
        {
            this.Name = name;
        }
        /// <summary>
        /// Does not chain to the parameterless constructor; Clone sets all eight properties itself,
        /// and a null other throws NullReferenceException.
        /// </summary>
        public Department(Department other)
        {
            Clone(other);
        }
        private void Clone(Department other)
        {
            this.Id = other.Id;
            this.CustomerId = other.CustomerId;
            this.Name = other.Name;
            this.DepartmentRights = other.DepartmentRights;
            this.IsDetached = other.IsDetached;
            this.IsLoggedIn = other.IsLoggedIn;
            this.AccessLevel = other.AccessLevel;
            this.OwnerColor = other.OwnerColor;
        }
        #endregion Construction

        #region DAL

        /// <summary>
        /// A non-zero Id is taken as already stored and sent to Update; otherwise the provider
        /// inserts the department and its returned key becomes Id. Unlike Update, the insert path
        /// does not refresh the cached tables.
        /// </summary>
        public void Add()
        {
            if (this.Id != 0)
            {
                Update();
            }
            else
                this.Id = new LifeCheckDataProvider().DepartmentAdd(this);
        }

        /// <summary>
        /// Searches the department list cached in GlobalSettings rather than the database, so the
        /// result reflects the last call to RefreshCachedTables.
        /// </summary>
        public static Department GetDetails(string departmentName)
        {
            return GlobalSettings.Instance.Departments.Find(departmentName);
        }
        /// <summary>
        /// The two tests in Add and Update are opposite, so a call hands off at most once and never
        /// loops.
        /// </summary>
        public void Update()
        {
            if (this.Id == 0)
            {
                Add();
            }
            else
            {
                new LifeCheckDataProvider().DepartmentUpdate(this);
                // Refreshing after the write lets GetDetails and other cache readers see the new
                // values.
                GlobalSettings.Instance.RefreshCachedTables();
            }
        }

        public void Delete()
        {
            new LifeCheckDataProvider().DepartmentDelete(this);
            GlobalSettings.Instance.RefreshCachedTables();
        }

        public bool Detach(bool detach)
        {
            // The flag changes locally before the provider call, so it stays changed even when the
            // provider returns false; the provider's result is what the caller gets.
            this.IsDetached = detach;
            return new LifeCheckDataProvider().DepartmentDetach(this, detach);
        }
        public void SetLoggedIn(bool loggedin)
        {
            // As in Detach, the local flag is set first and the provider then stores it from this
            // object.
            this.IsLoggedIn = loggedin;
            new LifeCheckDataProvider().SetLoggedIn(this);
        }

        #endregion DAL

        #region Logic
        public bool HasComponents()
        {
            return new LifeCheckDataProvider().DepartmentHasComponents(this);
        }

        #endregion Logic
        #region To/From Strings
        public override string ToString()
        {
            return this.Name;
        }

        #endregion To/From Strings

        #region Static Methods
        public static Department GetDepartment(int id)
        {
            return new LifeCheckDataProvider().DepartmentGetDetails(id);
        }
        /// <summary>
        /// Standard is shown as "User"; Disabled and EmailGroupOnly have no case and fall through
        /// to "Unknown".
        /// </summary>
        public static string GetAccessLevelString(AccessLevels accessLevel)
        {
            string result = "Unknown";
            switch (accessLevel)
            {
                case AccessLevels.Administrator:
                    result = "Administrator";
                    break;
                case AccessLevels.Standard:
                    result = "User";
                    break;
                case AccessLevels.ReadOnly:
                    result = "READ-ONLY";
                    break;
            }

            return result;
        }
        /// <summary>
        /// Each column is read with a fallback; the level is cast straight from its integer, so a
        /// fallback of 0 gives Administrator and a number outside the enum is kept as is and shown
        /// as "Unknown".
        /// </summary>
        public static Department FromData(DataRow dataRow)
        {
            Department newDepartment = new Department
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "idepartment_id", 0),
                CustomerId = Utility.GetDataColumnValueAsInt(dataRow, "customer_id", 0),
                Name = Utility.GetDataColumnValueAsString(dataRow, "idepartment_name"),
                DepartmentRights = Utility.GetDataColumnValueAsInt(dataRow, "rights", 0),
                IsDetached = Utility.GetDataColumnValueAsBool(dataRow, "idepartment_isdetached", false),
                IsLoggedIn = Utility.GetDataColumnValueAsBool(dataRow, "idepartment_isloggedin", false),
                AccessLevel = (AccessLevels)Utility.GetDataColumnValueAsInt(dataRow, "idepartment_level", 0)
            };
            string ownerColor = Utility.GetDataColumnValueAsString(dataRow, "ownercolor");
            // An empty colour string gives white; anything else is parsed by
            // ColorTranslator.FromHtml, so "#FF0000" gives red and text it cannot parse throws.
            if (ownerColor == "")
                newDepartment.OwnerColor = Color.White;
            else
                newDepartment.OwnerColor = ColorTranslator.FromHtml(ownerColor);
            return newDepartment;
        }
        #endregion Static Methods

        #endregion Methods
    }
    #endregion Department

    #region Departments
    public class Departments : List<Department>
    {
        #region Construction

        public Departments()
        {
            ;
        }

        /// <summary>
        /// AddRange comes from List and skips the merge by Id in Add, so duplicate Ids are kept
        /// here.
        /// </summary>
        public Departments(IEnumerable<Department> departments)
        {
            AddRange(departments);
        }

        #endregion Construction

        /// <summary>
        /// Hides List.Add, so it runs only when called through a Departments reference. When an
        /// entry with the same Id exists, only Name, IsDetached and IsLoggedIn are copied onto it;
        /// its rights, level, colour and customer stay, and the passed object is not stored.
        /// </summary>
        public new void Add(Department department)
        {
            Department d = this.Find(department.Id);
            if (d != null)
            {
                d.Name = department.Name;
                d.IsDetached = department.IsDetached;
                d.IsLoggedIn = department.IsLoggedIn;
            }
            else
            {
                base.Add(department);
            }
        }

        // Overloaded method to search for a Department, given it's Id
        public Department Find(int thisId)
        {
            return this.FirstOrDefault(thisDepartment => thisDepartment.Id == thisId);
        }

        public Department Find(string name)
        {
            return this.FirstOrDefault(thisDepartment => thisDepartment.Name == name);
        }


        #region Static Methods
        public static Departments GetAllLicensedDepartments(Team team = null)
        {
            Departments result = new LifeCheckDataProvider().EnumerateDepartments(team == null ? 0 : team.Id);
            // Sorted by Name with string.CompareTo, which compares by the current culture.
            result.Sort((Department a, Department b) => a.Name.CompareTo(b.Name));

            return result;
        }

        /// <summary>
        /// In detached mode the list holds just the department whose Id comes from the
        /// DetachedDepartment setting, with 0 as the fallback, and no filtering is applied.
        /// Otherwise it is every licensed department for the team minus detached and disabled ones.
        /// </summary>
        public static Departments GetLoginDepartments(Team team = null)
        {
            Departments result = new Departments();

            // If in detach mode, select the default detach department
            if (GlobalSettings.Instance.DetachedMode)
            {
                int detachedDepartmentId = Convert.ToInt32(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DetachedDepartment, 0));
                Department department = new LifeCheckDataProvider().DepartmentGetDetails(detachedDepartmentId);
                result.Add(department);
            }
            else
            {
                result = GetAllLicensedDepartments(team);
                // Remove detached and disbaled
                int iCount = 0;
                // The index moves on only when nothing was removed, because RemoveAt shifts the
                // next entry into the same slot. Example: [A detached, B, C disabled] removes A at
                // 0, keeps B at 0, then removes C at 1, leaving [B].
                while (iCount < result.Count)
                {
                    Department department = result[iCount];
                    if (department.IsDetached || department.AccessLevel == Department.AccessLevels.Disabled)
                    {
                        result.RemoveAt(iCount);
                    }
                    else
                    {
                        iCount++;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Disabled departments are removed whatever the flags, detached ones only when
        /// includeDetached is false. Extras are appended after the sorted list in the order Shared,
        /// Chassis, Holding.
        /// </summary>
        public static Departments GetDepartments(bool includeDetached, bool includeHolding = false, bool includeShared = false, bool includeChassis = false)
        {
            // Get the licensed departments
            Departments result = GetAllLicensedDepartments();
            // Remove detached if indicated
            int iCount = 0;
            while (iCount < result.Count)
            {
                Department department = result[iCount];
                if ((department.IsDetached && !includeDetached) ||
                     department.AccessLevel == Department.AccessLevels.Disabled)
                {
                    result.RemoveAt(iCount);
                }
                else
                {
                    iCount++;
                }

            }
            // And add any other Departments indicated
            if (includeShared)
            {
                result.Add(Department.SharedDepartment);
            }
            if (includeChassis)
            {
                ((List<Department>)result).Add(Department.ChassisDepartment);
            }
            if (includeHolding)
            {
                // Holding goes through the merging Add, so if its Id is already in the list, that
                // entry only takes its name and flags.
                result.Add(Department.HoldingDepartment);
            }

            return result;
        }

        public static Departments GetDetachedDepartments()
        {
            Departments result = new Departments();

            // If in detach mode, select the default detach department
            if (GlobalSettings.Instance.DetachedMode)
            {
                int detachedDepartmentId = Convert.ToInt32(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DetachedDepartment, 0));
                Department department = new LifeCheckDataProvider().DepartmentGetDetails(detachedDepartmentId);
                result.Add(department);
            }
            else
            {
                // Outside detached mode all departments are enumerated with team Id 0, and the
                // detached ones are kept in provider order without sorting.
                foreach (Department department in new LifeCheckDataProvider().EnumerateDepartments(0))
                {
                    if (department.IsDetached)
                    {
                        result.Add(department);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Uses the merging Add, so rows that repeat an Id collapse into the first, which takes the
        /// later row's name and flags.
        /// </summary>
        public static Departments FromTable(DataTable table)
        {
            Departments departments = new Departments();
            foreach (DataRow row in table.Rows)
            {
                departments.Add(Department.FromData(row));
            }

            return departments;
        }

        #endregion Static Methods
    }
    #endregion Departments
}
