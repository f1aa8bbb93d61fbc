/*
 * A list of teams with lookups by id or by exact name. It is filled by LifeCheckDataProvider or
 * from a table through Team.FromData.
 */
using System.Collections.Generic;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    public class Teams : List<Team>
    {

        #region Public Functions

        /// <summary>
        /// Returns the first match or null; names compare case-sensitively.
        /// </summary>
        public Team Find(int id) { return this.FirstOrDefault(Team => Team.Id == id); }

        public Team Find(string name) { return this.FirstOrDefault(Team => Team.Name == name); }

        #endregion

        #region Static Functions

        public static Teams GetAll()
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            return ldp.EnumerateTeams();
        }

        public static Teams FromTable(System.Data.DataTable table)
        {
            Teams tmp = new Teams();
            foreach (System.Data.DataRow row in table.Rows)
            {
                tmp.Add(Team.FromData(row));
            }
            return tmp;
        }

        #endregion

        /// <summary>
        /// Hides List.Add but has the same effect. A call made through a List&lt;Team&gt; reference
        /// goes to the base method.
        /// </summary>
        public new void Add(Team team)
        {
            base.Add(team);
        }
    }
}
