/*
 * Links one person to one group by id; Add and Delete pass the link to the data provider, and
 * FromData builds one from a table row.
 */
using System;
using CALDARIO.Common;
using System.Data;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    public class GroupPersonnel
    {
        public int GroupPersonnelId { get; set; }
        public int GroupId { get; set; }
        public int PersonnelId { get; set; }

        public static Personnel InGroup(int groupId)
        {
            Personnel people = new Personnel();

            return people;
        }

        public GroupPersonnel(int groupId, int personId)
        {
            // Stays 0 until Add stores the id returned by the provider.
            GroupPersonnelId = 0;
            GroupId = groupId;
            PersonnelId = personId;
        }

        public void Add()
        {
            GroupPersonnelId = (new LifeCheckDataProvider()).GroupPersonnelAdd(this);
        }

        public void Delete()
        {
            (new LifeCheckDataProvider()).GroupPersonnelDelete(this);
        }

        public static GroupPersonnel FromData(DataRow row)
        {
            try
            {
                // Group and person ids go through the constructor, then the link's own id is set
                // from grouppersonnel_id.
                GroupPersonnel groupPerson = new GroupPersonnel(Utility.GetDataColumnValueAsInt(row, "group_id", 0), Utility.GetDataColumnValueAsInt(row, "ipersonnel_id", 0))
                {
                    GroupPersonnelId = Utility.GetDataColumnValueAsInt(row, "grouppersonnel_id", 0)
                };
                return groupPerson;
            }
            catch (Exception ex)
            {
                // Unlike FaultHistory.FromData, a failure is rethrown rather than shown, as a
                // plain Exception carrying only the inner message text.
                throw new Exception("Exception occurred creating a GroupPersonnel Object, please check database schema.  The message was " + ex.Message);
            }
        }

        public static GroupPersonnel Find(int groupId, int personId)
        {
            // Looks up the link for this group and person pair through the provider.
            return (new LifeCheckDataProvider()).GroupPersonnelFind(groupId, personId);
        }
    }
}
