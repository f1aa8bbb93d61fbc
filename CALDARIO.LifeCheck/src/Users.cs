using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Collection class for User objects.
    /// This class also includes operations that can run on a collection i.e. lookups etc.
    /// </summary>
    public class Users : List<User>
    {
        public User Find(int id)
        {
            return this.FirstOrDefault(user => user.Id == id);
        }

        public User FindByLogon(string logon)
        {
            // The comparison is ordinal and case-sensitive, and returns the first match when
            // logins are duplicated.
            return this.FirstOrDefault(u => (u.Login == logon));
        }

        /// <summary>
        /// Find all users in/under a given department.
        /// </summary>
        /// <param name="departmentId">The department, using 0 means all.</param>
        /// <returns>the list</returns>
        public static Users FindAll(int departmentId)
        {
            var users = new Users();
            // A departmentId of 0 returns every cached user. The new list holds the same User
            // instances, not copies.
            users.AddRange(GlobalSettings.Instance.Users.Where(u => departmentId == 0 || u.DepartmentId == departmentId).ToList());
            return users;
        }

        public static Users GetLoginUsers()
        {
            var returnValues = new Users();

            if (GlobalSettings.Instance.DetachedMode)
            {
                // detached login, we look at only users in the detached department.
                var detachedDepartment = System.Convert.ToInt32(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DetachedDepartment, 0));
                // In detached mode the users come straight from the database for the configured
                // department, bypassing the cache.
                var users = new LifeCheckDataAccess().EnumerateUsers(detachedDepartment);
                returnValues.AddRange(users);
            }
            else
                returnValues = GlobalSettings.Instance.Users;

            return returnValues;
        }

        public static Users FromTable(DataTable table)
        {
            var users = new Users();
            foreach (DataRow row in table.Rows)
            {
                var user = User.FromData(row);
                users.Add(user);
            }
            return users;
        }
    }
}
