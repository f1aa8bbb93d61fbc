/*
 * Describes a team with its web flag and display colour, and saves it through
 * LifeCheckDataProvider. An Id of 0 marks a team not yet stored, so Add and Update redirect to
 * each other. FromData builds a team from a row and turns a stored integer into a Color.
 */
using System;
using System.Drawing;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    public class Team
    {

        #region Public Members

        public int CustomerId { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public bool WebEnabled { get; set; }
        public Color OwnerColor { get; set; }
        /// <summary>
        /// Queries the provider on every read.
        /// </summary>
        public bool IsReferenced => new LifeCheckDataProvider().TeamIsReferenced(this);

        /// <summary>
        /// Returns the first location tied to this team that is not a chassis, or null.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public Location TeamLocation => GlobalSettings.Instance.Locations.FirstOrDefault(l => l.TeamId == Id && l.IsChassis == false);

        #endregion

        #region Constructor

        public Team()
        {
            // White is the colour when nothing else is stored.
            this.Id = 0; this.Name = String.Empty; this.WebEnabled = false; this.OwnerColor = Color.White;
        }

        public Team(string name) : this()
        {
            this.Name = name;
        }

        public Team(Team other)
        {
            this.Id = other.Id;
            this.CustomerId = other.CustomerId;
            this.Name = other.Name;
            this.WebEnabled = other.WebEnabled;
            this.OwnerColor = other.OwnerColor;
        }
        #endregion

        #region Functions

        public void Add()
        {
            // A team that is already stored is updated with an empty old name.
            if (Id != 0)
            {
                Update("");
                return;
            }
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            Id = ldp.TeamAdd(this);
        }

        /// <summary>
        /// oldName is passed to the provider with the team. An Id of 0 means the team is not yet
        /// stored, so the call becomes Add.
        /// </summary>
        public void Update(string oldName)
        {
            if (Id == 0)
            {
                Add();
                return;
            }
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            ldp.TeamUpdate(this, oldName);
        }

        public void Delete()
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            ldp.TeamDelete(this);
        }

        #endregion

        #region Static Functions

        public static Team GetDetails(int id)
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            return ldp.TeamGet(id);
        }

        public static Team GetDetails(string name)
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            return ldp.TeamGet(name);
        }

        public static Team FromData(System.Data.DataRow dataRow)
        {
            Team tmp = new Team {

                Id = CALDARIO.Common.Utility.GetDataColumnValueAsInt(dataRow, "team_id", 0),
                CustomerId = CALDARIO.Common.Utility.GetDataColumnValueAsInt(dataRow, "customer_id", 0),
                Name = CALDARIO.Common.Utility.GetDataColumnValueAsString(dataRow, "team_name"),
                WebEnabled = CALDARIO.Common.Utility.GetDataColumnValueAsBool(dataRow, "enable_web", false)
            };

            //stored as an integer but converted to a color for this object
            int color = CALDARIO.Common.Utility.GetDataColumnValueAsInt(dataRow, "customer_id", 0);
            // Zero keeps the default White. Any other value is read as packed ARGB, e.g. -65536
            // (0xFFFF0000) gives opaque red.
            if(color != 0)
                tmp.OwnerColor = Color.FromArgb(color);

            return tmp;
        }

        #endregion

    }
}
