/*
 * Reads and writes two tables through the shared helpers of DatabaseDataAccess: the cores of
 * optical fibre components in dbo.iopticalfibrecore and the failure records in
 * dbo.ifailedcomponent. Every statement is parameterised and run through ExecuteNonQuery,
 * ExecuteScalar or PopulateTable, and rows come back as OpticalFibreCores, FailedComponent or
 * FailedComponents built from the returned table. A failure record is created by
 * FailedComponentAdd and later closed when RestoreFailedComponent sets its restoration date;
 * EnumerateFailedComponents with activeOnly treats a null restoration date as still open.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace CALDARIO.LifeCheck.Database
{
    /// <summary>
    /// Optical fibre cores of a component and the failure records of components.
    /// </summary>
    public partial class DatabaseDataAccess
    {
        #region Fibre Optics

        /// <summary>
        /// Overwrites every editable column of one core by its id; the component it belongs to is
        /// never changed here.
        /// </summary>
        public void OpticalFibreCoreUpdate(OpticalFibreCore opticalFibreCore)
        {
            string sql = "UPDATE dbo.iopticalfibrecore SET iopticalfibrecore_corenumber = @corenumber, iopticalfibrecore_failed = @failed, " +
                         "iopticalfibrecore_fail_distance = @faildistance, iopticalfibrecore_fail_exdistance = @failexdistance, " +
                         "iopticalfibrecore_fail_date = @faildate, iopticalfibrecore_fail_user = @failuser, " +
                         "iopticalfibrecore_notes = @notes, iopticalfibrecore_eventname = @eventname " +
                         "WHERE iopticalfibrecore_id = @id;";
            SqlParameter[] sqlParams =
            {
                new SqlParameter("@id", SqlDbType.Int) { Value = opticalFibreCore.Id },
                new SqlParameter("@corenumber", SqlDbType.Int) { Value = opticalFibreCore.CoreNumber },
                new SqlParameter("@failed", SqlDbType.Bit) { Value = opticalFibreCore.Failed },
                new SqlParameter("@faildistance", SqlDbType.Float) { Value = opticalFibreCore.FailInternalDistance },
                new SqlParameter("@failexdistance", SqlDbType.Float) { Value = opticalFibreCore.FailExternalDistance },
                new SqlParameter("@faildate", SqlDbType.DateTime) { Value = DbDateOrNull(opticalFibreCore.FailDate) },
                new SqlParameter("@failuser", SqlDbType.NVarChar, 255) { Value = opticalFibreCore.FailUser ?? string.Empty },
                new SqlParameter("@notes", SqlDbType.NVarChar, -1) { Value = opticalFibreCore.Notes ?? string.Empty },
                new SqlParameter("@eventname", SqlDbType.NVarChar, 255) { Value = opticalFibreCore.EventName ?? string.Empty }
            };
            ExecuteNonQuery(sql, sqlParams);
        }

        public OpticalFibreCores OpticalFibreCoreGetAll(int componentId)
        {
            // Cores come back in core number order, not in id order.
            string sql = "SELECT * FROM dbo.iopticalfibrecore WHERE icomponent_id = @icomponent_id ORDER BY iopticalfibrecore_corenumber;";
            SqlParameter[] sqlParams = { new SqlParameter("@icomponent_id", SqlDbType.Int) { Value = componentId } };
            return OpticalFibreCores.FromTable(PopulateTable(sql, sqlParams));
        }

        /// <summary>
        /// Copies every core of one component, with its failure details, to another.
        /// </summary>
        public void OpticalFibreCoreClone(int fromComponentId, int toComponentId)
        {
            // One INSERT ... SELECT copies all cores at once; the copies get new ids and the
            // target id, while the source rows are left as they were.
            string sql = "INSERT INTO dbo.iopticalfibrecore (icomponent_id, iopticalfibrecore_corenumber, iopticalfibrecore_failed, " +
                         "iopticalfibrecore_fail_distance, iopticalfibrecore_fail_exdistance, iopticalfibrecore_fail_date, " +
                         "iopticalfibrecore_fail_user, iopticalfibrecore_notes, iopticalfibrecore_eventname) " +
                         "SELECT @to, iopticalfibrecore_corenumber, iopticalfibrecore_failed, iopticalfibrecore_fail_distance, " +
                         "iopticalfibrecore_fail_exdistance, iopticalfibrecore_fail_date, iopticalfibrecore_fail_user, " +
                         "iopticalfibrecore_notes, iopticalfibrecore_eventname " +
                         "FROM dbo.iopticalfibrecore WHERE icomponent_id = @from ORDER BY iopticalfibrecore_corenumber;";
            SqlParameter[] sqlParams =
            {
                new SqlParameter("@from", SqlDbType.Int) { Value = fromComponentId },
                new SqlParameter("@to", SqlDbType.Int) { Value = toComponentId }
            };
            // Cores already on the target are kept, so running this twice for the same pair leaves
            // two copies of each core; for 12 source cores the target gains 12 each time.
            ExecuteNonQuery(sql, sqlParams);
        }

        #endregion

        #region Failed Components

        public int FailedComponentAdd(FailedComponent failedComponent)
        {
            // The restoration columns are left unset, so a new record starts as not restored; the
            // SELECT in the same batch returns the id of the row just inserted.
            string sql = "INSERT INTO dbo.ifailedcomponent (icomponent_id, icomponentstatus_id, ifailedcomponent_date, ifailedcomponent_notes, user_id, " +
                         "ifailedcomponent_distance_run, ifailedcomponent_duration1_run, ifailedcomponent_duration2_run) " +
                         "VALUES (@componentid, @statusid, @date, @notes, @userid, @distance, @duration1, @duration2); " +
                         "SELECT CAST(SCOPE_IDENTITY() AS int);";
            SqlParameter[] sqlParams =
            {
                new SqlParameter("@componentid", SqlDbType.Int) { Value = failedComponent.ComponentId },
                new SqlParameter("@statusid", SqlDbType.Int) { Value = failedComponent.ComponentStatusId },
                new SqlParameter("@date", SqlDbType.DateTime) { Value = failedComponent.FailureDate },
                new SqlParameter("@notes", SqlDbType.NVarChar, -1) { Value = failedComponent.Notes ?? string.Empty },
                new SqlParameter("@userid", SqlDbType.Int) { Value = failedComponent.UserId },
                new SqlParameter("@distance", SqlDbType.Float) { Value = failedComponent.DistanceRun },
                new SqlParameter("@duration1", SqlDbType.Int) { Value = failedComponent.Duration1Run },
                new SqlParameter("@duration2", SqlDbType.Int) { Value = failedComponent.Duration2Run }
            };
            object id = ExecuteScalar(sql, sqlParams);
            // Gives 0 when the batch returned no id, so callers can tell a missing insert from a
            // real id.
            return id == null || id == DBNull.Value ? 0 : Convert.ToInt32(id);
        }

        /// <summary>
        /// Saves a failure record. A record with a restoring user and no restoration date is
        /// stamped as restored now.
        /// </summary>
        public void RestoreFailedComponent(FailedComponent failedComponent)
        {
            // A set RestorationDate is kept; an unset one with RestorationUserId 5 becomes now; an
            // unset one with user 0 writes NULL, leaving the record open.
            object restorationDate = failedComponent.RestorationDate != DateTime.MinValue
                ? failedComponent.RestorationDate
                : (failedComponent.RestorationUserId != 0 ? (object)DateTime.Now : DBNull.Value);

            // Status and notes are saved along with the restoration fields, so this also serves
            // for plain edits.
            string sql = "UPDATE dbo.ifailedcomponent SET icomponentstatus_id = @statusid, ifailedcomponent_notes = @notes, " +
                         "ifailedcomponent_restoration_date = @restorationdate, ifailedcomponent_restoration_user_id = @restorationuserid, " +
                         "ifailedcomponent_restoration_notes = @restorationnotes WHERE ifailedcomponent_id = @id;";
            SqlParameter[] sqlParams =
            {
                new SqlParameter("@id", SqlDbType.Int) { Value = failedComponent.Id },
                new SqlParameter("@statusid", SqlDbType.Int) { Value = failedComponent.ComponentStatusId },
                new SqlParameter("@notes", SqlDbType.NVarChar, -1) { Value = failedComponent.Notes ?? string.Empty },
                new SqlParameter("@restorationdate", SqlDbType.DateTime) { Value = restorationDate },
                new SqlParameter("@restorationuserid", SqlDbType.Int) { Value = failedComponent.RestorationUserId },
                new SqlParameter("@restorationnotes", SqlDbType.NVarChar, -1) { Value = failedComponent.RestorationNotes ?? string.Empty }
            };
            ExecuteNonQuery(sql, sqlParams);
        }

        public FailedComponent FailedComponentGet(int id)
        {
            string sql = "SELECT * FROM dbo.ifailedcomponent WHERE ifailedcomponent_id = @id;";
            SqlParameter[] sqlParams = { new SqlParameter("@id", SqlDbType.Int) { Value = id } };
            DataTable table = PopulateTable(sql, sqlParams);
            // Null when no record has that id; only the first row is read.
            return table.Rows.Count == 0 ? null : FailedComponent.FromData(table.Rows[0]);
        }

        /// <summary>
        /// A status of null or 0 takes every status; activeOnly leaves out restored records.
        /// </summary>
        public FailedComponents EnumerateFailedComponents(int componentId, int? statusId, bool activeOnly)
        {
            string sql = "SELECT F.* FROM dbo.ifailedcomponent F WHERE F.icomponent_id = @componentid " +
                         "AND (@statusid = 0 OR F.icomponentstatus_id = @statusid) " +
                         (activeOnly ? "AND F.ifailedcomponent_restoration_date IS NULL " : "") +
                         "ORDER BY F.ifailedcomponent_date;";
            SqlParameter[] sqlParams =
            {
                new SqlParameter("@componentid", SqlDbType.Int) { Value = componentId },
                new SqlParameter("@statusid", SqlDbType.Int) { Value = statusId ?? 0 }
            };
            return FailedComponents.FromTable(PopulateTable(sql, sqlParams));
        }

        /// <summary>
        /// The failure records of every component of a part; a status of null or 0 takes every
        /// status.
        /// </summary>
        public FailedComponents EnumerateFailedParts(int partId, int? statusId)
        {
            // Joins through icomponent to reach the part; restored and open records are both
            // returned.
            string sql = "SELECT F.* FROM dbo.ifailedcomponent F JOIN dbo.icomponent C ON C.icomponent_id = F.icomponent_id " +
                         "WHERE C.ipart_id = @partid AND (@statusid = 0 OR F.icomponentstatus_id = @statusid) " +
                         "ORDER BY F.icomponent_id, F.ifailedcomponent_date;";
            SqlParameter[] sqlParams =
            {
                new SqlParameter("@partid", SqlDbType.Int) { Value = partId },
                new SqlParameter("@statusid", SqlDbType.Int) { Value = statusId ?? 0 }
            };
            return FailedComponents.FromTable(PopulateTable(sql, sqlParams));
        }

        #endregion
    }
}
