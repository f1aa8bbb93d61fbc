/*
 * Keeps SpecificationNames entries in a list that refuses a second entry with an ID already
 * present. The public constructor fills itself from the data-access query, while FromTable builds
 * from a DataTable's rows. Lookups by ID or name scan the list in order and return the first match
 * or null.
 */
using System.Collections.Generic;
using System.Data;


namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// A list of specification names keyed by ID, where Add ignores duplicate IDs.
    /// </summary>
    public class SpecificationNamesList : List<SpecificationNames>
    {
        public SpecificationNamesList()
            : base()
        {
            // Populate returns a new list, so its entries are copied into this instance.
            foreach (SpecificationNames SpecificationNames in Populate())
            {
                Add(SpecificationNames);
            }
        }

        private SpecificationNamesList(int capacity)
            : base(capacity)
        {
        }

        /// <summary>
        /// Add hides List.Add rather than overriding it, so calls made through a
        /// List&lt;SpecificationNames&gt; reference skip the duplicate check. It returns 0 whether
        /// or not the entry was stored.
        /// </summary>
        public new int Add(SpecificationNames SpecificationNames)
        {            
            // Each check scans the whole list, so adding 100 new entries costs up to 4950
            // comparisons.
            if (Find(SpecificationNames.ID) == null)
            {
                base.Add(SpecificationNames);
            }
            return 0;
        }

        public SpecificationNames Find(int thisID)
        {
            foreach (SpecificationNames SpecificationNames in this)
            {
                if (SpecificationNames.ID == thisID)
                {
                    return SpecificationNames;
                }
            }
            return null;
        }

        public SpecificationNames Find(string name)
        {
            foreach (SpecificationNames SpecificationNames in this)
            {
                if (SpecificationNames.Name == name)
                {
                    return SpecificationNames;
                }
            }
            return null;
        }

        private static SpecificationNamesList Populate()
        {            
            return new LifeCheckDataAccess().EnumerateSpecificationNames();
        }       

        public static SpecificationNamesList FromTable(DataTable table)
        {
            // FromTable builds through the capacity constructor, so it runs no query.
            SpecificationNamesList sl = new SpecificationNamesList(table.Rows.Count);
            foreach (DataRow r in table.Rows)
            {
                // A row whose ID was already seen is dropped, so the first row wins.
                sl.Add(new SpecificationNames(r));
            }
            return sl;
        }
    }
}
