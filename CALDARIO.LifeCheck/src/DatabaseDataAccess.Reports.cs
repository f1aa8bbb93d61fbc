/*
 * Reads and writes wheel-history rows, reads the schema version and builds report tables from the
 * LifeCheck SQL Server database. Most methods write their statement into the shared _sql field and
 * then call GetRow or PopulateTable, which take no SQL argument and run what _sql holds, so the
 * assignment has to come directly before the call. Methods that bind parameters or need the new
 * row id open their own connection with CreateOpenConnection instead. A SqlException goes to
 * HandleSqlError; if that returns, the method returns the default it started with, such as 0 or an
 * empty table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net.Mail;
using CALDARIO.Common;
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck
{
	public partial class DatabaseDataAccess : Database.DatabaseDataAccess
	{
		/// <summary>
		/// Stored procedure names kept in a fixed order: database path, create database, drop
		/// database.
		/// </summary>
		private readonly string[] _masterStoredProcedures =
		{
			"usp_lifecheck_databasepath",
			"usp_lifecheck_createdatabase",
			"usp_lifecheck_dropdatabase"
		};

		/// <summary>
		/// Column list and FROM clause for fault queries; it selects from the aliases FPR, FS, P1
		/// and P2 but names only [dbo].[fault] F, so a caller has to append joins defining those
		/// aliases before any WHERE; the trailing space lets the next clause follow directly.
		/// </summary>
		private static string FaultBaseSelect =
			"SELECT [F].[fault_id], [F].[customer_id], [F].[fault_parent_id], [F].[ichassishistory_id], [F].[ilocation_id], " +
			"[F].[fault_number], [F].[fault_title], [F].[fault_description], [F].[faultstatus_id],  [F].[faultpriority_id], " +
			"[F].[fault_creator_id], [F].[fault_owner_id], [F].[fault_created], [F].[fault_closed], [F].[fault_closedon],  " +
			"[F].[fault_chassis_attr1], [F].[fault_chassis_attr2], [F].[fault_chassis_attr3], [F].[fault_chassis_attr4], " +
			"[F].[fault_chassis_attr5], [F].[fault_chassis_attr6], [F].[fault_rootcause],  " +
			"[FPR].[faultpriority_name], [FPR].[faultpriority_sequence], [FPR].[faultpriority_color],  " +
			"[FS].[faultstatus_name], [FS].[faultstatus_sequence],  " +
			"[P1].[ipersonnel_name] As creator_name,  " +
			"[P2].[ipersonnel_name] As owner_name  " +
			"FROM [dbo].[fault] F ";

		/// <summary>
		/// The trailing space lets a WHERE clause be appended directly.
		/// </summary>
		private static readonly string PersonnelSelect = "SELECT * FROM [ipersonnel] ";


		public DatabaseDataAccess()
		{
		}

		#region Api Tokens

		#endregion

		#region Wheel History

		/// <summary>
		/// Inserts one wheel-history row and returns its identity, or 0 when the insert raised a
		/// SqlException and HandleSqlError returned.
		/// </summary>
		public int WheelHistoryAdd(WheelHistory item)
		{
			var newId = 0;

			try
			{
				using (var conn = CreateOpenConnection())
				{
					// create the query
					_sql = "INSERT INTO [dbo].[wheelhistory] " +
						"([ichassishistory_id] " +
						",[wheelhistory_parent_id] " +
						",[parent_component_id]" +
						", [icomponent_id] " +
						",[distance]" +
						", [cycles]) " +
						" VALUES (@chassishistory_id, @wheelhistory_parent_id, @parent_component_id, @icomponent_id, @distance, @cycles);";

					using (var sqlCommand = new SqlCommand(_sql, conn))
					{
						sqlCommand.Parameters.AddWithValue("@chassishistory_id", item.ChassisHistoryId);
						// The two parent ids go through SetNullableParameter, while the other four
						// values are bound directly with AddWithValue.
						SetNullableParameter(sqlCommand, "@wheelhistory_parent_id", item.ParentId);
						SetNullableParameter(sqlCommand, "@parent_component_id", item.ParentComponentId);
						sqlCommand.Parameters.AddWithValue("@icomponent_id", item.ComponentId);
						sqlCommand.Parameters.AddWithValue("@distance", item.DistanceRun);
						sqlCommand.Parameters.AddWithValue("@cycles", item.Cycles);
						sqlCommand.ExecuteNonQuery();
					}
					// @@IDENTITY is scoped to the session, so this query must reuse conn after the
					// INSERT to get the id of the row just inserted.
					using (var sqlCommand = new SqlCommand("SELECT @@IDENTITY", conn))
					{
						newId = Convert.ToInt32(sqlCommand.ExecuteScalar());
					}
				}
			}
			catch (SqlException ex)
			{
				HandleSqlError(ex);
			}

			return newId;
		}

		/// <summary>
		///		Find data for a wheel history item
		/// </summary>
		/// <param name="id">Id of the wheel history</param>
		/// <returns>WheelHistory data</returns>
		public WheelHistory WheelHistoryFind(int id)
		{
			// The int id is formatted into the text; GetRow gives null when no row matches, and
			// the method then returns null.
			_sql = string.Format("SELECT * FROM [dbo].[wheelhistory] WHERE wheelhistory_id = {0};", id);
			var selectRow = GetRow();

			return selectRow != null ? WheelHistory.FromData(selectRow) : null;
		}

		public WheelHistory WheelHistoryFindSession(int componentId, int chassisHistoryId)
		{
			// Only five columns are selected, so the row passed to WheelHistory.FromData has no
			// parent_component_id or cycles values; the result is null when the component has no
			// row for that chassis history.
			_sql =
			"SELECT  [wheelhistory_id], [ichassishistory_id], [wheelhistory_parent_id], [icomponent_id], [distance] " +
			string.Format("FROM wheelhistory WHERE icomponent_id = {0} AND ichassishistory_id = {1};", componentId, chassisHistoryId);
			var selectRow = GetRow();

			return selectRow != null ? WheelHistory.FromData(selectRow) : null;
		}

		public WheelHistory WheelHistoryFindLastSession(int componentId)
		{
			// Joins each wheel row to its chassis history, keeps only histories with a non-empty
			// event name, and takes TOP(1) by history date descending, so the row from the newest
			// named session wins.
			_sql =
				"SELECT TOP(1) * FROM [wheelhistory] WH " +
				" JOIN [ichassishistory] CH ON [WH].[ichassishistory_id] = [CH].[ichassishistory_id] AND [CH].[eventname] IS NOT NULL AND [CH].[eventname] <> '' " +
				string.Format(" WHERE [WH].[icomponent_id] = {0} ORDER BY [CH].[ichassishistory_date] DESC;", componentId);
			var selectRow = GetRow();

			return selectRow != null ? WheelHistory.FromData(selectRow) : null;
		}

		/// <summary>
		/// Always returns 0, whatever TableItemDelete did.
		/// </summary>
		public int WheelHistoryDelete(WheelHistory item)
		{
			TableItemDelete("wheelhistory", item.Id);
			return 0;
		}

		#endregion

		public override void ReadDatabaseVersion(ref int majorVersion, ref int minorVersion)
		{
			using (var connection = CreateOpenConnection())
			{
				try
				{
					var command = new SqlCommand("SELECT iversion_major, iversion_minor FROM iversion", connection);
					var reader = command.ExecuteReader();
					// Only the first row is read; when iversion is empty or the query fails, both
					// ref arguments keep the values the caller passed in.
					if (reader.Read())
					{
						majorVersion = reader.GetInt32(0);
						minorVersion = reader.GetInt32(1);
					}
				}
				catch (SqlException ex)
				{
					HandleSqlError(ex);
				}
				finally
				{
					connection.Dispose();
					connection.Close();
				}
			}
		}

		#region Reports

		/// <summary>
		/// Returns one row with three counts; chassis are counted by distinct location name among
		/// locations flagged as chassis, so two such locations sharing a name count once.
		/// </summary>
		public DataTable GetUsageStatistics()
		{
			_sql = "SELECT (SELECT COUNT(*) FROM icomponent) AS componentcount, (SELECT COUNT(*) FROM ipart) AS partCount, (SELECT COUNT(DISTINCT(ilocation_name)) FROM ilocation WHERE ilocation_ischassis = 1) AS chassisCount;";
			return PopulateTable();
		}

		/// <summary>
		/// Runs usp_overview_statistics; after a handled error the still-empty table is passed to
		/// OverviewStatistics.FromTable.
		/// </summary>
		public OverviewStatistics GetOverviewStatistics()
		{
			var currentData = new DataTable();

			try
			{
				using (var conn = CreateOpenConnection())
				{
					using (var command = new SqlCommand("usp_overview_statistics", conn))
					{
						command.CommandType = CommandType.StoredProcedure;
						new SqlDataAdapter(command).Fill(currentData);
					}
				}
			}
			catch (SqlException ex)
			{
				HandleSqlError(ex);
			}
			return OverviewStatistics.FromTable(currentData);
		}

		/// <summary>
		/// Returns the table filled by usp_overview_stats_bystatus as is, or an empty table after a
		/// handled error.
		/// </summary>
		public DataTable OverviewComponentStatusCounts()
		{
			var currentData = new DataTable();

			try
			{
				using (var conn = CreateOpenConnection())
				{
					using (var command = new SqlCommand("usp_overview_stats_bystatus", conn))
					{
						command.CommandType = CommandType.StoredProcedure;
						new SqlDataAdapter(command).Fill(currentData);
					}
				}
			}
			catch (SqlException ex)
			{
				HandleSqlError(ex);
			}
			return currentData;
		}

		/// <summary>
		/// number becomes the TOP count, so 5 gives at most five rows, each a part id with an
		/// unnamed count, largest count first.
		/// </summary>
		public DataTable OverviewGetMostCommonParts(int number)
		{
			_sql = string.Format("SELECT TOP({0}) ipart.ipart_id, COUNT(*) ", number)
				+ " FROM ipart LEFT JOIN icomponent ON icomponent.ipart_id = ipart.ipart_id GROUP BY ipart.ipart_id ORDER BY COUNT(*) DESC;";
			return PopulateTable();
		}

		public DataTable OverviewComponentLife(int part_id)
		{
			// Builds a single row: a constant 'row' column, the part number and four counts for
			// the part. Bands are fractions of the new-life limits: with icomponent_life_new 1000,
			// a distance run of 1200 counts as out of life, 950 falls in ComponentsLife10 (900 to
			// 990) and 600 in ComponentsLife50 (500 to 890). An expiry date before GETDATE() puts
			// a component in the out-of-life count and in both bands. A zero limit turns off that
			// test, and ComponentsLifeNew counts components with a nonzero limit and zero run.
			_sql =
			//ComponentsOutOfLife
				"SELECT 'row' " +
				string.Format(",(SELECT ipart_number FROM ipart WHERE ipart_id = {0}) PartNumber ", part_id) +

				"," +
				"(SELECT COUNT(*) FROM icomponent WHERE " +
				string.Format("ipart_id = {0} AND (", part_id) +
				"(icomponent_life_new > 0 AND icomponent_distance_run > icomponent_life_new) OR \n" +
				"(icomponent_duration_race_new > 0 AND icomponent_duration_run > icomponent_duration_race_new) OR \n" +
				"(icomponent_expires < GETDATE()))) ComponentsOutOfLife \n" +
				"," +
			//ComponentsLife10
				"(SELECT COUNT(*) FROM icomponent WHERE \n" +
				string.Format("ipart_id = {0} AND (", part_id) +
				"(icomponent_life_new > 0 AND \n" +
				"(icomponent_distance_run BETWEEN (icomponent_life_new * 0.9) AND (icomponent_life_new * 0.99))) OR \n" +
				"(icomponent_duration_race_new > 0 AND \n" +
				"(icomponent_duration_run BETWEEN (icomponent_duration_race_new * 0.9) AND (icomponent_duration_race_new * 0.99)))OR \n" +
				"(icomponent_duration_test_new > 0 AND \n" +
				"(icomponent_duration_run BETWEEN (icomponent_duration_test_new * 0.9) AND (icomponent_duration_test_new * 0.99)))OR \n" +
				"(icomponent_expires < GETDATE()))) ComponentsLife10 \n" +
				"," +
			//ComponentsLife50
				"(SELECT COUNT(*) FROM icomponent WHERE \n" +
				string.Format("ipart_id = {0} AND (", part_id) +
				"(icomponent_life_new > 0 AND \n" +
				"(icomponent_distance_run BETWEEN (icomponent_life_new * 0.5) AND (icomponent_life_new * 0.89))) OR \n" +
				"(icomponent_duration_race_new > 0 AND \n" +
				"(icomponent_duration_run BETWEEN (icomponent_duration_race_new * 0.5) AND (icomponent_duration_race_new * 0.89)))OR \n" +
				"(icomponent_duration_test_new > 0 AND \n" +
				"(icomponent_duration_run BETWEEN (icomponent_duration_test_new * 0.5) AND (icomponent_duration_test_new * 0.89)))OR \n" +
				"(icomponent_expires < GETDATE()))) ComponentsLife50 \n" +
				"," +
			//ComponentsLifeNew
				"(SELECT COUNT(*) FROM icomponent WHERE \n" +
				string.Format("ipart_id = {0} AND (", part_id) +
				"(icomponent_life_new > 0 AND icomponent_distance_run = 0) OR \n" +
				"(icomponent_duration_race_new > 0 AND icomponent_duration_run = 0))) ComponentsLifeNew";

			// part_id is formatted into each subquery, so all five values refer to the same part.
			return PopulateTable();
		}

		/// <summary>
		/// Counts servicing events per component of one part: chassis-history entries whose
		/// description starts with the check name followed by " Reset", inside the date range,
		/// grouped by component with the latest event date.
		/// </summary>
		public DataTable ServicingReport(string checkname, int partId, int teamId, DateTime fromDate, DateTime toDate)
		{
			var currentData = new DataTable();

			// The WHERE test on C.ipart_id drops rows with no component match, so the LEFT JOINs
			// act as inner joins here.
			_sql =
				"SELECT COUNT(CH.ichassishistory_id) AS count, MAX(CH.ichassishistory_date) AS lastserviced, COH.icomponent_id AS componentId, C.ipart_id As part_id, C.icomponent_lifecode AS lifecode " +
				"FROM ichassishistory CH " +
				"LEFT JOIN icomponenthistory COH ON CH.ichassishistory_id = COH.ichassishistory_id " +
				"LEFT JOIN icomponent C ON COH.icomponent_id = C.icomponent_id " +
				"WHERE CH.ichassishistory_description LIKE @checkname + ' Reset%' AND C.ipart_id = @partId " +
				"AND CH.ichassishistory_date >= @fromDate AND CH.ichassishistory_date < @toDate ";

			// teamId 0 means every team; this clause and the @teamId parameter below are added
			// under the same test and must stay paired, or the command fails on an undeclared or
			// unused variable.
			if (teamId != 0) _sql += " AND C.team_id = @teamId ";

			_sql += "GROUP BY COH.icomponent_id, C.ipart_id, C.icomponent_lifecode ORDER BY ipart_id";

			try
			{
				using (var conn = CreateOpenConnection())
				{
					using (var command = new SqlCommand(_sql, conn))
					{
						// A null check name becomes empty, which makes the pattern " Reset%".
						command.Parameters.AddWithValue("@checkname", checkname ?? string.Empty);
						command.Parameters.AddWithValue("@partId", partId);
						command.Parameters.AddWithValue("@fromDate", fromDate.Date);
						// Both dates lose their time part and the upper bound moves to the next
						// midnight, so toDate is inclusive: with fromDate and toDate on the same
						// day, that whole day is covered.
						command.Parameters.AddWithValue("@toDate", toDate.Date.AddDays(1));
						if (teamId != 0) command.Parameters.AddWithValue("@teamId", teamId);
						new SqlDataAdapter(command).Fill(currentData);
					}
				}
			}
			catch (SqlException ex)
			{
				HandleSqlError(ex);
			}

			return currentData;
		}
		#endregion
	}
}
