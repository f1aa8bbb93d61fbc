/*
 * Reads and writes check values, check resets and build templates in a SQL Server database,
 * building SQL text or stored procedure calls and running them through base-class helpers. A check
 * reset zeroes a component's run counters. Deleting a reset runs a stored procedure, then, for
 * wheel checks, CheckRecalculateWheel rebuilds the distance from wheelhistory since the newest
 * reset. CheckGetLastReset and the wheel recalculation find resets the same way: chassis history
 * descriptions starting with the check name followed by " Reset". The stored procedure commands
 * share the base-class _transaction field, and the wheel recalculation commits or rolls back only
 * a transaction it opened itself. Build template methods keep ichassistemplate and its part rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Interfaces;

namespace CALDARIO.LifeCheck.Database
{
    /// <summary>
    /// Provides a database service interface within LifeCheck to sync generic data.
    /// DataAccess interface for a database system
    /// Inherits from DataAccessCALDARIO for a database type
    /// </summary>
    public partial class DatabaseDataAccess : DataAccessBase, IPartDataProvider, IComponentDataProvider, IWebHookDataProvider, IWebHookProcessorDataProvider, IWebHookEventDataProvider, ILifeCheckDataProvider, IAllocationsDataProvider, IAuditDataProvider, IBuildTemplateDataProvider, ICalibrationDataProvider, ICheckDataProvider, ICircuitDataProvider, IHistoryDataProvider, IChassisDetailsDataProvider, IDepartmentDataProvider, IDriverDataProvider, IDocumentDataProvider, IEventDataProvider, IEventAllocationChassisDataProvider, IEventAllocationComponentDataProvider, IEventNameDataProvider, IFactorDataProvider, IFaultsDataProvider, INoteDataProvider, INotificationDataProvider, IPurchasingDataProvider, IRaceFormulaDataProvider, ISectionDataProvider, ISecurityDataProvider, IServiceSheetDataProvider, ISessionDataProvider, ISettingDataProvider, ISpecificationDataProvider, ITeamDataProvider, IUiilDataProvider, IUpissueDataProvider, IUserAndPersonnelDataProvider
    {
        #region Reset

        /// <summary>
        /// Performs a check reset on checkValues
        /// </summary>
        /// <param name="checkValues"></param>
        /// <param name="dtReset"></param>
        public void CheckReset(CheckValue checkValues, DateTime dtReset)
        {
            string query;
            SqlParameter[] param;

            // Zeroes the distance and duration run for one check of one component and stamps the
            // reset as its last calendar date. The WHERE pairs check type with component, so every
            // icheckvalues row with that pair is reset, and a pair with no row changes nothing.
            query = @"UPDATE [icheckvalues] 
							SET [icheckvalues_distance_run] = 0,
								[icheckvalues_duration_run] = 0,
								[icheckvalues_calendar_last] = @resetdate
							WHERE 
								[ichecktype_id] = @checkid AND [icomponent_id] = @componentid;";
            // dtReset.Date drops the time, so a reset at 14:30 is stored as midnight of that day.
            param = new[]
            {
                 new SqlParameter("@resetdate", SqlDbType.DateTime) { Value = dtReset.Date },
                 new SqlParameter("@checkid", SqlDbType.Int) { Value = checkValues.CheckId },
                 new SqlParameter("@componentid", SqlDbType.Int) { Value = checkValues.ComponentId }
               };
            ExecuteNonQuery(query, param);

            //Update components marked replace
            query = @"UPDATE C SET icomponent_status = 1 " +
                     " FROM icomponent C " +
                     " INNER JOIN icheckvalues CV ON C.icomponent_id = CV.icomponent_id " +
                     " WHERE C.icomponent_id = @componentid AND (icomponent_status = 5 OR icomponent_status = 6) " +
                     " AND (CV.icheckvalues_life_new > CV.icheckvalues_distance_run) AND (CV.icheckvalues_test_new > CV.icheckvalues_distance_run)";
            // This second statement must run after the reset above, because it compares limits
            // with the distance just set to 0. The join reaches every check row of the component,
            // so the status moves from 5 or 6 to 1 when at least one of those rows has both
            // icheckvalues_life_new and icheckvalues_test_new above its distance run. For example,
            // a freshly reset row with life 500 and test 300 against distance 0 qualifies.
            // Components in any other status are left alone.
            param = new[]
            {
                 new SqlParameter("@componentid", SqlDbType.Int) { Value = checkValues.ComponentId }
               };

            ExecuteNonQuery(query, param);
        }

        /// <summary>
        /// Detaches a check type from a part by deleting its icheckvalues rows for every component
        /// whose ipart_id is partId. The check type and the components themselves are kept, and a
        /// part with no such rows is left unchanged.
        /// </summary>
        public void PartRemoveCheck(int partId, int checkId)
        {
            string query;
            SqlParameter[] param;

            param = new[]
            {
                 new SqlParameter("@checkid", SqlDbType.Int) { Value = checkId },
                 new SqlParameter("@partid", SqlDbType.Int) { Value = partId }
               };
            //Remove the check from all components of the part
            query = @"DELETE FROM icheckvalues WHERE ichecktype_id = @checkid " + " AND icheckvalues.icomponent_id IN (SELECT icomponent_id FROM icomponent WHERE ipart_id = @partid);";
            ExecuteNonQuery(query, param);
        }

        /// <summary>
        /// Lists one check type's values across all components of a part, ordered by component id,
        /// with both ids written into the SQL text as integers. Although the join is LEFT, the
        /// WHERE condition on icomponent.ipart_id drops check rows with no matching component, so
        /// only rows linked to the part come back.
        /// </summary>
        public CheckValues CheckValuesEnumerateForPart(int checkId, int partId)
        {
            string query;
            query = "SELECT icheckvalues.* FROM icheckvalues ";
            query += " LEFT JOIN icomponent ON icheckvalues.icomponent_id = icomponent.icomponent_id ";
            query += " WHERE ichecktype_id = " + checkId.ToString() + " AND icomponent.ipart_id = " + partId.ToString();
            query += " ORDER BY icheckvalues.icomponent_id";
            return CheckValues.FromTable(PopulateTable(query));
        }

        /// <summary>
        /// Works like CheckValuesEnumerateForPart but widens the search to every part whose
        /// ipartclass_id matches, through a subquery on ipart. A class with no parts yields an
        /// empty collection.
        /// </summary>
        public CheckValues CheckValuesEnumerateForPartClass(int checkId, int partclassId)
        {
            string query;
            query = "SELECT icheckvalues.* FROM icheckvalues " +
                " LEFT JOIN icomponent ON icheckvalues.icomponent_id = icomponent.icomponent_id " +
                " WHERE ichecktype_id = " + checkId.ToString() +
                " AND icomponent.ipart_id IN " +
                " (SELECT ipart_id FROM ipart WHERE ipartclass_id = " + partclassId.ToString() + ") ORDER BY icheckvalues.icomponent_id";
            return CheckValues.FromTable(PopulateTable(query));
        }

        /// <summary>
        /// Retrieve checkvalues for a component
        /// </summary>
        /// <param name="componentId"></param>
        /// <returns></returns>
        public CheckValues CheckValuesEnumerate(int componentId)
        {
            string query;

            // Returns every check row of the component across all check types, in the order the
            // database gives, since there is no ORDER BY.
            query = "SELECT icheckvalues.* FROM icheckvalues WHERE icomponent_id = " + componentId.ToString();

            return CheckValues.FromTable(PopulateTable(query));
        }

        #endregion Reset

        /// <summary>
        /// Add a checkValue
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int CheckValuesAdd(CheckValue item)
        {
            string query;

            // The column list and the VALUES list are matched by position, so a new column needs a
            // name here, a placeholder in the same position and a parameter below.
            query = "INSERT INTO " +
               "icheckvalues " +
               "(" +
                   "ichecktype_id, " +
                   "icomponent_id, " +
                   " icheckvalues_distance_run, " +
                   " icheckvalues_life_new, " +
                   " icheckvalues_test_new, " +
                   " icheckvalues_duration_race_new, " +
                   " icheckvalues_duration_test_new, " +
                   " icheckvalues_duration_run, " +
                   " icheckvalues_calendar_last, " +
                   " icheckvalues_calendar_interval, " +
                   " icheckvalues_calendar_units, " +
                   " icheckvalues_indeterminate" +
               ") VALUES (" +
                   "@checktypeid, " +
                   "@componentid, " +
                   " @distancerun, " +
                   " @life_new, " +
                   " @test_new, " +
                   " @duration_race, " +
                   " @duration_test, " +
                   " @duration_run, " +
                   " @calendar_last, " +
                   " @calendar_interval, " +
                   " @calendar_units, " +
                   " @indeterminate" +
               ");";
            // Float measures go as Real, and durations and the calendar interval as Int.
            // CalendarUnits goes as its enum's integer and Indeterminate as Bit. The last calendar
            // date passes through DbDateOrNull with IsNullable set, so the column may receive a
            // null. The int returned is whatever AddRecord yields for the insert.
            return AddRecord(query, new[]
            {
                 new SqlParameter("@checktypeid", SqlDbType.Int) { Value = item.CheckId },
                 new SqlParameter("@componentid", SqlDbType.Int) { Value = item.ComponentId },
                 new SqlParameter("@distancerun", SqlDbType.Real) { Value = item.DistanceRun },
                 new SqlParameter("@life_new", SqlDbType.Real) { Value = item.LifeNew },
                 new SqlParameter("@test_new", SqlDbType.Real) { Value = item.TestNew },
                 new SqlParameter("@duration_race", SqlDbType.Int) { Value = item.DurationRaceNew },
                 new SqlParameter("@duration_test", SqlDbType.Int) { Value = item.DurationTestNew },
                 new SqlParameter("@duration_run", SqlDbType.Int) { Value = item.DurationRun },
                 new SqlParameter("@calendar_last", SqlDbType.DateTime)
                 {
                    Value = DbDateOrNull(item.CalendarLastDate),
                    IsNullable = true
                 },
                 new SqlParameter("@calendar_interval", SqlDbType.Int) { Value = item.CalendarInterval },
                 new SqlParameter("@calendar_units", SqlDbType.Int) { Value = (int) item.CalendarUnits },
                 new SqlParameter("@indeterminate", SqlDbType.Bit) { Value = item.Indeterminate }
            });
        }

        /// <summary>
        /// Update a checkValue
        /// </summary>
        /// <param name="item"></param>
        public void CheckValuesUpdate(CheckValue item)
        {
            string query;

            // Rewrites every column of the row picked by icheckvalues_id, including the check type
            // and component ids, so the stored values become whatever the given CheckValue
            // carries. The placeholders @duration1_new and @duration2_new feed the race and test
            // duration columns.
            query = "UPDATE " +
               "icheckvalues " +
               "SET " +
                   "ichecktype_id =  @checktypeid, " +
                   "icomponent_id =  @componentid, " +
                   "icheckvalues_distance_run =  @distancerun, " +
                   "icheckvalues_life_new =  @life_new, " +
                   "icheckvalues_test_new = @test_new, " +
                   "icheckvalues_duration_race_new = @duration1_new, " +
                   "icheckvalues_duration_test_new = @duration2_new, " +
                   "icheckvalues_duration_run = @duration_run, " +
                   "icheckvalues_calendar_last = @calendar_last, " +
                   "icheckvalues_calendar_interval = @calendar_interval, " +
                   "icheckvalues_calendar_units = @calendar_units, " +
                   "icheckvalues_indeterminate = @indeterminate " +
               "WHERE icheckvalues_id = @id";

            var param = new[]
            {
                 new SqlParameter("@checktypeid", SqlDbType.Int) { Value = item.CheckId },
                 new SqlParameter("@componentid", SqlDbType.Int) { Value = item.ComponentId },
                 new SqlParameter("@distancerun", SqlDbType.Real) { Value = item.DistanceRun },
                 new SqlParameter("@life_new", SqlDbType.Real) { Value = item.LifeNew },
                 new SqlParameter("@test_new", SqlDbType.Real) { Value = item.TestNew },
                 new SqlParameter("@duration1_new", SqlDbType.Int) { Value = item.DurationRaceNew },
                 new SqlParameter("@duration2_new", SqlDbType.Int) { Value = item.DurationTestNew },
                 new SqlParameter("@duration_run", SqlDbType.Int) { Value = item.DurationRun },
                 new SqlParameter("@calendar_last", SqlDbType.DateTime)
                    {
                     Value = DbDateOrNull(item.CalendarLastDate),
                     IsNullable = true
                    },
                 new SqlParameter("@calendar_interval", SqlDbType.Int) { Value = item.CalendarInterval },
                 new SqlParameter("@calendar_units", SqlDbType.Int) { Value = (int) item.CalendarUnits },
                 new SqlParameter("@indeterminate", SqlDbType.Bit) { Value = item.Indeterminate },
                 new SqlParameter("@id", SqlDbType.Int) { Value = item.Id }
            };

            ExecuteNonQuery(query, param);
        }

        /// <summary>
        ///   Return CheckValues details for the given Id
        /// </summary>
        /// <param name = "id"></param>
        public CheckValue CheckValuesDetails(int id)
        {
            // Stays null when no icheckvalues row has this id, so callers must test for null.
            CheckValue ret = null;
            DataTable dt = TableItemGetDetails("icheckvalues", id);

            if (dt.Rows.Count != 0)
            {
                ret = CheckValue.FromData(dt.Rows[0]);
            }

            return ret;
        }

        /// <summary>
        /// Deletes a checkValue
        /// </summary>
        /// <param name="item"></param>
        public void CheckValuesDelete(CheckValue item)
        {
            // Only item.Id is used to pick the row; the other fields of item play no part.
            base.TableItemDelete("icheckvalues", item.Id);
        }

        /// <summary>
        /// Update the date of a check reset entry in ichassishistory
        /// </summary>
        /// <param name="chassisHistoryId">The id of the reset history entry</param>
        /// <param name="checkId">The id of the check</param>
        /// <param name="checkname">The name of the check</param>
        /// <param name="newDate">The new reset date</param>
        /// <param name="componentId">The id of component</param>
        public void CheckUpdateResetDate(int chassisHistoryId, int checkId, string checkname, DateTime newDate, int componentId)
        {
            //Update the reset entry with the new date
            var updatequery = "UPDATE ichassishistory SET ichassishistory_date = @date, ichassishistory_updated = 1 WHERE ichassishistory_id = @chassishistoryid";
            // Only the ichassishistory row is touched: its date becomes newDate with the time
            // kept, and ichassishistory_updated is set to 1. Distances in icheckvalues are not
            // recomputed by this method; CheckRecalculate and CheckRecalculateWheel do that.
            var param = new[]
            {
                 new SqlParameter("@date", SqlDbType.DateTime) { Value = newDate },
                 new SqlParameter("@chassishistoryid", SqlDbType.Int) { Value = chassisHistoryId }
            };
            ExecuteNonQuery(updatequery, param);
        }

        /// <summary>
        /// Recalculate the distance ran from last reset check
        /// </summary>
        /// <param name="checkId">The id of the check to be recalculated</param>
        /// <param name="checkname">The name of the check to be recalculated</param>
        /// <param name="componentId">The id of component</param>
        public void CheckRecalculate(int checkId, string checkname, int componentId)
        {
            SqlParameter[] param;

            // The recalculation runs in the stored procedure usp_check_recalculate on a connection
            // opened here, and the finally block closes it whether the call succeeds or fails.
            SqlConnection conn = CreateOpenConnection();

            try
            {
                param = new[]
                   {
                     new SqlParameter("@checkTypeID", SqlDbType.Int) { Value = checkId },
                     new SqlParameter("@checkname", SqlDbType.NVarChar, 255) { Value = checkname },
                     new SqlParameter("@component_id", SqlDbType.Int) { Value = componentId }
                   };
                // Passing the shared _transaction lets the procedure join a transaction the class
                // currently holds, when one is set, so its changes commit or roll back with that
                // transaction.
                SqlCommand cmd = new SqlCommand("usp_check_recalculate", conn, _transaction)
                {
                    CommandType = CommandType.StoredProcedure
                };
                cmd.Parameters.AddRange(param);
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught and passed to HandleSqlError; other exceptions
                // propagate once the connection is closed.
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(conn);
            }
        }

        /// <summary>
        /// Recalculate the distance ran from last reset wheel check
        /// </summary>
        /// <param name="checkId">The id of the check to be recalculated</param>
        /// <param name="checkname">The name of the check to be recalculated</param>
        /// <param name="componentId">The id of component</param>
        public void CheckRecalculateWheel(int checkId, string checkname, int componentId)
        {
            bool createdTransaction;
            // DatabaseBeginTransaction reports through createdTransaction whether this call
            // started the transaction. This method commits or rolls back only in that case,
            // leaving an outer transaction for the code that opened it.
            DatabaseBeginTransaction(out createdTransaction);
            try
            {
                //Find last reset
                var query = "SELECT MAX(ichassishistory.ichassishistory_date) " +
                            "FROM ichassishistory " +
                            "INNER JOIN icomponenthistory ON ichassishistory.ichassishistory_id = icomponenthistory.ichassishistory_id " +
                            "WHERE icomponenthistory.icomponent_id = @componentId AND ichassishistory.ichassishistory_description LIKE @checkname;";
                var param = new[]
                {
                     new SqlParameter("@componentId", SqlDbType.Int) { Value = componentId },
                     new SqlParameter("@checkname", SqlDbType.NVarChar, 255) { Value = checkname + " Reset%" }
                };
                var result = ExecuteScalar(query, param);

                // MAX over no rows yields NULL, which arrives as null or DBNull. A component that
                // has never been reset falls back to a fixed early date, so all of its recorded
                // wheel runs count.
                DateTime dtReset = (result != null && result != DBNull.Value ? Convert.ToDateTime(result) : new DateTime(2010, 1, 1));

                //-- Find the the sum of runs since then
                query = "SELECT SUM(distance) As NewDistance " +
                        "FROM wheelhistory " +
                        "INNER JOIN ichassishistory ON ichassishistory.ichassishistory_id = wheelhistory.ichassishistory_id " +
                        "WHERE wheelhistory.icomponent_id = @componentId AND ichassishistory.ichassishistory_sessionname <> '' AND ichassishistory.ichassishistory_date >= @lastResetDate;";
                // Sums wheelhistory distance for this component over chassis history entries with
                // a non-empty session name, on or after the reset day. Comparing with dtReset.Date
                // includes runs from earlier on the reset day, so a reset at 15:00 still counts a
                // 09:00 run that day.
                param = new[]
                {
                     new SqlParameter("@componentId", SqlDbType.Int) { Value = componentId },
                     new SqlParameter("@lastResetDate", SqlDbType.DateTime) { Value = dtReset.Date }
                };
                result = ExecuteScalar(query, param);

                float distance = 0.0f;
                // SUM over no matching rows gives NULL, whose string form is empty, so the stored
                // distance becomes 0 instead of the conversion failing.
                if (result != null && result.ToString() != "")
                {
                    distance = Convert.ToSingle(result);
                }

                // Only distance run for the matching check row is overwritten with the new total;
                // the duration and calendar fields stay as they are.
                query = "UPDATE icheckvalues SET icheckvalues_distance_run = @distance WHERE icomponent_id = @componentid AND ichecktype_id = @checkid;";
                ExecuteNonQuery(query, new[]
                {
                     new SqlParameter("@distance", SqlDbType.Real) { Value = distance },
                     new SqlParameter("@componentid", SqlDbType.Int) {Value = componentId },
                     new SqlParameter("@checkid", SqlDbType.Int) {Value = checkId }
                });
                // The commit happens only when this call opened the transaction.
                if (createdTransaction == true)
                {
                    DatabaseCommitTransaction();
                }
            }
            catch (SqlException ex)
            {
                // On a SqlException the transaction is rolled back if this call created it. If the
                // rollback itself throws, the original error goes to HandleSqlError. Unless
                // HandleSqlError throws first, throw then rethrows the original SqlException to
                // the caller.
                try
                {
                    if (createdTransaction == true)
                    {
                        DatabaseRollbackTransaction();
                    }
                }
                catch (Exception)
                {
                    HandleSqlError(ex);
                }
                throw;
            }
        }

        /// <summary>
        /// Delete a check reset from ichassishistory, then recalculate distance since last reset
        /// </summary>
        /// <param name="chassisHistoryId">The id of the reset history entry to delete</param>
        /// <param name="checkId">The id of the check to be recalculated</param>
        /// <param name="checkname">The name of the check to be recalculated</param>
        /// <param name="componentId">The id of component</param>
        /// <param name="wheel">True to recalculate as a wheel check</param>
        public int CheckDeleteReset(int chassisHistoryId, int checkId, string checkname, int componentId, bool wheel)
        {
            // The history entry is read before the procedure runs, so its date and user id are
            // still available for the note cleanup after the reset is deleted.
            ChassisHistory chassishistory = ChassisHistory.GetDetails(chassisHistoryId);
            SqlConnection conn = CreateOpenConnection();
            try
            {
                var param = new[]
               {
                     new SqlParameter("@chassisHistoryID", SqlDbType.Int) { Value = chassisHistoryId },
                     new SqlParameter("@checkTypeID", SqlDbType.Int) { Value = checkId },
                     new SqlParameter("@checkname", SqlDbType.NVarChar, 255) { Value = checkname },
                     new SqlParameter("@component_id", SqlDbType.Int) { Value = componentId }
               };
                // Like CheckRecalculate, the procedure runs on a connection opened here and joins
                // the shared _transaction when one is set.
                SqlCommand cmd = new SqlCommand("[usp_check_delete_reset]", conn, _transaction)
                {
                    CommandType = CommandType.StoredProcedure
                };
                cmd.Parameters.AddRange(param);
                cmd.ExecuteNonQuery();
                //Get the distance ran since last reset
                if (wheel == true)
                {
                    // For wheel checks the distance is rebuilt from wheelhistory, and this call
                    // happens while this method's connection is still open. When wheel is false,
                    // this method does no further recalculation.
                    CheckRecalculateWheel(checkId, checkname, componentId);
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

            // Note cleanup runs only when the history entry existed. Note.Find matches on the
            // component as owner, its id, the entry's date and its user, and the single note it
            // returns, if any, is deleted.
            if (chassishistory != null)
            {
                //Remove any associated notes
                Note note = Note.Find(componentId, Note.OWNER.component, chassishistory.Date, chassishistory.UserId);
                if (note != null)
                {
                    note.Delete();
                }
            }
            // Returns 0 whenever the method completes; SQL errors from the procedure go to
            // HandleSqlError and do not change this value.
            return 0;
        }

        /// <summary>
        /// Get the last check reset name and date
        /// </summary>
        /// <param name="checkname"></param>
        /// <param name="componentId"></param>
        /// <returns></returns>
        public CheckValueLastReset CheckGetLastReset(string checkname, int componentId)
        {
            // This is the value returned when the component has no matching reset: a default
            // DateTime and an empty description.
            var ret = new CheckValueLastReset(new DateTime(), "");

            // Uses the same "<check name> Reset%" pattern as CheckRecalculateWheel, so both agree
            // on which history entries count as resets. The component filter sits in the join
            // condition, and ORDER BY date DESC with TOP(1) keeps only the newest entry.
            var query = "SELECT TOP(1) CHH.ichassishistory_date, CHH.ichassishistory_description " +
                        "FROM icomponenthistory COH " +
                        " JOIN ichassishistory CHH ON " +
                        " COH.ichassishistory_id = CHH.ichassishistory_id AND COH.icomponent_id = @componentId " +
                        " WHERE CHH.ichassishistory_description LIKE @checkname ORDER BY CHH.ichassishistory_date DESC";
            var param = new[]
            {
                 new SqlParameter("@componentId", SqlDbType.Int) { Value = componentId },
                 new SqlParameter("@checkname", SqlDbType.NVarChar, 255) { Value = checkname + " Reset%" }
            };
            var data = PopulateTable(query, param);
            if (data.Rows.Count != 0)
            {
                // Column 0 is the date and column 1 the description, following the SELECT order.
                ret = new CheckValueLastReset((DateTime)data.Rows[0][0], (string)data.Rows[0][1]);
            }
            return ret;
        }

        /// <summary>
        /// Find if the id is in use by any template part
        /// </summary>
        /// <param name="id">The item id</param>
        /// <returns></returns>
        public bool BuildTemplateInUse(int id)
        {
            string query;
            SqlParameter[] param;

            // Counts the template part rows that belong to this template id; any count above zero
            // means the template is in use.
            query = "SELECT count(*) FROM ichassistemplatepart WHERE ichassistemplate_id = @id";
            param = new[]
            {
                 new SqlParameter("@id", SqlDbType.Int) { Value = id }
            };

            // COUNT(*) comes back as an int, so the direct cast holds; a template with no part
            // rows gives 0 and therefore false.
            int count = (int)ExecuteScalar(query, param);

            return count != 0;
        }

        /// <summary>
        /// Get the template by type
        /// </summary>
        /// <param name="ofType">The ofType enum of BuildTemplate</param>
        /// <returns></returns>
        public BuildTemplates EnumerateBuildTemplates(BuildTemplate.TemplateType ofType, bool retiredOnly)
        {
            string query;

            // retiredOnly picks exactly one state: true returns only retired templates and false
            // only templates that are not retired, never both. The enum and the flag are written
            // into the SQL text as integers, and results are ordered by name.
            query = string.Format("SELECT * FROM ichassistemplate WHERE ichassistemplate_type = {0} AND ichassistemplate_retired = {1} ORDER BY ichassistemplate_name", (int)ofType, retiredOnly ? 1 : 0);

            return BuildTemplates.FromTable(PopulateTable(query));
        }

        /// <summary>
        /// Get the templates for allocation screen
        /// </summary>
        /// <returns></returns>
        public BuildTemplates EnumerateAllocationBuildTemplates()
        {
            string query;
            SqlParameter[] param;

            // Selects templates whose options value has bit 1 set, using a bitwise AND. Options 3
            // (binary 11) gives 3 & 1 = 1 and is included, while options 2 gives 0 and is not.
            query = "SELECT * FROM ichassistemplate WHERE ichassistemplate_options & @optionflag <> 0 ORDER BY ichassistemplate_name";
            param = new[]
            {
                 new SqlParameter("@optionflag", SqlDbType.Int) { Value = 1 }
            };

            return BuildTemplates.FromTable(PopulateTable(query, param));
        }

        public BuildTemplates EnumerateBuildTemplateForPart(int partId)
        {
            string query;
            SqlParameter[] param;

            // Returns each template that has at least one part row naming this part. A template
            // that lists the part several times appears once, because IN only tests whether the
            // template id is among the subquery's results.
            query = "SELECT * FROM ichassistemplate WHERE ichassistemplate_id IN (SELECT DISTINCT(ichassistemplate_id) FROM ichassistemplatepart WHERE ipart_id = @id) ORDER BY ichassistemplate_name";
            param = new[]
            {
                 new SqlParameter("@id", SqlDbType.Int) { Value = partId }
            };

            return BuildTemplates.FromTable(PopulateTable(query, param, true));
        }

        /// <summary>
        /// Add a template
        /// </summary>
        /// <param name="chassisTemplate"></param>
        /// <returns></returns>
        public int BuildTemplateAdd(BuildTemplate chassisTemplate)
        {
            // The retired column is not set by this insert.
            var query = "INSERT INTO" +
                       "[dbo].[ichassistemplate] ([ichassistemplate_name], [ichassistemplate_type], [ichassistemplate_category], [iraceformula_id], [ichassistemplate_options]) " +
                       "VALUES (@ichassistemplate_name, @ichassistemplate_type, @ichassistemplate_category, @raceformula_id, @options)";
            // RaceFormulaId passes through DbIntOrNull with IsNullable set, so the formula link
            // may be stored as null; Type is stored as its enum's integer.
            var param = new[]
            {
                 new SqlParameter("@ichassistemplate_name", SqlDbType.VarChar) { Value = chassisTemplate.Name },
                 new SqlParameter("@ichassistemplate_type", SqlDbType.Int) { Value = (int)chassisTemplate.Type },
                 new SqlParameter("@ichassistemplate_category", SqlDbType.VarChar) {Value = chassisTemplate.Category},
                 new SqlParameter("@raceformula_id", SqlDbType.Int)
                 {
                     Value = DbIntOrNull(chassisTemplate.RaceFormulaId),
                     IsNullable = true
                 },
                 new SqlParameter("@options", SqlDbType.Int) {Value = chassisTemplate.Options}
            };

            return AddRecord(query, param);
        }

        /// <summary>
        /// Update a template
        /// </summary>
        /// <param name="chassisTemplate"></param>
        public void BuildTemplateUpdate(BuildTemplate chassisTemplate)
        {
            // Updates only the name, category, race formula and options. The template type is not
            // changed here, and the retired flag is changed by BuildTemplateRetire.
            var query = "UPDATE ichassistemplate SET " +
                         "ichassistemplate_name = @name, " +
                         "ichassistemplate_category = @category, " +
                         "iraceformula_id = @raceformula_id, " +
                         "ichassistemplate_options = @options " +
                         "WHERE ichassistemplate_id = @id;";
            var param = new[]
            {
                 new SqlParameter("@name", SqlDbType.NVarChar, 510) { Value = chassisTemplate.Name },
                 new SqlParameter("@category", SqlDbType.VarChar) { Value = chassisTemplate.Category },
                 new SqlParameter("@raceformula_id", SqlDbType.Int)
                 {
                     Value = DbIntOrNull(chassisTemplate.RaceFormulaId),
                     IsNullable = true
                 },
                 new SqlParameter("@id", SqlDbType.Int) { Value = chassisTemplate.Id },
                 new SqlParameter("@options", SqlDbType.Int) {Value = chassisTemplate.Options}
            };

            ExecuteNonQuery(query, param);
        }

        /// <summary>
        /// Delete a template
        /// </summary>
        /// <param name="item"></param>
        public void BuildTemplateDelete(BuildTemplate item)
        {
            var param = new[]
            {
                 new SqlParameter("@templateid", SqlDbType.Int) { Value = item.Id }
            };

            // Dependent rows are cleared before the template row. Locations that point at the
            // template have the link set to NULL, and its component and part rows are deleted, all
            // in one batch.
            string query = "UPDATE ilocation SET ichassistemplate_id = NULL WHERE ichassistemplate_id = @templateid; " +
                     "DELETE FROM ichassistemplatecomponent WHERE ichassistemplate_id = @templateid; " +
                     "DELETE FROM ichassistemplatepart WHERE ichassistemplate_id = @templateid; ";

            ExecuteNonQuery(query, param);

            // The template row is deleted last, in a separate call, after no location, component
            // or part row still names its id.
            base.TableItemDelete("ichassistemplate", item.Id);
        }

        public void BuildTemplateRetire(BuildTemplate item)
        {
            // Writes item.Retired as given, so the same method both retires a template and
            // restores it.
            string query = "UPDATE ichassistemplate SET ichassistemplate_retired = @retired WHERE ichassistemplate_id = @id;";
            var param = new[]
            {
                 new SqlParameter("@retired", SqlDbType.Bit) { Value = item.Retired ? 1 : 0 },
                 new SqlParameter("@id", SqlDbType.Int) { Value = item.Id }
            };

            ExecuteNonQuery(query, param);
        }

        /// <summary>
        /// Get the template by Id
        /// </summary>
        /// <param name="id">The id of the template</param>
        /// <returns></returns>
        public BuildTemplate GetBuildTemplate(int id)
        {
            BuildTemplate ret = null;
            // Stays null when no template has that id.
            DataTable dt = TableItemGetDetails("ichassistemplate", id);

            if (dt.Rows.Count != 0)
            {
                ret = BuildTemplate.FromData(dt.Rows[0]);
            }

            return ret;
        }

        /// <summary>
        /// Get the template by template name
        /// </summary>
        /// <param name="name">The name of the template</param>
        /// <returns></returns>
        public BuildTemplate GetBuildTemplate(string name)
        {
            string query;
            SqlParameter[] param;

            query = "SELECT * FROM ichassistemplate " +
                " WHERE ichassistemplate_name = @name;";
            param = new[]
                   {
                    new SqlParameter("@name", SqlDbType.VarChar, 500) { Value = name }
                   };

            // The null check covers a name that matches no template, which the method reports as
            // null.
            DataRow dr = GetRow(query, param);
            if(dr != null)
            {
                return BuildTemplate.FromData(dr);
            }
            return null;
        }

        /// <summary>
        /// Get the template by chassis name
        /// </summary>
        /// <param name="name">The name of the chassis</param>
        /// <returns></returns>
        public BuildTemplate GetBuildTemplateForChassis(string name)
        {
            string query;
            SqlParameter[] param;

            // Finds a template through the location whose ilocation_name equals the chassis name.
            // The WHERE on ilocation_name makes the LEFT JOIN act as an inner join. TOP(1) has no
            // ORDER BY, so which template is returned is not specified when several locations
            // share that name.
            query = "SELECT TOP(1)ichassistemplate.* FROM ichassistemplate " +
                " LEFT JOIN ilocation ON ichassistemplate.ichassistemplate_id = ilocation.ichassistemplate_id " +
                " WHERE ilocation_name = @name;";
            param = new[]
                   {
                    new SqlParameter("@name", SqlDbType.NVarChar, 255) { Value = name }
                   };
            DataRow dr = GetRow(query, param);
            if (dr != null)
            {
                return BuildTemplate.FromData(dr);
            }
            return null;
        }

        /// <summary>
        /// parentId chooses the level. 0 returns top-level parts whose parent is NULL, -1 returns
        /// every part of the template whatever its parent, and any other value returns the direct
        /// children of that template part.
        /// </summary>
        public BuildTemplateParts EnumerateChassisTemplateParts(int templateChassisId, int parentId)
        {
            string query;

            // The LEFT JOINs to ipart and ipartclass keep template parts that name only a part or
            // only a class, with the columns of the missing side coming back as NULL.
            query = "SELECT CTP.*, P.*, PC.* FROM " +
                    "[ichassistemplatepart] CTP " +
                    "LEFT JOIN [ipart] P ON CTP.[ipart_id] = P.[ipart_id] " +
                    "LEFT JOIN [ipartclass] PC ON CTP.[ipartclass_id] = PC.[ipartclass_id] " +
                    " WHERE CTP.[ichassistemplate_id] = " + templateChassisId.ToString();

            if (parentId == 0)
            {
                query += " AND CTP.[ichassistemplatepart_parent_id] is null";
            }
            else if (parentId != -1)
            {
                query += " AND CTP.[ichassistemplatepart_parent_id] = " + parentId.ToString();
            }

            return BuildTemplateParts.FromTable(PopulateTable(query));
        }

        /// <summary>
        /// Add a template chassisassembly component
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int TemplatePartAdd(BuildTemplatePart item)
        {
            string query;

            // A template part may name a part, a part class and a parent template part. All three
            // ids are sent through DbIntOrNull with IsNullable set, so any of them may be stored
            // as null.
            query = "INSERT INTO " +
               "ichassistemplatepart " +
               "(" +
                   "ichassistemplate_id, " +
                   "ichassistemplatepart_parent_id, " +
                   "ipart_id ," +
                   "ipartclass_id, " +
                   "ichassistemplatepart_count, " +
                   "ichassistemplatepart_buildsheet_field, " +
                   "ichassistemplatepart_comment, " +
                   "ichassistemplatepart_optional" +
               ") VALUES (" +
                   "@templateID, " +
                   "@parentID, " +
                   "@partID, " +
                   "@partClassID ," +
                   "@count, " +
                   "@BuildSheetField, " +
                   "@comment, " +
                   "@optional" +
               ")";

            var param = new[]
            {
                 new SqlParameter("@templateID", SqlDbType.Int) { Value = item.BuildTemplateId },
                 new SqlParameter("@parentID", SqlDbType.Int)
                 {
                     Value = DbIntOrNull(item.ParentId),
                     IsNullable = true
                 },
                 new SqlParameter("@partID", SqlDbType.Int)
                 {
                     Value = DbIntOrNull(item.PartId),
                     IsNullable = true
                 },
                 new SqlParameter("@partClassID", SqlDbType.Int)
                 {
                     Value = DbIntOrNull(item.PartClassId),
                     IsNullable = true
                 },
                 new SqlParameter("@count", SqlDbType.Int) { Value = item.Count },
                 new SqlParameter("@BuildSheetField", SqlDbType.NVarChar, 510) {Value = item.BuildSheetField},
                 new SqlParameter("@comment", SqlDbType.NVarChar, 510) {Value = item.Comment},
                 new SqlParameter("@optional", SqlDbType.Bit) {Value = item.Optional}
            };

            // Returns the value AddRecord yields for this insert.
            return AddRecord(query, param);
        }
    }
}
