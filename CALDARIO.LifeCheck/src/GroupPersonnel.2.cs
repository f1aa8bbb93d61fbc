using System;
using System.Data;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Group personnel object.
    /// </summary>
    public class GroupPersonnel
    {
        /// <summary>
        /// The record id.
        /// </summary>
        public int GroupPersonnelId
        {
            get; set;
        }

        /// <summary>
        /// The group this personnel is in.
        /// </summary>
        public int GroupId
        {
            get; set;
        }

        /// <summary>
        /// The personnel ID in a group.
        /// </summary>
        public int PersonnelId
        {
            get; set;
        }

        /// <summary>
        /// Ignores groupId and always returns an empty Personnel.
        /// </summary>
        public static Personnel InGroup(int groupId)
        {
            return new Personnel();
        }

        public GroupPersonnel(int groupId, int personId)
        {
            GroupPersonnelId = 0;
            GroupId = groupId;
            PersonnelId = personId;
        }

        public void Add()
        {
            GroupPersonnelId = new LifeCheckDataAccess().GroupPersonnelAdd(this);
        }

        public void Delete()
        {
            new LifeCheckDataAccess().GroupPersonnelDelete(this);
        }

        /// <summary>
        /// Create a GroupPersonnel from details stored in the database.
        /// </summary>
        /// <param name="row">the personnel details from the database.</param>
        public static GroupPersonnel FromData(DataRow row)
        {
            try
            {
                return new GroupPersonnel(Utility.GetDataColumnValueAsInt(row, "group_id"), Utility.GetDataColumnValueAsInt(row, "ipersonnel_id"))
                {
                    GroupPersonnelId = Utility.GetDataColumnValueAsInt(row, "grouppersonnel_id")
                };
            }
            catch (Exception ex)
            {
                // The original exception is not kept as an inner exception. Only its message text
                // survives.
                throw new Exception("Exception occured creating a GroupPersonnel Object, please check database schema.  The message was " + ex.Message);
            }
        }

        /// <summary>
        /// Searc for a group personnel.
        /// </summary>
        /// <param name="groupId">the group to search within.</param>
        /// <param name="personId">the person to search for.</param>
        /// <returns>GroupPersonnel object</returns>
        public static GroupPersonnel Find(int groupId, int personId)
        {
            return new LifeCheckDataAccess().GroupPersonnelFind(groupId, personId);
        }
    }
}
