/*
 * A list of chassis types with lookups by id or by exact name. It is filled either by
 * LifeCheckDataProvider or from a data table, with one ChassisType built per row.
 */
using System.Collections.Generic;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    public class ChassisTypes : List<ChassisType>
    {

        #region Public Functions

        /// <summary>
        /// Returns the first match or null. The name overload compares with string equality, so
        /// case matters.
        /// </summary>
        public ChassisType Find(int id) { return this.FirstOrDefault(ChassisType => ChassisType.Id == id); }

        public ChassisType Find(string name) { return this.FirstOrDefault(ChassisType => ChassisType.Name == name); }

        #endregion

        #region Static Functions

        public static ChassisTypes GetAll()
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            return ldp.EnumerateChassisTypes();
        }

        /// <summary>
        /// Rows keep their table order, and an empty table gives an empty list.
        /// </summary>
        public static ChassisTypes FromTable(System.Data.DataTable table)
        {
            ChassisTypes tmp = new ChassisTypes();
            foreach (System.Data.DataRow row in table.Rows)
            {
                tmp.Add(new ChassisType(row));
            }
            return tmp;
        }

        #endregion

    }
}
