/*
 * Keeps drivers in a list that ignores repeated Ids, and loads them either from the data layer
 * through GetAll or from a data table through FromTable.
 */
using System.Collections.Generic;
using System.Data;

namespace CALDARIO.LifeCheck
{
    public class DriverList : List<Driver>
    {
        public DriverList()
        {

        }

        /// <summary>
        /// Hides List.Add. A driver whose Id is already present is ignored, including a second
        /// unsaved driver with Id 0. Always returns 0.
        /// </summary>
        public int Add(Driver driver)
        {
            if (Find(driver.Id) == null)
            {
                base.Add(driver);
            }
            return 0;
        }

        public Driver Find(int thisId)
        {
            // Linear scan that returns the first match, or null.
            foreach (Driver thisDriver in this)
            {
                if (thisDriver.Id == thisId)
                {
                    return thisDriver;
                }
            }
            return null;
        }

        public Driver Find(string name)
        {
            foreach (Driver thisDriver in this)
            {
                if (thisDriver.Name == name)
                {
                    return thisDriver;
                }
            }
            return null;
        }

        public static DriverList GetAll(bool includeHidden)
        {
            var dataAccess = new LifeCheckDataAccess();
            // includeHidden is passed straight to the data layer, which builds the list.
            return dataAccess.EnumerateDrivers(includeHidden);
        }

        /// <summary>
        /// Converts a table returned from the DAL into a drivers list
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static DriverList FromTable(DataTable table)
        {
            var drivers = new DriverList();
            foreach (DataRow dataRow in table.Rows)
            {
                // Rows that repeat an earlier Id are dropped by Add, so the first one is kept.
                drivers.Add(Driver.FromData(dataRow));
            }
            return drivers;
        }

    }
}
