/*
 * Builds and runs the SQL behind event allocation components, which are rows in
 * ieventallocationcomponent that belong to an ieventallocationchassis row for a given event,
 * session, chassis location and build template. The read methods assemble SELECT text and
 * SqlParameter lists and pass them to PopulateTable, ExecuteScalar or TableItemGetDetails, then
 * map rows with EventAllocationComponent.FromData or EventAllocationComponents.FromTable. The add,
 * update and delete methods change one row and then, when the AllocationAuditEnabled setting is on
 * (its default is true), record an audit entry naming the component, event and session. Audit
 * entries are written only after the database call returns. The update path opens its own
 * connection and runs under the class's _transaction field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.DataAccess.Exceptions;
using CALDARIO.LifeCheck.Interfaces;
using CALDARIOCommon;

namespace CALDARIO.LifeCheck.Database
{
    public partial class DatabaseDataAccess  : DataAccessBase, IPartDataProvider, IComponentDataProvider, IWebHookDataProvider, IWebHookProcessorDataProvider, IWebHookEventDataProvider, ILifeCheckDataProvider, IAllocationsDataProvider, IAuditDataProvider, IBuildTemplateDataProvider, ICalibrationDataProvider, ICheckDataProvider, ICircuitDataProvider, IHistoryDataProvider, IChassisDetailsDataProvider, IDepartmentDataProvider, IDriverDataProvider, IDocumentDataProvider, IEventDataProvider, IEventAllocationChassisDataProvider, IEventAllocationComponentDataProvider, IEventNameDataProvider, IFactorDataProvider, IFaultsDataProvider, INoteDataProvider, INotificationDataProvider, IPurchasingDataProvider, IRaceFormulaDataProvider, ISectionDataProvider, ISecurityDataProvider, IServiceSheetDataProvider, ISessionDataProvider, ISettingDataProvider, ISpecificationDataProvider, ITeamDataProvider, IUiilDataProvider, IUpissueDataProvider, IUserAndPersonnelDataProvider
    {
                
        #region -= EventAllocationComponents =-
        /// <summary>
        /// Returns a populated datatable of event allocation components for the given allocation chassis.
        /// </summary>
        /// <param name="buildTemplate">Template to limit allocations to (any template if null)</param>
        /// <param name="forAllocationChassis">Chassis to limit allocations to (any chassis if null)</param>
        /// <param name="includeOptions">Option to include option components in the results</param>
        public DataTable EnumerateEventAllocationComponents(BuildTemplate buildTemplate, EventAllocationChassis forAllocationChassis, bool? includeOptions)
        {
            var parameters = new List<SqlParameter>();
            // The template filter is put in the INNER JOIN's ON clause rather than in WHERE; for
            // an inner join this removes the same rows, so a non-null buildTemplate keeps only
            // components whose chassis row has that template.
            var sb = new StringBuilder("SELECT * FROM ieventallocationcomponent EAC\r\n" +
                            "\t\t\t\t\t\t\t\t\t\t\t\t INNER JOIN ieventallocationchassis EACH ON EACH.ieventallocationchassis_id = EAC.ieventallocationchassis_id");
            if (buildTemplate != null)
            {
                sb.Append(" AND EACH.ichassistemplate_id = @buildTemplateId");
                parameters.Add(new SqlParameter("@buildTemplateId", SqlDbType.Int) { Value = buildTemplate.Id });
            }
            // WHERE 1=1 is always true, so each optional filter below can start with AND whatever
            // filters come before it.
            sb.Append(" WHERE 1=1");
            if (forAllocationChassis != null)
            {
                sb.Append(" AND EACH.ieventallocationchassis_id = @chassisId");
                parameters.Add(new SqlParameter("@chassisId", SqlDbType.Int) { Value = forAllocationChassis.Id });
            }
            // A null or true includeOptions adds no filter and returns both option and non-option
            // rows; only an explicit false keeps rows whose option column is 0.
            if (includeOptions.HasValue && !includeOptions.Value)
            {
                sb.Append(" AND EAC.ieventallocationcomponent_option = 0");
            }
            // Rows come back ordered by option value ascending and then by component id, so rows
            // with option 0 come before rows with a higher option value.
            sb.Append(" ORDER BY EAC.ieventallocationcomponent_option, EAC.ieventallocationcomponent_id;");
            var sql = sb.ToString();
            return PopulateTable(sql, parameters);
        }

        /// <summary>
        /// Returns a populated datatable of event allocation components for the allocation status report
        /// </summary>
        /// <param name="buildTemplate">(optional) Template to limit allocations to (any template if null)</param>
        /// <param name="forChassis">(optional) The list of chassis to filter on (all chassis if null)</param>
        /// <param name="forEvents">(optional) The list of events to filter on (any events if null)</param>
        /// <param name="forStatuses">(optional) The list of statuses to filter on (all statuses if null</param>
        public DataTable GetAllocationStatusReportData(BuildTemplate buildTemplate, LocationList forChassis, CalendarEventList forEvents, AllocationStatuses forStatuses)
        {
            // The @buildTemplateId parameter is always added, with 0 when buildTemplate is null;
            // in that case the SQL never references it, so the 0 has no effect.
            var parameters = new List<SqlParameter>() { new SqlParameter("@buildTemplateId", SqlDbType.Int) { Value = buildTemplate?.Id ?? 0 } };
            var sb = new StringBuilder("SELECT EAC.iallocationitem_id,\r\n" +
                                            "\t\t\t\t\t\t\t\t\t\t\t\t\t\tP.ipart_number, P.ipart_description, \r\n" +
                                            "\t\t\t\t\t\t\t\t\t\t\t\t\t\tC.icomponent_lifecode, \r\n" +
                                            "\t\t\t\t\t\t\t\t\t\t\t\t\t\tSTS.iallocationstatus_name,\r\n" +
                                            "\t\t\t\t\t\t\t\t\t\t\t\t\t\tE.ievent_subject,\r\n" +
                                            "\t\t\t\t\t\t\t\t\t\t\t\t\t\tSESS.iallocationsession_name,\r\n" +
                                            "\t\t\t\t\t\t\t\t\t\t\t\t\t\tL.ilocation_name\r\n" +
                                            "\t\t\t\t\t\t\t\t\t\t\t\tFROM ieventallocationcomponent EAC\r\n" +
                                            "\t\t\t\t\t\t\t\t\t\t\t\tJOIN icomponent C ON C.icomponent_id = EAC.icomponent_allocated_id\r\n" +
                                            "\t\t\t\t\t\t\t\t\t\t\t\tJOIN ipart P ON P.ipart_id = C.ipart_id\r\n" +
                                            "\t\t\t\t\t\t\t\t\t\t\t\tINNER JOIN ieventallocationchassis EACH ON EACH.ieventallocationchassis_id = EAC.ieventallocationchassis_id ");
            // As in EnumerateEventAllocationComponents, the template filter sits in the INNER
            // JOIN's ON clause and is only added when a template is given.
            if (buildTemplate != null)
            {
                sb.Append("AND EACH.ichassistemplate_id = @buildTemplateId ");
            }
            sb.Append(" JOIN ievents E ON E.ievent_id = EACH.ievent_id\r\n" +
                                            "\t\t\t\t\t\t\t\tJOIN iallocationsession SESS ON SESS.iallocationsession_id = EACH.iallocationsession_id\r\n" +
                                            "\t\t\t\t\t\t\t\tJOIN iallocationstatus STS ON STS.iallocationstatus_id = EAC.iallocationstatus_id\r\n" +
                                            "\t\t\t\t\t\t\t\tJOIN ilocation L ON L.ilocation_id = EACH.ilocation_id\t\t\t\r\n" +
                                            "\t\t\t\t\t\t\t\tWHERE 1=1");

            // The Count > 0 guards matter because an empty IN () list is not valid SQL; a null or
            // empty list means no filter on that column.
            if (forChassis != null && forChassis.Count > 0)
            {
                // The list's IdList text is inserted directly into the SQL rather than passed as a
                // parameter, so it must already be a comma-separated list of ids.
                sb.Append(" AND EACH.ilocation_id IN (" + forChassis.IdList + ")");
            }
            if (forEvents != null && forEvents.Count > 0)
            {
                sb.Append(" AND EACH.ievent_id IN (" + forEvents.IdList + ")");
            }

            if (forStatuses != null && forStatuses.Count > 0)
            {
                sb.Append(" AND EAC.iallocationstatus_id IN (" + forStatuses.IdList + ")");
            }
            sb.Append(" ORDER BY EAC.ieventallocationcomponent_option, EAC.ieventallocationcomponent_id;");
            var sql = sb.ToString();
            return PopulateTable(sql, parameters);
        }

        /// <summary>
        /// Returns rows for future allocations up to a date, for one build template, optionally
        /// narrowed to components of one part class or one part. Each row carries event, chassis,
        /// component, status and session data, plus a CheckReset flag.
        /// </summary>
        public DataTable GetFutureAllocations(int buildTemplateid, int partClassId, int partId, DateTime toDate, int sequence, int selectedCheckId)
        {
            // CheckReset is 1 when the row's allocation status has ichecknames_id equal to
            // selectedCheckId, otherwise 0. The status table is LEFT JOINed, so a row with no
            // status, or a status with no matching check, still appears with CheckReset 0.
            var sql = "SELECT E.ievent_id, E.ievent_distance, E.ievent_start_datetime, \r\n" +
                            "\t\t\t\t\t\t\tEC.ieventallocationchassis_id, EC.ieventallocationchassis_distance,\r\n" +
                            "\t\t\t\t\t\t\tEAC.icomponent_allocated_id, EAC.iallocationstatus_id, EAC.ieventallocationcomponent_option,\r\n" +
                            "\t\t\t\t\t\t\tS.iallocationsession_id, S.iallocationsession_name, S.iallocationsession_sequence,\r\n" +
                            "\t\t\t\t\t\t\tCASE WHEN AST.ichecknames_id = @checkId THEN CAST(1 AS BIT) ELSE CAST(0 AS BIT) END AS CheckReset\r\n" +
                            "\t\t\t\t\t\t\tFROM \r\n" +
                            "\t\t\t\t\t\t\t\tieventallocationcomponent EAC\r\n" +
                            "\t\t\t\t\t\t\tINNER JOIN \r\n" +
                            "\t\t\t\t\t\t\t\tieventallocationchassis EC ON EC.ieventallocationchassis_id = EAC.ieventallocationchassis_id AND EC.ichassistemplate_id = @buildTemplateId\r\n" +
                            "\t\t\t\t\t\t\tJOIN ilocation L ON EC.ilocation_id = L.ilocation_id AND " +
                            " ((ISNULL(L.ilocation_options, 0) & 4) = 0)\r\n" +
                            "\t\t\t\t\t\t\tJOIN iallocationsession S ON S.iallocationsession_id = EC.iallocationsession_id\r\n" +
                            "\t\t\t\t\t\t\tLEFT JOIN iallocationstatus AST ON EAC.iallocationstatus_id = AST.iallocationstatus_id\r\n" +
                            "\t\t\t\t\t\t\tJOIN ievents E ON E.ievent_id = EC.ievent_id ";

            // partClassId takes priority over partId. If both are 0 or less, no part join is added
            // and allocations of every component are returned, including rows with no allocated
            // component.
            if (partClassId > 0)
            {
                // The extra joins tie the allocated component to a part whose class is
                // @partclassid. A component that does not match drops its allocation row, so these
                // joins act as a filter, not as added columns.
                sql = sql + "JOIN ipartclass PC ON PC.ipartclass_id = @partclassid \r\n" +
                                                                          "\t\t\t\t\t\t JOIN ipart P ON P.ipartclass_id = PC.ipartclass_id \r\n" +
                                                                          "\t\t\t\t\t\t JOIN icomponent C ON C.ipart_id = P.ipart_id AND EAC.icomponent_allocated_id = C.icomponent_id ";
            }
            else if (partId > 0)
            {
                sql = sql + "JOIN ipart P ON P.ipart_id = @partId \r\n" +
                                                "\t\t\t\t\t\t JOIN icomponent C ON C.ipart_id = P.ipart_id AND EAC.icomponent_allocated_id = C.icomponent_id ";
            }

            // Two windows are accepted. The first is events starting after now whose date is
            // before toDate's date. The second is events on toDate's date in sessions with a
            // sequence below @sequence. For example, with toDate on the 10th and sequence 3,
            // events on the 10th appear only for sessions with sequence 1 or 2. The second window
            // does not compare against the current time.
            sql = sql +
                            "WHERE ((E.ievent_start_datetime > GETDATE() AND CAST(E.ievent_start_datetime AS DATE) < CAST(@toDate AS DATE)) " +
                            "OR  (S.iallocationsession_sequence < @sequence AND CAST(E.ievent_start_datetime AS DATE) = CAST(@toDate AS DATE))) " +
                            " ORDER BY E.ievent_start_datetime, ieventallocationchassis_id, ieventallocationcomponent_option, ieventallocationcomponent_id;";

            // All six parameters are always supplied, even @partclassid and @partId when the SQL
            // text built above does not reference them.
            var parameters = new[]
                {
                    new SqlParameter("@toDate", SqlDbType.DateTime){Value = toDate},
                    new SqlParameter("@sequence", SqlDbType.Int){Value = sequence},
                    new SqlParameter("@checkId", SqlDbType.Int){Value = selectedCheckId},
                    new SqlParameter("@partclassid", SqlDbType.Int){Value = partClassId},
                    new SqlParameter("@partId", SqlDbType.Int){Value = partId},
                    new SqlParameter("@buildTemplateId", SqlDbType.Int){Value = buildTemplateid},

                };

            return PopulateTable(sql, parameters);
        }

        /// <summary>
        /// Inserts one allocation row and returns the id that AddRecord gives back. If AddRecord
        /// raises DuplicateRecordException, the user is warned and 0 is returned. Any other
        /// exception passes to the caller.
        /// </summary>
        public int EventAllocationComponentAdd(EventAllocationComponent item)
        {
            var sql = "INSERT INTO [ieventallocationcomponent] ([ieventallocationchassis_id], [iallocationitem_id], [icomponent_allocated_id], [icomponent_fitted_id], [idriver_id], [iallocationstatus_id], [ieventallocationcomponent_notes], [ieventallocationcomponent_option]) " +
                               "VALUES (@eventallocationchassis_id, @allocationitem_id, @component_allocated_id,  @component_fitted_id, @driver_id, @status_id ,@notes, @option);";
            var parameters = new[]
            {
                        new SqlParameter("@eventallocationchassis_id", SqlDbType.Int){ Value = item.EventAllocationChassisId },
                        new SqlParameter("@allocationitem_id", SqlDbType.Int){ Value = item.AllocationItemId },
                        new SqlParameter("@component_allocated_id", SqlDbType.Int){ Value = DbIntOrNull(item.AllocatedComponentId), IsNullable = true },
                        new SqlParameter("@component_fitted_id", SqlDbType.Int){ Value = DbIntOrNull(item.FittedComponentId), IsNullable = true },
                        new SqlParameter("@driver_id", SqlDbType.Int){ Value = DbIntOrNull(item.DriverId), IsNullable = true },
                        new SqlParameter("@status_id", SqlDbType.Int){ Value = DbIntOrNull(item.AllocationStatusId), IsNullable = true },
                        new SqlParameter("@notes", SqlDbType.NVarChar){ Value = item.Notes },
                        new SqlParameter("@option", SqlDbType.Int){ Value = item.Option },
                    };

            try
            {
                //add the record to the database and return the new id
                var result = AddRecord(sql, parameters);
                
                // The audit entry is only reached after AddRecord returns, so a duplicate or
                // failed insert is never audited as added.
                if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.AllocationAuditEnabled, true))
                {
                    // The event subject and session name fall back to placeholder text when
                    // missing. The code still dereferences EventAllocationChassis and its
                    // CalendarEvent, so both must be set on the item. A missing allocated
                    // component is audited with an empty component name.
                    var eventSubject = item.EventAllocationChassis.CalendarEvent.Subject != null ? item.EventAllocationChassis.CalendarEvent.Subject : "Unknown Event";
                    string sessionName = item.EventAllocationChassis.AllocationSession != null ? item.EventAllocationChassis.AllocationSession.Name : "Unknown Session";
                    Audit.AddAuditableEvent(Audit.AuditAction.allocationadded, new Dictionary<string, string>() {{"Component", item.AllocatedComponent?.FullName ?? "" },
                    { "Event",  eventSubject },
                    { "Session" , sessionName}});
                }
                
                return result;
            }
            catch (DuplicateRecordException)
            {
                // This message reads CalendarEvent.Subject and AllocationSession.Name directly,
                // with no placeholder fallback.
                MessageBox.Show("Duplicate allocation detected for component " + (item.AllocatedComponent?.FullName ?? "None")
                        + " in event "
                        + item.EventAllocationChassis.CalendarEvent.Subject
                        + " and session " + item.EventAllocationChassis.AllocationSession.Name + ". Allocation not added.\n\n" +
                        "Try refreshing the Window to pickup external changes and try again",
                        "Duplicate Allocation",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                // Returning 0 tells the caller that no row was added, because a real identity id
                // would be greater than 0.
                return 0;
            }                                
        }

        /// <summary>
        /// Updates the allocated and fitted component, driver, status, notes and option of an
        /// existing row by its id. The chassis row and allocation item are not changed. An audit
        /// entry is written afterwards when auditing is enabled.
        /// </summary>
        public void EventAllocationComponentUpdate(EventAllocationComponent item)
        {
            var conn = CreateOpenConnection();

            try
            {
                const string sql = "UPDATE [ieventallocationcomponent] SET " +
                                        "[icomponent_allocated_id] = @component_allocated_id, [icomponent_fitted_id] = @component_fitted_id, [idriver_id] = @driver_id, " +
                                        "[iallocationstatus_id] = @status_id, [ieventallocationcomponent_notes] = @notes, [ieventallocationcomponent_option] = @option " +
                                        "WHERE [ieventallocationcomponent_id] = @item_id;";

                // Passing _transaction means the UPDATE joins whatever transaction that field
                // holds on this connection.
                using (SqlCommand cmd = new SqlCommand(sql, conn, _transaction))
                {
                    cmd.Parameters.AddWithValue("@item_id", item.Id);
                    // SetNullableParameter is used for the optional ids and for notes so that they
                    // can be written as NULL. The item id and option are always sent as values
                    // through AddWithValue.
                    SetNullableParameter(cmd, "@component_allocated_id", item.AllocatedComponentId);
                    SetNullableParameter(cmd, "@component_fitted_id", item.FittedComponentId);
                    SetNullableParameter(cmd, "@driver_id", item.DriverId);
                    SetNullableParameter(cmd, "@status_id", item.AllocationStatusId);
                    SetNullableParameter(cmd, "@notes", item.Notes);
                    cmd.Parameters.AddWithValue("@option", item.Option);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException sqlEx)
            {
                // SQL errors go to HandleSqlError. The finally block closes the connection whether
                // the update succeeds, fails or HandleSqlError throws.
                HandleSqlError(sqlEx, null);
            }
            finally
            {
                CloseConnection(conn);
            }

            // The audit step runs after the connection is closed. It is reached whenever the
            // update completes or HandleSqlError returns without throwing.
            if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.AllocationAuditEnabled, true))
            {
                var eventSubject = item.EventAllocationChassis.CalendarEvent.Subject != null ? item.EventAllocationChassis.CalendarEvent.Subject : "Unknown Event";
                string sessionName = item.EventAllocationChassis.AllocationSession != null ? item.EventAllocationChassis.AllocationSession.Name : "Unknown Session";
                Audit.AddAuditableEvent(Audit.AuditAction.allocationmodified, new Dictionary<string, string>() {{"Component", item.AllocatedComponent?.FullName ?? "" },
                                                                                                                { "Event", eventSubject },
                                                                                                                { "Session" , sessionName}});
            }            
        }
        
        /// <summary>
        /// Deletes the row for the given item, then audits using the item's component, event and
        /// session details. A null item is rejected before any database call.
        /// </summary>
        public void EventAllocationComponentDelete(EventAllocationComponent item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            TableItemDelete("ieventallocationcomponent", item.Id);
            
            if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.AllocationAuditEnabled, true))
            {
                // As in the add path, EventAllocationChassis and its CalendarEvent must be
                // non-null here. Only the subject and the session have fallbacks.
                var eventSubject = item.EventAllocationChassis.CalendarEvent.Subject != null ? item.EventAllocationChassis.CalendarEvent.Subject : "Unknown Event";
                string sessionName = item.EventAllocationChassis.AllocationSession != null ? item.EventAllocationChassis.AllocationSession.Name : "Unknown Session";
                Audit.AddAuditableEvent(Audit.AuditAction.allocationdeleted, new Dictionary<string, string>(){ {"Component", item.AllocatedComponent?.FullName ?? "" },
                                                                                                                                { "Event",  eventSubject},
                                                                                                                                { "Session" , sessionName } });
            }
        }        

        /// <summary>
        /// Deletes by id alone. Because no item object is available, the audit entry records only
        /// the id and not the component, event or session.
        /// </summary>
        public void EventAllocationComponentDelete(int id)
        {
            TableItemDelete("ieventallocationcomponent", id);
            
            if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.AllocationAuditEnabled, true))
            {
                Audit.AddAuditableEvent(Audit.AuditAction.allocationdeleted, new Dictionary<string, string>(){ { "Id", id.ToString() } });
            }
        }        
        
        /// <summary>
        /// Returns null when no row has the given id, otherwise builds the item from the first
        /// returned row.
        /// </summary>
        public EventAllocationComponent EventAllocationComponentGet(int id)
        {
            var table = TableItemGetDetails("ieventallocationcomponent", id);
            
            return table.Rows.Count > 0 ? EventAllocationComponent.FromData(table.Rows[0]) : null;
        }

        /// <summary>
        /// Finds the allocation of one component in one event and session under one build template.
        /// Both the chassis row and the allocation item must belong to that template.
        /// </summary>
        public EventAllocationComponent EventAllocationComponentGet(int buildTemplateId, int calendarEventId, int allocationSessionId, int componentId)
        {
            // If more than one row matches, for example the same component on two chassis in the
            // same event and session, only the first row returned is used. The query has no ORDER
            // BY, so which row comes first is not fixed.
            const string sql = "SELECT * FROM ieventallocationcomponent EAC\r\n" +
                                    "\t\t\t\t\t\t\tINNER JOIN ieventallocationchassis EACH ON EACH.ieventallocationchassis_id = EAC.ieventallocationchassis_id\r\n" +
                                    "\t\t\t\t\t\t\t\tAND EACH.ichassistemplate_id = @buildtemplateid\r\n" +
                                    "\t\t\t\t\t\t    INNER JOIN dbo.iallocationitem AI ON AI.iallocationitem_id = EAC.iallocationitem_id \r\n" +
                                    "\t\t\t\t\t\t\t\tAND AI.ichassistemplate_id = @buildtemplateid \r\n" +
                                    "\t\t\t\t\t\t\tJOIN iallocationsession S ON S.iallocationsession_id = EACH.iallocationsession_id\r\n" +
                                    "\t\t\t\t  \t\t   WHERE\r\n" +
                                    "\t\t\t\t\t\t\tEACH.ievent_id = @calendareventid AND EACH.iallocationsession_id = @allocationsessionid\r\n" +
                                    "\t\t\t\t\t\t\tAND EAC.icomponent_allocated_id = @componentid;";

            var parameters = new[]
                        {
                            new SqlParameter("@calendareventid", SqlDbType.Int){ Value = calendarEventId },
                            new SqlParameter("@allocationsessionid", SqlDbType.Int){ Value = allocationSessionId },
                            new SqlParameter("@componentid", SqlDbType.Int){ Value = componentId },
                            new SqlParameter("@buildtemplateid", SqlDbType.Int){ Value = buildTemplateId }
                        };
            
            var table = PopulateTable(sql, parameters);

            return table.Rows.Count > 0 ? EventAllocationComponent.FromData(table.Rows[0]) : null;
        }

        /// <summary>
        /// Forecasts distance by summing ievent_distance over events that start between now and
        /// beforeDate and in which the component is allocated under the given template.
        /// </summary>
        public float EventAllocationForecastDistance(int buildTemplateId, Component forComponent, DateTime beforeDate)
        {
            // The sum is taken over joined rows. An event's distance is therefore counted once for
            // each allocation row of the component in it. For example, a component allocated in
            // two sessions of a 300 km event adds 600.
            const string sql = "SELECT SUM(E.ievent_distance) FROM ievents E\r\n" +
                                    "\t\t\t\t\t\t  INNER JOIN ieventallocationchassis EACH ON EACH.ievent_id = E.ievent_id \r\n" +
                                    "\t\t\t\t\t\t\tAND EACH.ichassistemplate_id = @buildtemplateid\r\n" +
                                    "\t\t\t\t\t\t  INNER JOIN dbo.ieventallocationcomponent EAC ON EAC.ieventallocationchassis_id = EACH.ieventallocationchassis_id\r\n" +
                                    "\t\t\t\t\t\t  INNER JOIN dbo.iallocationitem AI ON AI.iallocationitem_id = EAC.iallocationitem_id AND AI.ichassistemplate_id = @buildtemplateid \r\n" +
                                    "\t\t\t\t\t\t  WHERE E.ievent_start_datetime BETWEEN GETDATE() AND @beforedate AND EAC.icomponent_allocated_id = @componentid;";

            var parameters = new[]
            {
                    new SqlParameter("@beforedate", SqlDbType.DateTime){ Value = beforeDate },
                    new SqlParameter("@componentid", SqlDbType.Int){ Value = forComponent.Id },
                    new SqlParameter("@buildtemplateid", SqlDbType.Int){ Value = buildTemplateId }

                };

            var result = ExecuteScalar(sql, parameters);

            float distance = 0;
            // SUM over no rows yields NULL, which comes back as DBNull, so the result stays 0 when
            // nothing matches.
            if (result != DBNull.Value)
            {
                // The scalar is unboxed as double before being narrowed to float. A boxed value of
                // any other type would throw InvalidCastException here.
                distance = (float)(double)result;
            }


            return distance;
        }
        
        public EventAllocationComponents GetAllocationsForEvent(BuildTemplate buildTemplate, CalendarEvent calendarEvent)
        {
            var sql = "SELECT * FROM ieventallocationcomponent EAC\r\n" + "\t\t\t\t\t\t\tINNER JOIN ieventallocationchassis EACH ON EACH.ieventallocationchassis_id = EAC.ieventallocationchassis_id ";
            if (buildTemplate != null)
            {
                sql += "AND EACH.ichassistemplate_id = @buildtemplateid ";
            }
            sql += "WHERE EAC.icomponent_allocated_id IS NOT NULL AND EACH.ievent_id = @calendareventid;";
            var parameters = new[]
                    {
                            new SqlParameter("@buildtemplateid", SqlDbType.Int){ Value = buildTemplate?.Id ?? 0 },
                            new SqlParameter("@calendareventid", SqlDbType.Int){ Value = calendarEvent.Id }
                    };
            
            var table = PopulateTable(sql, parameters);

            return EventAllocationComponents.FromTable(table);
        }
        
        /// <summary>
        /// Returns the component's allocations on one chassis location and template that come after
        /// a reference event and session. The result is mapped into an EventAllocationComponents
        /// collection.
        /// </summary>
        public EventAllocationComponents GetFutureAllocations(int buildTemplateId, int chassisId, int componentId, int eventId, int sessionId)
        {
            // The leading semicolon ends any earlier statement, which T-SQL requires before a WITH
            // clause. Ref joins the session by id alone, without checking that it belongs to the
            // event. If either the event id or the session id is not found, Ref is empty and the
            // CROSS JOIN returns no rows.
            const string sql = @"; WITH Ref AS
						(
							SELECT
								e.ievent_id AS ref_event_id,
								e.ievent_start_datetime AS ref_event_start,
								s.iallocationsession_sequence AS ref_session_seq
							FROM ievents e
							JOIN iallocationsession s
								ON s.iallocationsession_id = @iallocationsession_id
							WHERE e.ievent_id = @ievent_id
						),
						Candidate AS
						(
							SELECT
								c.*,
								ch.ievent_id,
								ch.iallocationsession_id,
								e.ievent_start_datetime,
								s.iallocationsession_sequence
							FROM ieventallocationcomponent c
							INNER JOIN ieventallocationchassis ch ON ch.ieventallocationchassis_id = c.ieventallocationchassis_id 
								AND ch.ilocation_id = @chassis_id
								AND ch.ichassistemplate_id = @buildtemplateid
							JOIN ievents e ON e.ievent_id = ch.ievent_id
							JOIN iallocationsession s ON s.iallocationsession_id = ch.iallocationsession_id
							WHERE c.icomponent_allocated_id = @icomponent_id
						)
						SELECT
							c.*
						FROM Candidate c
						CROSS JOIN Ref r
						WHERE
							(
								-- Same event: only sessions AFTER the specified session, based on sequence
								c.ievent_id = r.ref_event_id
								AND c.iallocationsession_sequence > r.ref_session_seq
							)
							OR
							(
								-- Any later event: include regardless of session sequence
								c.ievent_start_datetime > r.ref_event_start
								-- tie-break if two events share the same start time
								OR (c.ievent_start_datetime = r.ref_event_start AND c.ievent_id > r.ref_event_id)
							);
						";

            var parameters = new[]
            {
                            new SqlParameter("@chassis_id", SqlDbType.Int){ Value = chassisId },
                            new SqlParameter("@ievent_id", SqlDbType.Int){ Value = eventId },
                            new SqlParameter("@iallocationsession_id", SqlDbType.Int){ Value = sessionId },
                            new SqlParameter("@icomponent_id", SqlDbType.Int){ Value = componentId },
                            new SqlParameter("@buildtemplateid", SqlDbType.Int){ Value = buildTemplateId }
                            };
            // The query has no ORDER BY, so callers cannot rely on the order of the returned rows.
            var table = PopulateTable(sql, parameters);

            return EventAllocationComponents.FromTable(table);
        }
        #endregion
    }
}
