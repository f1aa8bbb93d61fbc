/*
 * Models a team with its web flag and an owner colour, plus Teams, a list that loads, searches and
 * logs additions. FromData builds teams from a DataRow, and Add and Update save them, sharing the
 * Id 0 test to choose insert or update. Two properties reach outside the object when read:
 * IsReferenced queries the database on every access, and TeamLocation searches the global location
 * list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Newtonsoft.Json;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public class Team
    {
        public int CustomerId { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        public bool WebEnabled { get; set; }

        public Color OwnerColor { get; set; }

        /// <summary>
        /// The result is not cached. Each read makes a new data access call, so reading it in a
        /// loop repeats the query.
        /// </summary>
        public bool IsReferenced
        {
            get
            {
                LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
                return dataAccess.TeamIsReferenced(this);
            }
        }

        /// <summary>
        /// Return the location object for this team's location (if any)
        /// </summary>
        [JsonIgnore]
        public Location TeamLocation
        {
            get
            {
                // Picks the first non-chassis location with this team's Id, or null when there is
                // none. JsonIgnore keeps it out of Newtonsoft serialisation.
                return GlobalSettings.Instance.Locations.FirstOrDefault(l => l.TeamId == Id && !l.IsChassis);
            }
        }

        public Team()
        {
            Id = 0;
            Name = String.Empty;
            WebEnabled = false;
            OwnerColor = Color.White;
        }

        /// <summary>
        /// Chains to the default constructor, so OwnerColor is White and WebEnabled is false before
        /// Name is set.
        /// </summary>
        public Team(string name)
            :this()
        {
            Name = name;
        }

        public Team(Team other)
        {
            Id = other.Id;
            CustomerId = other.CustomerId;
            Name = other.Name;
            WebEnabled = other.WebEnabled;
            OwnerColor = other.OwnerColor;
        }

        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }

            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            Id = dataAccess.TeamAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }

            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            dataAccess.TeamUpdate(this);
        }

        public void Delete()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            dataAccess.TeamDelete(this);
        }

        public static Team GetDetails(int id)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.TeamGet(id);
        }

        public static Team GetDetails(string name)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.TeamGet(name);
        }

        /// <summary>
        /// Return an team details from a datatable row.
        /// </summary>
        /// <param name="dataRow"></param>
        /// <returns></returns>
        public static Team FromData(DataRow dataRow)
        {
            // Built with an object initializer and no try/catch, so a column error is passed to
            // the caller.
            Team teamDetails = new Team
            {
                Id = dataRow.GetDataColumnValueAsInt("team_id"),
                CustomerId = dataRow.GetDataColumnValueAsInt("customer_id"),
                Name = dataRow.GetDataColumnValueAsString("team_name"),
                WebEnabled = dataRow.GetDataColumnValueAsBool("enable_web")
            };

            int customerId = dataRow.GetDataColumnValueAsInt("customer_id");
            // OwnerColor stays White when customer_id is 0. Otherwise Color.FromArgb treats the
            // int as packed ARGB with alpha in the top byte, so 255 gives alpha 0 and blue 255.
            if (customerId != 0)
            {
                teamDetails.OwnerColor = Color.FromArgb(customerId);
            }

            return teamDetails;
        }
    }

    public class Teams : List<Team>
    {
        /// <summary>
        /// Find a team based on it's id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Team Find(int id)
        {
            return this.FirstOrDefault(Team => Team.Id == id);
        }

        /// <summary>
        /// Find a team based on it's name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Team Find(string name)
        {
            return this.FirstOrDefault(Team => Team.Name == name);
        }

        public static Teams GetAll()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.EnumerateTeams();
        }

        public static Teams FromTable(DataTable table)
        {
            var allTeams = new Teams();

            foreach (DataRow row in table.Rows)
            {
                allTeams.Add(Team.FromData(row));
            }

            return allTeams;
        }

        /// <summary>
        /// Hides List.Add with new, so the logging runs only when the call is made through a
        /// reference typed as Teams. Calls through List&lt;Team&gt; or an interface skip it.
        /// FromTable goes through this version.
        /// </summary>
        public new void Add(Team team)
        {
            // Team has no ToString override, so the interpolation prints its type name rather than
            // the team name.
            Console.WriteLine($"Adding team: {team}");
            base.Add(team);
            Console.WriteLine($"Team added: {team}");
        }
    }
}
