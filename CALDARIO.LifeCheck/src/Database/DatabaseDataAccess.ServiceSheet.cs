// DLL: LifeCheckDAL
// Namespace: CALDARIO.LifeCheck.Database
// File: DatabaseDataAccess.cs

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using CALDARIO.LifeCheck.Interfaces;
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck.Database
{
	public partial class DatabaseDataAccess : DataAccessBase, IPartDataProvider, IComponentDataProvider, IWebHookDataProvider, IWebHookProcessorDataProvider, IWebHookEventDataProvider, ILifeCheckDataProvider, IAllocationsDataProvider, IAuditDataProvider, IBuildTemplateDataProvider, ICalibrationDataProvider, ICheckDataProvider, ICircuitDataProvider, IHistoryDataProvider, IChassisDetailsDataProvider, IDepartmentDataProvider, IDriverDataProvider, IDocumentDataProvider, IEventDataProvider, IEventAllocationChassisDataProvider, IEventAllocationComponentDataProvider, IEventNameDataProvider, IFactorDataProvider, IFaultsDataProvider, INoteDataProvider, INotificationDataProvider, IPurchasingDataProvider, IRaceFormulaDataProvider, ISectionDataProvider, ISecurityDataProvider, IServiceSheetDataProvider, ISessionDataProvider, ISettingDataProvider, ISpecificationDataProvider, ITeamDataProvider, IUiilDataProvider, IUpissueDataProvider, IUserAndPersonnelDataProvider
	{
		#region ---------------- Service Sheet Parts ---------------- 

        /// <summary>
        /// Links one part and one check name to a service sheet by inserting a single
        /// iservicesheetpart row. All three values travel as SqlParameters, and whatever int
        /// AddRecord produces is handed back to the caller unchanged.
        /// </summary>
        public int ServiceSheetPartAdd(ServiceSheetPart item)
        {
            var sqlCommand = @"INSERT INTO iservicesheetpart (iservicesheet_id, ipart_id, ichecknames_id) " +
                " VALUES (@servicesheet_id, @part_id, @check_id)";
            var sparams = new List<SqlParameter>
            {
                new SqlParameter("@servicesheet_id", item.ServiceSheetId),
                new SqlParameter("@part_id", item.PartId),
                new SqlParameter("@check_id", item.CheckId)
            };

            return AddRecord(sqlCommand, sparams);
        }

        /// <summary>
        /// Only item.Id is read, so the other properties of item need not be filled in. The id is
        /// an int, so the statement is built by concatenation and no parameter list is passed.
        /// </summary>
        public void ServiceSheetPartDelete (ServiceSheetPart item)
        {
            var sqlCommand = "DELETE FROM iservicesheetpart WHERE iservicesheetpart_id = " + item.Id.ToString();
            ExecuteNonQuery(sqlCommand, NoParams);
        }

        /// <summary>
        /// Returns null when no row has that id, so callers must check the result before using it.
        /// </summary>
        public ServiceSheetPart ServiceSheetPartFind(int id)
        {
            ServiceSheetPart result = null;

            var dt = TableItemGetDetails("iservicesheetpart", id);

            if (dt.Rows.Count > 0)
            {
                // Only the first row is mapped. Parts are built through the static FromData, while
                // the question, completed and answer finders below pass the DataRow to a
                // constructor.
                result = ServiceSheetPart.FromData(dt.Rows[0]);
            }

            return result;
        }
        #endregion

        #region ---------------- Service Sheet Questions ---------------- 
        /// <summary>
        /// Passes the table, the filter column, sheetId and the question id column name to
        /// TableItemSelectiveEnumerate, then turns the returned table into a
        /// ServiceSheetQuestionList.
        /// </summary>
        public ServiceSheetQuestionList ServiceSheetQuestionEnumerate(int sheetId)
        {
            var dt = TableItemSelectiveEnumerate("iservicesheetquestion", "iservicesheet_id", sheetId, "iservicesheetquestion_id");
            return ServiceSheetQuestionList.FromTable(dt);
        }

        /// <summary>
        /// The AnswerType property is written to the iservicesheetquestion_type column. Category
        /// and subcategory are stored as separate columns alongside the question text.
        /// </summary>
        public int ServiceSheetQuestionAdd(ServiceSheetQuestion item)
        {
            var sqlCommand = @"INSERT INTO iservicesheetquestion (iservicesheet_id, " +
                "iservicesheetquestion_category, iservicesheetquestion_subcategory, iservicesheetquestion_text, " +
                "iservicesheetquestion_type) " +
                " VALUES (@servicesheet_id, @category, @subcategory, @text, @type)";
            var sparams = new List<SqlParameter>
            {
                new SqlParameter("@servicesheet_id", item.ServiceSheetId),
                new SqlParameter("@category", item.Category),
                new SqlParameter("@subcategory", item.SubCategory),
                new SqlParameter("@text", item.Text),
                new SqlParameter("@type", item.AnswerType)
            };

            return AddRecord(sqlCommand, sparams);
        }

        /// <summary>
        /// Rewrites the four descriptive columns of one question. iservicesheet_id is not in the
        /// SET list, so this method never moves a question to another sheet.
        /// </summary>
        public void ServiceSheetQuestionUpdate(ServiceSheetQuestion item)
        {
            var sqlCommand = @"UPDATE iservicesheetquestion 
							SET 
								iservicesheetquestion_category = @category, 
								iservicesheetquestion_subcategory = @subcategory, 
								iservicesheetquestion_text = @text,
								iservicesheetquestion_type = @type
							WHERE 
								iservicesheetquestion_id = @id;";

            // SqlClient binds parameters by name, so the order of this list does not have to
            // follow the order in the statement text.
            ExecuteNonQuery(sqlCommand, new List<SqlParameter>()
            {
                new SqlParameter("@category", item.Category),
                new SqlParameter("@subcategory", item.SubCategory),
                new SqlParameter("@text", item.Text),
                new SqlParameter("@type", item.AnswerType),
                new SqlParameter("@id", item.Id)
            });
        }

        /// <summary>
        /// Deletes by id only. ServiceSheetQuestionHasAnswers, further down, reports whether any
        /// answer row still carries this question's id.
        /// </summary>
        public void ServiceSheetQuestionDelete(ServiceSheetQuestion item)
        {
            var sqlCommand = "DELETE FROM iservicesheetquestion WHERE iservicesheetquestion_id = " + item.Id.ToString();
            ExecuteNonQuery(sqlCommand, NoParams);
        }

        /// <summary>
        /// Returns null when no row has that id; otherwise it wraps the first row returned.
        /// </summary>
        public ServiceSheetQuestion ServiceSheetQuestionFind(int id)
        {
            ServiceSheetQuestion result = null;

            var dt = TableItemGetDetails("iservicesheetquestion", id);

            if (dt.Rows.Count > 0)
            {
                result = new ServiceSheetQuestion(dt.Rows[0]);
            }

            return result;
        }

        #endregion

        #region ---------------- Service Sheet Completed ---------------- 
        /// <summary>
        /// A sheetid of 0 adds no WHERE clause, so every completed row is returned. Any other value
        /// limits the result to that sheet's rows.
        /// </summary>
        public ServiceSheetCompletedList ServiceSheetCompletedEnumerate(int sheetid)
        {
            var sqlCommand = "SELECT * FROM iservicesheetcompleted ";
            // For sheetid 7 the text becomes "SELECT * FROM iservicesheetcompleted  WHERE
            // iservicesheet_id = 7"; for 0 it stays the bare SELECT.
            sqlCommand += (sheetid == 0) ? "" : " WHERE iservicesheet_id = " + sheetid.ToString();
            var dt = PopulateTable(sqlCommand, NoParams, false, 30);
            return ServiceSheetCompletedList.FromTable(dt);
        }

        /// <summary>
        /// Besides the sheet, component and component-history ids, the row stores the sheet name
        /// and the Operation text (in the _checkname column), plus notes, the name of the person
        /// and the date.
        /// </summary>
        public int ServiceSheetCompletedAdd(ServiceSheetCompleted item)
        {
            var sqlCommand = @"INSERT INTO iservicesheetcompleted (iservicesheet_id, icomponent_id, 
                icomponenthistory_id, iservicesheetcompleted_notes, iservicesheetcompleted_byname, 
                iservicesheetcompleted_date, iservicesheetcompleted_sheetname, 
                iservicesheetcompleted_checkname) " +
                " VALUES (@servicesheet_id, @component_id, @componenthistory_id, @notes, @byname ," +
                "@date, @sheetname, @checkname)";
            var sparams = new List<SqlParameter>
            {
                new SqlParameter("@servicesheet_id", item.ServiceSheetId),
                new SqlParameter("@component_id", item.ComponentId),
                new SqlParameter("@componenthistory_id", item.ComponentHistoryId),
                new SqlParameter("@notes", item.Notes),
                new SqlParameter("@byname", item.ByName),
                new SqlParameter("@date", item.Date),
                new SqlParameter("@sheetname", item.ServiceSheetName),
                new SqlParameter("@checkname", item.Operation)
            };

            return AddRecord(sqlCommand, sparams);
        }

        /// <summary>
        /// Only the notes column is updated. The command is given _transaction so that it runs
        /// inside the class's current transaction whenever one is set.
        /// </summary>
        public void ServiceSheetCompletedUpdate(ServiceSheetCompleted item)
        {
            // The connection is opened before the try. If opening throws, neither the catch nor
            // the finally runs.
            var conn = CreateOpenConnection();
            try
            {
                // When _transaction is not null, SqlCommand requires it to belong to the
                // connection it is used on. Otherwise ExecuteNonQuery throws instead of running.
                using (var cmd = new SqlCommand("UPDATE iservicesheetcompleted SET " +
                    "iservicesheetcompleted_notes = @notes WHERE iservicesheetcompleted_id = @id;", conn,
                    _transaction))
                {
                    // AddWithValue takes the SQL type from the runtime value of Notes. No DBNull
                    // substitution is done here, unlike the @fault_title and @fault_description
                    // parameters in FaultUpdate.
                    cmd.Parameters.AddWithValue("@notes", item.Notes);
                    cmd.Parameters.AddWithValue("@id", item.Id);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                // Only SqlException is routed to HandleSqlError. Any other exception type
                // propagates to the caller once the finally block has run.
                HandleSqlError(ex);
            }
            finally
            {
                // Runs on success and on failure, so the connection opened above is handed to
                // CloseConnection in every case where it was opened.
                CloseConnection(conn);
            }
        }

        /// <summary>
        /// Removes one completed-sheet row by its id. The answers that point at it through
        /// iservicesheetcompleted_id are not touched by this statement.
        /// </summary>
        public void ServiceSheetCompletedDelete(ServiceSheetCompleted item)
        {
            var sqlCommand = "DELETE FROM iservicesheetcompleted WHERE iservicesheetcompleted_id = " + item.Id.ToString();
            ExecuteNonQuery(sqlCommand, NoParams);
        }

        /// <summary>
        /// Returns null when no row has that id; otherwise it builds the object from the first row.
        /// </summary>
        public ServiceSheetCompleted ServiceSheetCompletedFind(int id)
        {
            ServiceSheetCompleted result = null;

            var dt = TableItemGetDetails("iservicesheetcompleted", id);

            if (dt.Rows.Count > 0)
            {
                result = new ServiceSheetCompleted(dt.Rows[0]);
            }

            return result;
        }

        /// <summary>
        /// Looks the completed sheet up by the component-history id instead of its own key. Only
        /// the first row returned is used, so if several completed rows share one history id, just
        /// one of them comes back.
        /// </summary>
        public ServiceSheetCompleted ServiceSheetCompletedFindForHistory(int componenthistoryId)
        {
            ServiceSheetCompleted result = null;

            // This overload takes a column name and a string value, so the id is converted with
            // ToString before the call.
            var dt = TableItemGetDetails("iservicesheetcompleted", "icomponenthistory_id", componenthistoryId.ToString());

            if (dt.Rows.Count > 0)
            {
                result = new ServiceSheetCompleted(dt.Rows[0]);
            }

            return result;
        }


        #endregion

        #region ---------------- Service Sheet Answers ---------------- 
        /// <summary>
        /// Answers are reached through their completed sheet. Rows whose completed sheet is missing
        /// get NULL in SSC.icomponenthistory_id and so never pass the WHERE. Only SSA columns are
        /// selected, so no question text is included.
        /// </summary>
        public ServiceSheetAnswerList ServiceSheetAnswerGetForHistory(int componentHistoryId)
        {
            // For componentHistoryId 42 the filter reads "WHERE SSC.icomponenthistory_id = 42".
            var sqlCommand = @"SELECT SSA.* FROM iservicesheetanswer SSA 
                LEFT JOIN iservicesheetcompleted SSC ON SSC.iservicesheetcompleted_id = SSA.iservicesheetcompleted_id 
                WHERE SSC.icomponenthistory_id = " + componentHistoryId.ToString();
            var dt = PopulateTable(sqlCommand, NoParams, false, 30);
            return ServiceSheetAnswerList.FromTable(dt);
        }

        /// <summary>
        /// Returns the answers of one completed sheet with every question column appended, so
        /// ServiceSheetAnswerList.FromTable receives both sets. An answer whose question row is
        /// missing still appears, with NULL in the SSQ columns.
        /// </summary>
        public ServiceSheetAnswerList ServiceSheetAnswerGetForSheet(int serviceSheetCompletedId)
        {
            var sqlCommand = @"SELECT SSA.*, SSQ.* FROM iservicesheetanswer SSA
			LEFT JOIN iservicesheetquestion SSQ ON SSQ.iservicesheetquestion_id = SSA.iservicesheetquestion_id 
			WHERE SSA.iservicesheetcompleted_id = " + serviceSheetCompletedId.ToString();
            var dt = PopulateTable(sqlCommand, NoParams, false, 30);
            return ServiceSheetAnswerList.FromTable(dt);
        }

        /// <summary>
        /// Stores the answer value and its notes against both the question and the completed sheet.
        /// Both ids must be set for the row to be found later by ServiceSheetAnswerGetForSheet or
        /// ServiceSheetAnswerGetForHistory.
        /// </summary>
        public int ServiceSheetAnswerAdd(ServiceSheetAnswer item)
        {
            var sqlCommand = @"INSERT INTO iservicesheetanswer (iservicesheetquestion_id, 
                iservicesheetcompleted_id, iservicesheetanswer_answer, iservicesheetanswer_notes) " +
            " VALUES (@servicesheetquestion_id, @servicesheetcompleted_id, @answer, @notes)";
            var sparams = new List<SqlParameter>
            {
                new SqlParameter("@servicesheetquestion_id", item.ServiceSheetQuestionId),
                new SqlParameter("@servicesheetcompleted_id", item.ServiceSheetCompletedId),
                new SqlParameter("@answer", item.Answer),
                new SqlParameter("@notes", item.Notes)
            };

            return AddRecord(sqlCommand, sparams);
        }

        /// <summary>
        /// Only the answer text and notes change. The question and completed-sheet links set at
        /// insert stay as they were. The transaction and error handling follow the same pattern as
        /// ServiceSheetCompletedUpdate.
        /// </summary>
        public void ServiceSheetAnswerUpdate(ServiceSheetAnswer item)
        {
            var conn = CreateOpenConnection();
            try
            {
                using (var cmd = new SqlCommand("UPDATE iservicesheetanswer SET " +
                    "iservicesheetanswer_answer = @answer, iservicesheetanswer_notes = @notes " +
                    "WHERE iservicesheetanswer_id = @id;",
                    conn, _transaction))
                {
                    cmd.Parameters.AddWithValue("@answer", item.Answer);
                    cmd.Parameters.AddWithValue("@notes", item.Notes);
                    cmd.Parameters.AddWithValue("@id", item.Id);
                    cmd.ExecuteNonQuery();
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
        /// Removes a single answer by id. Only item.Id is read.
        /// </summary>
        public void ServiceSheetAnswerDelete(ServiceSheetAnswer item)
        {
            var sqlCommand = "DELETE FROM iservicesheetanswer WHERE iservicesheetanswer_id = " + item.Id.ToString();
            ExecuteNonQuery(sqlCommand, NoParams);
        }

        /// <summary>
        /// Returns null when no answer has that id.
        /// </summary>
        public ServiceSheetAnswer ServiceSheetAnswerFind(int id)
        {
            ServiceSheetAnswer result = null;

            var dt = TableItemGetDetails("iservicesheetanswer", id);

            if (dt.Rows.Count > 0)
            {
                result = new ServiceSheetAnswer(dt.Rows[0]);
            }

            return result;
        }
        /// <summary>
        /// TOP(1) 1 yields at most one row holding a constant, so the server can stop at the first
        /// match. The result is true exactly when GetRow hands back a non-null row, meaning at
        /// least one answer references the question.
        /// </summary>
        public bool ServiceSheetQuestionHasAnswers(int questionId)
        {
            var query = "SELECT TOP(1) 1 FROM iservicesheetanswer WHERE iservicesheetquestion_id = @questionId;";
            var parameters = new List<SqlParameter>()
            {
                new SqlParameter("@questionId", questionId)
            };

            var row = GetRow(query, parameters);

            return row != null;
        }
        #endregion

        #region ---------------- Faults ----------------
        /// <summary>
        /// Matches the search text anywhere inside the fault number or the title. A null search
        /// becomes "%%", which matches every fault whose number or title is not NULL. Any % or _ in
        /// the text keeps its LIKE meaning. Results are ordered by creation time.
        /// </summary>
        public Faults FindFaults(string searchString)
        {
            string query = FaultStandardSelect + @" WHERE ([F].[fault_number] LIKE @search OR [F].[fault_title] LIKE @search)
                                                      ORDER BY [F].[fault_created];";
            // A size of -1 with NVarChar declares the parameter as nvarchar(max), so long search
            // strings are passed whole.
            SqlParameter[] sqlParams = new SqlParameter[]
            {
                new SqlParameter("@search", System.Data.SqlDbType.NVarChar, -1){ Value = "%" + (searchString ?? String.Empty) + "%"}
            };

            DataTable dt = PopulateTable(query, sqlParams, false, 30);

            return Faults.FromTable(dt);
        }

        /// <summary>
        /// Builds one query from optional filters. Joins go into sb and predicates into
        /// whereClause, and the two are joined only at the end, so every join precedes WHERE
        /// whatever filters are active. Deleted faults are always excluded. Priority, status, area
        /// and creator filter only when above 0. Assigned and responsible use -1 for any and 0 for
        /// unassigned. Team and chassisType use null for any and "" for a NULL column.
        /// </summary>
        public Faults EnumerateFaults(string eventname, string chassisname, string team, string chassisType, int priorityId, int statusId, int areaId, int createdByPersonId,
                               int assignedToPersonId, int responsiblePersonId,
                               DateTime? afterDate, DateTime? beforeDate, bool showOpen, bool showClosed, bool showClosedChildren, string partNumber)
        {
            DataTable dt = new DataTable();
            // String.Replace changes every "SELECT" in FaultBaseSelect, not just the first.
            // DISTINCT is needed because the faultcomponent join added for partNumber can repeat a
            // fault once per linked component.
            StringBuilder sb = new StringBuilder(FaultBaseSelect.Replace("SELECT", "SELECT DISTINCT"));
            sb.Append(FaultBaseJoins);

            StringBuilder whereClause = new StringBuilder();
            whereClause.Append("  WHERE [F].[fault_deleted] = 0 ");

            List<SqlParameter> parameters = new List<SqlParameter>();

            // eventname wins over chassisname: when both are given, only the event filter applies.
            // Both branches introduce the alias CH, and the else-if keeps CH from being joined
            // twice.
            if (!String.IsNullOrEmpty(eventname))
            {
                sb.Append(" LEFT JOIN ichassishistory CH ON CH.ichassishistory_id = F.ichassishistory_id ");
                parameters.Add(new SqlParameter("@eventname", System.Data.SqlDbType.NVarChar, 255) { Value = eventname });
                whereClause.Append(" AND CH.eventname = @eventname ");
            }
            else if (!String.IsNullOrEmpty(chassisname))
            {
                sb.Append(" LEFT JOIN ichassishistory CH ON CH.ichassishistory_id = F.ichassishistory_id ");
                // The location is matched through either the chassis history's location or the
                // fault's own ilocation_id, so a fault is found by chassis name whichever link it
                // carries.
                sb.Append(" LEFT JOIN ilocation L ON L.ilocation_id = CH.ilocation_id OR L.ilocation_id = F.ilocation_id");
                parameters.Add(new SqlParameter("@chassisname", System.Data.SqlDbType.NVarChar, 255) { Value = chassisname });
                whereClause.Append(" AND L.ilocation_name = @chassisname ");
            }

            // The part number is a prefix match, since % is appended only at the end. "AB1"
            // matches "AB1" and "AB12" but not "XAB1".
            if (!String.IsNullOrEmpty(partNumber))
            {
                sb.Append(" LEFT JOIN faultcomponent FC ON FC.fault_id = F.fault_id ");
                sb.Append(" LEFT JOIN icomponent C ON C.icomponent_id = FC.icomponent_id ");
                parameters.Add(new SqlParameter("@partNumber", System.Data.SqlDbType.NVarChar, 255)
                {
                    Value = partNumber + "%"
                });
                // This is an inner JOIN, so once a part number is given, only faults with at least
                // one component whose part matches the prefix are returned.
                sb.Append(@"  JOIN ipart P ON P.ipart_id = C.ipart_id AND ipart_number LIKE @partNumber ");
            }

            // showOpen takes precedence over showClosed. With neither set, no closed filter is
            // added and both open and closed faults come back.
            if (showOpen == true)
            {
                // showClosedChildren matters only together with showOpen. It adds every child
                // fault (one with a parent id), closed or not, to the open faults.
                if (showClosedChildren == true)
                {
                    whereClause.Append(" AND ([F].[fault_parent_id] IS NOT NULL OR [F].[fault_closed] = 0) ");
                }
                else
                {
                    whereClause.Append(" AND [F].[fault_closed] = 0 ");
                }
            }
            else if (showClosed == true)
            {
                whereClause.Append(" AND [F].[fault_closed] = 1 ");
            }

            // Zero or negative values of priorityId, statusId and areaId add no predicate, meaning
            // no filtering on that field.
            if (priorityId > 0)
            {
                parameters.Add(new SqlParameter("@priorityId", System.Data.SqlDbType.Int) { Value = priorityId });
                whereClause.Append(" AND [F].[faultpriority_id] = @priorityId ");
            }
            if (statusId > 0)
            {
                parameters.Add(new SqlParameter("@statusId", System.Data.SqlDbType.Int) { Value = statusId });
                whereClause.Append(" AND [F].[faultstatus_id] = @statusId ");
            }
            if (areaId > 0)
            {
                parameters.Add(new SqlParameter("@areaId", System.Data.SqlDbType.Int) { Value = areaId });
                whereClause.Append(" AND [F].[faultarea_id] = @areaId ");
            }

            if (createdByPersonId > 0)
            {
                parameters.Add(new SqlParameter("@createdByPersonId", System.Data.SqlDbType.Int) { Value = createdByPersonId });
                whereClause.Append(" AND [F].[fault_creator_id] = @createdByPersonId ");
            }

            // -1 or below means no owner filter. 0 selects faults with no owner. Any positive
            // value selects that owner.
            if (assignedToPersonId > -1)
            {
                parameters.Add(new SqlParameter("@assignedToPersonId", System.Data.SqlDbType.Int) { Value = assignedToPersonId });
                if (assignedToPersonId == 0)
                {
                    whereClause.Append(" AND [F].[fault_owner_id] IS NULL ");
                }
                else
                {
                    whereClause.Append(" AND [F].[fault_owner_id] = @assignedToPersonId ");
                }
            }

            // responsiblePersonId follows the same rule: -1 for any, 0 for faults with no
            // responsible person, a positive value for that person.
            if (responsiblePersonId > -1)
            {
                parameters.Add(new SqlParameter("@responsiblePersonId", System.Data.SqlDbType.Int) { Value = responsiblePersonId });
                if (responsiblePersonId == 0)
                {
                    whereClause.Append(" AND [F].[fault_responsible_id] IS NULL ");
                }
                else
                {
                    whereClause.Append(" AND [F].[fault_responsible_id] = @responsiblePersonId ");
                }
            }
            // fault_created is cast to Date, which drops its time, and BETWEEN is inclusive at
            // both ends. When afterDate carries a time later than midnight, faults created earlier
            // on that same day are excluded, because their cast value is that day at midnight.
            if (afterDate != null && beforeDate != null)
            {
                parameters.Add(new SqlParameter("@startdate", System.Data.SqlDbType.DateTime) { Value = afterDate });
                parameters.Add(new SqlParameter("@enddate", System.Data.SqlDbType.DateTime) { Value = beforeDate });
                whereClause.Append(" AND CAST([F].[fault_created] AS Date) BETWEEN @startdate AND @enddate ");
            }
            else if (afterDate != null)
            {
                parameters.Add(new SqlParameter("@startdate", System.Data.SqlDbType.DateTime) { Value = afterDate });
                whereClause.Append(" AND CAST([F].[fault_created] AS Date) >= @startdate ");
            }
            else if (beforeDate != null)
            {
                // Only beforeDate is set here, so its Value is passed; the other branches pass the
                // nullable itself, which is known to be non-null.
                parameters.Add(new SqlParameter("@enddate", System.Data.SqlDbType.DateTime) { Value = beforeDate.Value });
                whereClause.Append(" AND CAST([F].[fault_created] AS Date) <= @enddate ");
            }

            // team is matched against fault_chassis_attr5 and chassisType against
            // fault_chassis_attr6. null skips the filter and "" selects rows where the column is
            // NULL.
            if (team != null)
            {
                if (team == "")
                {
                    whereClause.Append(" AND [F].[fault_chassis_attr5] IS NULL ");
                }
                else
                {
                    whereClause.Append(" AND [F].[fault_chassis_attr5] = @team ");
                }
                parameters.Add(new SqlParameter("@team", System.Data.SqlDbType.NVarChar, 255) { Value = team });
            }

            if (chassisType != null)
            {
                if (chassisType == "")
                {
                    whereClause.Append(" AND [F].[fault_chassis_attr6] IS NULL ");
                }
                else
                {
                    whereClause.Append(" AND [F].[fault_chassis_attr6] = @chassisType ");
                }
                parameters.Add(new SqlParameter("@chassisType", System.Data.SqlDbType.NVarChar, 255) { Value = chassisType });
            }

            // In ascending order SQL Server sorts NULL first, so top-level faults (with no parent)
            // come before children, and children are grouped by their parent's id.
            string query = sb.ToString() + whereClause.ToString() + " ORDER BY fault_parent_id, fault_id;";

            // dt is created before the try, so Faults.FromTable always gets a table object. It is
            // empty if Fill never ran and control continues past the catch.
            var conn = CreateOpenConnection();

            try
            {
                using (var cmd = new SqlCommand(query, conn, _transaction))
                {
                    cmd.Parameters.AddRange(parameters.ToArray());
                    // Fill adds one DataRow to dt for each row of the result. The command's
                    // parameters are the ones gathered alongside the filters above.
                    var sda = new SqlDataAdapter(cmd);
                    sda.Fill(dt);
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
            return Faults.FromTable(dt);
        }

        /// <summary>
        /// A partId of 0 or less adds neither the component joins nor the predicate, so every
        /// non-deleted fault is returned. No ORDER BY is given, so the row order is whatever the
        /// server returns.
        /// </summary>
        public Faults EnumerateFaultsForPart(int partId)
        {
            var parameters = new List<SqlParameter>();
            StringBuilder sb = new StringBuilder();
            sb.Append(FaultBaseSelect.Replace("SELECT", "SELECT DISTINCT"));
            sb.Append(FaultBaseJoins);
            // The join here and the predicate at the second partId check must stay in step, since
            // C.ipart_id exists only when the joins were added.
            if (partId > 0)
            {
                sb.Append(@"LEFT JOIN faultcomponent FC ON FC.fault_id = F.fault_id
				            LEFT JOIN icomponent C ON C.icomponent_id = FC.icomponent_id ");
            }

            sb.Append(" WHERE F.fault_deleted = 0 ");

            if (partId > 0)
            {
                sb.Append(" AND C.ipart_id = @partid ");
                parameters.Add(new SqlParameter("@partid", System.Data.SqlDbType.Int) { Value = partId });
            }

            // DISTINCT collapses a fault linked to several components of the same part into one
            // row.
            DataTable dt = PopulateTable(sb.ToString(), parameters, false, 30);
            return Faults.FromTable(dt);
        }

        /// <summary>
        /// Inner-joins faultcomponent with the component id inside the ON clause, so only faults
        /// linked to that component, and not deleted, are returned.
        /// </summary>
        public Faults EnumerateFaultsForComponent(int componentId)
        {
            StringBuilder sb = new StringBuilder(FaultStandardSelect);
            sb.Append(String.Format(" JOIN [faultcomponent] FC ON [FC].[fault_id] = [F].[fault_id] AND [FC].[icomponent_id] = {0} ", componentId));
            sb.Append(" WHERE fault_deleted = 0;");
            var query = sb.ToString();
            var results = PopulateTable(query, NoParams, false, 30);

            Faults faults = Faults.FromTable(results);

            return faults;
        }

        /// <summary>
        /// Returns direct children only: grandchildren have a different fault_parent_id. The list
        /// is filled row by row with Fault.FromData rather than through Faults.FromTable.
        /// </summary>
        public Faults FaultGetChildren(int parentFaultId)
        {
            StringBuilder sb = new StringBuilder(FaultStandardSelect);
            sb.Append(String.Format(" WHERE fault_parent_id = {0} AND fault_deleted = 0; ", parentFaultId));
            var query = sb.ToString();
            var results = PopulateTable(query, NoParams, false, 30);
            Faults faults = new Faults();
            foreach (DataRow row in results.Rows)
            {
                faults.Add(Fault.FromData(row));
            }

            return faults;
        }

        /// <summary>
        /// Optional ids go through DbIntOrNull with IsNullable set. Status, priority, creator and
        /// the created date are passed directly. Text goes through PrepareSqlStringParameter with a
        /// limit of 255, or 5000 for the description. Customer, location, chassis history, fault
        /// number and the six chassis attributes are written only here, since FaultUpdate does not
        /// set them.
        /// </summary>
        public int FaultAdd(Fault item)
        {
            var sqlCommand = @"INSERT INTO [dbo].[fault] ([customer_id], [fault_parent_id], [ichassishistory_id], [ilocation_id], [fault_number], [fault_title], [fault_description], 
                [faultstatus_id], [faultpriority_id], [faultarea_id], 
                [fault_creator_id], [fault_owner_id], [fault_responsible_id], [fault_created], 
                [fault_chassis_attr1], [fault_chassis_attr2], [fault_chassis_attr3], [fault_chassis_attr4], [fault_chassis_attr5], [fault_chassis_attr6] ) 
                VALUES (@customer_id, @fault_parent_id, @chassishistory_id, @ilocation_id,  @fault_number, @fault_title, @fault_description, 
                 @faultstatus_id, @faultpriority_id, @faultarea_id, 
                 @fault_creator_id, @fault_owner_id, @fault_responsible_id, @fault_created_date, 
                 @fault_chassis_attr1, @fault_chassis_attr2, @fault_chassis_attr3, @fault_chassis_attr4, @fault_chassis_attr5, @fault_chassis_attr6); ";

            var sparams = new SqlParameter[]
            {
                new SqlParameter("@customer_id", SqlDbType.Int){ Value = DbIntOrNull(item.CustomerId), IsNullable = true},
                new SqlParameter("@fault_parent_id", SqlDbType.Int){ Value = DbIntOrNull(item.ParentId), IsNullable = true},
                new SqlParameter("@chassishistory_id", SqlDbType.Int){ Value = DbIntOrNull(item.ChassisHistoryId), IsNullable = true},
                new SqlParameter("@ilocation_id", SqlDbType.Int){ Value = DbIntOrNull(item.ChassisId), IsNullable = true},
                new SqlParameter("@fault_number", PrepareSqlStringParameter(item.FaultNumber, 255)),
                new SqlParameter("@fault_title", PrepareSqlStringParameter(item.Title, 255)),
                new SqlParameter("@fault_description", PrepareSqlStringParameter(item.Description, 5000)),
                new SqlParameter("@faultstatus_id", item.FaultStatusId),
                new SqlParameter("@faultpriority_id", item.FaultPriorityId),
                new SqlParameter("@faultarea_id", SqlDbType.Int){ Value = DbIntOrNull(item.FaultAreaId), IsNullable = true},
                new SqlParameter("@fault_creator_id", item.CreatorId),
                new SqlParameter("@fault_owner_id", SqlDbType.Int){ Value = DbIntOrNull(item.AssignedToId), IsNullable = true},
                new SqlParameter("@fault_responsible_id", SqlDbType.Int){ Value = DbIntOrNull(item.ResponsibleId), IsNullable = true},
                new SqlParameter("@fault_created_date", item.CreatedOn),
                new SqlParameter("@fault_chassis_attr1", PrepareSqlStringParameter(item.ChassisAttribute1, 255)),
                new SqlParameter("@fault_chassis_attr2", PrepareSqlStringParameter(item.ChassisAttribute2, 255)),
                new SqlParameter("@fault_chassis_attr3", PrepareSqlStringParameter(item.ChassisAttribute3, 255)),
                new SqlParameter("@fault_chassis_attr4", PrepareSqlStringParameter(item.ChassisAttribute4, 255)),
                new SqlParameter("@fault_chassis_attr5", PrepareSqlStringParameter(item.ChassisAttribute5, 255)),
                new SqlParameter("@fault_chassis_attr6", PrepareSqlStringParameter(item.ChassisAttribute6, 255))
            };

            return AddRecord(sqlCommand, sparams);
        }

        /// <summary>
        /// Changes title, description, parent, status, priority, area, owner, responsible person
        /// and created date. Fault number, customer, chassis, creator and the chassis attributes
        /// keep the values given at insert.
        /// </summary>
        public void FaultUpdate(Fault item)
        {
            var sqlCommand = @"UPDATE [dbo].[fault] SET [fault_title] = @fault_title, [fault_description] = @fault_description, 
                [fault_parent_id] = @fault_parent_id, [faultstatus_id] = @faultstatus_id, [faultpriority_id] = @faultpriority_id, 
                [faultarea_id] = @faultarea_id, [fault_owner_id] = @fault_owner_id, [fault_responsible_id] = @fault_responsible_id, 
                [fault_created] = @fault_created_date 
                WHERE [fault_id] = @item_id;";

            var conn = CreateOpenConnection();
            try
            {
                using (var cmd = new SqlCommand(sqlCommand, conn, _transaction))
                {
                    // SetNullableParameter handles the optional ids here, where FaultAdd uses
                    // DbIntOrNull for the same fields.
                    SetNullableParameter(cmd, "@fault_parent_id", item.ParentId);
                    // The cast to object lets ?? choose between a string and DBNull.Value.
                    // AddWithValue with a plain null would leave the parameter without a value,
                    // and SQL Server would report it as not supplied.
                    cmd.Parameters.AddWithValue("@fault_title", (object)PrepareSqlStringParameter(item.Title, 255) ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@fault_description", (object)PrepareSqlStringParameter(item.Description, 5000) ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@faultstatus_id", item.FaultStatusId);
                    cmd.Parameters.AddWithValue("@faultpriority_id", item.FaultPriorityId);
                    SetNullableParameter(cmd, "@faultarea_id", item.FaultAreaId);
                    SetNullableParameter(cmd, "@fault_owner_id", item.AssignedToId);
                    SetNullableParameter(cmd, "@fault_responsible_id", item.ResponsibleId);
                    cmd.Parameters.AddWithValue("@fault_created_date", item.CreatedOn);
                    // @item_id picks the row. If no fault has that id, the statement changes
                    // nothing and no error is raised here.
                    cmd.Parameters.AddWithValue("@item_id", item.Id);
                    cmd.ExecuteNonQuery();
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
        #endregion
    }

}
