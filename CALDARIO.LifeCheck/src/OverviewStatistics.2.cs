/*
 * Holds the dashboard's counts of parts, chassis, components, service state and sessions, along
 * with a list of component status names and their counts. GetAll asks the data access class for a
 * finished instance. FromTable fills a new instance from the summary table's first row, reading
 * each property from the column of the same name. It then always runs a second query to fill the
 * status list. The list is created once in the constructor and is only ever added to.
 */
using System.Collections.Generic;
using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Dashboard counts; every figure stays 0 when no summary row is returned.
    /// </summary>
    public class OverviewStatistics
    {
        public int TotalParts { get; set; }
        public int TotalChassis { get; set; }
        public int TotalLifedComponents { get; set; }
        public int TotalNonLifedComponents { get; set; }
        public int TotalTemplates { get; set; }
        public int TotalPartClasses { get; set; }
        public int ComponentsOutOfLife { get; set; }
        public int ComponentsLife10 { get; set; }
        public int ComponentsLife50 { get; set; }
        public int ComponentsLifeNew { get; set; }
        public int ComponentsHolding { get; set; }
        public int ServiceDue { get; set; }
        public int Service10 { get; set; }
        public int Service50 { get; set; }
        public int Serviced7 { get; set; }
        public int Serviced30 { get; set; }
        public int ServicedYear { get; set; }
        public int SessionsAll { get; set; }
        public int Sessions7 { get; set; }
        public int Sessions30 { get; set; }
        public int SessionsYear { get; set; }

        /// <summary>
        /// Get-only, so the list object is fixed at construction; FromTable adds to it and never
        /// assigns a new list.
        /// </summary>
        public List<ComponentStatusCount> ComponentStatusCounts { get; }

        public OverviewStatistics()
        {
            ComponentStatusCounts = new List<ComponentStatusCount>();
        }

        /// <summary>
        /// No figures are read here; the data access object's OverviewStatistics method builds and
        /// returns the whole instance.
        /// </summary>
        public static OverviewStatistics GetAll()
        {
            LifeCheckDataAccess lifeCheckData = new LifeCheckDataAccess();
            return lifeCheckData.OverviewStatistics();
        }

        /// <summary>
        /// Only the first row is read; any extra rows are ignored.
        /// </summary>
        public static OverviewStatistics FromTable(DataTable table)
        {
            // A new instance starts with every count at 0, so a table with no rows still gives a
            // usable object in which only the status list is filled.
            OverviewStatistics s = new OverviewStatistics();
            if (table.Rows.Count > 0)
            {
                DataRow r = table.Rows[0];
                // Columns are read by name through the shared int helper, so the column order of
                // the summary row does not matter here, unlike the status rows below.
                s.TotalParts = r.GetDataColumnValueAsInt("TotalParts");
                s.TotalChassis = r.GetDataColumnValueAsInt("TotalChassis");
                s.TotalLifedComponents = r.GetDataColumnValueAsInt("TotalLifedComponents");
                s.TotalNonLifedComponents = r.GetDataColumnValueAsInt("TotalNonLifedComponents");
                s.TotalTemplates = r.GetDataColumnValueAsInt("TotalTemplates");
                s.TotalPartClasses = r.GetDataColumnValueAsInt("TotalPartClasses");
                s.ComponentsOutOfLife = r.GetDataColumnValueAsInt("ComponentsOutOfLife");
                s.ComponentsLife10 = r.GetDataColumnValueAsInt("ComponentsLife10");
                s.ComponentsLife50 = r.GetDataColumnValueAsInt("ComponentsLife50");
                s.ComponentsLifeNew = r.GetDataColumnValueAsInt("ComponentsLifeNew");
                s.ComponentsHolding = r.GetDataColumnValueAsInt("ComponentsHolding");
                s.ServiceDue = r.GetDataColumnValueAsInt("ServiceDue");
                s.Service10 = r.GetDataColumnValueAsInt("Service10");
                s.Service50 = r.GetDataColumnValueAsInt("Service50");
                s.Serviced7 = r.GetDataColumnValueAsInt("Serviced7");
                s.Serviced30 = r.GetDataColumnValueAsInt("Serviced30");
                s.ServicedYear = r.GetDataColumnValueAsInt("ServicedYear");
                s.SessionsAll = r.GetDataColumnValueAsInt("SessionsAll");
                s.Sessions7 = r.GetDataColumnValueAsInt("Sessions7");
                s.Sessions30 = r.GetDataColumnValueAsInt("Sessions30");
                s.SessionsYear = r.GetDataColumnValueAsInt("SessionsYear");

            }
            // Status counts come from a separate query, run even when the summary table is empty.
            var counts = new LifeCheckDataAccess().OverviewComponentStatusCounts();
            // Adds one entry per row, in the order the query returns them, and an empty result
            // leaves the list empty; for example, a row (12, "Fitted") becomes Name "Fitted",
            // Count 12.
            foreach (DataRow row in counts.Rows)
            {
                // Relies on column order: column 0 is an int count and column 1 a non-null string
                // name. Any other type or a DBNull throws an invalid cast.
                s.ComponentStatusCounts.Add(new ComponentStatusCount((string)row[1], (int)row[0]));
            }
            return s;
        }
    }

    /// <summary>
    /// One status name with how many components hold it.
    /// </summary>
    public class ComponentStatusCount
    {
        public string Name { get; set; }
        public int Count { get; set; }

        /// <summary>
        /// Both values are stored as given; the name is not checked for null or duplicates.
        /// </summary>
        public ComponentStatusCount(string name, int count)
        {
            Name = name;
            Count = count;
        }
    }
}
