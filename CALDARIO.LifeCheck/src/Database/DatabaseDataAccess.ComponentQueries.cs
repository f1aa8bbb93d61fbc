/*
 * Reads, searches and restores component records for this data-access class by building SQL text
 * and running it through PopulateTable or ExecuteNonQuery. Shared fragments such as
 * baseComponentQuery, baseComponentJoins and baseComponentExcludeHolding are joined with per-call
 * filters, and results come back as ComponentList, CheckValues, DataTable or a dictionary. Some
 * methods bind their filter values as SqlParameter objects, while BuildComponentEnumerateWhere
 * writes integer values straight into the SQL, so queries built from it run with NoParams.
 * GetComponents runs a second recursive query over the same WHERE text and a cloned parameter set
 * to fill each component's ParentPath.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using CALDARIO.Common;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Interfaces;

namespace CALDARIO.LifeCheck.Database
{
	public partial class DatabaseDataAccess : DataAccessBase, IPartDataProvider, IComponentDataProvider, IWebHookDataProvider, IWebHookProcessorDataProvider, IWebHookEventDataProvider, ILifeCheckDataProvider
		, IAllocationsDataProvider
		, IAuditDataProvider
		, IBuildTemplateDataProvider
		, ICalibrationDataProvider
		, ICheckDataProvider
		, ICircuitDataProvider
		, IHistoryDataProvider
		, IChassisDetailsDataProvider
		, IDepartmentDataProvider
		, IDriverDataProvider
		, IDocumentDataProvider
		, IEventDataProvider
		, IEventAllocationChassisDataProvider
		, IEventAllocationComponentDataProvider
		, IEventNameDataProvider
		, IFactorDataProvider
		, IFaultsDataProvider
		, INoteDataProvider
		, INotificationDataProvider
		, IPurchasingDataProvider
		, IRaceFormulaDataProvider
		, ISectionDataProvider
		, ISecurityDataProvider
		, IServiceSheetDataProvider
		, ISessionDataProvider
		, ISettingDataProvider
		, ISpecificationDataProvider
		, ITeamDataProvider
		, IUiilDataProvider
		, IUpissueDataProvider
		, IUserAndPersonnelDataProvider
	{
		/// <summary>
		/// Largest number of ids written into one IN list. GetDescendantComponents splits bigger
		/// inputs into blocks of this size and runs one query per block. For example, 2500 ids give
		/// blocks starting at 0, 1000 and 2000, holding 1000, 1000 and 500 ids.
		/// </summary>
		private const int MaxSqlInClauseValues = 1000;

		#region Enumerate components

		/// <summary>
		/// Returns the non-deleted descendants of the given roots at every depth, but not the roots
		/// themselves. A null or empty list returns an empty ComponentList without touching the
		/// database. Each block's results are appended in block order and are not merged.
		/// </summary>
		public ComponentList GetDescendantComponents(IList<int> rootComponentIds)
		{
			var components = new ComponentList();
			if ((rootComponentIds == null) || (rootComponentIds.Count == 0))
			{
				return components;
			}

			for (var startIndex = 0; startIndex < rootComponentIds.Count; startIndex += MaxSqlInClauseValues)
			{
				// Ids are written as invariant-culture digits, so the IN list holds plain integer
				// literals and no SQL parameters are needed.
				var rootComponentIdsBlock = string.Join(",", rootComponentIds
					.Skip(startIndex)
					.Take(MaxSqlInClauseValues)
					.Select(id => id.ToString(System.Globalization.CultureInfo.InvariantCulture)));

				// The anchor selects the direct children of the roots, and the recursive part
				// repeatedly adds children of rows already found. Deleted components are filtered
				// at every level, so a deleted component's whole subtree is left out. MAXRECURSION
				// 100 caps the depth; deeper trees make SQL Server stop the statement with an
				// error.
				var query = ";WITH Descendants AS\r\n" +
				"(\r\n" +
				"	SELECT C.icomponent_id\r\n" +
				"	FROM icomponent C\r\n" +
				$"	WHERE C.icomponent_parent_id IN ({rootComponentIdsBlock}) AND C.icomponent_deleted IS NULL\r\n\r\n" +
				"	UNION ALL\r\n\r\n" +
				"	SELECT C.icomponent_id\r\n" +
				"	FROM icomponent C\r\n" +
				"	INNER JOIN Descendants DS ON C.icomponent_parent_id = DS.icomponent_id\r\n" +
				"	WHERE C.icomponent_deleted IS NULL\r\n" +
				")\r\n" +
				$"{baseComponentQuery}\r\n" +
				"WHERE C.icomponent_id IN (SELECT icomponent_id FROM Descendants)\r\n" +
				"ORDER BY C.icomponent_parent_id, C.icomponent_id\r\n" +
				"OPTION (MAXRECURSION 100);";

				// An empty parameter array is passed because every value is already inline in the
				// query text.
				var table = PopulateTable(query, new SqlParameter[0]);
				components.AddRange(ComponentList.FromTable(table));
			}

			return components;
		}

		/// <summary>
		/// Filters use these conventions. A parentComponentId of 0 means top-level only, and a
		/// negative value means no parent filter. A positive locationId takes precedence over
		/// holdingAreaLocationId. Otherwise -1 excludes holding locations, a positive value also
		/// allows that holding location and its direct child locations, and any other value applies
		/// no location filter. A teamId of 0 means no team filter.
		/// </summary>
		public ComponentList GetComponents(int partId, int parentComponentId, int locationId, string issueNumber, string batchNumber, int teamId, bool excludeNonTeam, bool excludeParentPath, int holdingAreaLocationId)
		{
			// Every later clause is appended with " AND", so this base text must end in a
			// condition that AND can follow.
			string where = baseComponenWhere;
			var parameters = new List<SqlParameter>();
			if (partId > 0)
			{
				where += " AND C.ipart_id = @partid";
				parameters.Add(new SqlParameter("@partid", System.Data.SqlDbType.Int) { Value = partId });
			}

			if (parentComponentId == 0)
			{
				where += " AND C.icomponent_parent_id IS NULL";
			}
			else if (parentComponentId > 0)
			{
				where += " AND C.icomponent_parent_id = @parentcomponentid";
				parameters.Add(new SqlParameter("@parentcomponentid", System.Data.SqlDbType.Int) { Value = parentComponentId });
			}

			if (locationId > 0)
			{
				where += " AND C.ilocation_id = @locationid";
				parameters.Add(new SqlParameter("@locationid", System.Data.SqlDbType.Int) { Value = locationId });
			}
			else if (holdingAreaLocationId == -1)
			{
				where += " AND " + baseComponentExcludeHolding;
			}
			else if (holdingAreaLocationId > 0)
			{
				where += " AND\r\n" +
				"(\r\n" +
				"	C.ilocation_id = @holdingarealocationid\r\n" +
				"	OR C.ilocation_id IN\r\n" +
				"	(\r\n" +
				"		SELECT ilocation_id\r\n" +
				"		FROM ilocation\r\n" +
				"		WHERE ilocation_parent_id = @holdingarealocationid\r\n" +
				"	)\r\n" +
				"	OR " + baseComponentExcludeHolding + "\r\n" +
				")";
				parameters.Add(new SqlParameter("@holdingarealocationid", System.Data.SqlDbType.Int) { Value = holdingAreaLocationId });
			}

			if (teamId != 0)
			{
				// The parameter is added once and serves both forms: only this team, or this team
				// plus components with no team.
				parameters.Add(new SqlParameter("@teamid", System.Data.SqlDbType.Int) { Value = teamId });
				if (excludeNonTeam)
				{
					where += " AND C.team_id = @teamid";
				}
				else
				{
					where += " AND (C.team_id IS NULL OR C.team_id = @teamid)";
				}
			}

			if (!string.IsNullOrEmpty(issueNumber))
			{
				where += " AND C.icomponent_issue_number = @issuenumber";
				// Issue and batch numbers must match exactly; they are bound as VarChar(100).
				parameters.Add(new SqlParameter("@issuenumber", System.Data.SqlDbType.VarChar, 100) { Value = issueNumber });
			}

			if (!string.IsNullOrEmpty(batchNumber))
			{
				where += " AND C.icomponent_batch_number = @batchnumber";
				parameters.Add(new SqlParameter("@batchnumber", System.Data.SqlDbType.VarChar, 100) { Value = batchNumber });
			}

			string query = $"{baseComponentQuery} {where} ORDER BY C.icomponent_parent_id, C.icomponent_id;";

			var paramArray = parameters.ToArray();
			// A SqlParameter can belong to only one command's parameter collection at a time. The
			// second query therefore gets its own clones instead of reusing the first query's
			// objects.
			var paramArrayCopy = parameters.Select(parameter => (SqlParameter)((ICloneable)parameter).Clone()).ToArray();

			var components = ComponentList.FromTable(PopulateTable(query, paramArray));

			// When parent paths are requested, the same filter is run through a recursive query
			// that walks upward from each match.
			if (!excludeParentPath)
			{
				// The anchor rows are the matched components, each with an empty path, and TOPC
				// keeps the starting id. Each recursive step moves to the parent and puts
				// "partnumber [lifecode] > " in front of the path. The row whose parent is NULL
				// holds the full ancestor path. For example, X under B under A produces "Anum
				// [Alc] > Bnum [Blc] > " for TOPC = X. A top-level match keeps an empty path. The
				// path is cut at 1024 characters, and the walk stops if an ancestor has no
				// matching part row.
				query = ";WITH RecursiveCTE AS\r\n" +
				"(\r\n" +
				"	SELECT\r\n" +
				"		C.icomponent_id AS TOPC,\r\n" +
				"		C.icomponent_id,\r\n" +
				"		C.ipart_id,\r\n" +
				"		C.icomponent_parent_id,\r\n" +
				"		CAST('' AS VARCHAR(1024)) AS PartPath\r\n" +
				"	FROM icomponent C\r\n" +
				"	LEFT JOIN ipart P ON C.ipart_id = P.ipart_id\r\n" +
				"	LEFT JOIN ipartclass PC ON P.ipartclass_id = PC.ipartclass_id\r\n" +
				"	LEFT JOIN ilocation L ON C.ilocation_id = L.ilocation_id\r\n" +
				"	LEFT JOIN idepartment D ON L.idepartment_id = D.idepartment_id\r\n" +
				$"	{where}\r\n\r\n" +
				"	UNION ALL\r\n\r\n" +
				"	SELECT\r\n" +
				"		CP.TOPC,\r\n" +
				"		ParentComponent.icomponent_id,\r\n" +
				"		ParentComponent.ipart_id,\r\n" +
				"		ParentComponent.icomponent_parent_id,\r\n" +
				"		CAST(\r\n" +
				"			ISNULL(ParentPart.ipart_number, '') +\r\n" +
				"			' [' +\r\n" +
				"			ISNULL(ParentComponent.icomponent_lifecode, '') +\r\n" +
				"			'] > ' +\r\n" +
				"			ISNULL(CP.PartPath, '')\r\n" +
				"			AS VARCHAR(1024)\r\n" +
				"		) AS PartPath\r\n" +
				"	FROM icomponent ParentComponent\r\n" +
				"	INNER JOIN RecursiveCTE CP ON ParentComponent.icomponent_id = CP.icomponent_parent_id\r\n" +
				"	INNER JOIN ipart ParentPart ON ParentComponent.ipart_id = ParentPart.ipart_id\r\n" +
				")\r\n" +
				"SELECT\r\n" +
				"	TOPC,\r\n" +
				"	PartPath\r\n" +
				"FROM RecursiveCTE\r\n" +
				"WHERE icomponent_parent_id IS NULL\r\n" +
				"ORDER BY TOPC;";


				DataTable table = PopulateTable(query, paramArrayCopy);
				foreach (DataRow row in table.Rows)
				{
					var topComponentId = Utility.GetDataColumnValueAsInt(row, "TOPC");
					var partPath = Utility.GetDataColumnValueAsString(row, "PartPath");

					// Rows whose TOPC is not in the first result set are skipped.
					var component = components.Find(topComponentId, false);
					if (component != null)
					{
						// Removes the trailing separator, so "A [1] > B [2] > " becomes "A [1] > B
						// [2]".
						component.ParentPath = partPath.EndsWith(" > ") ? partPath.Substring(0, partPath.Length - 3) : partPath;
					}
				}
			}

			return components;
		}

		#endregion //Enumerate components

		#region Get components table

		/// <summary>
		/// Builds an inline WHERE clause with the values written into the text, then calls the
		/// overload with no parameters.
		/// </summary>
		public DataTable GetComponentsExtended(int partId, int parentComponentId, int locationId, bool excludeChassis, List<string> displayColumns)
		{
			var where = BuildComponentEnumerateWhere(partId, parentComponentId, locationId, excludeChassis);
			return GetComponentsExtended(where, displayColumns);
		}

		/// <summary>
		/// Returns a long-format table with one row per component and field (id, field name, value)
		/// rather than one column per field. Only the first-used columns and the last-note column
		/// are produced; other names in displayColumns add nothing. Parameters are cloned for each
		/// query, so one set can serve both queries.
		/// </summary>
		DataTable GetComponentsExtended(string where, List<string> displayColumns, IEnumerable<SqlParameter> parameters = null)
		{
			var table = new DataTable();
			table.Columns.Add("icomponent_id", typeof(int));
			table.Columns.Add("field");
			table.Columns.Add("value", typeof(object));

			if (displayColumns.Contains(Constants.FirstUsedColumn)
				|| displayColumns.Contains(Constants.FirstUsedOnColumn))
			{
				// Combines chassis history reached through component history and through wheel
				// history, counting only entries with a non-empty session name. RANK per component
				// ordered by date keeps the earliest entries. Entries tied on the earliest date
				// all rank 1, and each of them produces rows.
				string query = "SELECT * FROM (" +
					"SELECT U.*, RANK()  OVER (PARTITION BY U.icomponent_id ORDER BY U.ichassishistory_date) AS FirstForEach FROM (" +
					"SELECT CH.ichassishistory_id, CH.ichassishistory_date, CH.ilocation_id, COH.icomponent_id " +
					" FROM ichassishistory CH " +
					" LEFT JOIN icomponenthistory COH ON COH.ichassishistory_id = CH.ichassishistory_id " +
					" LEFT JOIN icomponent C ON C.icomponent_id = COH.icomponent_id " +
					" JOIN ipart P ON C.ipart_id = P.ipart_id" +
					" LEFT JOIN ipartclass PC ON P.ipartclass_id = PC.ipartclass_id "
					;
				// The location and department joins are added only when the filter text refers to
				// them, because the filter may use the L or D aliases.
				if (where.Contains("idepartment") || where.Contains("L.ilocation_id"))
				{
					query += " LEFT JOIN ilocation L ON C.ilocation_id = L.ilocation_id" +
						" LEFT JOIN idepartment D ON D.idepartment_id = L.idepartment_id ";
					query += where + " AND CH.ichassishistory_sessionname <> ''";
				}
				else
				{
					// An empty filter gets its own WHERE so the session-name condition can stand
					// alone.
					query += (where == "" ? "WHERE " : where + " AND ") + "CH.ichassishistory_sessionname <> ''";
				}
				query += " UNION " +
					" SELECT CH.ichassishistory_id, CH.ichassishistory_date, CH.ilocation_id, WH.icomponent_id " +
					" FROM ichassishistory CH " +
					" LEFT JOIN wheelhistory WH ON WH.ichassishistory_id = CH.ichassishistory_id " +
					" LEFT JOIN icomponent C ON C.icomponent_id = WH.icomponent_id " +
					" JOIN ipart P ON C.ipart_id = P.ipart_id" +
					" LEFT JOIN ipartclass PC ON P.ipartclass_id = PC.ipartclass_id "
					;
				if (where.Contains("idepartment") || where.Contains("L.ilocation_id"))
				{
					query += " LEFT JOIN ilocation L ON C.ilocation_id = L.ilocation_id" +
						" LEFT JOIN idepartment D ON D.idepartment_id = L.idepartment_id ";
				}
				query += where + " AND CH.ichassishistory_sessionname <> ''";
				query += ") U) Subquery WHERE [Subquery].[FirstForEach] = 1 ORDER BY icomponent_id;";


				// Each earliest-use row becomes two output rows: the date under FirstUsedColumn
				// and the location name under FirstUsedOnColumn.
				foreach (DataRow row in PopulateTable(query, CloneSqlParameters(parameters)).Rows)
				{
					DataRow newrow = table.NewRow();
					newrow[0] = Utility.GetDataColumnValueAsInt(row, "icomponent_id");
					newrow[1] = Constants.FirstUsedColumn;
					newrow[2] = Utility.GetDataColumnValueAsDate(row, "ichassishistory_date");
					table.Rows.Add(newrow);

					newrow = table.NewRow();
					newrow[0] = Utility.GetDataColumnValueAsInt(row, "icomponent_id");
					newrow[1] = Constants.FirstUsedOnColumn;
					int firstLocationId = Utility.GetDataColumnValueAsInt(row, "ilocation_id");
					// Location names come from the cached GlobalSettings location list, not from
					// this query. An id of 0 or an id missing from the cache gives an empty
					// string.
					if (firstLocationId == 0)
					{
						newrow[2] = "";
					}
					else
					{
						var location = GlobalSettings.Instance.Locations.FindById(firstLocationId);
						newrow[2] = location == null ? "" : location.Name;
					}
					table.Rows.Add(newrow);
				}
			}

			if (displayColumns.Contains(Constants.LastNoteColumn))
			{
				// The note with the highest inote_id among type-1 notes attached to a component is
				// taken as its last note. Components with no such note produce no row.
				string query = "SELECT C.icomponent_id ,N.inote_text "
							   + baseComponentFrom + baseComponentJoins
							   + "LEFT JOIN inote N ON N.inote_type = 1 AND N.inote_parent_id = C.icomponent_id "
							   + where + " AND N.inote_id IN " +
							   "(SELECT MAX(inote_id) " +
							   "FROM inote " +
							   "WHERE inote_type = 1 " +
							   " GROUP BY inote_parent_id " +
							   ") ORDER BY C.icomponent_id";

				foreach (DataRow row in PopulateTable(query, CloneSqlParameters(parameters)).Rows)
				{
					DataRow newrow = table.NewRow();
					var componentId = Utility.GetDataColumnValueAsInt(row, "icomponent_id");
					newrow[0] = componentId;
					newrow[1] = Constants.LastNoteColumn;
					newrow[2] = Utility.GetDataColumnValueAsString(row, "inote_text");
					table.Rows.Add(newrow);
				}

				// Re-sorts by component id so that first-used rows and note rows for the same
				// component sit together. ToTable returns a new table in that order.
				var dv = table.DefaultView;
				dv.Sort = "icomponent_id ASC";
				table = dv.ToTable();
			}

			return table;
		}

		/// <summary>
		/// Returns the date of the earliest history entry with a non-empty session name, together
		/// with that entry's location name. If there is none, it returns DateTime.MinValue and
		/// null. Wheels and wheelsets search both wheel history and component history; other part
		/// types search component history only. Entries whose location is not found in ilocation
		/// are ignored because of the inner join.
		/// </summary>
		public (DateTime firstUsed, string location) ComponentGetFirstUsed(Component component)
		{
			
			var firstUsed = DateTime.MinValue;
			string location = null;

			string query = "";
			if(component.PartType == Part.PARTTYPE.wheel || component.PartType == Part.PARTTYPE.wheelset)
			{
				query = "SELECT TOP (1) T.ichassishistory_date, T.ilocation_name " +
					"FROM (" +
					"    SELECT CH.ichassishistory_date, L.ilocation_name " +
					"    FROM ichassishistory CH " +
					"    JOIN wheelhistory WH ON WH.ichassishistory_id = CH.ichassishistory_id " +
					"    JOIN ilocation L ON L.ilocation_id = CH.ilocation_id " +
					"    WHERE WH.icomponent_id = @componentid " +
					"      AND CH.ichassishistory_sessionname <> ''" +
					"    UNION ALL " +
					"    SELECT CH.ichassishistory_date, L.ilocation_name " +
					"    FROM ichassishistory CH " +
					"    JOIN icomponenthistory COH ON COH.ichassishistory_id = CH.ichassishistory_id " +
					"    JOIN ilocation L ON L.ilocation_id = CH.ilocation_id " +
					"    WHERE COH.icomponent_id = @componentid " +
					"      AND CH.ichassishistory_sessionname <> '' " +
					") AS T " +
					"ORDER BY T.ichassishistory_date ASC;";
			}
			else
			{
				query = "SELECT TOP(1)(ichassishistory_date), L.ilocation_name FROM ichassishistory CH "
				   + " JOIN icomponenthistory COH ON COH.ichassishistory_id = CH.ichassishistory_id AND COH.icomponent_id = @componentid "
				   + " JOIN ilocation L ON L.ilocation_id = CH.ilocation_id "
				   + " WHERE "
				   + " ichassishistory_sessionname <> ''" +
				   " ORDER BY CH.ichassishistory_date ASC";
			}
			var parameters = new[]{
				new SqlParameter("@componentid", System.Data.SqlDbType.Int) { Value = component.Id },
			};
			var table = PopulateTable(query, parameters);
			if (table.Rows.Count != 0)
			{
				DataRow first = table.Rows[0];
				firstUsed = Utility.GetDataColumnValueAsDate(first, "ichassishistory_date");
				location = Utility.GetDataColumnValueAsString(first, "ilocation_name");
			}
			return (firstUsed, location);
		}

		/// <summary>
		/// Returns one row per check value of each matching component, joined with the component's
		/// base columns. The inner join leaves out components that have no check values. NoParams
		/// is used because the WHERE text already holds the values.
		/// </summary>
		public CheckValues GetAllCheckValuesForComponents(int partId, int parentComponentId, int locationId, bool excludeChassis)
		{
			string query = baseComponentSelect;
			query += " ,CV.* ";
			query += baseComponentFrom + baseComponentJoins;
			query += " JOIN icheckvalues CV ON CV.icomponent_id = C.icomponent_id ";
			query += BuildComponentEnumerateWhere(partId, parentComponentId, locationId, excludeChassis);
			query += " ORDER BY C.icomponent_id;";

			return CheckValues.FromTable(PopulateTable(query, NoParams));
		}

		/// <summary>
		/// Same as GetAllCheckValuesForComponents but for extension values, returned as the raw
		/// table.
		/// </summary>
		public DataTable GetAllExtensionValuesForComponents(int partId, int parentComponentId, int locationId, bool excludeChassis)
		{
			string query = baseComponentSelect;
			query += " ,CEV.* ";
			query += baseComponentFrom + baseComponentJoins;
			query += " JOIN icomponentextensionvalue CEV ON CEV.icomponent_id = C.icomponent_id ";
			query += BuildComponentEnumerateWhere(partId, parentComponentId, locationId, excludeChassis);
			query += " ORDER BY C.icomponent_id;";

			return PopulateTable(query, NoParams);
		}

		#endregion //Get components table

		#region Common query building

		/// <summary>
		/// Returns text that starts with " WHERE" and has the values formatted straight into it.
		/// For example, (5, 0, 7, true) gives " WHERE C.icomponent_deleted IS NULL AND
		/// C.ilocation_id = 7  AND C.icomponent_parent_id IS NULL  AND C.ipart_id = 5 ". A positive
		/// locationId makes excludeChassis irrelevant. parentComponentId follows the same 0 and
		/// negative conventions as GetComponents.
		/// </summary>
		public string BuildComponentEnumerateWhere(int partId, int parentComponentId, int locationId, bool excludeChassis)
		{
			string where = " WHERE C.icomponent_deleted IS NULL AND";
			if (locationId > 0)
			{
				where += string.Format(" C.ilocation_id = {0} ", locationId);
			}
			else
			{
				where += baseComponentExcludeHolding;
				if (excludeChassis)
				{
					where += " AND ilocation_ischassis = 0 ";
				}
			}

			if (parentComponentId == 0)
			{
				where += " AND C.icomponent_parent_id IS NULL ";
			}
			else if (parentComponentId > 0)
			{
				where += string.Format(" AND C.icomponent_parent_id = {0} ", parentComponentId);
			}

			if (partId > 0)
			{
				where += string.Format(" AND C.ipart_id = {0} ", partId);
			}
			return where;
		}

		#endregion //Common query building

		#region Enumerate deleted components
		/// <summary>
		/// Maps each non-deleted component that has a last-used date and whose part has ipart_uiil
		/// = 1 to its earliest chassis-history date. Because the uiil test sits in the RIGHT JOIN's
		/// ON clause, other parts come through with a NULL component, and the lastused filter
		/// removes them.
		/// </summary>
		public Dictionary<int, DateTime> GetUiilComponentsFirstUsedDate()
		{
			var query = "SELECT icomponent_id, ichassishistory_date FROM (" +
				"SELECT CH.ichassishistory_date, COH.icomponent_id, icomponent_lastused, icomponent_date_added, RANK() " +
				"OVER (PARTITION BY COH.icomponent_id ORDER BY CH.ichassishistory_date) AS FirstForEach " +
				"FROM ichassishistory CH " +
				"LEFT JOIN icomponenthistory COH ON COH.ichassishistory_id = CH.ichassishistory_id " +
				"RIGHT JOIN icomponent C ON C.icomponent_id = COH.icomponent_id" +
				" RIGHT JOIN ipart P ON C.ipart_id = P.ipart_id AND P.ipart_uiil = 1 " +
				"WHERE C.icomponent_deleted IS NULL " +
				"AND C.icomponent_lastused IS NOT NULL " +
				") Subquery WHERE [Subquery].[FirstForEach] = 1 ORDER BY icomponent_id; ";

			var table = PopulateTable(query, NoParams);
			var lookup = new Dictionary<int, DateTime>();
			int currentComponentId = 0;
			// RANK gives tied earliest dates the same rank, so one component can appear in several
			// rows. The ORDER BY groups those rows together, and only the first row is added,
			// which keeps Dictionary.Add from meeting a duplicate key.
			foreach (DataRow row in table.Rows)
			{
				if ((int)row[0] != currentComponentId)
				{
					lookup.Add((int)row[0], (DateTime)row[1]);
					currentComponentId = (int)row[0];
				}
			}
			return lookup;
		}

		/// <summary>
		/// A sinceDate of DateTime.MinValue lists every deleted component. Any other value keeps
		/// components deleted on or after midnight of that day, because .Date drops the time of
		/// day. The name filter must match the deleted-by value exactly. Here the variable named
		/// where holds the whole query.
		/// </summary>
		public ComponentList EnumerateComponentsDeleted(int partId, DateTime sinceDate, string name)
		{
			string where = baseComponentQuery + " WHERE 1=1 ";
			var parameters = new List<SqlParameter>();

			if (sinceDate != DateTime.MinValue)
			{
				where += " AND C.icomponent_deleted >= @sinceDate ";
				parameters.Add(new SqlParameter("@sinceDate", SqlDbType.DateTime) { Value = sinceDate.Date });
			}
			else
			{
				where += " AND C.icomponent_deleted IS NOT NULL ";
			}

			if (partId > 0)
			{
				where += " AND C.ipart_id = @partId ";
				parameters.Add(new SqlParameter("@partId", SqlDbType.Int) { Value = partId });
			}
			if (!string.IsNullOrEmpty(name))
			{
				where += " AND C.icomponent_deletedby = @name ";
				parameters.Add(new SqlParameter("@name", SqlDbType.NVarChar, -1) { Value = name });
			}

			where += " ORDER BY C.icomponent_parent_id, C.icomponent_id;";
			return ComponentList.FromTable(PopulateTable(where, parameters));
		}

		#endregion //Enumerate deleted components

		#region Component undelete
		/// <summary>
		/// Clears the deleted marker, sets deleted-by to an empty string rather than NULL, and
		/// writes component.LocationId. The caller must set the location before this call. Only
		/// this one row is updated; child components are left unchanged.
		/// </summary>
		public void ComponentUndelete(Component component)
		{
			string query =
				"UPDATE icomponent SET " +
				"icomponent_deleted = null, " +
				"icomponent_deletedby = '', " +
				"ilocation_id = @locationid " +
				"WHERE icomponent_id = @componentid;";

			var parameters = new[]
			{
				new SqlParameter("@locationid", System.Data.SqlDbType.Int) { Value = component.LocationId },
				new SqlParameter("@componentid", System.Data.SqlDbType.Int) { Value = component.Id },
			};

			ExecuteNonQuery(query, parameters);
		}
		#endregion

		#region Search components
		/// <summary>
		/// Does a substring search on the field chosen by matchOn by wrapping searchText in %
		/// wildcards. Characters such as % or _ inside searchText keep their LIKE meaning. A
		/// matchOn value with no case adds no clause, so searchText is ignored. Results exclude
		/// deleted components and are ordered by part number, then life code.
		/// </summary>
		[SuppressMessage("Style", "IDE0060", Justification = "Might be needed")]
		[SuppressMessage("Minor Bug", "S3725", Justification = "Query.")]
		public ComponentList FindComponents(string searchText, string lifeCode, bool includeHolding, ComponentList.MatchOn matchOn)
		{
			var query = baseComponentQuery + " WHERE C.icomponent_deleted IS NULL ";

			var parameters = new List<SqlParameter>();
			string matchClause = null;
			switch (matchOn)
			{
				case ComponentList.MatchOn.PartNumber:
					matchClause = "P.ipart_number LIKE @searchText";
					break;
				case ComponentList.MatchOn.MfrPartNumber:
					matchClause = "P.ipart_manufacturer_number LIKE @searchText";
					break;
				case ComponentList.MatchOn.Description:
					matchClause = "P.ipart_description LIKE @searchText";
					break;
				case ComponentList.MatchOn.PartClass:
					matchClause = "PC.ipartclass_name LIKE @searchText";
					break;
				case ComponentList.MatchOn.Batch:
					matchClause = "C.icomponent_batch_number LIKE @searchText";
					break;
				case ComponentList.MatchOn.Issue:
					matchClause = "C.icomponent_issue_number LIKE @searchText";
					break;
				case ComponentList.MatchOn.Extension:
					// EXISTS keeps a component to one result row even when several of its values
					// match.
					matchClause = "EXISTS (" +
							"\r\n\t\t\t\t\t\t\t\t\t\t\tSELECT 1" +
							"\r\n\t\t\t\t\t\t\t\t\t\t\tFROM icomponentextensionvalue CEV" +
							"\r\n\t\t\t\t\t\t\t\t\t\t\tWHERE CEV.icomponent_id = C.icomponent_id" +
							"\r\n\t\t\t\t\t\t\t\t\t\t\t  AND CEV.icomponentextensionvalue_value LIKE @searchText" +
							"\r\n\t\t\t\t\t\t\t\t\t\t)";
					break;
				case ComponentList.MatchOn.Note:
					matchClause = "EXISTS (" +
							"\r\n\t\t\t\t\t\t\t\t\t\t\tSELECT 1" +
							"\r\n\t\t\t\t\t\t\t\t\t\t\tFROM inote N" +
							"\r\n\t\t\t\t\t\t\t\t\t\t\tWHERE N.inote_type = 1" +
							"\r\n\t\t\t\t\t\t\t\t\t\t\t  AND N.inote_parent_id = C.icomponent_id" +
							"\r\n\t\t\t\t\t\t\t\t\t\t\t  AND N.inote_text LIKE @searchText" +
							"\r\n\t\t\t\t\t\t\t\t\t\t)";
					break;
			}

			if (matchClause != null)
			{
				query += " AND " + matchClause;
				// A size of -1 binds the value as NVARCHAR(MAX).
				parameters.Add(new SqlParameter("@searchText", SqlDbType.NVarChar, -1) { Value = "%" + searchText + "%" });
			}

			if (!string.IsNullOrEmpty(lifeCode))
			{
				query += " AND C.icomponent_lifecode LIKE @lifeCode ";
				parameters.Add(new SqlParameter("@lifeCode", SqlDbType.NVarChar, -1) { Value = "%" + lifeCode + "%" });
			}

			// Holding locations are excluded unless the caller asks to include them.
			if (!includeHolding)
			{
				query += " AND " + baseComponentExcludeHolding;
			}

			query += " ORDER BY P.ipart_number, C.icomponent_lifecode;";

			var table = PopulateTable(query, parameters);
			return ComponentList.FromTable(table);
		}
		#endregion
	}
}
