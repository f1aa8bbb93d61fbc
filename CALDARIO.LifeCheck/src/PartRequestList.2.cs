/*
 * A list of part requests, filled by the data layer from a department ID and an outstanding flag,
 * or from a DataTable with one PartRequest per row, duplicates included.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    public class PartRequestList : List<PartRequest>
    {
        public PartRequestList()
            : base()
        {
        }

        static public PartRequestList Populate(int departmentId, bool outstanding)
        {
            LifeCheckDataAccess lifeCheckDataAccess = new LifeCheckDataAccess();
            return lifeCheckDataAccess.EnumeratePartRequest(departmentId, outstanding);
        }

        static public PartRequestList FromTable(System.Data.DataTable table)
        {
            PartRequestList list = new PartRequestList();

            foreach (DataRow item in table.Rows)
            {
                list.Add(new PartRequest(item));
            }

            return list;
        }
    }
}
