using System.Collections.Generic;
using System.Data;

namespace CALDARIO.LifeCheck
{
    public class FactorValueList : List<FactorValue>
    {
        /// <summary>
        /// Base constructor
        /// </summary>
        public FactorValueList()
        {
            return;
        }

        /// <summary>
        /// Attemt to add a new Component to the list. ID must be set.  Will NOT
        /// overwrite components with the same ID.  Use Find() to find it
        /// and set it appropriately.
        /// </summary>
        /// <param name="FactorValues">The Component to add.  ID Must be set, etc, etc.</param>
        /// <returns>0</returns>
        public int Add(FactorValue FactorValues)
        {
            // Adding an item whose ID is already present is silently ignored and still returns 0,
            // so several unsaved items with ID 0 keep only the first.
            if (Find(FactorValues.ID) == null)
                base.Add(FactorValues);

            return 0;
        }

        /// <summary>
        /// Find the member with a given ID.
        /// </summary>
        /// <param name="thisID">ID of the member to find</param>
        /// <returns>Pointer to the member, or *null* if not found.</returns>
        public FactorValue Find(int thisID)
        {
            foreach (FactorValue thisComp in this)
            {
                if (thisComp.ID == thisID)
                    return thisComp;
            }
            return null;
        }

        /// <summary>
        /// Returns the first entry for the factor, or null when the list has none for it.
        /// </summary>
        public FactorValue FindForFactor(int factorID)
        {
            foreach (var thisComp in this)
            {
                if (thisComp.FactorID == factorID)
                    return thisComp;
            }
            return null;
        }

        public static FactorValueList GetAll(int circuit_id)
        {
            var lda = new LifeCheckDataAccess();
            var vals = lda.EnumerateFactorValues(circuit_id);
            return vals;
        }

        public static FactorValueList FromTable(DataTable table)
        {
            var retList = new FactorValueList();
            foreach (DataRow r in table.Rows)
            {
                var fac = FactorValue.FromData(r);
                // Goes through the list's own Add, so rows with repeated IDs keep only the first
                // one.
                retList.Add(fac);
            }
            return retList;
        }
    }
}
