/*
 * A list of note categories with lookups by id or by exact name. It is filled either by
 * LifeCheckDataProvider or from a data table, with one NoteCategory per row.
 */
using System.Collections.Generic;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    public class NoteCategorys : List<NoteCategory>
    {

        #region Public Functions

        /// <summary>
        /// Returns the first match or null; the name overload is case-sensitive.
        /// </summary>
        public NoteCategory Find(int id) { return this.FirstOrDefault(NoteCategory => NoteCategory.Id == id); }

        public NoteCategory Find(string name) { return this.FirstOrDefault(NoteCategory => NoteCategory.Name == name); }

        #endregion

        #region Static Functions

        public static NoteCategorys GetAll()
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            return ldp.EnumerateNoteCategorys();
        }

        /// <summary>
        /// The row constructor shows a message box and keeps defaults if reading a row fails.
        /// </summary>
        public static NoteCategorys FromTable(System.Data.DataTable table)
        {
            NoteCategorys tmp = new NoteCategorys();
            foreach (System.Data.DataRow row in table.Rows)
            {
                tmp.Add(new NoteCategory(row));
            }
            return tmp;
        }

        #endregion

    }
}
