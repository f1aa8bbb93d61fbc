/*
 * A list of specification values that keeps one entry per ID. It is constructed with a
 * specification id, and FromTable builds one from a DataTable row by row.
 */
using System.Collections.Generic;
using System.Data;


namespace CALDARIO.LifeCheck
{
    public class SpecificationValuesList : List<SpecificationValues>
    {
        public SpecificationValuesList(int specificationId)
            : base()
        {
            Populate(specificationId);
        }

        /// <summary>
        /// Hides List.Add. Items whose ID is already present are ignored, and 0 is always returned.
        /// </summary>
        public new int Add(SpecificationValues specificationValue)
        {            
            if (Find(specificationValue.ID) == null)
            {
                base.Add(specificationValue);
            }
            return 0;
        }

        public SpecificationValues Find(int thisID)
        {
            foreach (SpecificationValues specification in this)
            {
                if (specification.ID == thisID)
                {
                    return specification;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the list produced by EnumerateSpecificationValues.
        /// </summary>
        private static SpecificationValuesList Populate(int specificationId)
        {
            return new LifeCheckDataAccess().EnumerateSpecificationValues(specificationId);
        }                

        /// <summary>
        /// The specification id goes to the constructor, which calls Populate, before the rows are
        /// added. A row that fails to read throws and ends the build.
        /// </summary>
        public static SpecificationValuesList FromTable(DataTable table, int specificationId)
        {
            SpecificationValuesList sl = new SpecificationValuesList(specificationId);
            foreach (DataRow r in table.Rows)
            {
                sl.Add(new SpecificationValues(r));
            }
            return sl;
        }
    }
}
