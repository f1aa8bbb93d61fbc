/*
 * Holds overview counts (parts, chassis, locations, components by life and service state, and
 * sessions) read from a single summary row, plus a list of per-status component counts fetched by
 * a second provider query. GetAll delegates to the provider. FromTable maps the first row of the
 * summary table and then runs the status-count query itself, so that query is made every time
 * FromTable is called.
 */
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
	public class OverviewStatistics
	{
		/// <summary>
		/// Each counter is an integer read from the column of the same name. A table with no rows
		/// leaves every counter at zero.
		/// </summary>
		public int TotalParts
		{ get; set; }
		public int TotalChassis
		{ get; set; }
		public int TotalLocations
		{ get; set; }
		public int TotalLifedComponents
		{ get; set; }
		public int TotalNonLifedComponents
		{ get; set; }
		public int TotalTemplates
		{ get; set; }
		public int TotalPartClasses
		{ get; set; }
        /// <summary>
        /// The thresholds behind names such as 10, 50, 7, 30 and Year are decided by the query that
        /// fills these columns, not by this class.
        /// </summary>
        public int ComponentsOutOfLife
        { get; set; }
        public int ComponentsLife10
        { get; set; }
        public int ComponentsLife50
        { get; set; }
        public int ComponentsLifeNew
        { get; set; }
        public int ComponentsHolding
        { get; set; }
        public int ServiceDue
        { get; set; }
        public int Service10
        { get; set; }
        public int Service50
        { get; set; }
        public int Serviced7
        { get; set; }
        public int Serviced30
        { get; set; }
        public int ServicedYear
        { get; set; }
        public int SessionsAll
        { get; set; }
        public int Sessions7
        { get; set; }
        public int Sessions30
        { get; set; }
        public int SessionsYear
        { get; set; }

        /// <summary>
        /// Only the reference is read-only. FromTable fills the list in place.
        /// </summary>
        public List<ComponentStatusCount> ComponentStatusCounts { get; }

        public OverviewStatistics()
        {
            this.ComponentStatusCounts = new List<ComponentStatusCount>();
        }
        		
		public static OverviewStatistics GetAll()
		{
			return new LifeCheckDataProvider().OverviewStatistics();
		}
		
		public static OverviewStatistics FromTable(DataTable table)
		{
			OverviewStatistics result = new ();
			
			// Only the first row is read, and any extra rows are ignored.
			if (table.Rows.Count > 0)
			{
				DataRow row = table.Rows[0];

                
                result.TotalParts = Utility.GetDataColumnValueAsInt(row, "TotalParts");
                result.TotalChassis = Utility.GetDataColumnValueAsInt(row, "TotalChassis");
                result.TotalLocations = Utility.GetDataColumnValueAsInt(row, "TotalLocations");
                result.TotalLifedComponents = Utility.GetDataColumnValueAsInt(row, "TotalLifedComponents");
                result.TotalNonLifedComponents = Utility.GetDataColumnValueAsInt(row, "TotalNonLifedComponents");
                result.TotalTemplates = Utility.GetDataColumnValueAsInt(row, "TotalTemplates");
                result.TotalPartClasses = Utility.GetDataColumnValueAsInt(row, "TotalPartClasses");
				result.ComponentsOutOfLife = Utility.GetDataColumnValueAsInt(row, "ComponentsOutOfLife");
                result.ComponentsLife10 = Utility.GetDataColumnValueAsInt(row, "ComponentsLife10");
                result.ComponentsLife50 = Utility.GetDataColumnValueAsInt(row, "ComponentsLife50");
                result.ComponentsLifeNew = Utility.GetDataColumnValueAsInt(row, "ComponentsLifeNew");
                result.ComponentsHolding = Utility.GetDataColumnValueAsInt(row, "ComponentsHolding");
                result.ServiceDue = Utility.GetDataColumnValueAsInt(row, "ServiceDue");
                result.Service10 = Utility.GetDataColumnValueAsInt(row, "Service10");
                result.Service50 = Utility.GetDataColumnValueAsInt(row, "Service50");
                result.Serviced7 = Utility.GetDataColumnValueAsInt(row, "Serviced7");
                result.Serviced30 = Utility.GetDataColumnValueAsInt(row, "Serviced30");
                result.ServicedYear = Utility.GetDataColumnValueAsInt(row, "ServicedYear");
                result.SessionsAll = Utility.GetDataColumnValueAsInt(row, "SessionsAll");
                result.Sessions7 = Utility.GetDataColumnValueAsInt(row, "Sessions7");
                result.Sessions30 = Utility.GetDataColumnValueAsInt(row, "Sessions30");
                result.SessionsYear = Utility.GetDataColumnValueAsInt(row, "SessionsYear");
			}

			// This runs whether or not the summary table had rows, so status counts are filled
			// even when every counter is zero.
			DataTable sdt = new LifeCheckDataProvider().OverviewComponentStatusCounts();
			foreach (DataRow srow in sdt.Rows)
			{
				// Column 1 holds the name and column 0 the count. The direct casts throw
				// InvalidCastException if a value is DBNull or of another type.
				ComponentStatusCount item = new ((string) srow[1] , (int) srow[0]);
				result.ComponentStatusCounts.Add(item);
			}

			return result;
		}

	}
	
	/// <summary>
	/// Pairs a status name with its count, as read from the status-count query.
	/// </summary>
	public class ComponentStatusCount
	{
		public string Name { get; set; }
		public int Count { get; set; }
		
		public ComponentStatusCount (string name, int count)
		{
			Name = name;
			Count = count;
		}
	}


}
