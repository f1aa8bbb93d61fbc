/*
 * Holds one allocation session record and moves it between a data row, a copy and the store
 * through LifeCheckDataAccess. Id stays 0 until Add stores the record and takes the returned id.
 * Add and Update each hand over to the other when the Id does not fit, so callers can use either.
 */
using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public class AllocationSession
    {
        public int Id { get; private set; }
        public int Sequence { get; set; }
        public string Name { get; set; }

        public AllocationSession()
        {
            Id = 0;
            Name = string.Empty;
        }

        /// <summary>
        /// Sequence stays 0 from the default constructor until it is set.
        /// </summary>
        public AllocationSession(string name) : this()
        {
            Name = name;
        }

        public static AllocationSession FromData(DataRow dataRow)
        {
            return new AllocationSession
            {
                Id = dataRow.GetDataColumnValueAsInt("iallocationsession_id"),
                Name = dataRow.GetDataColumnValueAsString("iallocationsession_name"),
                Sequence = dataRow.GetDataColumnValueAsInt("iallocationsession_sequence")
            };
        }

        /// <summary>
        /// Copies Id too, so saving the copy writes to the same record as the original.
        /// </summary>
        public AllocationSession(AllocationSession other)
        {
            Id = other.Id;
            Sequence = other.Sequence;
            Name = other.Name;
        }

        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }
            Id = new LifeCheckDataAccess().AllocationSessionAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }
            new LifeCheckDataAccess().AllocationSessionUpdate(this);
        }

        public void Delete()
        {
            new LifeCheckDataAccess().AllocationSessionDelete(this);
        }

        #region Static methods

        public static AllocationSession Get(int id)
        {
            return new LifeCheckDataAccess().AllocationSessionGet(id);
        }

        #endregion
    }
}
