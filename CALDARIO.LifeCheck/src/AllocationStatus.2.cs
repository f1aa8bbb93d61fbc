/*
 * Holds one allocation status, a name with a display colour, and saves, deletes or finds it
 * through LifeCheckDataAccess. A new status starts with Id 0, an empty name and the colour
 * #FFFFFF, and gets its Id only when Add stores it. Add and Update pass to each other when the Id
 * does not match.
 */
using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public class AllocationStatus
    {
        public int Id { get; private set; }
        public string Name { get; set; }

        public string DisplayColor { get; set; }

        public AllocationStatus()
        {
            Id = 0;
            Name = "";
            DisplayColor = "#FFFFFF";
        }

        public AllocationStatus(string name) : this()
        {
            Id = 0;
            Name = name;
        }

        /// <summary>
        /// The colour column replaces the #FFFFFF default, whatever string it holds.
        /// </summary>
        public static AllocationStatus FromData(DataRow row)
        {
            return new AllocationStatus
                {
                    Id = row.GetDataColumnValueAsInt("iallocationstatus_id"),
                    Name = row.GetDataColumnValueAsString("iallocationstatus_name"),
                    DisplayColor = row.GetDataColumnValueAsString("iallocationstatus_color")
                };
        }

        public AllocationStatus(AllocationStatus other) : this()
        {
            Clone(other);
        }

        /// <summary>
        /// Copies Id as well, so the target then updates the same stored record as the source.
        /// </summary>
        public void Clone(AllocationStatus other)
        {
            Id = other.Id;
            Name = other.Name;
            DisplayColor = other.DisplayColor;
        }

        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }
            Id = new LifeCheckDataAccess().AllocationStatusAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }
            new LifeCheckDataAccess().AllocationStatusUpdate(this);
        }

        public void Delete()
        {
            new LifeCheckDataAccess().AllocationStatusDelete(this);
        }

        /// <summary>
        /// Returns Name alone, so a status with an empty name shows as an empty string.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        public static AllocationStatus Find(int id)
        {
            return new LifeCheckDataAccess().AllocationStatusFind(id);
        }

    }
}
