/*
 * Builds a LifeCheck database on a chosen server, runs diagnostic checks and repairs, gathers
 * overview statistics and reports, and inserts records that return their new identity. Building a
 * copy goes through four steps: drop any database of the same name, create it empty, run the
 * table, index and stored-procedure scripts, then bulk-copy each user table from the default
 * source connection. CREATE DATABASE fails if the name already exists, and copying needs the
 * scripted tables, so the steps depend on that order. The build steps report errors in a message
 * box and return false instead of throwing. Commands are enlisted in the shared _transaction
 * field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.DataAccess.Exceptions;

using CALDARIO.LifeCheck.Interfaces;

namespace CALDARIO.LifeCheck.Database
{
    public partial class DatabaseDataAccess : DataAccessBase, IPartDataProvider, IComponentDataProvider, IWebHookDataProvider,
        IWebHookProcessorDataProvider, IWebHookEventDataProvider, ILifeCheckDataProvider, IAllocationsDataProvider, 
        IAuditDataProvider, IBuildTemplateDataProvider, ICalibrationDataProvider, ICheckDataProvider, ICircuitDataProvider,
        IHistoryDataProvider, IChassisDetailsDataProvider, IDepartmentDataProvider, IDriverDataProvider,
        IDocumentDataProvider, IEventDataProvider, IEventAllocationChassisDataProvider,
        IEventAllocationComponentDataProvider, IEventNameDataProvider, IFactorDataProvider, IFaultsDataProvider,
        INoteDataProvider, INotificationDataProvider, IPurchasingDataProvider, IRaceFormulaDataProvider, ISectionDataProvider,
        ISecurityDataProvider, IServiceSheetDataProvider, ISessionDataProvider, ISettingDataProvider,
        ISpecificationDataProvider, ITeamDataProvider, IUiilDataProvider, IUpissueDataProvider, IUserAndPersonnelDataProvider
    {
        #region Create Database objects

        /// <summary>
        /// Returns true when no database of that name exists or it was dropped. Returns false when
        /// the user declines the prompt or any error occurs. When confirmdrop is false, an existing
        /// database is dropped without asking.
        /// </summary>
        private bool DropExistingTargetDatabase(LifeCheckDatabase targetDatabase, string targetDatabaseName, bool confirmdrop)
        {
            try
            {
                using (var conn = CreateOpenConnectionFromString(targetDatabase.ConnectionString()))
                {
                    // The name is passed as a parameter here, but DROP DATABASE below cannot take
                    // a parameter for the name, so the name is bracket-quoted there.
                    using (var cmd = new SqlCommand("SELECT COUNT(*) FROM master..sysdatabases WHERE name = @name", conn, _transaction))
                    {
                        // A null name is sent as an empty string so the parameter always has a
                        // value; the count is then 0 and nothing is dropped.
                        cmd.Parameters.Add(new SqlParameter("@name", SqlDbType.NVarChar, 128) { Value = targetDatabaseName ?? string.Empty });
                        var dbExists = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                        if (dbExists)
                        {
                            // Button2 ("No") is the default, so pressing Enter cancels the drop.
                            if (confirmdrop)
                            {
                                var dr = MessageBox.Show("A LifeCheck database already exists on the selected server.  This database will have to be dropped before proceeding.  Are you sure that you want to do this?", "Confirm Satabase Drop", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                if (dr == DialogResult.No)
                                {
                                    return false;
                                }
                            }
                            // Doubling any closing bracket keeps the whole name inside one quoted
                            // identifier, e.g. "a]b" becomes [a]]b].
                            using (var cmdDrop = new SqlCommand("DROP DATABASE [" + targetDatabaseName.Replace("]", "]]") + "]", conn, _transaction))
                            {
                                cmdDrop.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from the prompt or the existence query, lands here
                // and makes the method return false.
                MessageBox.Show("An error has occurred whilst dropping the target database [Create Database]." +
                    Environment.NewLine + Environment.NewLine +
                    "The error was " + ex.Message, "LifeCheck",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates an empty database with default settings on the server from the target connection
        /// string. It returns false after showing the error if CREATE DATABASE fails, which also
        /// happens when the name already exists.
        /// </summary>
        private bool CreateTargetDatabase(LifeCheckDatabase targetDatabase, string targetDatabaseName)
        {
            using (var conn = CreateOpenConnectionFromString(targetDatabase.ConnectionString()))
            {
                try
                {
                    // The name is bracket-quoted with closing brackets doubled, in the same way as
                    // in DropExistingTargetDatabase.
                    using (var cmdDrop = new SqlCommand("CREATE DATABASE [" + targetDatabaseName.Replace("]", "]]") + "]", conn, _transaction))
                    {
                        cmdDrop.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("An error has occurred whilst creating the database [Create Database]." +
                        Environment.NewLine + Environment.NewLine +
                        "The error was " + ex.Message, "LifeCheck",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs three script files from the "Database Scripts" folder beside the executable, in a
        /// fixed order. Indexes need their tables, so tables come first, then indexes, then stored
        /// procedures. An exception in one script skips the rest and returns false, which can leave
        /// a partly built database.
        /// </summary>
        private bool CreateTargetDatabaseObjects(LifeCheckDatabase targetDatabase)
        {
            try
            {
                string connectStr = targetDatabase.ConnectionString();
                // Each script gets its own connection, which is closed before the next script
                // runs.
                using (var targetConn = CreateOpenConnectionFromString(connectStr))
                {
                    ExecuteScript(Application.StartupPath + @"\Database Scripts\CreateTables.sql", targetConn);
                }
                using (var targetConn = CreateOpenConnectionFromString(connectStr))
                {
                    ExecuteScript(Application.StartupPath + @"\Database Scripts\CreateIndexes.sql", targetConn);
                }
                using (var targetConn = CreateOpenConnectionFromString(connectStr))
                {
                    ExecuteScript(Application.StartupPath + @"\Database Scripts\CreateStoredProcedures.sql", targetConn);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error has occurred whilst creating the database [Creating Objects]." +
                    Environment.NewLine + Environment.NewLine +
                    "The error was " + ex.Message, "LifeCheck",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies rows from the database behind a default-constructed DatabaseDataAccess into the
        /// target, one table at a time. A failure in one table is shown and the loop moves on, so
        /// the method still returns true. It returns false only when listing the table names fails.
        /// </summary>
        private bool CopySourceDatabaseToTarget(LifeCheckDatabase targetDatabase)
        {
            // The new instance supplies the source side: the table list here and the source
            // connection in TransferTableData.
            var dataAccess = new DatabaseDataAccess();
            using (var targetConn = CreateOpenConnectionFromString(targetDatabase.ConnectionString()))
            {
                try
                {
                    List<string> tables = dataAccess.GetDatabaseTableNames();
                    foreach (string tableName in tables)
                    {
                        // Names starting with "sys" or "database" are skipped. Any other table
                        // must already exist in the target with matching columns.
                        if (!tableName.StartsWith("sys") && !tableName.StartsWith("database"))
                        {
                            // This inner catch keeps one failing table from stopping the copy of
                            // the rest.
                            try
                            {
                                TransferTableData(targetConn, tableName);
                            }
                            catch (Exception exTable)
                            {
                                MessageBox.Show("Failed to transfer data from [" + tableName + "]." +
                                    Environment.NewLine + Environment.NewLine +
                                    "The error was " + exTable.Message, "LifeCheck",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("An error has occurred whilst creating the target database [Creating Objects]." +
                        Environment.NewLine + Environment.NewLine +
                        "The error was " + ex.Message, "LifeCheck",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Streams every row of one source table into the table with the same name on the given
        /// target connection. The source is read with a data reader, so the rows are not all held
        /// in memory. Any error is rethrown as a plain Exception whose message names the table.
        /// </summary>
        private void TransferTableData(SqlConnection conn, string tableName)
        {
            var dataAccess = new DatabaseDataAccess();
            // KeepIdentity writes the source identity values as they are instead of letting the
            // target generate new ones. This keeps foreign keys that point at those ids valid.
            using (var bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.KeepIdentity, null))
            using (var sourceConn = dataAccess.CreateOpenConnection())
            {
                try
                {
                    // Only the columns in this list are mapped; columns returned by SELECT * that
                    // are not in the list are not copied.
                    List<string> selectColumns = dataAccess.GetTableColumnNames(tableName);
                    using (var sourceReader = new SqlCommand("SELECT * FROM [" + tableName + "]", sourceConn))
                    {
                        // be safe and allow a while for the source (and the target?) table to be read in
                        sourceReader.CommandTimeout = 120; // 120 seconds
                        using (var dr = sourceReader.ExecuteReader())
                        {
                            // The destination name is bracketed without escaping, so it must match
                            // the target table name exactly.
                            bulkCopy.DestinationTableName = "[" + tableName + "]";
                            // Add column mapping explicitly so that mapping is not position-specific
                            foreach (string columnName in selectColumns)
                            {
                                bulkCopy.ColumnMappings.Add("[" + columnName + "]", "[" + columnName + "]");
                            }
                            // A BulkCopyTimeout of 0 means no time limit for writing. This is
                            // separate from the 120-second limit on the source query.
                            bulkCopy.BulkCopyTimeout = 0;
                            bulkCopy.WriteToServer(dr);
                        }
                    }
                }
                catch (Exception exTable)
                {
                    throw new Exception("Failed to transfer data from table [" + tableName + "]" + "\n\n" + "The error was " + exTable.Message);
                }
            }
        }
        /// <summary>
        /// Writes the race-database setting through usp_settings_setsetting on the given database,
        /// not the default one. True stores "Y" and false stores "N". Returns false after showing
        /// the error if the procedure call fails.
        /// </summary>
        public bool MarkRaceActive(LifeCheckDatabase database, bool markasrace)
        {
            using (var conn = CreateOpenConnectionFromString(database.ConnectionString()))
            {
                try
                {
                    // usp_settings_setsetting @keyid = 92, @value = 'Y' IS_RACE_DATABASE
                    SqlParameter[] parameters = new SqlParameter[2];
                    parameters[0] = new SqlParameter("@key", SqlDbType.Int); parameters[0].Value = 92;   // is_race_database
                    parameters[1] = new SqlParameter("@value", SqlDbType.NVarChar, 255); parameters[1].Value = markasrace ? "Y" : "N";   // mark as race if true or remove race tag if false
                    // The command is not in a using block; it is left for the garbage collector
                    // once the connection is closed.
                    SqlCommand cmdEvnt = new SqlCommand("usp_settings_setsetting", conn, _transaction)
                    { CommandType = CommandType.StoredProcedure };
                    cmdEvnt.Parameters.AddRange(parameters);
                    cmdEvnt.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("An error has occurred whilst initialising the RACE database." +
                        Environment.NewLine + Environment.NewLine +
                        "The error was " + ex.Message, "LifeCheck",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            return true;
        }


        #endregion
        #region Diagnostic functions
        /// <summary>
        /// Duration_Run is correctly tracked via session history but distance run has become (or always was?) out of sync
        /// </summary>
        /// <param name="includeLifed"></param>
        /// <param name="includeNonLifed"></param>
        /// <returns></returns>
        public DataTable Diagnostic_ComponentMileageCheck(bool includeLifed, bool includeNonLifed)
        {
            // Compares each component's stored distance with its session history. Only history
            // rows with a session name are counted, and rows described as 'Manual Update (Distance
            // Run)' are left out. Because these tests in the WHERE clause are on joined columns,
            // components with no matching history row drop out completely.
            string sql = "SELECT icomponent.icomponent_id , CAST(MAX(icomponent_life_new) AS int) AS LIFENEW, ABS(CAST((MAX(icomponent.icomponent_distance_run)) AS int)) AS RUN , CAST(SUM(CHASHIST.ichassishistory_distance) AS int) AS SESSION_TOTAL , CAST(MAX(icomponent.icomponent_life_cfwd) AS int) AS LIFE_CFWD , ABS(CAST(MAX(icomponent.icomponent_life_weighted) AS int)) AS LIFE_WEIGHTED , CAST(SUM(CHASHIST.ichassishistory_distance * COMPHIST.icomponenthistory_factor_value) AS int) AS WEIGHTED_TOTAL FROM icomponent LEFT JOIN icomponenthistory COMPHIST ON COMPHIST.icomponent_id = icomponent.icomponent_id LEFT JOIN ichassishistory CHASHIST ON CHASHIST.ichassishistory_id = COMPHIST.ichassishistory_id WHERE CHASHIST.ichassishistory_sessionname <> '' AND CHASHIST.ichassishistory_description <> 'Manual Update (Distance Run)' ";
            // Flag cases: both true adds no filter; lifed only keeps life_new <> 0; non-lifed only
            // keeps life_new = 0. Both false also takes the life_new = 0 branch, because
            // includeLifed is false.
            if (!(includeLifed && includeNonLifed))
            {
                if (!includeLifed) { sql += "AND icomponent.icomponent_life_new = 0 "; }
                else { sql += "AND icomponent.icomponent_life_new <> 0 "; }
            }
            // Lists a component when its absolute distance_run differs from the session total plus
            // carried-forward life. Example: run 500, sessions 300, cfwd 150 gives 450, which is
            // not 500, so it is listed. Note that WEIGHTED_TOTAL is returned but does not take
            // part in this test.
            sql += "GROUP BY icomponent.icomponent_id, icomponent.icomponent_life_new HAVING (ABS(MAX(icomponent.icomponent_distance_run)) <> (SUM(CHASHIST.ichassishistory_distance) + MAX(icomponent.icomponent_life_cfwd))) ORDER BY icomponent.icomponent_life_new, icomponent.icomponent_id";
            DataTable dtResults = PopulateTable(sql, NoParams, false, 30);
            return dtResults;
        }

        /// <summary>
        /// Moving a parent component still leaves its children in the original location
        /// </summary>
        /// <returns></returns>
        public ComponentList Diagnostic_OrphanedComponentCheck()
        {
            // Loads every component in one query and finds parents in memory, so no further
            // queries run per component.
            ComponentList childrenToMove = new ComponentList();
            string sql =
                "SELECT * " +
                "FROM icomponent " +
                "order by icomponent_id";
            ComponentList allComponents = CALDARIO.LifeCheck.ComponentList.FromTable(PopulateTable(sql, NoParams, false, 30));

            foreach (Component thisComponent in allComponents)
            {
                // A ParentId of 0 marks a top-level component, which is never reported.
                if (thisComponent.ParentId != 0)     // if it has a parent component
                {
                    Component parentComponent = allComponents.Find(thisComponent.ParentId, true);   // find parent
                    // A child whose parent is not in the loaded list is skipped and not reported.
                    // Only children whose location differs from their parent's are collected;
                    // nothing is moved here.
                    if (parentComponent != null && parentComponent.LocationId != thisComponent.LocationId)  // if found and locations differ
                    {
                        childrenToMove.Add(thisComponent);  // add to list of components to be relocated
                    }
                }
            }
            return childrenToMove;
        }
        /// <summary>
        /// removes duplicate chassis records from ilocation table, firstly by reattaching all icomponent, ichassishistory and fault records to the
        /// oldest duplicate record, and then deleting the same set of duplicates from the table
        /// </summary>
        public void Diagnostic_Fix_MergeChassis()
        {
            // All six commands must run on this one connection: #TMPChassisLoc is a session temp
            // table, so another connection cannot see it.
            SqlConnection conn;
            bool liveTransaction = false;
            // Commit and rollback happen only when liveTransaction comes back true; otherwise the
            // caller's transaction state decides the outcome.
            conn = DatabaseBeginTransaction(out liveTransaction);
            try
            {
                // For every chassis location this records the lowest chassis ilocation_id with the
                // same name as its primary. Example: chassis ids 7, 12 and 19 all share one name,
                // so each row gets primary 7, including row 7 itself.
                SqlCommand cmdCreateTempChassis = new SqlCommand("SELECT " +
                    " ilocation_id,   " +
                    " ilocation_name,   " +
                    " idepartment_id,   " +
                    " (SELECT TOP(1) ilocation_id FROM ilocation as [il2] WHERE[il2].ilocation_name = ilocation.ilocation_name AND [il2].ilocation_ischassis = 1 ORDER BY [il2].ilocation_id) AS ilocationprimary " +
                    "INTO #TMPChassisLoc " +
                    "FROM ilocation " +
                    "WHERE  " +
                    "ilocation_ischassis =1;    ", conn, _transaction);
                cmdCreateTempChassis.ExecuteNonQuery();
                // The component, history and fault updates all point rows at the primary before
                // any location is deleted. The deletes therefore leave no rows pointing at removed
                // locations.
                SqlCommand cmdComponentUpd = new SqlCommand("UPDATE icomponent SET ilocation_id = (SELECT ilocationprimary FROM #TMPChassisLoc WHERE #TMPChassisLoc.ilocation_id = icomponent.ilocation_id) WHERE ilocation_id IN(SELECT ilocation_id FROM #TMPChassisLoc) ", conn, _transaction);
                cmdComponentUpd.ExecuteNonQuery();
                SqlCommand cmdHistoryUpd = new SqlCommand("UPDATE ichassishistory SET ilocation_id = (SELECT ilocationprimary FROM #TMPChassisLoc WHERE #TMPChassisLoc.ilocation_id = ichassishistory.ilocation_id) WHERE ilocation_id IN(SELECT ilocation_id FROM #TMPChassisLoc) ", conn, _transaction);
                cmdHistoryUpd.ExecuteNonQuery();
                SqlCommand cmdFaultUpd = new SqlCommand("UPDATE [fault] SET[ilocation_id] = (SELECT[ilocationprimary] FROM[#TMPChassisLoc] WHERE [#TMPChassisLoc].[ilocation_id] = [fault].[ilocation_id]) WHERE[ilocation_id] IN(SELECT[ilocation_id] FROM[#TMPChassisLoc]) ", conn, _transaction);
                cmdFaultUpd.ExecuteNonQuery();
                // Deletes every chassis location that is not a primary; in the example 12 and 19
                // go and 7 stays. ISNULL matters because a single NULL in a NOT IN list makes the
                // test match no rows at all.
                SqlCommand cmdChassisDelete = new SqlCommand("DELETE FROM[ilocation] WHERE [ilocation_id] IN(SELECT[ilocation_id] FROM #TMPChassisLoc) AND [ilocation_id] NOT IN(SELECT ISNULL([ilocationprimary], 0) FROM #TMPChassisLoc) ", conn, _transaction);
                cmdChassisDelete.ExecuteNonQuery();
                // The temp table is dropped explicitly because the connection may stay open after
                // this method returns.
                SqlCommand cmdDropTempChassis = new SqlCommand("DROP TABLE #TMPChassisLoc;", conn, _transaction);
                cmdDropTempChassis.ExecuteNonQuery();
                if (liveTransaction) { DatabaseCommitTransaction(); }
            }
            catch (SqlException ex)
            {
                // Only SqlException is handled. The original exception is always rethrown, and
                // HandleSqlError runs only when the rollback itself fails.
                try
                {
                    if (liveTransaction) { DatabaseRollbackTransaction(); }
                }
                catch (Exception)
                {
                    HandleSqlError(ex);
                }
                throw;
            }
        }
        #endregion
        #region Statistics/Reports
        /// <summary>
        /// Extends DataAccessBase method to specifically populate lifecheck database version
        /// </summary>
        /// <param name="majorVersion"></param>
        /// <param name="minorVersion"></param>
        public override void ReadDatabaseVersion(ref int majorVersion, ref int minorVersion)
        {
            // Reads the version from iversion through the default connection, which is closed in
            // finally on every path.
            SqlConnection conn = CreateOpenConnection();
            try
            {
                string sql = "SELECT iversion_major, iversion_minor FROM iversion;";
                using (SqlCommand cmd = new SqlCommand(sql, conn, _transaction))
                {
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        // Only the first row is read. With no rows, or after an error that
                        // HandleSqlError does not rethrow, the ref arguments keep the values the
                        // caller passed in.
                        if (dr.Read())
                        {
                            majorVersion = dr.GetInt32(0);
                            minorVersion = dr.GetInt32(1);
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(conn);
            }
        }
        /// <summary>
        /// Collects count records of number of components, parts and distinct chassis
        /// </summary>
        /// <returns></returns>
        public DataTable GetUsageStatistics()
        {
            // Returns one row with three counts. Chassis are counted by distinct name, so
            // duplicate chassis rows with the same name count once.
            string sql = "SELECT (SELECT COUNT(*) FROM icomponent) AS componentcount, (SELECT COUNT(*) FROM ipart) AS partCount, (SELECT COUNT(DISTINCT(ilocation_name)) FROM ilocation WHERE ilocation_ischassis = 1) AS chassisCount;";
            DataTable dtStats = PopulateTable(sql, NoParams, false, 30);
            return dtStats;
        }
        /// <summary>
        /// Collects the statistical data displayed by the FrmMainOverview form
        /// Added later, calls usp_overview_statistics stored procedure
        /// </summary>
        /// <returns></returns>
        public OverviewStatistics GetOverviewStatistics()
        {
            // If the stored procedure fails and HandleSqlError does not rethrow, whatever Fill
            // loaded, possibly nothing, is still passed to FromTable.
            DataTable dtStatistic = new DataTable();
            SqlConnection conn = CreateOpenConnection();
            try
            {
                using (SqlCommand cmd = new SqlCommand("usp_overview_statistics", conn, _transaction))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(dtStatistic);
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(conn);
            }
            // The conversion happens after the connection is closed, since it works only on the
            // filled DataTable.
            return OverviewStatistics.FromTable(dtStatistic);
        }
        /// <summary>
        /// Called from FrmMainOverview, last to be added - does ALL the Life statistical data using usp_overview_stats_byStatus stored procedure
        /// </summary>
        /// <returns></returns>
        public DataTable OverviewComponentStatusCounts()
        {
            // Returns the stored procedure's result set as it is, with no conversion; on a handled
            // error the table may be empty.
            DataTable dt = new DataTable();
            SqlConnection conn = CreateOpenConnection();
            try
            {
                using (SqlCommand cmd = new SqlCommand("usp_overview_stats_bystatus", conn, _transaction))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(dt);
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(conn);
            }
            return dt;
        }

        /// <summary>
        /// Returns detailed Life status breakdown for most common quantity of specific components, original brief was for the 10 most common parts
        /// but function could be used for any number of parts
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public DataTable OverviewGetMostCommonParts(int number)
        {
            // The CTE picks the top number of parts by component count. The LEFT JOIN lets parts
            // with no components count as 0, so they can still fill the list. number is an int, so
            // its text is always digits, or a leading minus sign when negative. Bands for a
            // component with life_new 1000: distance 1200 is out of life, 950 is in Life10 (900 to
            // 990), 600 is in Life50 (500 to 890), and 0 is new. Distance, race duration and test
            // duration are each tested, so one component can be counted in more than one column.
            string sql =
                "WITH TopParts AS ( " +
                "    SELECT TOP(" + number.ToString() + ") " +
                "        p.ipart_id, " +
                "        COUNT(c.icomponent_id) AS ComponentCount " +
                "    FROM ipart p " +
                "    LEFT JOIN icomponent c ON c.ipart_id = p.ipart_id " +
                "    GROUP BY p.ipart_id " +
                "    ORDER BY COUNT(c.icomponent_id) DESC " +
                ") " +
                "SELECT " +
                "    p.ipart_id, " +
                "    p.ipart_number AS PartNumber, " +
                "    SUM(CASE " +
                "        WHEN (c.icomponent_life_new > 0 AND c.icomponent_distance_run > c.icomponent_life_new) " +
                "          OR (c.icomponent_duration_race_new > 0 AND c.icomponent_duration_run > c.icomponent_duration_race_new) " +
                "          OR (c.icomponent_expires < GETDATE()) " +
                "        THEN 1 ELSE 0 END) AS ComponentsOutOfLife, " +
                "    SUM(CASE " +
                "        WHEN (c.icomponent_life_new > 0 AND c.icomponent_distance_run BETWEEN (c.icomponent_life_new * 0.9) AND (c.icomponent_life_new * 0.99)) " +
                "          OR (c.icomponent_duration_race_new > 0 AND c.icomponent_duration_run BETWEEN (c.icomponent_duration_race_new * 0.9) AND (c.icomponent_duration_race_new * 0.99)) " +
                "          OR (c.icomponent_duration_test_new > 0 AND c.icomponent_duration_run BETWEEN (c.icomponent_duration_test_new * 0.9) AND (c.icomponent_duration_test_new * 0.99)) " +
                "        THEN 1 ELSE 0 END) AS ComponentsLife10, " +
                "    SUM(CASE " +
                "        WHEN (c.icomponent_life_new > 0 AND c.icomponent_distance_run BETWEEN (c.icomponent_life_new * 0.5) AND (c.icomponent_life_new * 0.89)) " +
                "          OR (c.icomponent_duration_race_new > 0 AND c.icomponent_duration_run BETWEEN (c.icomponent_duration_race_new * 0.5) AND (c.icomponent_duration_race_new * 0.89)) " +
                "          OR (c.icomponent_duration_test_new > 0 AND c.icomponent_duration_run BETWEEN (c.icomponent_duration_test_new * 0.5) AND (c.icomponent_duration_test_new * 0.89)) " +
                "        THEN 1 ELSE 0 END) AS ComponentsLife50, " +
                "    SUM(CASE " +
                "        WHEN (c.icomponent_life_new > 0 AND c.icomponent_distance_run = 0) " +
                "          OR (c.icomponent_duration_race_new > 0 AND c.icomponent_duration_run = 0) " +
                "        THEN 1 ELSE 0 END) AS ComponentsLifeNew " +
                "FROM TopParts tp " +
                "INNER JOIN ipart p ON p.ipart_id = tp.ipart_id " +
                "LEFT JOIN icomponent c ON c.ipart_id = p.ipart_id " +
                "GROUP BY p.ipart_id, p.ipart_number, tp.ComponentCount " +
                "ORDER BY tp.ComponentCount DESC, p.ipart_number;";

            // Rows come back ordered by component count, highest first, with ties broken by part
            // number.
            return PopulateTable(sql, NoParams, false, 30);
        }
        /// <summary>
        /// Provides life status breakdown data for a given part
        /// </summary>
        /// <param name="part_id"></param>
        /// <returns></returns>
        public DataTable OverviewComponentLife(int part_id)
        {
            // Returns a single row of per-part counts built from scalar subqueries, with a literal
            // 'row' as the first column. part_id is an int formatted into the SQL text. Here,
            // unlike OverviewGetMostCommonParts, expired components are also counted in
            // ComponentsLife10 and ComponentsLife50.
            string sql = "SELECT 'row' " +
                string.Format(@",(SELECT ipart_number FROM ipart WHERE ipart_id = {0}) PartNumber ", part_id) +
            ",(SELECT COUNT(*) FROM icomponent WHERE " + string.Format("ipart_id = {0} AND ", part_id) +
            "  ((icomponent_life_new > 0 AND icomponent_distance_run > icomponent_life_new) OR " +
            "   (icomponent_duration_race_new > 0 AND icomponent_duration_run > icomponent_duration_race_new) OR " +
            "   (icomponent_expires < GETDATE()))) ComponentsOutOfLife " +
            ",(SELECT COUNT(*) FROM icomponent WHERE " + string.Format("ipart_id = {0} AND ", part_id) +
            " ((icomponent_life_new > 0 AND(icomponent_distance_run BETWEEN(icomponent_life_new * 0.9) AND(icomponent_life_new * 0.99))) OR " +
            "  (icomponent_duration_race_new > 0 AND (icomponent_duration_run BETWEEN(icomponent_duration_race_new * 0.9) AND (icomponent_duration_race_new * 0.99))) OR " +
            "  (icomponent_duration_test_new > 0 AND (icomponent_duration_run BETWEEN(icomponent_duration_test_new * 0.9) AND (icomponent_duration_test_new * 0.99))) OR " +
            "  (icomponent_expires < GETDATE()))) ComponentsLife10 " +
            ",(SELECT COUNT(*) FROM icomponent WHERE " + string.Format("ipart_id = {0} AND ", part_id) +
            " ((icomponent_life_new > 0 AND (icomponent_distance_run BETWEEN (icomponent_life_new * 0.5) AND (icomponent_life_new * 0.89))) OR " +
            "  (icomponent_duration_race_new > 0 AND(icomponent_duration_run BETWEEN(icomponent_duration_race_new * 0.5) AND(icomponent_duration_race_new * 0.89))) OR " +
            "  (icomponent_duration_test_new > 0 AND(icomponent_duration_run BETWEEN(icomponent_duration_test_new * 0.5) AND(icomponent_duration_test_new * 0.89))) OR " +
            "  (icomponent_expires < GETDATE()))) ComponentsLife50 " +
            ",(SELECT COUNT(*) FROM icomponent WHERE " + string.Format("ipart_id = {0} AND ", part_id) +
            " ((icomponent_life_new > 0 AND icomponent_distance_run = 0) OR (icomponent_duration_race_new > 0 AND icomponent_duration_run = 0))) ComponentsLifeNew";

            return PopulateTable(sql, NoParams, false, 30);
        }
        /// <summary>
        /// Returns total quantity and last date serviced of sub-components
        /// </summary>
        /// <param name="checkname"></param>
        /// <param name="partId"></param>
        /// <param name="teamId"></param>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <returns></returns>
        public DataTable ServicingReport(string checkname, int partId, int teamId, DateTime fromDate, DateTime toDate)
        {
            // The check name becomes a LIKE prefix. For example, "Gearbox" matches any history
            // description starting with "Gearbox Reset".
            List<SqlParameter> sqlParams = new List<SqlParameter>
            {
                new SqlParameter("@checkname", SqlDbType.NVarChar, 255) { Value = checkname + " Reset%" },
                new SqlParameter("@partId", SqlDbType.Int) { Value = partId },
                new SqlParameter("@fromDate", SqlDbType.DateTime) { Value = fromDate.Date },
                new SqlParameter("@toDate", SqlDbType.DateTime) { Value = toDate.Date.AddDays(1) }
            };

            // Counts the matching reset entries per component and takes the latest date as last
            // serviced. The test on C.ipart_id in the WHERE clause removes any history row without
            // a matching component, despite the LEFT JOINs.
            string sql = @"
            SELECT COUNT(CH.ichassishistory_id) AS count, MAX(CH.ichassishistory_date) AS lastserviced, COH.icomponent_id AS componentId, C.ipart_id As part_id, C.icomponent_lifecode AS lifecode
            FROM ichassishistory CH
            LEFT JOIN icomponenthistory COH ON CH.ichassishistory_id = COH.ichassishistory_id
            LEFT JOIN icomponent C ON COH.icomponent_id = C.icomponent_id
            WHERE CH.ichassishistory_description LIKE @checkname
              AND C.ipart_id = @partId
              AND CH.ichassishistory_date >= @fromDate AND CH.ichassishistory_date < @toDate ";

            // A teamId of 0 means all teams; any other value adds a team filter.
            if (teamId != 0)
            {
                sqlParams.Add(new SqlParameter("@teamId", SqlDbType.Int) { Value = teamId });
                sql += " AND C.team_id = @teamId ";
            }

            // The GROUP BY is appended after the optional team filter so that the WHERE clause
            // stays complete.
            sql += "GROUP BY COH.icomponent_id, C.ipart_id, C.icomponent_lifecode ORDER BY ipart_id";

            DataTable dt = PopulateTable(sql, sqlParams, false, 30);
            return dt;
        }
        #endregion
        #region Overloaded write functions
        /// <summary>
        /// Executes an insert command and returns the identity value of the newly created record
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int AddRecord(string sql, IEnumerable<SqlParameter> parameters = null)
        {
            // The caller's SQL is recorded before the identity query is added to it.
            _lastCommandExecuted = sql;

            // Modify the SQL string to retrieve the newly created row ID as a result from the insert
            // Ensure we remove any clutter from the SQL incoming by stripping any whitespace at the end, then appending
            // a terminating semicolon if not present, followed by the code to retrieve the Identity Column for SQL Server
            string sqlWithIdentityScope = sql.TrimEnd();
            // Example: "INSERT INTO t (a) VALUES (@a)  " is trimmed, given ";", and then gets "
            // SELECT CAST(SCOPE_IDENTITY() AS int);". SCOPE_IDENTITY is read in the same batch, so
            // it returns this insert's id and not one created by a trigger.
            if (!sqlWithIdentityScope.EndsWith(";"))
            {
                sqlWithIdentityScope = sqlWithIdentityScope + ";";
            }
            sqlWithIdentityScope = sqlWithIdentityScope + " SELECT CAST(SCOPE_IDENTITY() AS int);";

            SqlConnection conn = CreateOpenConnection();
            try
            {
                using (SqlCommand cmd = new SqlCommand(sqlWithIdentityScope, conn, _transaction))
                {
                    if (parameters != null)
                    {
                        foreach (SqlParameter param in parameters)
                        {
                            // A null Value is replaced with DBNull.Value because SQL Server treats
                            // a parameter with a null value as not supplied. This changes the
                            // caller's parameter objects.
                            if (param.Value == null) { param.Value = DBNull.Value; }
                            cmd.Parameters.Add(param);
                        }
                    }

                    object result = cmd.ExecuteScalar();
                    // Returns 0 when the statement produced no identity, such as an insert into a
                    // table with no identity column.
                    return (result == null || result == DBNull.Value) ? 0 : Convert.ToInt32(result);
                }
            }
            catch (SqlException ex) when (ex.Number == 2601 || ex.Number == 2627)
            {
                // SQL Server errors 2601 and 2627 are unique index and unique constraint
                // violations. They become DuplicateRecordException so callers can handle
                // duplicates separately from other SQL errors.
                throw new DuplicateRecordException("A record with the same unique values already exists.", ex);
            }
            catch (SqlException ex)
            {
                // Any other SQL error goes to HandleSqlError, and 0 is returned if that call does
                // not throw.
                HandleSqlError(ex);
                return 0;
            }
            finally
            {
                CloseConnection(conn);
            }
        }
        #endregion

        #region Circuits
        /// <summary>
        /// Experimental releast set tested to allow more than one circuit to have the same ordinal
        /// Good in principle, should work but leaves unexpected artefacts when created by copy/paste
        /// Ordinal column will later be rendered deprecated anyway
        /// </summary>
        public void CircuitResetSequencing()
        {
            // Sets every circuit's order to its own id. Ids are unique, so no two circuits share
            // an order afterwards, and sorting by order gives the same result as sorting by id.
            string sql = "UPDATE icircuit SET icircuit_order = icircuit_id ";
            ExecuteNonQuery(sql, NoParams);
        }

        #endregion
        #region Fibre Optics

        /// <summary>
        /// Allows quick block creation after a fibre is tested to be faulty. Count parameter can be 4, 6 or 12 to suit fibre core rings of 4, 6 or 12 fibres
        /// </summary>
        public void OpticalFibreCoresAdd(int componentId, int corecount)
        {
            // master..spt_values rows of type 'P' are a built-in sequence of numbers starting at
            // 0, so @count 6 inserts cores 1 to 6 with failed = 0. A count of 0 or less inserts
            // nothing. Calling this twice for the same component adds a second set of cores.
            string sql = "INSERT INTO dbo.iopticalfibrecore (icomponent_id, iopticalfibrecore_corenumber, iopticalfibrecore_failed) " + "SELECT @icomponent_id, v.number + 1, 0 " + "FROM master..spt_values AS v " + "WHERE v.type = 'P' AND v.number < @count " + "ORDER BY v.number;";
            SqlParameter[] sqlParams = new SqlParameter[] { new SqlParameter("@icomponent_id", SqlDbType.Int) { Value = componentId }, new SqlParameter("@count", SqlDbType.Int) { Value = corecount } };
            ExecuteNonQuery(sql, sqlParams);
        }
        #endregion
    }
}
