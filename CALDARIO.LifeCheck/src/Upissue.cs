/*
 * Records a part being replaced by a newer part under a life code, stamped with a time and a user
 * login. Instances are built by the constructors, read from a database row by FromData, or copied
 * from another instance by Clone. Add saves one through LifeCheckDataProvider and keeps the
 * returned id, and Get loads one by id.
 */
using System;
using System.Data;
using System.Linq;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public class Upissue
    {
        public int Id { get; private set; }
        [Newtonsoft.Json.JsonProperty]
        public int OriginalPartId { get; private set; }
        [Newtonsoft.Json.JsonProperty]
        public int NewPartId { get; private set; }
        public string LifeCode { get; set; }
        public DateTime DateTime { get; set; }
        public string User { get; set; }

        /// <summary>
        /// Reads GlobalSettings.Instance.LoggedInUser, so a logged-in user must be set before any
        /// Upissue is built, including through FromData and the copy constructor.
        /// </summary>
        public Upissue()
        {
            Id = 0;
            LifeCode = "";
            OriginalPartId = 0;
            NewPartId = 0;
            DateTime = DateTime.Now;
            User = GlobalSettings.Instance.LoggedInUser.Login;
        }

        public Upissue(int originalPartId, int newPartId, string lifecode)
            : this()
        {
            Id = 0;
            OriginalPartId = originalPartId;
            NewPartId = newPartId;
            LifeCode = lifecode;
        }

        /// <summary>
        /// Creates a Upissue from the supplied data row.
        /// </summary>
        /// <param name="row">The data row.</param>
        public static Upissue FromData(DataRow row)
        {
            // The initializer runs after the parameterless constructor, so the row's date and user
            // replace the current time and login it set.
            return new Upissue
            {
                Id = row.GetDataColumnValueAsInt("upissue_id"),
                OriginalPartId = row.GetDataColumnValueAsInt("upissue_original_part_id"),
                NewPartId = row.GetDataColumnValueAsInt("upissue_new_part_id"),
                LifeCode = row.GetDataColumnValueAsString("upissue_lifecode"),
                DateTime = row.GetDataColumnValueAsDate("upissue_date"),
                User = row.GetDataColumnValueAsString("upissue_user")
            };
        }

        /// <summary>
        /// Clone an existing item
        /// </summary>
        /// <param name="other">The object to clone</param>
        public Upissue(Upissue other)
            : this()
        {
            // Clone copies Id too, so calling Add on a copy of a saved record does nothing.
            Clone(other);
        }

        /// <summary>
        /// Copy the given object
        /// </summary>
        /// <param name="other">the object to copy</param>
        public void Clone(Upissue other)
        {
            Id = other.Id;
            LifeCode = other.LifeCode;
            OriginalPartId = other.OriginalPartId;
            NewPartId = other.NewPartId;
            DateTime = other.DateTime;
            User = other.User;
        }

        public void Add()
        {
            // A nonzero Id marks a record that is already saved, so a repeat call never inserts a
            // second row.
            if (Id != 0)
                return;

            Id = new LifeCheckDataProvider().UpissueAdd(this);
        }

        public static Upissue Get(int id)
        {
            return new LifeCheckDataProvider().UpissueGet(id);
        }
    }
}
