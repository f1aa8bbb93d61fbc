/*
 * Gathers fault counts for display. The constructor runs seven queries through
 * LifeCheckDataProvider at once and copies the totals and each breakdown into lists of name and
 * count pairs. Creating an instance therefore always reads the data store; afterwards the lookup
 * methods only search the filled lists.
 */
using System.Collections.Generic;

namespace CALDARIO.LifeCheck
{
    public class FaultStatistics
    {
        #region Public Members

        public int OpenFaults { get; set; }

        public int CreatedThisWeek { get; set; }
        public int CreatedThisMonth { get; set; }
        public int CreatedThisYear { get; set; }

        public int ClosedThisWeek { get; set; }
        public int ClosedThisMonth { get; set; }
        public int ClosedThisYear { get; set; }

        public List<FaultItemCount> OpenByStatus { get; set; }
        public List<FaultItemCount> OpenByPriority { get; set; }
        public List<FaultItemCount> OpenByPerson { get; set; }
        public List<FaultItemCount> OpenByAttribute5 { get; set; }
        public List<FaultItemCount> OpenByAttribute6 { get; set; }
        public List<FaultItemCount> OpenByPart { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// Every list is created before any query runs, so the lists exist even when a table comes
        /// back empty.
        /// </summary>
        public FaultStatistics()
        {
            OpenByStatus = new List<FaultItemCount>();
            OpenByPriority = new List<FaultItemCount>();
            OpenByPerson = new List<FaultItemCount>();
            OpenByAttribute5 = new List<FaultItemCount>();
            OpenByAttribute6 = new List<FaultItemCount>();
            OpenByPart = new List<FaultItemCount>();

            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            System.Data.DataTable table = ldp.FaultStatistics();
            
            //first one is a little abnormal since it retrieves all 7 fields with one SQL call
            if (table.Rows.Count != 0)
            {
                // Column 0 is skipped, and columns 1 to 7 must each hold a boxed Int32, since the
                // casts throw on any other type. With no rows, every total stays 0.
                OpenFaults = (int) table.Rows[0][1];
                CreatedThisWeek = (int)table.Rows[0][2];
                CreatedThisMonth = (int)table.Rows[0][3];
                CreatedThisYear = (int)table.Rows[0][4];
                ClosedThisWeek = (int)table.Rows[0][5];
                ClosedThisMonth = (int)table.Rows[0][6];
                ClosedThisYear = (int)table.Rows[0][7];
            }
            // Each breakdown table has the count in column 0 and the name in column 1. A null name
            // becomes a placeholder: Constants.None for priority and status, and a bracketed label
            // for the rest. For example, a row (4, null) in the priority table adds
            // (Constants.None, 4).
            table = ldp.FaultStatisticsByPriority();
            foreach (System.Data.DataRow row in table.Rows)
            {
                OpenByPriority.Add(new FaultItemCount(row.IsNull(1) ? Constants.None : (string)row[1], (int)row[0]));
            }
            table = ldp.FaultStatisticsByStatus();
            foreach (System.Data.DataRow row in table.Rows)
            {
                OpenByStatus.Add(new FaultItemCount(row.IsNull(1) ? Constants.None : (string)row[1], (int)row[0]));
            }
            table = ldp.FaultStatisticsByAssignee();
            foreach (System.Data.DataRow row in table.Rows)
            {
                OpenByPerson.Add(new FaultItemCount(row.IsNull(1) ? "<Unasigned>" : (string)row[1], (int)row[0]));
            }
            table = ldp.FaultStatisticsByContainerAttribute5();
            foreach (System.Data.DataRow row in table.Rows)
            {
                OpenByAttribute5.Add(new FaultItemCount(row.IsNull(1) ? "<Unassigned>" : (string)row[1], (int)row[0]));
            }
            table = ldp.FaultStatisticsByContainerAttribute6();
            foreach (System.Data.DataRow row in table.Rows)
            {
                OpenByAttribute6.Add(new FaultItemCount(row.IsNull(1) ? "<Unassigned>" : (string)row[1], (int)row[0]));
            }
            table = ldp.FaultStatisticsByPart();
            foreach (System.Data.DataRow row in table.Rows)
            {
                OpenByPart.Add(new FaultItemCount(row.IsNull(1) ? "<Unassigned>" : (string)row[1], (int)row[0]));
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Linear search by exact name. The first match wins, and an absent name, such as a
        /// priority with no open faults, gives 0.
        /// </summary>
        public int OpenPriorityName(string name)
        {
            foreach (FaultItemCount item in OpenByPriority)
            {
                if (item.Name == name) return item.Count;
            }
            return 0;
        }
        /// <summary>
        /// Same lookup over the status breakdown.
        /// </summary>
        public int OpenStatusName(string name)
        {
            foreach (FaultItemCount item in OpenByStatus)
            {
                if (item.Name == name) return item.Count;
            }
            return 0;
        }

        #endregion
    }

    /// <summary>
    /// One name and count pair from a breakdown table.
    /// </summary>
    public class FaultItemCount
    {
        public string Name { get; set; }
        public int Count { get; set; }

        public FaultItemCount(string name, int count)
        {
            Name = name;
            Count = count;
        }
    }
}
