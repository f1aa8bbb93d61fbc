/*
 * Reads and writes components (rows of icomponent) and the tables linked to them, as part of
 * DatabaseDataAccess. It relies on that class's shared helpers (GetRow, PopulateTable,
 * ExecuteNonQuery, ExecuteScalar, AddRecord) and its _transaction. Lookups build SQL, run it
 * through those helpers and turn rows into Component, CheckValue, Note or list objects, giving
 * null or an empty list when nothing matches. Stored-procedure calls open a connection with
 * CreateOpenConnection, enlist it in _transaction, hand any SqlException to HandleSqlError and
 * close the connection in a finally block. Several writes stamp icomponent_lastupdated with
 * GETDATE(), which GetUpdatedComponents reads back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using System.Data.SqlClient;
using System.Diagnostics;

namespace CALDARIO.LifeCheck.Database
{
	public partial class DatabaseDataAccess
	{
		/// <summary>
		/// Finds a non-deleted component of the given part with the given life code that is not
		/// detached to any department (detached department id 0), joined with its part and location
		/// columns. GetRow gives null when no row matches, so the method returns null rather than
		/// throwing. Only the row is passed to Component.FromData; its five other arguments are
		/// null.
		/// </summary>
		public Component ComponentFindNotDetached(int partId, string lifeCode)
		{
			var q = @"SELECT icomponent.* ,ipart.* ,ilocation.* FROM icomponent
						LEFT JOIN ipart ON (icomponent.ipart_id = ipart.ipart_id)
						LEFT JOIN ilocation ON (icomponent.ilocation_id = ilocation.ilocation_id)
						WHERE icomponent.icomponent_deleted IS NULL AND icomponent_lifecode = @lifecode 
						AND icomponent_detached_department_id = 0 AND icomponent.ipart_id = @partId;";

			var parameters = new SqlParameter[] {
				new SqlParameter("@partId", SqlDbType.Int) { Value = partId },
				new SqlParameter("@lifecode", SqlDbType.VarChar, 128) { Value = lifeCode }
			};

			var row = GetRow(q, parameters);
			if (row != null)
			{
				return Component.FromData(row, null, null, null, null, null);
			}

			return null;
		}

		/// <summary>
		/// Moves every child of componentId under newParentId in one UPDATE. A newParentId of 0 is
		/// written as NULL, so the children become top-level. Each moved row gets
		/// icomponent_updated = 1, which EnumerateComponentsToSynchronize selects on, and a fresh
		/// last-updated stamp, which GetUpdatedComponents selects on.
		/// </summary>
		public void ComponentReparentChildren(int componentId, int newParentId)
		{
			var parameters = new SqlParameter[]
			{
				new SqlParameter("@newParentId", SqlDbType.Int) { Value = newParentId == 0 ? DBNull.Value : (object)newParentId },
				new SqlParameter("@componentId", SqlDbType.Int) { Value = componentId }
			};

			string query = @"UPDATE icomponent
							        SET icomponent_parent_id = @newParentId,
									icomponent_updated = 1,
									icomponent_lastupdated = GETDATE()
									WHERE icomponent_parent_id = @componentId;";

			ExecuteNonQuery(query, parameters);
		}

		/// <summary>
		/// Loads a check value by id through TableItemGetDetails; an empty table yields null, and
		/// otherwise only the first row is converted.
		/// </summary>
		public CheckValue CheckValueFind(int id)
		{
			CheckValue checkValue = null;
			var table = TableItemGetDetails("icheckvalues", id);

			if (table.Rows.Count != 0)
			{
				checkValue = CheckValue.FromData(table.Rows[0]);
			}

			return checkValue;
		}

		/// <summary>
		/// Returns the check value of the named check for a component, or null. The name is
		/// resolved to an ichecknames id by a scalar subquery compared with ichecktype_id. If no
		/// check has that name, the subquery yields NULL and the comparison matches no row. If more
		/// than one check has that name, the query fails.
		/// </summary>
		public CheckValue ComponentCheckValue(int componentId, string checkName)
		{
			var q = @"SELECT * FROM icheckvalues WHERE icomponent_id = @componentid AND
								ichecktype_id = (SELECT ichecknames_id FROM ichecknames WHERE ichecknames_name = @checkName);";

			var parmaters = new SqlParameter[] {
				new SqlParameter("@componentid", SqlDbType.Int) { Value = componentId },
				new SqlParameter("@checkName", SqlDbType.VarChar,128) { Value = checkName }
			};

			var row = GetRow(q, parmaters);
			if (row != null)
			{
				return CheckValue.FromData(row);
			}

			return null;
		}

		/// <summary>
		/// Returns the newest note of type 1 attached to the component, taking the highest inote_id
		/// as the newest. When there is no such note, MAX yields NULL, no row matches and the
		/// method returns null.
		/// </summary>
		public Note ComponentGetlastNote(int componentId)
		{
			var q = @"SELECT * FROM inote WHERE inote_id = (SELECT MAX(inote_id) FROM inote WHERE inote_type = 1 AND inote_parent_id = @componentid)";

			var parmaters = new SqlParameter[] {
				new SqlParameter("@componentid", SqlDbType.Int) { Value = componentId }
			};

			var row = GetRow(q, parmaters);
			if (row != null)
			{
				return new Note(row);
			}

			return null;
		}

		/// <summary>
		/// Returns the description of the latest chassis history entry linked to the component
		/// whose text starts with 'Moved from '. When sinceDate is given, only entries on or after
		/// it count. The id and date are formatted into the SQL text, and the yyyy-MM-dd format
		/// drops the time, so the date filter starts at midnight of that day.
		/// </summary>
		public string ComponentPreviousLocation(int componentId, DateTime? sinceDate)
		{
			var query = "SELECT TOP(1) CH.[ichassishistory_description] " +
									"FROM [ichassishistory] CH " +
									"JOIN [icomponenthistory] COH ON COH.[ichassishistory_id] = CH.[ichassishistory_id] " +
									"WHERE " + String.Format("COH.[icomponent_id] = {0} ", componentId) +
									"AND CH.[ichassishistory_description] LIKE 'Moved from %' ";

			if (sinceDate != null)
			{
				query +=
					String.Format("AND CH.[ichassishistory_date] >= '{0:yyyy-MM-dd}' ", sinceDate);
			}

			// ORDER BY must close the statement, so it is appended after the optional date filter;
			// descending order with TOP(1) picks the latest match.
			query += "ORDER BY [ichassishistory_date] DESC;";

			return (string)(ExecuteScalar(query));
		}

		/// <summary>
		/// Stores the department the component is detached to. ComponentFindNotDetached only finds
		/// components whose detached department id is 0. Unlike ComponentReparentChildren, this
		/// does not set icomponent_updated.
		/// </summary>
		public void ComponentDetach(Component component, int detachedDepartmentId)
		{
			var query = "UPDATE icomponent SET icomponent_detached_department_id = @departmentid, icomponent_lastupdated = GETDATE() WHERE icomponent_id = @componentid";
			var parameters = new SqlParameter[]
			{
				new SqlParameter("@departmentid", SqlDbType.Int) { Value = detachedDepartmentId },
				new SqlParameter("@componentid", SqlDbType.Int) { Value = component.Id }
			};

			ExecuteNonQuery(query, parameters);
		}

		/// <summary>
		/// Lists non-deleted components flagged as created or as updated, the flags that
		/// ComponentReparentChildren sets.
		/// </summary>
		public ComponentList EnumerateComponentsToSynchronize()
		{
			var query = "SELECT * FROM icomponent WHERE icomponent.icomponent_deleted IS NULL AND (icomponent_created = 1 OR icomponent_updated = 1)";
			return ComponentList.FromTable(PopulateTable(query, NoParams, false, 30));
		}

		/// <summary>
		/// Splits components of UIIL-flagged parts into a list to create or update and a list to
		/// archive. The UIIL_LimitToChassis setting defaults to true. When it is on, the first list
		/// holds components on a non-retired chassis location with the session tracking option bit
		/// set. The archive list then holds components not on such a location that have a last-used
		/// value but no td17 start. When the setting is off, every non-deleted component of a UIIL
		/// part goes into the first list and the archive list is empty.
		/// </summary>
		public (ComponentList	aToCreateOrUpdate, ComponentList aToArchive)EnumerateComponentsUIIL()
		{
			var query = "";
			ComponentList listToCreate, listToArchive;
			// The test (options & flag) = flag holds only when that bit is set: with a flag of 4,
			// options 6 pass and options 3 fail.
			if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_LimitToChassis, true))
			{
				query = "SELECT C.* ,P.* ,L.* FROM icomponent C " +
						" LEFT JOIN ipart P ON C.ipart_id = P.ipart_id" +
						" LEFT JOIN ilocation L ON C.ilocation_id = L.ilocation_id AND L.ilocation_retired = 0 " +
						" WHERE C.icomponent_deleted IS NULL " +
						" AND P.ipart_uiil = 1 " +
						" AND L.ilocation_ischassis = 1 " +
						$" AND (L.ilocation_options &  {((int)LocationOptions.LocationOption_SessionTracking)} = {((int)LocationOptions.LocationOption_SessionTracking)}) " +
						" ORDER BY P.ipart_id, C.icomponent_lifecode;";
				listToCreate = ComponentList.FromTable(PopulateTable(query, NoParams, false, 30));

				// The location join keeps only non-retired locations, so a component on a retired
				// or missing location has NULL L columns. Such rows fail ilocation_ischassis = 1
				// in the first query. Here both != tests are unknown for NULL, so those components
				// land in neither list.
				query = "SELECT C.* ,P.* ,L.* FROM icomponent C " +
							" LEFT JOIN ipart P ON C.ipart_id = P.ipart_id" +
							" LEFT JOIN ilocation L ON C.ilocation_id = L.ilocation_id AND L.ilocation_retired = 0 " +
							" WHERE C.icomponent_deleted IS NULL " +
							" AND P.ipart_uiil = 1 " +
							$" AND (L.ilocation_ischassis != 1 OR (L.ilocation_options & {((int)LocationOptions.LocationOption_SessionTracking)} != {((int)LocationOptions.LocationOption_SessionTracking)})) " +
							"AND (C.icomponent_lastused is not null AND C.icomponent_td17_start is null) " + 
							" ORDER BY P.ipart_id, C.icomponent_lifecode;";
				listToArchive = ComponentList.FromTable(PopulateTable(query, NoParams, false, 30));
			}
			else
			{
				query = "SELECT C.* ,P.* ,L.* FROM icomponent C " +
						" LEFT JOIN ipart P ON C.ipart_id = P.ipart_id" +
						" LEFT JOIN ilocation L ON C.ilocation_id = L.ilocation_id AND L.ilocation_retired = 0 " +
						" WHERE C.icomponent_deleted IS NULL " +
						" AND P.ipart_uiil = 1 " +
						" ORDER BY P.ipart_id, C.icomponent_lifecode;";
				listToCreate = ComponentList.FromTable(PopulateTable(query, NoParams, false, 30));
				listToArchive = new ComponentList();
			}

			return (listToCreate, listToArchive);
		}

		/// <summary>
		/// Marks the component as UIIL-processed by setting td17 start to the server time and the
		/// unique id to the given text. A non-null td17 start keeps the component out of the
		/// archive list in EnumerateComponentsUIIL. icomponent_lastupdated is not changed.
		/// </summary>
		public void ComponentSetUiiled(int componentId, string uiilDescription)
		{
			var query = "UPDATE [icomponent] SET [icomponent_td17_start] = GETDATE(), [icomponent_td17_uniqueuid] = @uiilId WHERE [icomponent_id] = @componentId ";

			var parameters = new SqlParameter[]
			{
				new SqlParameter("@uiilId", SqlDbType.VarChar) { Value = uiilDescription },
				new SqlParameter("@componentId", SqlDbType.Int) { Value = componentId }
			};

			ExecuteNonQuery(query, parameters);
		}

		public ComponentList EnumerateComponentsForPartClass(int partclassId, int forTeamId = 0, bool excludeNonTeam = false)
		{
			var query = baseComponentQuery + baseComponenWhere + " AND " + baseComponentExcludeHolding + " AND P.ipartclass_id = @partclassid ";

			if (forTeamId != 0)
			{
				if (excludeNonTeam) {
					query += " AND C.team_id = @teamid";
				} else {
					query += " AND (C.team_id = 0 OR C.team_id IS NULL OR C.team_id = @teamid) ";
				}
			}

			query += " ORDER BY P.ipart_number, C.icomponent_lifecode;";

			var parameters = new SqlParameter[]
			{
				new SqlParameter("@partclassid", SqlDbType.Int) { Value = partclassId },
				new SqlParameter("@teamid", SqlDbType.Int) { Value = forTeamId }
			};

			return ComponentList.FromTable(PopulateTable(query, parameters, false, 30));
		}

		/// <summary>
		/// Same base query as EnumerateComponentsForPartClass, filtered by part type, with the enum
		/// sent as its int value and rows ordered by part number then life code.
		/// </summary>
		public ComponentList EnumerateComponents(Part.PARTTYPE parttype)
		{
			var query = baseComponentQuery + baseComponenWhere + " AND " + baseComponentExcludeHolding + " AND P.ipart_type = @parttype";

			query += " ORDER BY P.ipart_number, C.icomponent_lifecode;";

			var parameters = new SqlParameter[]
			{
				new SqlParameter("@parttype", SqlDbType.Int) { Value = (int)parttype }
			};

			return ComponentList.FromTable(PopulateTable(query, parameters, false, 30));
		}

		public ComponentList EnumerateComponentsByService(int filter)
		{
			var table = new DataTable();

			var connection = CreateOpenConnection();
			try
			{
				using (var command = new SqlCommand("usp_overview_component_byservice", connection, _transaction))
				{
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.AddWithValue("@type", filter);

					var adapter = new SqlDataAdapter(command);
					adapter.Fill(table);
				}
			}
			catch (SqlException e)
			{
				HandleSqlError(e);
			}
			finally
			{
				CloseConnection(connection);
			}

			return ComponentList.FromTable(table);
		}

		/// <summary>
		/// Works like EnumerateComponentsByService but runs usp_overview_component_bylife. It uses
		/// a 60-second command timeout and loads the table from a data reader. After a SqlException
		/// it returns an empty list rather than a partial one.
		/// </summary>
		public ComponentList EnumerateComponentsByLife(int filter)
		{
			var table = new DataTable();

			var connection = CreateOpenConnection();

			try
			{
				using (var command = new SqlCommand("usp_overview_component_bylife", connection, _transaction))
				{
					command.CommandType = CommandType.StoredProcedure;
					command.CommandTimeout = 60;
					command.Parameters.Add(new SqlParameter("@type", SqlDbType.Int) { Value = filter });
					using (var reader = command.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						table.Load(reader);
					}
				}
			}
			catch (SqlException e)
			{
				HandleSqlError(e);
				return new ComponentList();
			}
			finally
			{
				CloseConnection(connection);
			}

			return ComponentList.FromTable(table);
		}

		public ComponentList ComponentEnumerateInSessions(List<int> sessionIds)
		{
			// The caller can choose anywhere from none to all of the sessions in the result list.
			if (sessionIds == null)
			{
				throw new ArgumentNullException(nameof(sessionIds));
			}

			if (sessionIds.Count == 0)
			{
				// If we have asked for the components in no sessions then return no components.
				return ComponentList.FromTable(PopulateTable(baseComponentQuery + baseComponenWhere + " AND 1 = 0", NoParams, false, 30));
			}

			var parameters = new List<SqlParameter>();
			var parameterNames = new List<string>();

			// Duplicate ids are dropped and each remaining id gets its own numbered parameter. For
			// example, ids [7, 7, 9] give @session0 = 7 and @session1 = 9 in the IN list.
			foreach (var sessionId in sessionIds.Distinct())
			{
				var parameterName = "@session" + parameters.Count.ToString();
				parameterNames.Add(parameterName);
				parameters.Add(new SqlParameter(parameterName, SqlDbType.Int) { Value = sessionId });
			}

			// A component matches when any of its component history rows points at one of the
			// given chassis history ids; the test is a subquery, not a join.
			var query = baseComponentQuery + baseComponenWhere +
							@" AND C.icomponent_id IN (
							 SELECT COH.icomponent_id
							 FROM icomponenthistory COH
							 WHERE COH.ichassishistory_id IN (" + string.Join(", ", parameterNames) + "))";

			query += " ORDER BY P.ipart_number, C.icomponent_lifecode;";

			return ComponentList.FromTable(PopulateTable(query, parameters.ToArray(), false, 30));
		}

		/// <summary>
		/// Drops (drop = true) or recreates (drop = false) two things in turn: the unique index on
		/// part id, life code and deleted stamp, then the foreign key from icomponent_parent_id to
		/// icomponent_id. Each statement first checks the system catalog, so a repeated call in the
		/// same mode changes nothing. Recreating fails if rows added meanwhile share part, life
		/// code and deleted value. It also fails if a parent id points at no component, because
		/// WITH CHECK validates existing rows.
		/// </summary>
		public void DropComponentIndexes(bool drop)
		{
			string query = "";

			if (drop)
			{
				query = @"IF EXISTS (SELECT * FROM sys.indexes WHERE object_id = OBJECT_ID(N'[dbo].[icomponent]') AND name = N'idx_icomponent_ipartlifecode_deleted')
							DROP INDEX [idx_icomponent_ipartlifecode_deleted] ON [dbo].[icomponent] WITH ( ONLINE = OFF )";
			}
			else
			{
				query = @"IF NOT EXISTS (SELECT * FROM sys.indexes WHERE object_id = OBJECT_ID(N'[dbo].[icomponent]') 
												AND name = N'idx_icomponent_ipartlifecode_deleted') 
												CREATE UNIQUE NONCLUSTERED INDEX [idx_icomponent_ipartlifecode_deleted] ON [dbo].[icomponent] 
												([ipart_id] ASC, [icomponent_lifecode] ASC, [icomponent_deleted] ASC)
												WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, 
													IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, 
													ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]";
			}

			ExecuteNonQuery(query);

			if (drop)
			{
				query = @"IF EXISTS (SELECT * FROM sys.foreign_keys WHERE object_id = OBJECT_ID(N'[dbo].[FK_icomponent_icomponent]') AND parent_object_id = OBJECT_ID(N'[dbo].[icomponent]'))
								ALTER TABLE [dbo].[icomponent] DROP CONSTRAINT [FK_icomponent_icomponent]";
			}
			else
			{
				query = @"IF NOT EXISTS (SELECT * FROM sys.foreign_keys WHERE object_id = OBJECT_ID(N'[dbo].[FK_icomponent_icomponent]') 
											AND parent_object_id = OBJECT_ID(N'[dbo].[icomponent]')) 
											ALTER TABLE [dbo].[icomponent]  WITH CHECK ADD  CONSTRAINT [FK_icomponent_icomponent] FOREIGN KEY([icomponent_parent_id]) 
											REFERENCES [dbo].[icomponent] ([icomponent_id])";
			}

			ExecuteNonQuery(query);
		}

		/// <summary>
		/// Returns the chassis history rows described as 'Manual Update (Distance Run)' that are
		/// linked to the component; a non-empty table means such an update was recorded. The WHERE
		/// on icomponenthistory makes the LEFT JOIN act as an inner match.
		/// </summary>
		private DataTable IsComponentManuallyUpdated(Component component)
		{
			var query = @"SELECT * FROM ichassishistory LEFT JOIN icomponenthistory ON 
							(icomponenthistory.ichassishistory_id = ichassishistory.ichassishistory_id) 
							WHERE ichassishistory_description = 'Manual Update (Distance Run)' AND icomponenthistory.icomponent_id = " + component.Id.ToString();

			return PopulateTable(query);
		}

		/// <summary>
		/// Writes the bool as 1 or 0 into the note-to-acknowledge column and stamps the
		/// last-updated time.
		/// </summary>
		public void ComponentSetNoteToAcknowledge(int componentid, bool toacknowledge)
		{
			var query = "UPDATE icomponent SET icomponent_note_to_acknowledge = " + ((toacknowledge == true) ? "1" : "0") +
						", icomponent_lastupdated = GETDATE() WHERE icomponent_id = " + componentid.ToString();

			ExecuteNonQuery(query);
		}

		/// <summary>
		/// Returns ids of non-deleted components updated since midnight of sinceDate, in ascending
		/// order, because only the date part is sent. For example, a sinceDate of 15:30 still
		/// returns rows changed at 09:00 that day.
		/// </summary>
		public List<int> GetUpdatedComponents(DateTime sinceDate)
		{
			var q = @"SELECT icomponent_id FROM icomponent WHERE icomponent_deleted IS NULL 
						  AND icomponent_lastupdated >= @sinceDate ORDER BY icomponent_id;";

			var parameters = new SqlParameter[] {
				new SqlParameter("@sinceDate", SqlDbType.DateTime) { Value = sinceDate.Date },
			};

			var table = PopulateTable(q, parameters);
			var list = new List<int>();
			foreach (DataRow row in table.Rows)
			{
				list.Add((int)row[0]);
			}

			return list;
		}

		/// <summary>
		/// Runs usp_component_getallchildren for the component. A null singleUse or directional
		/// goes through SetNullableParameter with 0; otherwise the bool itself is sent. Errors go
		/// to HandleSqlError, and whatever rows were loaded are converted one at a time with
		/// Component.FromData.
		/// </summary>
		public ComponentList ComponentGetAllChildren(int ofComponentId, bool? singleUse = null, bool? directional = null)
		{
			var table = new DataTable();

			var connection = CreateOpenConnection();

			try
			{
				var command = new SqlCommand("usp_component_getallchildren", connection, _transaction) { CommandType = CommandType.StoredProcedure };
				command.Parameters.AddWithValue("@component_id", ofComponentId);

				if (singleUse == null)
				{
					SetNullableParameter(command, "@singleuse", 0);
				}
				else
				{
					command.Parameters.AddWithValue("@singleuse", singleUse);
				}

				if (directional == null)
				{
					SetNullableParameter(command, "@directional", 0);
				}
				else
				{
					command.Parameters.AddWithValue("@directional", directional);
				}

				var adapter = new SqlDataAdapter(command);
				adapter.Fill(table);
			}
			catch (SqlException e)
			{
				HandleSqlError(e);
			}
			finally
			{
				CloseConnection(connection);
			}

			var list = new ComponentList();

			foreach (DataRow row in table.Rows)
			{
				var component = Component.FromData(row);
				list.Add(component);
			}

			return list;
		}

		/// <summary>
		/// Sums the distance run up to and including the date from two sources. The first is the
		/// component's chassis history entries that carry a non-empty session name; the second is
		/// its wheel history rows whose chassis entry is dated by then. UNION ALL keeps equal
		/// distances from both sources instead of merging them. For example, sessions of 120 and 80
		/// plus a wheel record of 50 give 250.
		/// </summary>
		public double ComponentDistanceRunAtDate(int componentId, DateTime date)
		{
			var q = @"SELECT COALESCE(SUM(history.distance), 0) 
							FROM ( 	
								SELECT ich.ichassishistory_distance AS distance 
								FROM ichassishistory ich 	
								INNER JOIN icomponenthistory icoh 	ON icoh.ichassishistory_id = ich.ichassishistory_id 	
								WHERE icoh.icomponent_id = @componentid 		
									AND ich.ichassishistory_sessionname <> '' 		
									AND ich.ichassishistory_date <= @date 	
							UNION ALL 	
								SELECT wh.distance AS distance 	
								FROM wheelhistory wh 	
								INNER JOIN ichassishistory ich ON ich.ichassishistory_id = wh.ichassishistory_id
								WHERE wh.icomponent_id = @componentid AND ichassishistory_date <= @date 
							) history;";

			var parameters = new SqlParameter[] {
				new SqlParameter("@componentid", System.Data.SqlDbType.Int) { Value = componentId },
				new SqlParameter("@date", SqlDbType.DateTime) { Value = date }
			};

			var result = ExecuteScalar(q, parameters);
			// COALESCE already turns no history into 0; a null or DBNull scalar also falls back to
			// 0.
			if (result != null && (result != DBNull.Value))
			{
				return Convert.ToDouble(result);
			}

			return 0;
		}

		/// <summary>
		/// Runs usp_component_getlifingissues with the margin and delta and returns the first
		/// column of each result row as an int. The time taken by the whole call is written to the
		/// console.
		/// </summary>
		public List<int> ComponentGetWithLifingIssues(int componentId, int margin, float delta)
		{
			var t = new Stopwatch();
			t.Start();

			var table = new DataTable();
			SqlConnection connection = CreateOpenConnection();
			try
			{
				var command = new SqlCommand("usp_component_getlifingissues", connection, _transaction) { CommandType = CommandType.StoredProcedure };
				command.Parameters.AddWithValue("@componentid", componentId);
				command.Parameters.AddWithValue("@margin", margin);
				command.Parameters.AddWithValue("@delta", delta);

				var adapter = new SqlDataAdapter(command);
				adapter.Fill(table);


			}
			catch (System.Data.SqlClient.SqlException e)
			{
				HandleSqlError(e);
			}
			finally
			{
				CloseConnection(connection);
			}



			var list = new List<int>();

			foreach (DataRow row in table.Rows)
			{
				list.Add((int)row[0]);
			}
			t.Stop();
			Console.WriteLine($" ComponentGetWithLifingIssues Elapsed Time: {t.ElapsedMilliseconds} ms");

			return list;
		}

		/// <summary>
		/// Lists allocations of the component on events starting between startdate and endDate,
		/// both ends included by BETWEEN. Every join is inner, so an allocation missing its
		/// chassis, item, template, location, session or event row is left out.
		/// </summary>
		public List<ComponentAllocationRecord> ComponentGetAllocations(int id, DateTime startdate, DateTime endDate)
		{
			var q = @"SELECT E.ievent_start_datetime,  E.ievent_subject,
							S.iallocationsession_name, L.ilocation_name,
							EAC.ieventallocationcomponent_id, EAC.ieventallocationcomponent_option, 
							T.ichassistemplate_name
						FROM 
							ieventallocationcomponent EAC
							JOIN ieventallocationchassis EACH ON EACH.ieventallocationchassis_id = EAC.ieventallocationchassis_id
							JOIN iallocationitem AI ON AI.iallocationitem_id = EAC.iallocationitem_id
							JOIN ichassistemplate T on T.ichassistemplate_id = AI.ichassistemplate_id
							JOIN ilocation L ON L.ilocation_id = EACH.ilocation_id
							JOIN iallocationsession S ON S.iallocationsession_id = EACH.iallocationsession_id
							JOIN ievents E ON E.ievent_id = EACH.ievent_id
						WHERE 
							EAC.icomponent_allocated_id = @componentid
							AND E.ievent_start_datetime BETWEEN @startdate AND @enddate;";

			var parameters = new SqlParameter[] {
				new SqlParameter("@componentid", SqlDbType.Int) { Value = id },
				new SqlParameter("@startdate", SqlDbType.DateTime) { Value = startdate },
				new SqlParameter("@enddate", SqlDbType.DateTime) { Value = endDate }
			};

			return ComponentAllocationRecord.FromTable(PopulateTable(q, parameters, false, 30));
		}

		public ComponentExtensionList EnumerateComponentExtensions()
		{
			var table = TableItemEnumerate("icomponentextension", "icomponentextension_id");
			return ComponentExtensionList.FromTable(table);
		}

		/// <summary>
		/// Inserts an extension definition, storing the data type as its int value and Mandatory as
		/// bit 1 or 0, and returns whatever AddRecord returns for it.
		/// </summary>
		public int ComponentExtensionAdd(ComponentExtension item)
		{
			var q = "INSERT INTO icomponentextension (icomponentextension_name, icomponentextension_datatype, icomponentextension_mandatory) " +
					" VALUES (@name, @datatype, @mandatory)";

			var parameters = new SqlParameter[] {
				new SqlParameter("@name", SqlDbType.VarChar, 512) { Value = item.Name },
				new SqlParameter("@datatype", SqlDbType.Int) { Value = (int)item.DataType },
				new SqlParameter("@mandatory", SqlDbType.Bit) { Value = item.Mandatory ? 1 : 0 }
			};

			return AddRecord(q, parameters);
		}

		public void ComponentExtensionUpdate(ComponentExtension item)
		{
			var q = "UPDATE icomponentextension SET icomponentextension_name = @name, icomponentextension_datatype = @datatype, icomponentextension_mandatory = @mandatory " +
					" WHERE icomponentextension_id = @id; ";

			var parameters = new SqlParameter[] {
				new SqlParameter("@name", SqlDbType.VarChar, 512) { Value = item.Name },
				new SqlParameter("@datatype", SqlDbType.Int) { Value = (int)item.DataType },
				new SqlParameter("@mandatory", SqlDbType.Bit) { Value = item.Mandatory ? 1 : 0 },
				new SqlParameter("@id", SqlDbType.Int) { Value = item.Id }
			};

			ExecuteNonQuery(q, parameters);
		}

		public void ComponentExtensionDelete(ComponentExtension item)
		{
			var parameters = new SqlParameter[] {
				new SqlParameter("@id", SqlDbType.Int) { Value = item.Id }
			};

			var q = "DELETE FROM icomponentextensionvalue WHERE icomponentextension_id = @id;" + "DELETE FROM icomponentextension WHERE icomponentextension_id = @id;";

			ExecuteNonQuery(q, parameters);
		}
	}
}
