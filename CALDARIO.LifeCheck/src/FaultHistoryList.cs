using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Collection class for FaultHistory objects.
    /// This class also includes operations that can run on a collection i.e. lookups etc.
    /// </summary>
    public class FaultHistoryList : List<FaultHistory>
    {
        /// <summary>
        /// Find a fault history record.
        /// </summary>
        /// <param name="id">the fault history record to find.</param>
        /// <returns>the fault history record.</returns>
        public FaultHistory Find(int id)
        {
            return this.FirstOrDefault(FaultHistory => FaultHistory.Id == id);
        }

        public static FaultHistoryList GetAll(Fault forFault)
        {
            return new LifeCheckDataAccess().EnumerateFaultHistories(forFault.Id, false);
        }

        // Get the last created fault history
        public static FaultHistory GetLast(Fault forFault)
        {
            var faultHistories = GetAll(forFault);
            // Takes the first entry as the latest, which relies on the data service returning the
            // newest record first.
            if (faultHistories.Count > 0)
                return faultHistories[0];
            return null;
        }

        /// <summary>
        /// Convert a datatable results to a FaultHistory object list.
        /// </summary>
        /// <param name="table">the results.</param>
        /// <returns>the filled in FaultHistory list.</returns>
        public static FaultHistoryList FromTable(DataTable table)
        {
            var faultHistoryList = new FaultHistoryList();
            foreach (DataRow row in table.Rows)
            {
                // FromData can return null; such rows are not added to the list.
                var faultHistory = FaultHistory.FromData(row);
                if (faultHistory != null)
                    faultHistoryList.Add(faultHistory);
            }
            return faultHistoryList;
        }
    }
}
