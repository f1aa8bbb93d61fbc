/*
 * Keeps factor names in a list that ignores repeated IDs; GetAll loads them from the data layer
 * and FromTable builds them from data rows.
 */
using System.Collections.Generic;
using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public class FactorNames : List<FactorName>
    {
        /// <summary>
        /// Hides List.Add. An entry whose ID is already present, ID 0 included, is ignored. Always
        /// returns 0.
        /// </summary>
        public int Add(FactorName factorName)
        {

            if (Find(factorName.ID) == null)
            {
                base.Add(factorName);
            }
            return 0;
        }

        public FactorName Find(int thisId)
        {
            // Returns the first factor with the ID, or null.
            foreach (FactorName factorName in this)
            {
                if (factorName.ID == thisId)
                {
                    return factorName;
                }
            }
            return null;
        }

        public FactorName Find(string name)
        {
            foreach (FactorName factorName in this)
            {
                // Exact comparison against the stored name, which may be untrimmed if it came from
                // a constructor or a data row.
                if (factorName.Name == name)
                {
                    return factorName;
                }
            }
            return null;
        }

        public static FactorNames GetAll()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.EnumerateFactorNames();
        }

        /// <summary>
        /// Converts a table returned from the DAL into a factor names list
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static FactorNames FromTable(DataTable table)
        {
            var factors = new FactorNames();
            foreach (DataRow dataRow in table.Rows)
            {
                // When the table repeats an ID, only the first row is kept.
                factors.Add(FactorName.FromData(dataRow));
            }
            return factors;
        }

    }
}
