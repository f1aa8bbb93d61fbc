/*
 * Reads and writes allocation statuses and the links between events and allocation sessions,
 * through the shared helpers of the partial DatabaseDataAccess class. Single-row lookups take the
 * first row of the result and return null when nothing matches. Deleting a status first detaches
 * it from every event allocation component. Deleting an event session link runs a stored procedure
 * on a connection opened and closed inside the method and joined to the class's _transaction.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck.Database
{
    public partial class DatabaseDataAccess
    {
        public void AllocationStatusUpdate(AllocationStatus item)
        {
            // Overwrites every editable column of the status row identified by item.Id. The check
            // id is the only column sent as nullable, after going through DbIntOrNull.
            string cmdText = @"UPDATE iallocationstatus SET
							iallocationstatus_name = @name,
							iallocationstatus_color = @color,
							iallocationstatus_identifier = @identifier,
							iallocationstatus_default = @default,
							ichecknames_id = @checkid
						  WHERE 
							iallocationstatus_id = @id;";

            SqlParameter[] paramArray =  
			{
				new SqlParameter("@name", SqlDbType.NVarChar, 512) { Value = item.Name },
				new SqlParameter("@color", SqlDbType.NVarChar, 32) { Value = item.DisplayColor },
				new SqlParameter("@identifier", SqlDbType.NVarChar, 32) { Value = item.Identifier },
				new SqlParameter("@default", SqlDbType.Bit) { Value = item.Default },
				new SqlParameter("@checkid", SqlDbType.Int) { Value = DbIntOrNull(item.CheckId), IsNullable = true },
				new SqlParameter("@id", SqlDbType.Int) { Value = item.Id}
			};

            ExecuteNonQuery(cmdText, paramArray);
        }
        public void AllocationStatusDelete(AllocationStatus item)
        {
            // Clears the status from each event allocation component that uses it before the
            // status row is removed, so no component keeps the deleted id; the components
            // themselves stay.
            string cmdText = @"UPDATE ieventallocationcomponent SET iallocationstatus_id = NULL WHERE iallocationstatus_id = @id;";

            SqlParameter[] paramArray = { new SqlParameter("@id", SqlDbType.Int) { Value = item.Id } };

            ExecuteNonQuery(cmdText, paramArray);

            TableItemDelete("iallocationstatus", item.Id);
        }

        public AllocationStatus AllocationStatusFind(int id)
        {
            var dataTable = TableItemGetDetails("iallocationstatus", id);

            if (dataTable.Rows.Count > 0)
            {
                return AllocationStatus.FromData(dataTable.Rows[0]);
            }

            return null;
        }
        public AllocationStatus AllocationStatusFind(string name)
        {
            // Matches on the name column; if several statuses share a name, only the first row
            // returned is used.
            var dataTable = TableItemGetDetails("iallocationstatus", "iallocationstatus_name", name);

            if (dataTable.Rows.Count > 0)
            {
                return AllocationStatus.FromData(dataTable.Rows[0]);
            }

            return null;
        }

        public int AllocationEventSessionAdd(AllocationEventSession allocationEventSession)
        {
            var cmdText = @"INSERT INTO [dbo].[iallocationeventsession]
							([ievent_id], [iallocationsession_id])
						   VALUES
							(@eventid, @allocationsessionid)";

            SqlParameter[] paramArray = { new SqlParameter("@eventid", SqlDbType.Int) { Value = allocationEventSession.EventId },
											new SqlParameter("@allocationsessionid", SqlDbType.Int) { Value = allocationEventSession.AllocationSessionId }
										};

            return AddRecord(cmdText, paramArray);
        }

        public AllocationEventSession AllocationEventSessionGet(int id)
        {
            var dataTable = TableItemGetDetails("iallocationeventsession", id);

            if (dataTable.Rows.Count > 0)
            {
                return AllocationEventSession.FromData(dataTable.Rows[0]);
            }

            return null;
        }

        public AllocationEventSessions AllocationEventSessionGetAll(DateTime startdate, DateTime endDate)
        {
            // Selects each link whose event overlaps the inclusive day range. The event must start
            // before midnight after endDate's day and end at or after midnight of startdate's day,
            // so times of day in both arguments are dropped. For a range from 14:00 on day 3 to
            // 09:00 on day 5, an event running from day 2 into day 3 matches, and so does one
            // starting late on day 5.
            var cmdText = @"SELECT aes.iallocationeventsession_id, aes.ievent_id, aes.iallocationsession_id " +
							" FROM [iallocationeventsession] aes " +
							" INNER JOIN [ievents] e ON aes.ievent_id = e.ievent_id " +
							" WHERE e.ievent_start_datetime < DATEADD(day, 1, CAST(@enddate AS DATE)) AND e.ievent_end_datetime >= CAST(@startdate AS DATE);";

            SqlParameter[] paramArray = { new SqlParameter("@startdate", SqlDbType.DateTime) { Value = startdate },
											new SqlParameter("@enddate", SqlDbType.DateTime) { Value = endDate } };

            var list =  AllocationEventSessions.FromTable(PopulateTable(cmdText, paramArray));
            return list;
        }

        public AllocationEventSessions AllocationEventSessionGetAll(int eventId)
        {
            // Returns every link row for one event, in no set order.
            var cmdText = @"SELECT * FROM [iallocationeventsession] WHERE ievent_id = @eventid;";

            SqlParameter[] paramArray = { new SqlParameter("@eventid", SqlDbType.Int) { Value = eventId } };

            var list =  AllocationEventSessions.FromTable(PopulateTable(cmdText, paramArray));
            return list;
        }

        public void AllocationEventSessionDelete(AllocationEventSession allocationEventSession)
        {
            // The connection is opened here and closed in finally even when the stored procedure
            // throws; errors are not caught, so they reach the caller.
            SqlConnection conn = CreateOpenConnection();
            try
            {
                var sproc = new CALDARIO.DataAccess.DbStoredProcedure(conn, _transaction);

                sproc.ExecSProc("usp_allocationeventsession_delete", allocationEventSession.Id);
            }
            finally
            {
                CloseConnection(conn);
            }
        }
    
    }
}
