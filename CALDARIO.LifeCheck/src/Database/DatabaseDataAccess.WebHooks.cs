/*
 * Reads and writes webhook definitions, webhook processor records and queued webhook events in SQL
 * Server, and also gathers allocation rows for cloning. Each public method builds its SQL text and
 * SqlParameter array, then hands them to the inherited helpers PopulateTable, GetRow, AddRecord,
 * ExecuteNonQuery or ExecuteScalar. Shared builders check and convert each entity's fields, so add
 * and update go through the same checks. Events act as a work queue: Add and AddRange insert rows,
 * Claim puts a timed lock on a batch of pending rows for one processor name, and Complete, Fail
 * and Release each finish one claimed row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using CALDARIO.DataAccess;
using static CALDARIO.LifeCheck.Component;
using CALDARIO.LifeCheck.Interfaces;
using static CALDARIO.LifeCheck.Part;
using WebHookEventStatusType = CALDARIO.LifeCheck.WebHookEventStatus;

namespace CALDARIO.LifeCheck.Database
{
    public partial class DatabaseDataAccess : DataAccessBase,
                                      IPartDataProvider,
                                      IComponentDataProvider,
                                      IWebHookDataProvider,
                                      IWebHookProcessorDataProvider,
                                      IWebHookEventDataProvider,
                                      ILifeCheckDataProvider,
                                      IAllocationsDataProvider,
                                      IAuditDataProvider,
                                      IBuildTemplateDataProvider,
                                      ICalibrationDataProvider,
                                      ICheckDataProvider,
                                      ICircuitDataProvider,
                                      IHistoryDataProvider,
                                      IChassisDetailsDataProvider,
                                      IDepartmentDataProvider,
                                      IDriverDataProvider,
                                      IDocumentDataProvider,
                                      IEventDataProvider,
                                      IEventAllocationChassisDataProvider,
                                      IEventAllocationComponentDataProvider,
                                      IEventNameDataProvider,
                                      IFactorDataProvider,
                                      IFaultsDataProvider,
                                      INoteDataProvider,
                                      INotificationDataProvider,
                                      IPurchasingDataProvider,
                                      IRaceFormulaDataProvider,
                                      ISectionDataProvider,
                                      ISecurityDataProvider,
                                      IServiceSheetDataProvider,
                                      ISessionDataProvider,
                                      ISettingDataProvider,
                                      ISpecificationDataProvider,
                                      ITeamDataProvider,
                                      IUiilDataProvider,
                                      IUpissueDataProvider,
                                      IUserAndPersonnelDataProvider
    {
        // Finds the start time of the latest already-started event with ievent_allocation = 1. It
        // then loads the chassis and component allocations of the given build template for events
        // starting at or after that time. If no such event exists, both lists come back empty.
        public (EventAllocationComponents, EventAllocationChassisList) GetAllAllocationsToClone(int buildTemplateId, int raceFormulaId)
        {
            // Both collections start empty, so callers get empty lists rather than null when the
            // date lookup finds nothing.
            EventAllocationChassisList chassisAllocations = [];
            EventAllocationComponents componentAllocations = [];

            // The filter on GETDATE() and TOP 1 with a descending sort pick the most recent start
            // that is already past. For example, with starts on days 1, 5 and 10 and now on day 7,
            // the result is day 5.
            string baseQuery = @"SELECT TOP 1 ievent_start_datetime
							FROM ievents
							WHERE ievent_start_datetime < GETDATE() AND ievent_allocation = 1
							ORDER BY ievent_start_datetime DESC";

            object result = ExecuteScalar(baseQuery);

            // The date lookup can come back as null or DBNull, and both are rejected, so the
            // DateTime cast only runs on a real value.
            if (result is not null and not DBNull)
            {
                var lastDate = (DateTime)result;

                // DISTINCT is needed because the join to components repeats a chassis row once per
                // matching component. A chassis with three matching components would otherwise
                // appear three times. The join also drops chassis that have no component whose
                // allocation item belongs to the same template. The >= comparison keeps the event
                // at lastDate itself and every later one.
                baseQuery = @"SELECT DISTINCT EACH.*
						FROM ieventallocationchassis EACH
						JOIN ievents E
							ON E.ievent_id = EACH.ievent_id
						JOIN ieventallocationcomponent EACO
							ON EACO.ieventallocationchassis_id = EACH.ieventallocationchassis_id
						JOIN iallocationitem AI
							ON AI.iallocationitem_id = EACO.iallocationitem_id
						WHERE 
							EACH.ichassistemplate_id = @buildtemplate_id AND
							E.ievent_start_datetime >= @startdate AND 
							AI.ichassistemplate_id = @buildtemplate_id
						ORDER BY EACH.ieventallocationchassis_id;";
                // Populate BuildTemplateChassisAllocation list
                chassisAllocations = EventAllocationChassisList.FromTable(
                                        PopulateTable(baseQuery,
                                                      [new SqlParameter("@startdate", SqlDbType.DateTime) {Value = lastDate},
                                                       new SqlParameter("@buildtemplate_id", SqlDbType.Int) { Value = buildTemplateId } ])
                                    );

                // Uses the same template and date filters as the chassis query, so each component
                // returned belongs to a chassis in the first list. The sort by chassis id, then
                // component id, groups components under their chassis in the same order as that
                // list.
                baseQuery = @"SELECT EAC.*
						FROM ieventallocationcomponent EAC
						INNER JOIN ieventallocationchassis EACH 
							ON EACH.ieventallocationchassis_id = EAC.ieventallocationchassis_id
							AND EACH.ichassistemplate_id = @buildtemplate_id
						JOIN ievents E
							ON E.ievent_id = EACH.ievent_id
						JOIN iallocationitem AI
							ON AI.iallocationitem_id = EAC.iallocationitem_id
						WHERE 
							E.ievent_start_datetime >= @startdate
							AND AI.ichassistemplate_id = @buildtemplate_id
						ORDER 
							BY EAC.ieventallocationchassis_id, EAC.ieventallocationcomponent_id;";

                // Populate BuildTemplateComponentAllocation
                componentAllocations = EventAllocationComponents.FromTable(
                                        PopulateTable(baseQuery,
                                                      [new SqlParameter("@startdate", SqlDbType.DateTime) {Value = lastDate},
                                                       new SqlParameter("@buildtemplate_id", SqlDbType.Int) { Value = buildTemplateId } ])
                                    );
            }

            // The tuple is returned components first and chassis second, matching the declared
            // return type.
            return (Components: componentAllocations, Chassis: chassisAllocations);
        }

        #region IWebHook

        // Lists every webhook. Id is the second sort key so that hooks with the same name keep a
        // fixed order.
        public WebHooks WebHookEnumerate()
        {
            return WebHooks.FromTable(PopulateTable(
                @"SELECT
                id, name, description, ipart_id, icomponent_id, action,
                ichecknames_id, from_status_id, to_status_id,
                from_department_id, to_department_id,
                from_location_id, to_location_id, trigger_url, enabled
                FROM dbo.iwebhook
                ORDER BY name, id;"));
        }

        // Returns null when no row has the given id.
        public WebHook WebHookFind(int id)
        {
            SqlParameter[] parameters = [
                new SqlParameter("@id", SqlDbType.Int) { Value = id }
            ];

            DataRow row = GetRow(
                @"SELECT
                id, name, description, ipart_id, icomponent_id, action,
                ichecknames_id, from_status_id, to_status_id,
                from_department_id, to_department_id,
                from_location_id, to_location_id, trigger_url, enabled
                FROM dbo.iwebhook WHERE id = @id;", parameters);

            return row is null ? null : WebHook.FromData(row);
        }

        // The id column is not written here. The method returns whatever int AddRecord yields. The
        // fields are checked and converted by GetWebHookParameters.
        public int WebHookAdd(WebHook item)
        {
            return AddRecord(
                @"INSERT INTO dbo.iwebhook
                (name, description, ipart_id, icomponent_id, action,
                 ichecknames_id, from_status_id, to_status_id,
                 from_department_id, to_department_id,
                 from_location_id, to_location_id, trigger_url, enabled)
                VALUES
                (@name, @description, @partId, @componentId, @action,
                 @checkId, @fromStatusId, @toStatusId,
                 @fromDepartmentId, @toDepartmentId,
                 @fromLocationId, @toLocationId, @triggerUrl, @enabled);",
                GetWebHookParameters(item));
        }

        // The base parameter array is built before @id is appended. A null item therefore throws
        // ArgumentNullException from GetWebHookParameters before item.Id is read. The
        // ExecuteNonQuery result is discarded, so an id that matches no row is not reported.
        public void WebHookUpdate(WebHook item)
        {
            var parameters = new List<SqlParameter>(GetWebHookParameters(item))
            {
                new SqlParameter("@id", SqlDbType.Int) { Value = item.Id }
            };

            _ = ExecuteNonQuery(
                @"UPDATE dbo.iwebhook SET
                name = @name,
                description = @description,
                ipart_id = @partId,
                icomponent_id = @componentId,
                action = @action,
                ichecknames_id = @checkId,
                from_status_id = @fromStatusId,
                to_status_id = @toStatusId,
                from_department_id = @fromDepartmentId,
                to_department_id = @toDepartmentId,
                from_location_id = @fromLocationId,
                to_location_id = @toLocationId,
                trigger_url = @triggerUrl,
                enabled = @enabled
                WHERE id = @id;", parameters.ToArray());
        }

        // Deletes by id only. No other field of the item is used.
        public void WebHookDelete(WebHook item)
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            SqlParameter[] parameters = [
                new SqlParameter("@id", SqlDbType.Int) { Value = item.Id }
            ];

            _ = ExecuteNonQuery("DELETE FROM dbo.iwebhook WHERE id = @id;", parameters);
        }

        // Shared by add and update. Null name and URL become empty strings and are trimmed before
        // the length checks. The 200 and 2048 limits match the sizes declared on their parameters,
        // so oversized values are rejected up front with ArgumentException.
        private static SqlParameter[] GetWebHookParameters(WebHook item)
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            // Trimming comes first, so a name like "  abc  " is stored and measured as 3
            // characters. An empty name is accepted here, unlike the processor computer name.
            string name = (item.Name ?? string.Empty).Trim();
            string triggerUrl = (item.TriggerUrl ?? string.Empty).Trim();

            if (name.Length > 200)
            {
                throw new ArgumentException("The webhook name cannot exceed 200 characters.", nameof(item));
            }
            if (triggerUrl.Length > 2048)
            {
                throw new ArgumentException("The webhook URL cannot exceed 2048 characters.", nameof(item));
            }

            // PartId and ComponentId are sent as they are. The optional check, status, department
            // and location ids go through NullIfZero. The enum Action is stored as its int value,
            // and Description uses size -1, which is nvarchar(max).
            return [
                new SqlParameter("@name", SqlDbType.NVarChar, 200) { Value = name },
                new SqlParameter("@description", SqlDbType.NVarChar, -1) { Value = item.Description ?? string.Empty },
                new SqlParameter("@partId", SqlDbType.Int) { Value = item.PartId },
                new SqlParameter("@componentId", SqlDbType.Int) { Value = item.ComponentId },
                new SqlParameter("@action", SqlDbType.Int) { Value = (int)item.Action },
                new SqlParameter("@checkId", SqlDbType.Int) { Value = NullIfZero(item.CheckId) },
                new SqlParameter("@fromStatusId", SqlDbType.Int) { Value = NullIfZero(item.FromStatusId) },
                new SqlParameter("@toStatusId", SqlDbType.Int) { Value = NullIfZero(item.ToStatusId) },
                new SqlParameter("@fromDepartmentId", SqlDbType.Int) { Value = NullIfZero(item.FromDepartmentId) },
                new SqlParameter("@toDepartmentId", SqlDbType.Int) { Value = NullIfZero(item.ToDepartmentId) },
                new SqlParameter("@fromLocationId", SqlDbType.Int) { Value = NullIfZero(item.FromLocationId) },
                new SqlParameter("@toLocationId", SqlDbType.Int) { Value = NullIfZero(item.ToLocationId) },
                new SqlParameter("@triggerUrl", SqlDbType.NVarChar, 2048) { Value = triggerUrl },
                new SqlParameter("@enabled", SqlDbType.Bit) { Value = item.Enabled }
            ];
        }

        // A zero id means "not set" and becomes DBNull. For example, FromStatusId 0 is stored as
        // NULL, while 7 is stored as 7. The return type is object so that both a boxed int and
        // DBNull.Value fit.
        private static object NullIfZero(int id) => id == 0 ? DBNull.Value : id;

        #endregion IWebHook

        #region IWebHookProcessor

        // Lists every processor, sorted by computer name with id as the tie-breaker.
        public WebHookProcessors WebHookProcessorEnumerate()
        {
            return WebHookProcessors.FromTable(PopulateTable(
                @"SELECT
                id, computer_name, description, enabled, date_added, last_active
                FROM dbo.iwebhookprocessor
                ORDER BY computer_name, id;"));
        }

        // Returns null when no processor has this id.
        public WebHookProcessor WebHookProcessorFind(int id)
        {
            SqlParameter[] parameters = [
                new SqlParameter("@id", SqlDbType.Int) { Value = id }
            ];

            DataRow row = GetRow(
                @"SELECT
                id, computer_name, description, enabled, date_added, last_active
                FROM dbo.iwebhookprocessor WHERE id = @id;", parameters);

            return row is null ? null : WebHookProcessor.FromData(row);
        }

        // The name is trimmed and a null name is treated as empty, matching how names are stored
        // by GetWebHookProcessorParameters. Returns null when no row matches.
        public WebHookProcessor WebHookProcessorFind(string computerName)
        {
            SqlParameter[] parameters = [
                new SqlParameter("@computerName", SqlDbType.NVarChar, 255) { Value = (computerName ?? string.Empty).Trim() }
            ];

            DataRow row = GetRow(
                @"SELECT
                id, computer_name, description, enabled, date_added, last_active
                FROM dbo.iwebhookprocessor WHERE computer_name = @computerName;", parameters);

            return row is null ? null : WebHookProcessor.FromData(row);
        }

        // Only computer name, description, enabled and last_active are inserted. date_added is not
        // written by this method.
        public int WebHookProcessorAdd(WebHookProcessor item)
        {
            return AddRecord(
                @"INSERT INTO dbo.iwebhookprocessor
                (computer_name, description, enabled, last_active)
                VALUES
                (@computerName, @description, @enabled, @lastActive);",
                GetWebHookProcessorParameters(item));
        }

        // Rewrites the same four columns as the insert, so date_added is left unchanged.
        public void WebHookProcessorUpdate(WebHookProcessor item)
        {
            var parameters = new List<SqlParameter>(GetWebHookProcessorParameters(item))
            {
                new SqlParameter("@id", SqlDbType.Int) { Value = item.Id }
            };

            _ = ExecuteNonQuery(
                @"UPDATE dbo.iwebhookprocessor SET
                computer_name = @computerName,
                description = @description,
                enabled = @enabled,
                last_active = @lastActive
                WHERE id = @id;", parameters.ToArray());
        }

        // Deletes by id. Throws ArgumentNullException for a null item before any SQL runs.
        public void WebHookProcessorDelete(WebHookProcessor item)
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            SqlParameter[] parameters = [
                new SqlParameter("@id", SqlDbType.Int) { Value = item.Id }
            ];

            _ = ExecuteNonQuery("DELETE FROM dbo.iwebhookprocessor WHERE id = @id;", parameters);
        }

        // Null, empty or whitespace-only names are rejected before the query. The DELETE and
        // SELECT @@ROWCOUNT run as one batch, so the scalar is the number of rows removed. For
        // example, two rows named the same give 2, and no match gives 0.
        public int WebHookProcessorDeleteByName(string computerName)
        {
            if (string.IsNullOrWhiteSpace(computerName))
            {
                throw new ArgumentException("The computer name must be specified.", nameof(computerName));
            }

            SqlParameter[] parameters = [
                new SqlParameter("@computerName", SqlDbType.NVarChar, 255) { Value = computerName.Trim() }
            ];

            return Convert.ToInt32(ExecuteScalar(
                @"DELETE FROM dbo.iwebhookprocessor WHERE computer_name = @computerName;
                SELECT @@ROWCOUNT;", parameters));
        }

        // The computer name is required after trimming and limited to the 255 characters declared
        // on its parameter. Both violations throw ArgumentException.
        private static SqlParameter[] GetWebHookProcessorParameters(WebHookProcessor item)
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            string computerName = (item.ComputerName ?? string.Empty).Trim();

            if (computerName.Length == 0)
            {
                throw new ArgumentException("The computer name must be specified.", nameof(item));
            }
            if (computerName.Length > 255)
            {
                throw new ArgumentException("The computer name cannot exceed 255 characters.", nameof(item));
            }

            // A LastActive with no value is sent as DBNull, so the column stores NULL rather than
            // a default date.
            return [
                new SqlParameter("@computerName", SqlDbType.NVarChar, 255) { Value = computerName },
                new SqlParameter("@description", SqlDbType.NVarChar, -1) { Value = item.Description ?? string.Empty },
                new SqlParameter("@enabled", SqlDbType.Bit) { Value = item.Enabled },
                new SqlParameter("@lastActive", SqlDbType.DateTime) { Value = item.LastActive.HasValue ? item.LastActive.Value : DBNull.Value }
            ];
        }

        #endregion IWebHookProcessor

        #region IWebHookEvent

        // When pendingOnly is false, @pendingOnly = 0 is true, so every row is returned. When it
        // is true, only rows whose status equals Pending are returned. Results are oldest first by
        // date_created, with id breaking ties.
        public WebHookEvents WebHookEventEnumerate(bool pendingOnly)
        {
            string query = @"SELECT " + WebHookEventColumns + @"
                FROM dbo.iwebhookevent
                WHERE (@pendingOnly = 0 OR status = @pending)
                ORDER BY date_created, id;";

            SqlParameter[] parameters = [
                new SqlParameter("@pendingOnly", SqlDbType.Bit) { Value = pendingOnly },
                new SqlParameter("@pending", SqlDbType.Int) { Value = (int)WebHookEventStatusType.Pending }
            ];

            return WebHookEvents.FromTable(PopulateTable(query, parameters));
        }

        // Uses the same column list as the enumeration. Returns null when no row has the id.
        public WebHookEvent WebHookEventFind(int id)
        {
            string query = @"SELECT " + WebHookEventColumns + @"
                FROM dbo.iwebhookevent WHERE id = @id;";

            SqlParameter[] parameters = [
                new SqlParameter("@id", SqlDbType.Int) { Value = id }
            ];

            DataRow row = GetRow(query, parameters);
            return row is null ? null : WebHookEvent.FromData(row);
        }

        // Inserts every stored field from the item, including status, retry count and completion
        // data, as supplied by GetWebHookEventParameters.
        public int WebHookEventAdd(WebHookEvent item)
        {
            return AddRecord(
                @"INSERT INTO dbo.iwebhookevent
                (iwebhook_id, action, icomponent_id, trigger_url, payload, status,
                 created_by, retry_count, last_retry_date, date_completed, last_error)
                VALUES
                (@webHookId, @action, @componentId, @triggerUrl, @payload, @status,
                 @createdBy, @retryCount, @lastRetryDate, @dateCompleted, @lastError);",
                GetWebHookEventParameters(item));
        }

        // Inserts the events as multi-row INSERT statements of up to 150 rows each and returns the
        // number inserted. Null or empty input returns 0 without touching the database. Status,
        // retry count, retry date, completion date and error are written as fixed values, so those
        // fields on the items are ignored.
        public int WebHookEventAddRange(IList<WebHookEvent> items)
        {
            if (items is null || items.Count == 0)
            {
                return 0;
            }

            int added = 0;

            // 150 events x 6 parameters = 900, well under SQL Server's 2,100 parameter limit per batch
            const int batchSize = 150;

            // batch is the offset of the chunk's first item. For example, 320 events give offsets
            // 0, 150 and 300, producing chunks of 150, 150 and 20.
            for (int batch = 0; batch < items.Count; batch += batchSize)
            {
                List<WebHookEvent> chunk = items.Skip(batch).Take(batchSize).ToList();

                // Capacity matches the six parameters copied per event.
                var parameters = new List<SqlParameter>(chunk.Count * 6);
                var values = new StringBuilder();

                for (int i = 0; i < chunk.Count; i++)
                {
                    // Each item passes through the same checks and conversions as a single add.
                    // Only six of the resulting parameters are copied.
                    SqlParameter[] itemParameters = GetWebHookEventParameters(chunk[i]);

                    // Re-emit the six insertable parameters with an index suffix so each
                    // event in the set gets its own set of named bindings
                    SqlParameter Param(string name) => itemParameters.First(x => x.ParameterName == name);

                    // These names must match those made by GetWebHookEventParameters. If one were
                    // missing, First would throw InvalidOperationException.
                    foreach (string name in new[] { "@webHookId", "@action", "@componentId", "@triggerUrl", "@payload", "@createdBy" })
                    {
                        SqlParameter source = Param(name);
                        // Type and size are copied so the indexed parameter keeps its original
                        // typing. For example, with i = 2, "@payload" becomes "@payload2". Indices
                        // restart at 0 for each chunk, because each chunk builds its own query.
                        parameters.Add(new SqlParameter($"{name}{i}", source.SqlDbType, source.Size) { Value = source.Value });
                    }

                    // A comma goes before every row tuple except the first.
                    if (i > 0)
                    {
                        _ = values.Append(',');
                    }

                    // The tuple's order must follow the column list of the INSERT below. The
                    // Pending status is inlined as its int value rather than bound as a parameter.
                    _ = values.Append($"(@webHookId{i}, @action{i}, @componentId{i}, @triggerUrl{i}, @payload{i}, {(int)WebHookEventStatusType.Pending}, @createdBy{i}, 0, NULL, NULL, N'')");
                }

                string query = @"INSERT INTO dbo.iwebhookevent
                    (iwebhook_id, action, icomponent_id, trigger_url, payload, status,
                     created_by, retry_count, last_retry_date, date_completed, last_error)
                    VALUES " + values + ";";

                // A false result stops the loop. The exception reports how many rows the earlier
                // chunks had already inserted; those chunks have already been executed.
                if (!ExecuteNonQuery(query, parameters))
                {
                    throw new DataException($"Unable to add {chunk.Count} web hook event(s) - {added} of {items.Count} were added");
                }

                // The count grows only after a chunk succeeds, so the error message above reflects
                // completed chunks.
                added += chunk.Count;
            }

            return added;
        }

        // Writes every stored column from the item, including status and retry fields. locked_by
        // and locked_until are not touched, so a claim on the row survives this update.
        public void WebHookEventUpdate(WebHookEvent item)
        {
            var parameters = new List<SqlParameter>(GetWebHookEventParameters(item))
            {
                new SqlParameter("@id", SqlDbType.Int) { Value = item.Id }
            };

            _ = ExecuteNonQuery(
                @"UPDATE dbo.iwebhookevent SET
                iwebhook_id = @webHookId,
                action = @action,
                icomponent_id = @componentId,
                trigger_url = @triggerUrl,
                payload = @payload,
                status = @status,
                created_by = @createdBy,
                retry_count = @retryCount,
                last_retry_date = @lastRetryDate,
                date_completed = @dateCompleted,
                last_error = @lastError
                WHERE id = @id;", parameters.ToArray());
        }

        // Deletes by id. Throws ArgumentNullException for a null item.
        public void WebHookEventDelete(WebHookEvent item)
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            SqlParameter[] parameters = [
                new SqlParameter("@id", SqlDbType.Int) { Value = item.Id }
            ];

            _ = ExecuteNonQuery("DELETE FROM dbo.iwebhookevent WHERE id = @id;", parameters);
        }

        // Claims pending events for processing, using processing locks so multiple processors can work concurrently
        public WebHookEvents WebHookEventClaim(string processorName, int maxEvents, int leaseSeconds, int retryIntervalSeconds)
        {
            // The retry wait grows with the number of previous attempts: the first retry waits @retryIntervalSeconds,
            // each subsequent retry doubles that (capped at 32x to stop indefinite backoff growth)
            string query = @";WITH next_events AS
                (
                    SELECT TOP (@maxEvents) *
                    FROM dbo.iwebhookevent WITH (UPDLOCK, READPAST, ROWLOCK)
                    WHERE status = @pending
                      AND (locked_until IS NULL OR locked_until < GETDATE())
                      -- Retries back off exponentially: the 1st retry waits retryInterval, then 2x, 4x, 8x... (capped at 32x)
                      AND (last_retry_date IS NULL
                           OR last_retry_date <= DATEADD(SECOND, -@retryIntervalSeconds * POWER(2, CASE WHEN retry_count < 1 THEN 0 WHEN retry_count > 6 THEN 5 ELSE retry_count - 1 END), GETDATE()))
                    ORDER BY date_created, id
                )
                UPDATE next_events SET
                    locked_by = @processor,
                    locked_until = DATEADD(SECOND, @leaseSeconds, GETDATE())
                OUTPUT " + WebHookEventOutputColumns + ";";

            // Inputs are clamped: maxEvents and leaseSeconds to at least 1, and the retry interval
            // to at least 0. A negative interval therefore makes failed events eligible again at
            // once. The backoff exponent is 0 for retry_count 0 or 1, then 1 to 5 for counts 2 to
            // 6, and stays 5 from 7 upward. With a 60 s interval, an event that has failed three
            // times waits 240 s. READPAST skips rows another claimer holds locked, and rows whose
            // lease has expired are claimable again.
            SqlParameter[] parameters = [
                ProcessorParameter(processorName),
                new SqlParameter("@maxEvents", SqlDbType.Int) { Value = Math.Max(1, maxEvents) },
                new SqlParameter("@leaseSeconds", SqlDbType.Int) { Value = Math.Max(1, leaseSeconds) },
                new SqlParameter("@retryIntervalSeconds", SqlDbType.Int) { Value = Math.Max(0, retryIntervalSeconds) },
                new SqlParameter("@pending", SqlDbType.Int) { Value = (int)WebHookEventStatusType.Pending }
            ];

            // The OUTPUT clause rows come back in an arbitrary order,
            // so sort again here so processing honours the claim order
            return new WebHookEvents(WebHookEvents.FromTable(PopulateTable(query, parameters, true, 30))
                                              .OrderBy(e => e.DateCreated)
                                              .ThenBy(e => e.Id));
        }

        // Marks a claimed event as completed and releases its processing lock
        public WebHookEvent WebHookEventComplete(int id, string processorName)
        {
            // Sets the row to Completed, clears the error and drops the lock. The WHERE clause
            // requires the row to still be Pending and locked_by to equal the processor name, with
            // ISNULL turning a NULL locked_by into an empty string first. If the lease expired and
            // another processor took the row, nothing is updated. The OUTPUT rows are then passed
            // to SingleWebHookEvent.
            string query = @"UPDATE dbo.iwebhookevent SET
                    status = @completed,
                    date_completed = GETDATE(),
                    last_error = N'',
                    locked_by = NULL,
                    locked_until = NULL
                OUTPUT " + WebHookEventOutputColumns + @"
                WHERE id = @id AND status = @pending AND ISNULL(locked_by, N'') = @processor;";

            SqlParameter[] parameters = [
                new SqlParameter("@id", SqlDbType.Int) { Value = id },
                ProcessorParameter(processorName),
                new SqlParameter("@pending", SqlDbType.Int) { Value = (int)WebHookEventStatusType.Pending },
                new SqlParameter("@completed", SqlDbType.Int) { Value = (int)WebHookEventStatusType.Completed }
            ];

            return SingleWebHookEvent(PopulateTable(query, parameters, true, 30));
        }

        // Records a failed attempt, releasing the processing lock. The event is timed out once
        // its retries reach the maximum attempts, otherwise it stays pending for retry
        public WebHookEvent WebHookEventFail(int id, string processorName, string error, int maxAttempts)
        {
            // In SQL Server every SET expression sees the row's old values, so retry_count + 1 in
            // the CASE is the new count. With maxAttempts 3, the first two failures leave the row
            // Pending. The third sets it to TimedOut and stamps date_completed. The new
            // last_retry_date drives the backoff that Claim applies.
            string query = @"UPDATE dbo.iwebhookevent SET
                    retry_count = retry_count + 1,
                    last_retry_date = GETDATE(),
                    last_error = @error,
                    status = CASE WHEN retry_count + 1 >= @maxAttempts THEN @timedOut ELSE status END,
                    date_completed = CASE WHEN retry_count + 1 >= @maxAttempts THEN GETDATE() ELSE date_completed END,
                    locked_by = NULL,
                    locked_until = NULL
                OUTPUT " + WebHookEventOutputColumns + @"
                WHERE id = @id AND status = @pending AND ISNULL(locked_by, N'') = @processor;";

            // maxAttempts is clamped to at least 1, so a value of 0 or less times the event out on
            // its first failure.
            SqlParameter[] parameters = [
                new SqlParameter("@id", SqlDbType.Int) { Value = id },
                ProcessorParameter(processorName),
                new SqlParameter("@error", SqlDbType.NVarChar, -1) { Value = error ?? string.Empty },
                new SqlParameter("@maxAttempts", SqlDbType.Int) { Value = Math.Max(1, maxAttempts) },
                new SqlParameter("@pending", SqlDbType.Int) { Value = (int)WebHookEventStatusType.Pending },
                new SqlParameter("@timedOut", SqlDbType.Int) { Value = (int)WebHookEventStatusType.TimedOut }
            ];

            return SingleWebHookEvent(PopulateTable(query, parameters, true, 30));
        }

        // Releases the processing lock without changing the attempt count or completion status,
        // so the event is offered again later (used for shutdown/cancellation before completion)
        public WebHookEvent WebHookEventRelease(int id, string processorName)
        {
            // Only the lock is cleared. Because retry_count and last_retry_date stay as they were,
            // the next Claim can take the row again at once, subject to any backoff from earlier
            // failures. The row must still be Pending and held by this processor name.
            string query = @"UPDATE dbo.iwebhookevent SET
                    locked_by = NULL,
                    locked_until = NULL
                OUTPUT " + WebHookEventOutputColumns + @"
                WHERE id = @id AND status = @pending AND ISNULL(locked_by, N'') = @processor;";

            SqlParameter[] parameters = [
                new SqlParameter("@id", SqlDbType.Int) { Value = id },
                ProcessorParameter(processorName),
                new SqlParameter("@pending", SqlDbType.Int) { Value = (int)WebHookEventStatusType.Pending }
            ];

            return SingleWebHookEvent(PopulateTable(query, parameters, true, 30));
        }

        #endregion IWebHookEvent
    }
}
