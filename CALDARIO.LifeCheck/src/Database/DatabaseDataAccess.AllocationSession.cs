/*
 * Reads and writes allocation sessions in the iallocationsession table through the shared
 * PopulateTable, AddRecord, ExecuteNonQuery and TableItemGetDetails helpers, passing every value
 * as a typed SqlParameter. New sessions go at the end of one table-wide sequence. Deleting a
 * session also removes its dependent chassis, component and event-session rows inside one
 * server-side transaction. GetLastEventAllocations reports which components a session had
 * allocated at its latest event ending before a given date.
 */
using System.Data;
using System.Data.SqlClient;

namespace CALDARIO.LifeCheck.Database
{
    public partial class DatabaseDataAccess
    {
		/// <summary>
		/// Only sessions of the given type are returned, ordered by their sequence column; the enum
		/// is sent as its integer value.
		/// </summary>
		public DataTable EnumerateAllocationSessions(AllocationSession.AllocationSessionType type)
        {
            var sql = "SELECT * FROM [dbo].[iallocationsession] WHERE iallocationsession_type = @type ORDER BY [iallocationsession_sequence];";
            var parameters = new[] { new SqlParameter("@type", SqlDbType.Int) { Value = (int)type } };
            return PopulateTable(sql, parameters);
        }

        public int AllocationSessionAdd(AllocationSession item)
        {
            // The sequence is one more than the highest existing sequence over all sessions,
            // whatever their type, and 0 when the table is empty; for example, existing sequences
            // 0, 1 and 4 give the new row 5.
            var sql = "INSERT INTO [iallocationsession] ([iallocationsession_name], [iallocationsession_type], [iallocationsession_sequence]) VALUES (@name, @type, (SELECT ISNULL(MAX(iallocationsession_sequence) + 1, 0) FROM iallocationsession));";
            var parameters = new[]
            {
                new SqlParameter("@name", SqlDbType.NVarChar, 255) { Value = item.Name },
                new SqlParameter("@type", SqlDbType.Int) { Value = (int)item.Type },
            };
            return AddRecord(sql, parameters);
        }

        public void AllocationSessionUpdate(AllocationSession item)
        {
            // Name, type and sequence are all overwritten from the item, matched by Id, so a
            // caller that only renames must still pass the current sequence and type.
            var sql = "UPDATE [iallocationsession] SET [iallocationsession_name] = @Name, [iallocationsession_type] = @Type,  [iallocationsession_sequence] = @Sequence  WHERE [iallocationsession_id] = @Id;";
            var parameters = new[]
            {
                new SqlParameter("@Name", SqlDbType.NVarChar, 255) { Value = item.Name },
                new SqlParameter("@Type", SqlDbType.Int) { Value = (int)item.Type },
                new SqlParameter("@Sequence", SqlDbType.Int) { Value = item.Sequence },
                new SqlParameter("@Id", SqlDbType.Int) { Value = item.Id }
            };
            ExecuteNonQuery(sql, parameters);
        }

        public void AllocationSessionDelete(AllocationSession item)
        {
            // Rows are deleted child first: components reached through the session's chassis rows,
            // then the chassis rows, the event-session links and finally the session. Any failure
            // rolls all four deletes back and re-raises the same message, severity and state, so
            // the error still reaches the caller through ExecuteNonQuery.
            string sql = @"
					BEGIN TRANSACTION;
						BEGIN TRY
							DELETE ec
							FROM ieventallocationcomponent ec
							 JOIN ieventallocationchassis c ON ec.ieventallocationchassis_id = c.ieventallocationchassis_id
							WHERE c.iallocationsession_id = @Id;
    
							DELETE FROM ieventallocationchassis WHERE iallocationsession_id = @Id;
							DELETE FROM iallocationeventsession WHERE iallocationsession_id = @Id;
							DELETE FROM iallocationsession WHERE iallocationsession_id = @Id;
    
							COMMIT TRANSACTION;
						END TRY
						BEGIN CATCH
							 ROLLBACK TRANSACTION;
							 DECLARE @ErrorMessage NVARCHAR(4000) = ERROR_MESSAGE();
							 DECLARE @ErrorSeverity INT = ERROR_SEVERITY();
							 DECLARE @ErrorState INT = ERROR_STATE();
							 RAISERROR(@ErrorMessage, @ErrorSeverity, @ErrorState);
						END CATCH;";

                var parameters = new[]
                {
                new SqlParameter("@Id", SqlDbType.Int) { Value = item.Id }
            };
            ExecuteNonQuery(sql, parameters);
        }

		public AllocationSession AllocationSessionGet(int id)
        {
            var dt = TableItemGetDetails("iallocationsession", id);
            // Null is returned when no row has the given id.
            if (dt.Rows.Count != 0)
            {
                return AllocationSession.FromData(dt.Rows[0]);
            }
            return null;
        }

		public LastEventAllocations GetLastEventAllocations(System.DateTime beforeDate, int sessionid)
        {
            // The subquery finds the latest end time earlier than beforeDate among events that
            // have chassis rows in this session. The outer query then returns every component
            // allocation of this session for events ending exactly at that time, so events sharing
            // that end time are all included. When no event qualifies, the subquery yields NULL,
            // no row matches and the table is empty. The chassis id column is taken from
            // ilocation_id.
            string sql = "SELECT " +
							" EAC.icomponent_allocated_id AS " + LastEventAllocation.ComponentIdField + 
							", EACH.ilocation_id AS " + LastEventAllocation.ChassisIdField +
							", I.iallocationitem_id AS " + LastEventAllocation.AllocationItemIdField +
							", S.iallocationsession_id AS " + LastEventAllocation.SessionIdField + 
							", E.ievent_start_datetime" +
							", E.ievent_subject " +
						"FROM ieventallocationcomponent    EAC " +
						"JOIN ieventallocationchassis\t\tEACH ON EACH.ieventallocationchassis_id = EAC.ieventallocationchassis_id " +
						"JOIN iallocationsession          S    ON S.iallocationsession_id         = EACH.iallocationsession_id " +
						"JOIN iallocationitem              I    ON I.iallocationitem_id            = EAC.iallocationitem_id " +
						"JOIN ievents                      E    ON E.ievent_id                     = EACH.ievent_id " +
						"WHERE S.iallocationsession_id = @sessionid " +
						"AND  E.ievent_end_datetime = " +
						"(" +
						"    SELECT MAX(E2.ievent_end_datetime) " +
						"    FROM   ievents                E2 " +
						"    JOIN   ieventallocationchassis EACH2 ON EACH2.ievent_id = E2.ievent_id " +
						"    WHERE  EACH2.iallocationsession_id = @sessionid " +
						"	 AND E2.ievent_end_datetime < @beforedate" +
						");";
            SqlParameter[] sqlParams = new SqlParameter[] { new SqlParameter("@beforedate", System.Data.SqlDbType.DateTime) { Value = beforeDate }, 
										new SqlParameter("@sessionid", System.Data.SqlDbType.Int) { Value = sessionid } };
            DataTable dt = PopulateTable(sql, sqlParams);
            return LastEventAllocations.FromTable(dt);
        }
    }
}
