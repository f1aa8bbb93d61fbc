/*
 * Holds a group's id, name and sequence, with Groups as a list that loads, searches and prints
 * them. Unlike the other lookup types here, Add inserts whatever the Id is, while Update still
 * falls back to Add when Id is 0.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public class Group
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Sequence { get; set; }

        public Group()
        {
            Id = 0;
            Name = string.Empty;
            Sequence = 0;
        }

        public Group(int group_id, string group_name, int group_sequence)
        {
            Id = group_id;
            Name = group_name;
            Sequence = group_sequence;
        }

        public Group(Group other)
        {
            Clone(other);
        }

        /// <summary>
        /// Public, so an existing object can be overwritten in place. The copy constructor uses it
        /// too.
        /// </summary>
        public void Clone(Group other)
        {
            Id = other.Id;
            Name = other.Name;
            Sequence = other.Sequence;
        }

        /// <summary>
        /// Always inserts and replaces Id with the returned key, without checking the current Id.
        /// </summary>
        public void Add()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            Id = dataAccess.GroupAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }

            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            dataAccess.GroupUpdate(this);
        }

        public void Delete()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            dataAccess.GroupDelete(this);
        }

        public static Group GetGroup(int groupId)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.GroupGetDetails(groupId);
        }

        /// <summary>
        /// There is no try/catch, so a missing or bad column surfaces as an exception instead of a
        /// message box.
        /// </summary>
        public static Group FromData(DataRow dataRow)
        {
            return new Group
            {
                Id = dataRow.GetDataColumnValueAsInt("group_id"),
                Name = dataRow.GetDataColumnValueAsString("group_name"),
                Sequence = dataRow.GetDataColumnValueAsInt("group_sequence")
            };
        }
    }

    public class Groups : List<Group>
    {
        public Group Find(int groupId)
        {
            // Returns null when no group has that id.
            return this.FirstOrDefault(g => g.Id == groupId);
        }

        public static Groups GetAll()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.GroupEnumerate();
        }

        public static Groups FromTable(DataTable table)
        {
            Groups allGroups = new Groups();

            foreach (DataRow row in table.Rows)
            {
                allGroups.Add(Group.FromData(row));
            }

            return allGroups;
        }

        public override string ToString()
        {
            // Joins the names with a comma and a space, so groups A and B give "A, B". An empty
            // list gives an empty string.
            return string.Join(", ", this.Select(g => g.Name));
        }

    }
}
