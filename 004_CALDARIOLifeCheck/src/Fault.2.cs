using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Collection of faults; Find does a linear search in list order.
    /// </summary>
    public class Faults : List<Fault>
    {
        public Fault Find(int id)
        {
            // Returns null when no fault has the id; with duplicate ids the first one in list
            // order wins.
            return this.FirstOrDefault(Fault => Fault.Id== id);
        }

        public static Faults FindAll(string searchString)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.FindFaults(searchString);
        }

        /// <summary>
        /// Every filter is passed straight to the data layer, so this class applies none of them
        /// itself.
        /// </summary>
        public static Faults GetAll(EventName eventName, Location chassis, string team, string chassisType, FaultPriority priority, FaultStatus status, Person createdBy, Person assignedTo, DateTime? afterDate, DateTime? beforeDate,  bool showOpen, bool showClosed, bool showClosedChildren, string partNumber)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.EnumerateFaults(eventName, chassis, team, chassisType, priority, status, createdBy, assignedTo, afterDate, beforeDate, showOpen, showClosed, showClosedChildren, partNumber);
        }

        public static Faults GetAll(Part forPart)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.EnumerateFaults(forPart);
        }

        public static Faults GetAll(Component forComponent)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.EnumerateFaults(forComponent);
        }

        public static List<string> GetDistinctChassisAttribute5()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.GetDistinctChassisAttribute5();
        }

        public static List<string> GetDistinctChassisAttribute6()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.GetDistinctChassisAttribute6();
        }



        /// <summary>
        /// Returns the raw table rather than Fault objects, so callers read the columns by position
        /// or name.
        /// </summary>
        public static DataTable GetFaultsPerPart(bool includeClosed)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.FaultsByPart(includeClosed);
        }

        /// <summary>
        /// Builds one Fault per row in table order; an empty table gives an empty collection, not
        /// null.
        /// </summary>
        public static Faults FromTable(DataTable table)
        {
            Faults newFaults = new Faults();

            foreach (DataRow row in table.Rows)
            {
                newFaults.Add(Fault.FromData(row));
            }

            return newFaults;
        }
    }

    /// <summary>
    /// Counts are loaded from the database once, in the constructor, and are not refreshed
    /// afterwards.
    /// </summary>
    public class FaultStatistics
    {
        // Overall
        public int OpenFaults { get; set; }

        public int CreatedThisWeek { get; set; }
        public int CreatedThisMonth { get; set; }
        public int CreatedThisYear { get; set; }

        public int ClosedThisWeek { get; set; }
        public int ClosedThisMonth { get; set; }
        public int ClosedThisYear { get; set; }

        // by status
        public List<FaultItemCount> OpenByStatus { get; set; }

        // by priority
        public List<FaultItemCount> OpenByPriority { get; set; }

        // by person
        public List<FaultItemCount> OpenByPerson { get; set; }

        // by attribute 5
        public List<FaultItemCount> OpenByAttribute5 { get; set; }

        // by attribute 6
        public List<FaultItemCount> OpenByAttribute6 { get; set; }

        // by part
        public List<FaultItemCount> OpenByPart { get; set; }

        /// <summary>
        /// Each list is created before any query runs, so the lists are never null even when a
        /// query returns no rows.
        /// </summary>
        public FaultStatistics()
        {
            OpenByStatus = new List<FaultItemCount>();
            OpenByPriority = new List<FaultItemCount>();
            OpenByPerson = new List<FaultItemCount>();
            OpenByAttribute5 = new List<FaultItemCount>();
            OpenByAttribute6 = new List<FaultItemCount>();
            OpenByPart = new List<FaultItemCount>();

            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            DataTable table = dataAccess.FaultStatistics();
            // Only the first row is read, and its column 0 is skipped; with no rows all the totals
            // stay 0.
            if (table.Rows.Count > 0)
            {
                // The casts to int throw if a column is DBNull or is not stored as a 32-bit
                // integer.
                OpenFaults = (int)table.Rows[0][1];
                CreatedThisWeek = (int)table.Rows[0][2];
                CreatedThisMonth = (int)table.Rows[0][3];
                CreatedThisYear = (int)table.Rows[0][4];
                ClosedThisWeek = (int)table.Rows[0][5];
                ClosedThisMonth = (int)table.Rows[0][6];
                ClosedThisYear = (int)table.Rows[0][7];
            }

            table = dataAccess.FaultStatisticsByPriority();
            foreach (DataRow row in table.Rows)
            {
                // In these breakdown tables column 0 holds the count and column 1 holds the label;
                // a null label becomes Constants.None.
                OpenByPriority.Add(new FaultItemCount(row.IsNull(1) ? Constants.None : (string)row[1], (int)row[0]));
            }

            table = dataAccess.FaultStatisticsByStatus();
            foreach (DataRow row in table.Rows)
            {
                OpenByStatus.Add(new FaultItemCount(row.IsNull(1) ? Constants.None : (string)row[1], (int)row[0]));
            }

            table = dataAccess.FaultStatisticsByAssignee();
            foreach (DataRow row in table.Rows)
            {
                // The null-assignee label is spelled differently from the other "<Unassigned>"
                // labels, so a lookup by label must use this exact spelling.
                OpenByPerson.Add(new FaultItemCount(row.IsNull(1) ? "<Unasigned>" : (string)row[1], (int)row[0]));
            }

            table = dataAccess.FaultStatisticsByContainerAttribute5();
            foreach (DataRow row in table.Rows)
            {
                OpenByAttribute5.Add(new FaultItemCount(row.IsNull(1) ? "<Unassigned>" : (string)row[1], (int)row[0]));
            }

            table = dataAccess.FaultStatisticsByContainerAttribute6();
            foreach (DataRow row in table.Rows)
            {
                OpenByAttribute6.Add(new FaultItemCount(row.IsNull(1) ? "<Unassigned>" : (string)row[1], (int)row[0]));
            }

            table = dataAccess.FaultStatisticsByPart();
            foreach (DataRow row in table.Rows)
            {
                OpenByPart.Add(new FaultItemCount(row.IsNull(1) ? "<Unassigned>" : (string)row[1], (int)row[0]));
            }

        }

        /// <summary>
        /// Matching is exact and case-sensitive, and a priority with no open faults returns 0
        /// rather than failing.
        /// </summary>
        public int OpenPriorityName(string name)
        {
            foreach (FaultItemCount faultItemCount in OpenByPriority)
            {
                if (faultItemCount.Name == name)
                {
                    return faultItemCount.Count;
                }
            }

            return 0;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, and a status with no open faults returns 0.
        /// </summary>
        public int OpenStatusName(string name)
        {
            foreach (FaultItemCount faultItemCount in OpenByStatus)
            {
                if (faultItemCount.Name == name)
                {
                    return faultItemCount.Count;
                }
            }

            return 0;
        }
    }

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
