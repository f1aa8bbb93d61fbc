using System.Data;
using System.Collections.Generic;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    public class Upissues : List<Upissue>
    {
        public Upissues()
        {
        }


        /// <summary>
        /// Finds the specified upissue by id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public Upissue Find(int id)
        {
            // Returns null when no entry has the id; with duplicates the first in list order wins.
            return (from Upissue thisUpissue in this where thisUpissue.Id == id select thisUpissue).FirstOrDefault();
        }

        /// <summary>
        /// Gets the all Upissues for the given original part
        /// </summary>
        /// <returns></returns>
        public static Upissues GetAll(int originalPartId)
        {
            return new LifeCheckDataProvider().UpissueGetAll(originalPartId);
        }

        /// <summary>
        /// Creates a list from a table of data.
        /// </summary>
        /// <param name="table">The table of data.</param>
        public static Upissues FromTable(DataTable table)
        {
            Upissues upissues = new Upissues();

            // One Upissue per row in table order; an empty table gives an empty list.
            foreach (DataRow row in table.Rows)
            {
                upissues.Add(Upissue.FromData(row));
            }

            return upissues;
        }
    }
}
