/*
 * Converts each row of an allocation DataTable into a flat ComponentAllocationRecord, keeping the
 * table's row order. Each record pairs an allocation component id with its event start, subject,
 * session, location and template names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck
{
	public sealed class ComponentAllocationRecord
	{
		public int EventAllocationComponentId { get; set; }
		public DateTime EventStart { get; set; }
		public string EventSubject { get; set; }
		public string SessionName { get; set; }
		public string LocationName { get; set; }
		public bool ComponentOption { get; set; }
		public string TemplateName { get; set; }

		public static List<ComponentAllocationRecord> FromTable(DataTable table)
		{
			if (table == null) throw new ArgumentNullException(nameof(table));

			var list = new List<ComponentAllocationRecord>(table.Rows.Count);

			foreach (DataRow r in table.Rows)
			{
				// Field<int> and Field<DateTime> throw on a DBNull value, while Field<string>
				// gives null. The option column becomes true only when it equals 1, so 0 or 2 give
				// false.
				var component = new ComponentAllocationRecord
				{
					EventAllocationComponentId = r.Field<int>("ieventallocationcomponent_id"),
					EventStart = r.Field<DateTime>("ievent_start_datetime"),
					EventSubject = r.Field<string>("ievent_subject"),
					SessionName = r.Field<string>("iallocationsession_name"),
					LocationName = r.Field<string>("ilocation_name"),
					ComponentOption = r.Field<int>("ieventallocationcomponent_option") == 1,
					TemplateName = r.Field<string>("ichassistemplate_name")
				};

				list.Add(component);
			}

			return list;
		}
	}
}
