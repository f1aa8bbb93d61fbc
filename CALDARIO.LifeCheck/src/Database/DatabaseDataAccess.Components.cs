/*
 * Builds SQL text from shared static fragments, runs it through the class's PopulateTable,
 * ExecuteScalar and AddRecord helpers, and turns the resulting tables into component lists,
 * session tables or a new record id. EnumerateComponentsForLife builds one WHERE clause from its
 * filters and runs the main component query with it. It then reuses that same clause and parameter
 * list for up to three more queries, chosen by which column names the caller asks for. The smaller
 * methods list components by chassis, calibration, session or department, or count them, each with
 * a single query. ComponentAdd reads the part's factor on its own connection before inserting and
 * records the insert as a detached action.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using CALDARIO;
using CALDARIO.DataAccess;
using static CALDARIO.LifeCheck.Database.DatabaseDataAccess;

namespace CALDARIO.LifeCheck.Database {
    public partial class DatabaseDataAccess {

        #region Components
        /// <summary>
        /// The select part of the components query
        /// </summary>
        static string baseComponentSelect = "SELECT C.icomponent_id ,C.team_id, C.icomponent_created ,C.icomponent_lastupdated ,C.ipart_id ,C.icomponent_lifecode ,C.ilocation_id" +
                " ,C.icomponent_distance_run ,C.icomponent_life_new ,C.icomponent_life_weighted ,C.icomponent_life_weighted_limit ,C.icomponent_duration_race_new" +
                " ,C.icomponent_duration_test_new ,C.icomponent_duration_run ,C.icomponent_duration2_run ,C.icomponent_parent_id ,C.icomponent_status  ,icomponent_startcount" +
                " ,C.icomponent_life_test_new ,C.icomponent_batch_number ,C.icomponent_issue_number ,C.icomponent_life_cfwd ,icomponent_date_added ,P.ipart_number ,P.ipart_description ,P.ipart_islifed ,P.ipart_type" +
                " ,PC.ipartclass_name ,PC.ipartclass_id ,C.icomponent_onorder ,C.icomponent_count ,PC.ipartclass_iscomponent ,icomponent_expires" +
                " ,C.icomponent_weight ,C.icomponent_cost ,C.icomponent_notes 	,[IF].ifactor_name, [IF].ifactor_minimum, [IF].ifactor_maximum, P.ipart_lineitem" +
                " ,C.owner_department_id, C.lock_department_id, C.icomponent_inuse, C.hide_department_id ,C.icomponent_current_direction";

        /// <summary>
        /// The join and where clauses of the components query
        /// </summary>
        static string baseComponentFrom =
        " FROM dbo.icomponent C " +
        " JOIN dbo.ipart P ON C.ipart_id = P.ipart_id " +
        " LEFT JOIN dbo.ipartclass PC ON PC.ipartclass_id = P.ipartclass_id " +
        " LEFT JOIN dbo.ifactor [IF] ON C.ifactor_id = [IF].ifactor_id ";

        /// <summary>
        /// The joins unique to the base query without children
        /// </summary>
        static string baseComponentJoins = " LEFT JOIN dbo.iassembly A ON A.icomponent_id = C.parent_component_id AND A.ipart_id = C.parent_part_id AND A.iassembly_to_id IS NULL";

        /// <summary>
        /// Common condition
        /// </summary>
        static string baseComponentExcludeHolding = " C.ilocation_id <> 0 ";

        /// <summary>
        /// Select and FROM joined into one string. Unlike baseComponentSelect it has no
        /// P.ipart_description or P.ipart_islifed columns, and it has no baseComponentJoins.
        /// Callers append a WHERE clause and ORDER BY to it, and it ends with a space so a JOIN can
        /// follow directly.
        /// </summary>
        static string baseComponentQuery = "SELECT C.icomponent_id ,C.team_id ,C.icomponent_created ,C.icomponent_lastupdated ,C.ipart_id ,C.icomponent_lifecode ,C.ilocation_id" +
               " ,C.icomponent_distance_run ,C.icomponent_life_new ,C.icomponent_life_weighted ,C.icomponent_life_weighted_limit ,C.icomponent_duration_race_new" +
               " ,C.icomponent_duration_test_new ,C.icomponent_duration_run ,C.icomponent_duration2_run ,C.icomponent_parent_id ,C.icomponent_status  ,icomponent_startcount" +
               " ,C.icomponent_life_test_new ,C.icomponent_batch_number ,C.icomponent_issue_number ,C.icomponent_life_cfwd ,icomponent_date_added ,P.ipart_number ,P.ipart_type" +
               " ,PC.ipartclass_name, PC.ipartclass_id ,C.icomponent_onorder ,C.icomponent_count ,PC.ipartclass_iscomponent ,icomponent_expires" +
               " ,C.icomponent_weight ,C.icomponent_cost ,C.icomponent_notes 	,[IF].ifactor_name, [IF].ifactor_minimum, [IF].ifactor_maximum, P.ipart_lineitem" +
               " ,C.owner_department_id, C.lock_department_id, C.icomponent_inuse, C.hide_department_id , C.icomponent_current_direction" +
               " FROM dbo.icomponent C " +
               " JOIN dbo.ipart P ON C.ipart_id = P.ipart_id " +
               " LEFT JOIN dbo.ipartclass PC ON P.ipartclass_id = PC.ipartclass_id" +
               " LEFT JOIN dbo.ifactor [IF] ON C.ifactor_id = [IF].ifactor_id ";

        /// <summary>
        /// All parts on all chassis, using joins for each parent only
        /// </summary>
        [Obsolete("This method is deprecated. Use EnumerateComponentsForLife instead.")]
        private (ComponentList,
            ComponentExtensionValues,
            CheckValues,
            DataTable) EnumerateComponentsForLifeOld(
            List<int> locationIds,
            bool includeHoldingAll,
            int teamId,
            bool includeNotTeamOwned,
            string partClasses,
            List<int> partIds,
            string partNumber,
            int hasCheckId,
            int status,
            int expiryDays,
            int historyMonths,
            DateTime changedSinceDate,
            List<string> columns,
            string check1,
            string check2) {

            // Builds the same filters, in the same order, as EnumerateComponentsForLife below. The
            // multi-part part-number branch differs: it has no separate length check, and it forms
            // its conditions with a lazy Select. TimeAction is called with this label here and
            // again just before the return.
            LogFile.Instance.TimeAction("EnumerateComponentsForLife");
            var components = new ComponentList();
            var cev = new ComponentExtensionValues();
            var cv = new CheckValues();
            var dt = new DataTable();
            var parameters = new List<SqlParameter>();
            string Query;
            var selectCodes = baseComponentSelect;
            var joins = baseComponentJoins;

            // Component only query
            Query = "SELECT C.icomponent_id "
                + ",CV.* ";

            // FROM clause for the check-value query. The inner join to icheckvalues means only
            // components that have at least one check row come back.
            var codeOnlyFrom = " FROM icomponent C " + baseComponentJoins
                + " JOIN icheckvalues CV ON CV.icomponent_id = C.icomponent_id ";

            // Component extension values query
            Query = "SELECT C.icomponent_id "
                + ",CEV.* ";

            var extensionOnlyFrom = " FROM icomponent C " + baseComponentJoins
                + "  JOIN icomponentextensionvalue CEV ON CEV.icomponent_id = C.icomponent_id ";

            var where = " WHERE C.icomponent_deleted IS NULL ";

            if (partIds.Count == 1) {
                where += $" AND C.ipart_id = {partIds[0]} ";
            } else if (partIds.Count > 1) {
                string partsAsSQLIn = string.Join(",", partIds);
                where += " AND C.ipart_id IN (" + partsAsSQLIn + ") ";
            } else if (!string.IsNullOrEmpty(partNumber)) {
                string[] parts = partNumber.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 1) {
                    where += " AND P.ipart_number LIKE @partNumber ";
                    parameters.Add(new SqlParameter("@partNumber", SqlDbType.NVarChar, -1) { Value = "%" + partNumber + "%" });
                } else {
                    // The projection is lazy and reads only the index, so @partNumber0,
                    // @partNumber1 and so on line up with the parameters added in the loop below.
                    IEnumerable<string> criteria =
                        parts.Select((n, i) => "P.ipart_number LIKE @partNumber" + i.ToString());
                    for (int i = 0; i < parts.Length; i++) {
                        parameters.Add(new SqlParameter("@partNumber" + i.ToString(), SqlDbType.NVarChar, -1) { Value = "%" + parts[i].Trim() + "%" });
                    }
                    where += " AND (" + string.Join(" OR ", criteria) + ") ";
                }
            }

            if (teamId != 0) {
                if (includeNotTeamOwned) {
                    where += $"AND (C.team_id IS NULL OR C.team_id = 0 OR C.team_id = {teamId}) ";
                } else {
                    where += $" AND C.team_id = {teamId} ";
                }
            }

            if (status != 0) {
                where += $" AND C.icomponent_status = {status} ";
            }

            if (expiryDays > 0 && hasCheckId == 0) {
                where += $" AND C.icomponent_expires is not null AND DATEDIFF(day, GETDATE(), C.icomponent_expires) <= {expiryDays} ";
            }

            if (locationIds != null && locationIds.Count > 0) {
                string locationFilter = "(" + string.Join(",", locationIds) + ")";
                where += " AND C.ilocation_id IN " + locationFilter;
            } else {
                if (!includeHoldingAll) {
                    where += " AND " + baseComponentExcludeHolding;
                }
            }

            if (!string.IsNullOrEmpty(partClasses)) {
                where += " AND (CHARINDEX(PC.ipartclass_name" + " + ';' , @partClasses) <> 0)";
                parameters.Add(new SqlParameter("@partClasses", SqlDbType.NVarChar, -1) { Value = partClasses });
            }

            if (historyMonths > 0) {
                selectCodes += " ,CH.ichassishistory_date";

                var bitFromHistory = " LEFT JOIN icomponenthistory COH ON COH.icomponent_id = C.icomponent_id "
                    + " LEFT JOIN ichassishistory CH ON COH.ichassishistory_id = CH.ichassishistory_id ";

                joins += bitFromHistory;
                codeOnlyFrom += bitFromHistory;
                extensionOnlyFrom += bitFromHistory;

                where += " AND  C.icomponent_life_new <> 0 AND C.icomponent_distance_run <> 0 "
                    + " AND C.icomponent_id NOT IN ( SELECT icomponent_id FROM icomponenthistory COH2 "
                    + " LEFT JOIN ichassishistory CH2 ON COH2.ichassishistory_id = CH2.ichassishistory_id "
                    + $" WHERE DATEDIFF(MONTH, CH2.ichassishistory_date, GETDATE()) <= {historyMonths}) ";
            }

            if (changedSinceDate.Ticks != 0) {
                where += $" AND C.icomponent_lastupdated >= '{changedSinceDate:yyyy/MM/dd}' ";
            }

            if (hasCheckId != 0) {
                // has a certain check
                where += " AND C.icomponent_id IN (SELECT icomponent_id FROM icheckvalues "
                    + $" WHERE [ichecktype_id] = {hasCheckId}) ";
            }

            Query = selectCodes + baseComponentFrom + joins + where + " ORDER BY C.icomponent_parent_id, C.icomponent_id";

            components = ComponentList.FromTable(PopulateTable(Query, CloneSqlParameters(parameters)));

            if (columns != null) {
                // Check if check values are selected
                if (columns.Any(c => c.Contains(check1)) || columns.Any(c => c.Contains(check2))) {
                    // Secondary query: component id plus every check-value column, run with the
                    // same WHERE text as the main query.
                    Query = Query = "SELECT C.icomponent_id "
                        + ",CV.*"
                        + codeOnlyFrom
                        + where
                        + " ORDER BY C.icomponent_id";

                    cv = CheckValues.FromTable(PopulateTable(Query, CloneSqlParameters(parameters)));
                }

                if (columns.Any(c => c.Contains("CE>"))) {
                    Query = "SELECT C.icomponent_id "
                        + ",CEV.*"
                        + extensionOnlyFrom
                        + where
                        + " ORDER BY C.icomponent_id";

                    cev = ComponentExtensionValues.FromTable(PopulateTable(Query, CloneSqlParameters(parameters)));
                }

                if (columns.Contains(CALDARIO.LifeCheck.Constants.FirstUsedColumn) || columns.Contains(CALDARIO.LifeCheck.Constants.FirstUsedOnColumn)) {
                    // need extended columns too
                    dt = new DatabaseDataAccess().GetComponentsExtended(where, columns, CloneSqlParameters(parameters));
                }
            }

            LogFile.Instance.TimeAction("EnumerateComponentsForLife");
            return (components, cev, cv, dt);
        }


        /// <summary>
        /// All parts on all chassis, using joins for each parent only
        /// </summary>
        public (ComponentList, ComponentExtensionValues, CheckValues, DataTable) EnumerateComponentsForLife(
                List<int> locationIds,
                bool includeHoldingAll,
                int teamId,
                bool includeNotTeamOwned,
                string partClasses,
                List<int> partIds,
                string partNumber,
                int hasCheckId,
                int status,
                int expiryDays,
                int historyMonths,
                DateTime changedSinceDate,
                List<string> columns,
                string check1,
                string check2) {

            // Paired with the TimeAction call that uses the same label just before the return. The
            // four result objects start as empty instances, so every part of the tuple is non-null
            // even when a secondary query is skipped.
            LogFile.Instance.TimeAction("EnumerateComponentsForLife");
            var components = new ComponentList();
            var cev = new ComponentExtensionValues();
            var cv = new CheckValues();
            var dt = new DataTable();
            var parameters = new List<SqlParameter>();
            string Query;
            // Working copies of the shared select list and joins. The history branch appends to
            // these copies, so the static fields stay unchanged for the next call.
            var selectCodes = baseComponentSelect;
            var joins = baseComponentJoins;

            // Component only query
            Query = "SELECT C.icomponent_id, CV.* ";

            // FROM clause for the check-value query. It includes baseComponentJoins like the main
            // query, and it inner-joins icheckvalues, so components without check rows are left
            // out of this result.
            var codeOnlyFrom = " FROM icomponent C " + baseComponentJoins
                + " JOIN icheckvalues CV ON CV.icomponent_id = C.icomponent_id ";

            // Component extension values query
            Query = "SELECT C.icomponent_id, CEV.* ";

            // FROM clause for the extension-value query. The inner join to
            // icomponentextensionvalue drops components that have no extension values.
            var extensionOnlyFrom = " FROM icomponent C " + baseComponentJoins
                + " JOIN icomponentextensionvalue CEV ON CEV.icomponent_id = C.icomponent_id ";

            // Deleted components are always excluded. Every later condition starts with AND so it
            // can be appended in any order.
            var where = " WHERE C.icomponent_deleted IS NULL ";

            // Filter precedence: a non-empty partIds list wins, and partNumber is used only when
            // that list is empty. One id gives an equality test and several ids give an IN list,
            // e.g. [4, 9] becomes "IN (4,9)". partIds itself must not be null, because Count is
            // read unconditionally.
            if (partIds.Count == 1) {
                where += $" AND C.ipart_id = {partIds[0]} ";
            } else if (partIds.Count > 1) {
                string partsAsSQLIn = string.Join(",", partIds);
                where += " AND C.ipart_id IN (" + partsAsSQLIn + ") ";
            } else if (!string.IsNullOrEmpty(partNumber)) {
                // Splits on semicolons and drops empty entries, e.g. "AB;;CD" gives two parts. A
                // string made only of semicolons gives zero parts and matches neither branch
                // below, so it adds no condition.
                string[] parts = partNumber.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 1) {
                    where += " AND P.ipart_number LIKE @partNumber ";
                    // Contains-style match: the value is wrapped in % on both sides, e.g. "123"
                    // becomes "%123%".
                    parameters.Add(new SqlParameter("@partNumber", SqlDbType.NVarChar, -1) { Value = "%" + partNumber + "%" });
                } else if (parts.Length > 1) {
                    // The parameter name and its condition are built in the same pass, so they
                    // always share an index. For example "A; B" gives @partNumber0 = "%A%" and
                    // @partNumber1 = "%B%", joined with OR.
                    var partConditions = new List<string>();
                    for (int i = 0; i < parts.Length; i++) {
                        string part = "@partNumber" + i.ToString();
                        partConditions.Add("P.ipart_number LIKE " + part);
                        parameters.Add(new SqlParameter(part, SqlDbType.NVarChar, -1) { Value = "%" + parts[i].Trim() + "%" });
                    }
                    where += " AND (" + string.Join(" OR ", partConditions) + ") ";
                }
            }
            // A teamId of 0 means no team filter. With includeNotTeamOwned, rows whose team_id is
            // NULL or 0 are also returned, alongside the given team's rows.
            if (teamId != 0) {
                if (includeNotTeamOwned) {
                    where += $" AND (C.team_id IS NULL OR C.team_id = 0 OR C.team_id = {teamId}) ";
                } else {
                    where += $" AND C.team_id = {teamId} ";
                }
            }
            // A status of 0 means any status.
            if (status != 0) {
                where += $" AND C.icomponent_status = {status} ";
            }

            // Applied only when no hasCheckId is given. DATEDIFF counts days from today to the
            // expiry date, so components that have already expired give negative values and are
            // included. With expiryDays 30, one expiring in 10 days (10) and one that expired 5
            // days ago (-5) both pass.
            if (expiryDays > 0 && hasCheckId == 0) {
                where += " AND C.icomponent_expires IS NOT NULL " +
                            $" AND DATEDIFF(day, GETDATE(), C.icomponent_expires) <= {expiryDays} ";
            }

            // Explicit location ids override includeHoldingAll. Only when no ids are given does
            // the flag decide whether location 0 rows are excluded through
            // baseComponentExcludeHolding.
            if (locationIds != null && locationIds.Count > 0) {
                string locationFilter = "(" + string.Join(",", locationIds) + ")";
                where += " AND C.ilocation_id IN " + locationFilter;
            } else {
                if (!includeHoldingAll) {
                    where += " AND " + baseComponentExcludeHolding;
                }
            }

            // Matches when the part class name plus ';' appears in the parameter, so the list is
            // expected to be semicolon-terminated. For example "Brake;Engine;" matches the class
            // "Engine" through "Engine;".
            if (!string.IsNullOrEmpty(partClasses)) {
                where += " AND (CHARINDEX(PC.ipartclass_name" + " + ';', @partClasses) <> 0) ";
                parameters.Add(new SqlParameter("@partClasses", SqlDbType.NVarChar, -1) { Value = partClasses });
            }

            // Adds the session date column, and joins component history to session history. A
            // component can therefore appear once per session row.
            if (historyMonths > 0) {
                selectCodes += " ,CH.ichassishistory_date";

                var bitFromHistory = " LEFT JOIN icomponenthistory COH ON COH.icomponent_id = C.icomponent_id "
                    + " LEFT JOIN ichassishistory CH ON COH.ichassishistory_id = CH.ichassishistory_id ";

                // The same history join goes into all three FROM clauses so the main and secondary
                // queries are built over the same joins.
                joins += bitFromHistory;
                codeOnlyFrom += bitFromHistory;
                extensionOnlyFrom += bitFromHistory;

                where += " AND  C.icomponent_life_new <> 0 "
                     + " AND C.icomponent_distance_run <> 0 "
                     + " AND C.icomponent_id NOT IN ( SELECT icomponent_id FROM icomponenthistory COH2 "
                     + " LEFT JOIN ichassishistory CH2 ON COH2.ichassishistory_id = CH2.ichassishistory_id "
                     + $" WHERE DATEDIFF(MONTH, CH2.ichassishistory_date, GETDATE()) <= {historyMonths}" + ") ";
            }

            // A default DateTime has Ticks 0 and skips this filter. The date is written as
            // yyyy/MM/dd with no time, so all of that day onward matches.
            if (changedSinceDate.Ticks != 0) {
                where += $" AND C.icomponent_lastupdated >= '{changedSinceDate:yyyy/MM/dd}' ";
            }

            // Restricts the result to components that have a check value of this check type. A
            // non-zero value here also switches off the expiry filter above.
            if (hasCheckId != 0) {
                // has a certain check
                where += " AND C.icomponent_id IN (SELECT icomponent_id FROM icheckvalues "
                    + $" WHERE [ichecktype_id] = {hasCheckId}) ";
            }

            // Ordered by parent id and then component id, so rows sharing a parent come out
            // together.
            Query = selectCodes + baseComponentFrom + joins + where + " ORDER BY C.icomponent_parent_id, C.icomponent_id";

            // Each query gets its own copy of the parameter list. A SqlParameter can belong to
            // only one SqlParameterCollection at a time, so reusing the same objects for a second
            // command would fail.
            components = ComponentList.FromTable(PopulateTable(Query, CloneSqlParameters(parameters)));

            // With a null columns list, only the main component list is filled and the other three
            // results stay empty. check1 and check2 are tested as substrings of each requested
            // column name.
            if (columns != null) {
                // Check if check values are selected
                if (columns.Any(c => c.Contains(check1)) || columns.Any(c => c.Contains(check2))) {
                    Query = "SELECT C.icomponent_id, CV.*"
                        + codeOnlyFrom
                        + where
                        + " ORDER BY C.icomponent_id";

                    // Ordered by component id only, unlike the main query. The parent ordering is
                    // not kept here.
                    cv = CheckValues.FromTable(PopulateTable(Query, CloneSqlParameters(parameters)));
                }

                // Column names containing "CE>" request extension values.
                if (columns.Any(c => c.Contains("CE>"))) {
                    Query = "SELECT C.icomponent_id, CEV.*"
                        + extensionOnlyFrom
                        + where
                        + " ORDER BY C.icomponent_id";

                    cev = ComponentExtensionValues.FromTable(PopulateTable(Query, CloneSqlParameters(parameters)));
                }

                // A fresh DatabaseDataAccess, rather than this instance, runs the extended query.
                // It receives the WHERE text and its own copy of the parameters, so its filter
                // matches the main query.
                if (columns.Contains(CALDARIO.LifeCheck.Constants.FirstUsedColumn) || columns.Contains(CALDARIO.LifeCheck.Constants.FirstUsedOnColumn)) {
                    dt = new DatabaseDataAccess().GetComponentsExtended(where, columns, CloneSqlParameters(parameters));
                }
            }

            LogFile.Instance.TimeAction("EnumerateComponentsForLife");
            // Tuple order is components, extension values, check values, extended table.
            return (components, cev, cv, dt);
        }

        /// <summary>
        /// Lists the detached components of a department
        /// </summary>
        /// <param name="departmentId"></param>
        /// <returns></returns>
        public ComponentList EnumerateComponentsDetached(int departmentId) {
            var result = new DataTable();

            // Opens its own connection and runs the stored procedure under the class's
            // _transaction. The finally block closes the connection whether or not the fill
            // succeeds.
            SqlConnection connection = CreateOpenConnection();

            try {
                SqlParameter[] llParams = new SqlParameter[1];
                llParams[0] = new SqlParameter("@nDepartmentID", SqlDbType.Int) { Value = departmentId };

                SqlCommand cmdSelCommand = new SqlCommand("usp_component_enumerate_detached", connection, _transaction);
                cmdSelCommand.CommandType = CommandType.StoredProcedure;
                cmdSelCommand.Parameters.AddRange(llParams);

                new SqlDataAdapter(cmdSelCommand).Fill(result);
            } catch (SqlException ex) {
                // If HandleSqlError returns rather than throws, the method carries on and converts
                // whatever was filled, which may be an empty table.
                HandleSqlError(ex);
            } finally {
                CloseConnection(connection);
            }

            LogFile.Instance.TimeAction("DatabaseDataAccess.EnumerateComponentsForLife FN");
            return ComponentList.FromTable(result);
        }




        /// <summary>
        /// Returns the number of components at a Location
        /// </summary>
        /// <param name="locationId">Filter for this location Id</param>
        /// <returns></returns>
        public int ComponentCount(int locationId) {
            // Counts non-deleted components. A locationId of 0 or less applies no location filter,
            // so components at every location, including 0, are counted.
            var Query = "SELECT COUNT(icomponent_id) FROM icomponent WHERE icomponent_deleted IS NULL ";

            if (locationId > 0) {
                Query += $" AND ilocation_id = {locationId}";
            }
            // The cast expects ExecuteScalar to return a boxed int, which is the type COUNT
            // produces in SQL Server.
            return (int)ExecuteScalar(Query, NoParams);
        }



        /// <summary>
        /// Lists Components on a particular chassis
        /// </summary>
        /// <param name="locationId">The chassis to list</param>
        /// <returns>ComponentList</returns>
        public ComponentList EnumerateComponentsOnChassis(int locationId, List<int> subSectionIds) {
            // Builds a comma-separated id list, e.g. [3, 7] gives "3,7". A null or empty list
            // leaves it empty and no subsection filter is added.
            var subSectionList = string.Empty;
            var Query = string.Empty;
            if (subSectionIds != null) {
                foreach (var sectionId in subSectionIds) {
                    if (subSectionList != "") {
                        subSectionList += ",";
                    }
                    subSectionList += sectionId.ToString();
                }
            }

            // Filters only on location. The deleted filter used by EnumerateComponentsForLife is
            // not part of this query.
            Query = baseComponentQuery
                    + $" WHERE C.ilocation_id = {locationId} ";
            if (subSectionList != string.Empty) {
                Query += "AND P.isubsection_id IN (" + subSectionList + ")";
            }
            // Appended straight after the optional IN list, and the WHERE text ends with a space,
            // so the clauses stay separated.
            Query += "ORDER BY C.icomponent_parent_id, C.icomponent_id ";

            return ComponentList.FromTable(PopulateTable(Query, NoParams));
        }

        /// <summary>
        /// Lists **With Calibration** Components on a particular chassis
        /// </summary>
        /// <param name="locationId">The chassis to list</param>
        /// <returns>ComponentList</returns>
        public ComponentList EnumerateCalibrationComponentsOnChassis(int locationId) {
            // The inner join to partcalibration returns only components whose part has calibration
            // rows. A part with several calibration rows yields its component once per row,
            // ordered by calibration, part number and life code.
            var Query = baseComponentQuery
                    + $"JOIN [partcalibration] PCAL ON PCAL.ipart_id = P.ipart_id "
                    + $" WHERE C.ilocation_id = @locationId "
                    + "ORDER BY PCAL.icalibration_id, P.ipart_number, C.icomponent_lifecode;";

#pragma warning disable CA2100 // Sql Queries are safe, we are using parameters
            return ComponentList.FromTable(PopulateTable(Query,
            new[] { new SqlParameter("@locationId", SqlDbType.Int) { Value = locationId } }));
#pragma warning restore CA2100 // Review SQL queries for security vulnerabilities
        }

        /// <summary>
        /// Lists components that were on the associated chassis during the session
        /// </summary>
        /// <param name="chassisHistoryId"></param>
        /// <returns></returns>
        public ComponentList EnumerateComponentsOnChassisAndSession(int chassisHistoryId) {
            // Lists the components recorded in one session. It selects icomponent.* and ipart.*
            // rather than baseComponentQuery's column list, so there are no part-class or factor
            // columns, and ichassishistory_id is added.
            var query = "SELECT icomponenthistory.ichassishistory_id, icomponent.*, ipart.* "
                + " FROM icomponenthistory "
                + " INNER JOIN icomponent ON icomponenthistory.icomponent_id = icomponent.icomponent_id "
                + " INNER JOIN ipart on icomponent.ipart_id = ipart.ipart_id "
                + " WHERE "
                + " icomponenthistory.ichassishistory_id = @chassishistoryid "
                + " ORDER BY icomponent.icomponent_parent_id, ipart.ipart_number, icomponent.icomponent_lifecode;";

#pragma warning disable CA2100 // Sql Queries are safe, we are using parameters
            return ComponentList.FromTable(PopulateTable(query,
            new[] { new SqlParameter("@chassishistoryid", SqlDbType.Int) { Value = chassisHistoryId } }));
#pragma warning restore CA2100 // Review SQL queries for security vulnerabilities
        }

        /// <summary>
        /// Returns all sessions that this component has not been on within the specified dates 
        /// </summary>
        /// <param name="componentId">The componentID</param>
        /// <returns></returns>
        public DataTable ComponentEnumerateSessionsToAdd(int locationId, int componentId, DateTime sinceDate, DateTime beforeDate) {
            // Candidate sessions to add: sessions at the given location dated within the range
            // that do not already list this component. BETWEEN includes both the start and end
            // values.
            var query = "SELECT ichassishistory.* "
                + " FROM ichassishistory "
                + " WHERE "
                + " ilocation_id = @locationid "
                + " AND ichassishistory.ichassishistory_date BETWEEN @sessionsSince AND @sessionsBefore"
                + " AND ichassishistory.ichassishistory_id NOT IN "
                + " (SELECT DISTINCT(ichassishistory_id) FROM icomponenthistory "
                + "WHERE icomponenthistory.icomponent_id = @componentid) "
                + " ORDER BY ichassishistory_date, ichassishistory_id";

            // The dates are sent as DateTime values, so time of day counts at both ends of the
            // range.
            SqlParameter[] llParams = new SqlParameter[4];
            llParams[0] = new SqlParameter("@locationid", SqlDbType.Int) { Value = locationId };
            llParams[1] = new SqlParameter("@sessionsSince", SqlDbType.DateTime) { Value = sinceDate };
            llParams[2] = new SqlParameter("@sessionsBefore", SqlDbType.DateTime) { Value = beforeDate };
            llParams[3] = new SqlParameter("@componentid", SqlDbType.Int) { Value = componentId };

            return PopulateTable(query, llParams);

        }

        /// <summary>
        /// Returns ALL sessions that this component has been loaded within the specified dates 
        /// </summary>
        /// <param name="componentId">The componentID</param>
        /// <returns></returns>
        public DataTable ComponentEnumerateSessionsToRemove(int componentId, DateTime sinceDate, DateTime beforeDate) {
            // The mirror of ComponentEnumerateSessionsToAdd with no location filter. It returns
            // the sessions in the range that already list this component, ordered by date and then
            // id.
            var query = "SELECT ichassishistory.* "
                + " FROM ichassishistory "
                + " WHERE "
                + " ichassishistory.ichassishistory_date BETWEEN @sessionsSince AND @sessionsBefore"
                + " AND ichassishistory.ichassishistory_id IN "
                + " (SELECT DISTINCT(ichassishistory_id) FROM icomponenthistory "
                + "WHERE icomponenthistory.icomponent_id = @componentid) "
                + " ORDER BY ichassishistory_date, ichassishistory_id";

            SqlParameter[] llParams = new SqlParameter[3];
            llParams[0] = new SqlParameter("@sessionsSince", SqlDbType.DateTime) { Value = sinceDate };
            llParams[1] = new SqlParameter("@sessionsBefore", SqlDbType.DateTime) { Value = beforeDate };
            llParams[2] = new SqlParameter("@componentid", SqlDbType.Int) { Value = componentId };

            return PopulateTable(query, llParams);

        }

        #endregion


        /// <summary>
        /// Two steps: it first reads the part's ifactor_id on a separate connection, then inserts
        /// the component with that factor through AddRecord. factorId stays 0 if the part row is
        /// missing or its factor is NULL.
        /// </summary>
        public int ComponentAdd(Component component) {
            // Get factorId from the Part class
            var factorId = 0;
            var connection = CreateOpenConnection();
            try {
                using (var cmd = new SqlCommand(
                    "SELECT ifactor_id FROM ipart WHERE ipart_id = @partId", connection,
                    _transaction)) {
                    cmd.Parameters.AddWithValue("@partId", component.PartId);
                    // SingleRow is enough because the lookup is by the part's id, and only the
                    // first row is read.
                    using (var dr = cmd.ExecuteReader(CommandBehavior.SingleRow)) {
                        if (dr.Read()) {
                            if (!dr.IsDBNull(0)) {
                                factorId = dr.GetInt32(0);
                            }
                        }
                    }
                }
            }
            catch (SqlException ex) {
                // If HandleSqlError returns rather than throws, the insert still runs with
                // factorId left at 0.
                HandleSqlError(ex);
            }
            finally {
                CloseConnection(connection);
            }

            // Column-to-value mapping to note: @distancerun, taken from LifeCarriedForward, fills
            // both icomponent_distance_run and icomponent_life_cfwd. icomponent_created is the
            // literal 1, icomponent_lastupdated is set by the server with GETDATE(), and
            // @createddate fills icomponent_date_added.
            var Query = "INSERT INTO icomponent(icomponent_parent_id, team_id, ipart_id, icomponent_lifecode, ilocation_id "
                + ", icomponent_distance_run, icomponent_life_new, icomponent_life_weighted, icomponent_duration_race_new"
                + ", icomponent_duration_test_new, icomponent_duration_run, icomponent_duration2_run, icomponent_status"
                + ", icomponent_startcount, icomponent_life_test_new, icomponent_batch_number ,icomponent_issue_number "
                + ",icomponent_life_cfwd ,icomponent_date_added ,icomponent_onorder, icomponent_count, icomponent_life_weighted_limit "
                + ", icomponent_created, icomponent_lastupdated, icomponent_lifecode_temporary, ifactor_id, icomponent_expires "
                + ",icomponent_weight, icomponent_cost, icomponent_notes, owner_department_id ,lock_department_id"
                + ", hide_department_id, icomponent_current_direction) "

                + "VALUES "
                + " (@parentid, @team_id, @partid, @lifecode, @locationid "
                + " , @distancerun, @lifenew, @lifeweightedrun, @duration1new"
                + ", @duration2new, @duration1run, @duration2run, @status"
                + ", @starts, @lifetestnew, @batchnumber ,@issuenumber "
                + " ,@distancerun ,@createddate ,@onorder, @count, @lifeweightedlimit, 1, GETDATE()"
                + ", @temporarylifecode, @factorid, @expirydate, @weight "
                + ", @cost, @notes, @owner_department_id, @lock_department_id, @hide_department_id, @currentdirection)";

            // Nullable ints are typed explicitly as Int and passed through DbIntOrNull. The other
            // parameters infer their SQL type from the value. @hide_department_id is taken from
            // SealDepartmentId, and @onorder turns the boolean into 1 or 0.
            SqlParameter[] llParams = {
            new SqlParameter("@parentid", SqlDbType.Int) { Value = DbIntOrNull(component.ParentId), IsNullable = true},
                    new SqlParameter("@team_id", SqlDbType.Int) { Value = DbIntOrNull(component.TeamId), IsNullable = true},
                    new SqlParameter("@partid", component.PartId),
                    new SqlParameter("@lifecode", component.LifeCode),
                    new SqlParameter("@locationid", component.LocationId),
                    new SqlParameter("@distancerun", component.LifeCarriedForward),
                    new SqlParameter("@lifenew", component.LifeLimit1New),
                    new SqlParameter("@lifeweightedrun", component.WeightedDistanceRun),
                    new SqlParameter("@duration1new", component.Duration1New),
                    new SqlParameter("@duration2new", component.Duration2New),
                    new SqlParameter("@duration1run", component.Duration1Run),
                    new SqlParameter("@duration2run", component.Duration2Run),
                    new SqlParameter("@status", component.Status),
                    new SqlParameter("@starts", component.StartCount),
                    new SqlParameter("@lifetestnew", component.LifeLimit2New),
                    new SqlParameter("@batchnumber", component.BatchNumber),
                    new SqlParameter("@issuenumber", component.IssueNumber),
                    new SqlParameter("@createddate", component.DateAdded),
                    new SqlParameter("@onorder", component.OnOrder ? 1 : 0),
                    new SqlParameter("@count", component.Count),
                    new SqlParameter("@lifeweightedlimit", component.LifeWeightedLimit),
                    new SqlParameter("@temporarylifecode", component.TemporaryLifeCode),
                    new SqlParameter("@factorid", SqlDbType.Int) { Value = DbIntOrNull(factorId), IsNullable = true},
                    new SqlParameter("@expirydate", SqlDbType.DateTime) { Value = DbDateOrNull(component.ExpiryDate), IsNullable = true},
                    new SqlParameter("@weight", component.Weight),
                    new SqlParameter("@cost", component.Cost),
                    new SqlParameter("@notes", component.FreeNotes),
                    new SqlParameter("@owner_department_id", SqlDbType.Int) {Value = DbIntOrNull(component.OwnerDepartmentId), IsNullable = true},
                    new SqlParameter("@lock_department_id", SqlDbType.Int) {Value = DbIntOrNull(component.LockDepartmentId), IsNullable = true},
                    new SqlParameter("@hide_department_id", SqlDbType.Int) {Value = DbIntOrNull(component.SealDepartmentId), IsNullable = true},
                    new SqlParameter("@currentdirection", component.CurrentDirection)
        };

            // AddRecord returns the new component's id. That id is then passed to
            // RecordDetachedAction and is also the method's return value.
            var id = AddRecord(Query, llParams);

            // Records the insert as a detached add for the component table, keyed by the new id.
            RecordDetachedAction(DetachedUpdate.TABLE.component, id, DetachedUpdate.ACTION.add);
            return id;
        }

    }
}
