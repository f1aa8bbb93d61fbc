/*
 * Holds a team's users as a list, filled either by the data provider for one team, filtered by
 * active and inactive flags, or from a DataTable with one TeamUser per row, and searched by id or
 * name.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    public class TeamUsers : List<TeamUser>
    {

        /// <summary>
        /// Returns the first user whose Id matches, or null when none does.
        /// </summary>
        public TeamUser Find(int id)
        {
            return this.FirstOrDefault(u => u.Id == id);
        }

        /// <summary>
        /// The name comparison is exact and case-sensitive; the first match wins, or null if none.
        /// </summary>
        public TeamUser Find(string name)
        {
            return this.FirstOrDefault(u => u.Name == name);
        }

        public static TeamUsers GetAll(int teamId, bool active, bool inactive)
        {
            var dataProvider = new LifeCheckDataProvider();
            var tUsers = dataProvider.EnumerateTeamUsers(teamId, active, inactive);
            return tUsers;
        }

        public static TeamUsers FromTable(DataTable table)
        {
            var tusers = new TeamUsers();
            foreach (DataRow p in table.Rows)
            {
                tusers.Add(TeamUser.FromData(p));
            }
            return tusers;
        }

    }
}
