/*
 * Keeps departments in a list whose Add merges entries by Id instead of duplicating them, and
 * offers factories that load departments from LifeCheckDataAccess. GetAllLicensedDepartments
 * fetches departments and sorts them by name. GetLoginDepartments and GetDepartments start from
 * that result and remove entries in place, while GetDetachedDepartments collects the detached
 * ones. In detached mode, both the login and detached lookups instead return the single department
 * whose Id is stored in the DetachedDepartment setting. FromTable turns data-layer rows into a
 * list through Department.FromData.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Represents a list of Departments, ordered by name.
    /// </summary>
    public class Departments : List<Department>
    {
        /// <summary>
        /// Initialize the list, remember to call Populate to fill it
        /// </summary>
        public Departments()
        {

        }

        /// <summary>
        /// Adds a department to the list if it's not already there
        /// </summary>
        /// <param name="department"></param>
        public new void Add(Department department)
        {
            // This Add hides List.Add, so the merge applies only when called through a Departments
            // reference. If the Id is already present, the existing object is kept and only its
            // Name, IsDetached and IsLoggedIn are refreshed; other fields such as AccessLevel are
            // left unchanged.
            Department dept = this.Find(department.Id);
            if (dept != null)
            {
                dept.Name = department.Name;
                dept.IsDetached = department.IsDetached;
                dept.IsLoggedIn = department.IsLoggedIn;
            }
            else
            {
                base.Add(department);
            }
        }

        public Department Find(int thisId)
        {
            // Returns the first department with this Id, or null.
            return this.FirstOrDefault(thisDepartment => thisDepartment.Id == thisId);
        }

        public Department Find(string name)
        {
            // Exact, case-sensitive name comparison; returns null when nothing matches.
            return this.FirstOrDefault(thisDepartment => thisDepartment.Name == name);
        }

        public static Departments GetAllLicensedDepartments(Team team = null)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            // When no team is given, 0 is passed as the team Id.
            var departments = dataAccess.EnumerateDepartments((team == null) ? 0 : team.Id);
            // Sorted in place by Name using string.CompareTo, which follows the current culture.
            departments.Sort((a, b) => a.Name.CompareTo(b.Name));
            return departments;
        }

        public static Departments GetLoginDepartments(Team team = null)
        {
            var departments = new Departments();
            if (GlobalSettings.Instance.DetachedMode)
            {
                // The setting falls back to 0 when absent; the department read for that Id becomes
                // the only entry in the list.
                int id = System.Convert.ToInt32(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DetachedDepartment, 0));
                LifeCheckDataAccess pDA = new LifeCheckDataAccess();
                Department d = pDA.DepartmentGetDetails(id);
                departments.Add(d);
            }
            else
            {
                departments = GetAllLicensedDepartments(team);

                //Remove any disabled or detached departments
                int i = 0;
                // i advances only when an entry is kept, because RemoveAt shifts later entries
                // down. For example, [A detached, B, C disabled] removes A at i=0, keeps B at i=0,
                // then removes C at i=1, leaving [B].
                while (i < departments.Count)
                {
                    Department department = departments[i];
                    if (department.IsDetached || department.AccessLevel == Department.AccessLevels.Disabled)
                    {
                        departments.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }
                }
            }

            return departments;
        }

        public static Departments GetDepartments(bool includeDetached)
        {
            var departments = GetAllLicensedDepartments();

            //Remove any disabled departments
            int i = 0;
            while (i < departments.Count)
            {
                Department department = departments[i];
                // An entry is kept only if it is not Disabled and either is not detached or
                // includeDetached is true.
                if ((!department.IsDetached || includeDetached) && department.AccessLevel != Department.AccessLevels.Disabled)
                {
                    i++;
                }
                else
                {
                    departments.RemoveAt(i);
                }
            }

            return departments;
        }

        /// <summary>
        /// Get the departments eligible for detached checks
        /// </summary>
        /// <returns></returns>
        public static Departments GetDetachedDepartments()
        {
            Departments deps = new Departments();
            if (GlobalSettings.Instance.DetachedMode)
            {
                int id = System.Convert.ToInt32(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DetachedDepartment, 0));
                LifeCheckDataAccess pDA = new LifeCheckDataAccess();
                Department d = pDA.DepartmentGetDetails(id);
                deps.Add(d);
            }
            else
            {
                LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
                // Team 0 is passed and only detached departments are kept; the list is not sorted
                // here.
                foreach (Department department in dataAccess.EnumerateDepartments(0))
                {
                    if (department.IsDetached)
                    {
                        deps.Add(department);
                    }
                }
            }
            return deps;
        }

        /// <summary>
        /// Converts a table returned from the DAL into departments
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static Departments FromTable(DataTable table)
        {
            var departments = new Departments();
            foreach (DataRow dataRow in table.Rows)
            {
                // Uses the merging Add, so a later row with an Id already seen updates the earlier
                // entry's name and flags instead of adding a second entry.
                departments.Add(Department.FromData(dataRow));
            }
            return departments;
        }
    }
}
