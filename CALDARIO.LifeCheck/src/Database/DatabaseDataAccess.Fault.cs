/*
 * Faults are soft-deleted, fetched, closed or reopened with inline SQL, and summary tables come
 * from a set of statistics stored procedures. Each statistics method opens a connection and fills
 * a new DataTable from one procedure under _transaction. It routes any SqlException to
 * HandleSqlError, closes the connection in finally, and returns the table whatever happened. Two
 * further queries return the distinct values of the fault chassis attribute 5 and 6 columns, with
 * NULL shown as a placeholder label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

using CALDARIO.Common;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Interfaces;

namespace CALDARIO.LifeCheck.Database
{
	public partial class DatabaseDataAccess : DataAccessBase, IPartDataProvider, IComponentDataProvider, IWebHookDataProvider, IWebHookProcessorDataProvider, IWebHookEventDataProvider, ILifeCheckDataProvider, IAllocationsDataProvider, IAuditDataProvider, IBuildTemplateDataProvider, ICalibrationDataProvider, ICheckDataProvider, ICircuitDataProvider, IHistoryDataProvider, IChassisDetailsDataProvider, IDepartmentDataProvider, IDriverDataProvider, IDocumentDataProvider, IEventDataProvider, IEventAllocationChassisDataProvider, IEventAllocationComponentDataProvider, IEventNameDataProvider, IFactorDataProvider, IFaultsDataProvider, INoteDataProvider, INotificationDataProvider, IPurchasingDataProvider, IRaceFormulaDataProvider, ISectionDataProvider, ISecurityDataProvider, IServiceSheetDataProvider, ISessionDataProvider, ISettingDataProvider, ISpecificationDataProvider, ITeamDataProvider, IUiilDataProvider, IUpissueDataProvider, IUserAndPersonnelDataProvider
	{
		//-----------------------------------------------------------------------------------------

		public void FaultDelete(Fault item)
		{
			// Soft delete: the row is kept, and only fault_deleted is set to 1.
			string deleteQuery = String.Format("UPDATE fault SET fault_deleted = 1 WHERE fault_id = {0};", item.Id);
			ExecuteNonQuery(deleteQuery, NoParams);
		}

		//-----------------------------------------------------------------------------------------

		public Fault FaultGetDetails(int Id)
		{			
			// Starts from FaultStandardSelect and appends a WHERE on fault_id, which relies on
			// that text having no WHERE or ORDER BY of its own.
			StringBuilder sb = new StringBuilder(FaultStandardSelect);
			sb.Append(String.Format(" WHERE fault_id = {0};", Id));
			string selectSql = sb.ToString();
			
			DataTable returnTable = PopulateTable(selectSql, NoParams);
			// Only the first row is used; when nothing matches, the method returns null.
			return (returnTable.Rows.Count == 0) ? null : Fault.FromData(returnTable.Rows[0]);
		}
		//-----------------------------------------------------------------------------------------

		public void FaultClose(int id, bool close, string closeRootcause)
		{
			string closeQuery;
			// Closing stamps fault_closedon with the server's GETDATE() and stores the root cause.
			// Reopening clears both back to NULL.
			if (close)
			{
				// fault closed
				closeQuery = "UPDATE fault SET fault_closed = 1, fault_closedon = GETDATE(), fault_rootcause = @rootcause WHERE fault_id = @id;";
			}
			else
			{
				// fault re-opened
				closeQuery = "UPDATE fault SET fault_closed = 0, fault_closedon = NULL, fault_rootcause = NULL WHERE fault_id = @id;";
			}

			List<SqlParameter> closeParams = new List<SqlParameter>();
			// Both parameters are always added. The reopen statement has no @rootcause, and an
			// extra named parameter in a text command is not an error. The root cause is passed
			// through PrepareSqlStringParameter with a 65535 limit.
			closeParams.Add(new SqlParameter("@rootcause", PrepareSqlStringParameter(closeRootcause, 65535)));
			closeParams.Add(new SqlParameter("@id", id));

			ExecuteNonQuery(closeQuery, closeParams);
		}

		//-----------------------------------------------------------------------------------------

		public DataTable FaultStatistics()
		{
			// Created before the try, so an empty table is returned if filling fails and
			// HandleSqlError does not throw.
			DataTable dt = new DataTable();
			SqlConnection con = CreateOpenConnection();

			try
			{
				// The using block disposes the command; the connection is closed separately in
				// finally.
				using (SqlCommand command = new SqlCommand("usp_fault_statistics", con, _transaction))
				{
					command.CommandType = CommandType.StoredProcedure;
					// Fill leaves an already-open connection open, so closing it stays the job of
					// CloseConnection.
					SqlDataAdapter da = new SqlDataAdapter(command);
					da.Fill(dt);
				}
			}
			catch (SqlException sqle)
			{
				HandleSqlError(sqle);
			}
			finally
			{
				CloseConnection(con);
			}
			return dt;
		}

		//-----------------------------------------------------------------------------------------

		public DataTable FaultStatisticsByPriority()
		{
			// Follows FaultStatistics step for step, and only the procedure name differs. A change
			// to connection or error handling has to be made in every copy.
			DataTable dt = new DataTable();
			SqlConnection con = CreateOpenConnection();

			try
			{
				using (SqlCommand command = new SqlCommand("usp_fault_stats_priority", con, _transaction))
				{
					command.CommandType = CommandType.StoredProcedure;
					SqlDataAdapter da = new SqlDataAdapter(command);
					da.Fill(dt);
				}
			}
			catch (SqlException sqle)
			{
				HandleSqlError(sqle);
			}
			finally
			{
				CloseConnection(con);
			}
			return dt;
		}

		//-----------------------------------------------------------------------------------------

		public DataTable FaultStatisticsByStatus()
		{
			// Same pattern again, reading usp_fault_stats_status; on a handled error the result is
			// an empty table.
			DataTable dt = new DataTable();
			SqlConnection con = CreateOpenConnection();

			try
			{
				using (SqlCommand command = new SqlCommand("usp_fault_stats_status", con, _transaction))
				{
					command.CommandType = CommandType.StoredProcedure;
					SqlDataAdapter da = new SqlDataAdapter(command);
					da.Fill(dt);
				}
			}
			catch (SqlException sqle)
			{
				HandleSqlError(sqle);
			}
			finally
			{
				CloseConnection(con);
			}
			return dt;
		}

		//-----------------------------------------------------------------------------------------

		public DataTable FaultStatisticsByAssignee()
		{
			// Same pattern, reading usp_fault_stats_person, with no parameters sent.
			DataTable dt = new DataTable();
			SqlConnection con = CreateOpenConnection();

			try
			{
				using (SqlCommand command = new SqlCommand("usp_fault_stats_person", con, _transaction))
				{
					command.CommandType = CommandType.StoredProcedure;
					SqlDataAdapter da = new SqlDataAdapter(command);
					da.Fill(dt);
				}
			}
			catch (SqlException sqle)
			{
				HandleSqlError(sqle);
			}
			finally
			{
				CloseConnection(con);
			}
			return dt;
		}

		//-----------------------------------------------------------------------------------------

		public DataTable FaultStatisticsByContainerAttribute5()
		{
			// Same pattern, reading usp_fault_stats_chassis_attribute5, the procedure counterpart
			// of the attribute 5 distinct-value query below.
			DataTable dt = new DataTable();
			SqlConnection con = CreateOpenConnection();

			try
			{
				using (SqlCommand command = new SqlCommand("usp_fault_stats_chassis_attribute5", con, _transaction))
				{
					command.CommandType = CommandType.StoredProcedure;
					SqlDataAdapter da = new SqlDataAdapter(command);
					da.Fill(dt);
				}
			}
			catch (SqlException sqle)
			{
				HandleSqlError(sqle);
			}
			finally
			{
				CloseConnection(con);
			}
			return dt;
		}

		//-----------------------------------------------------------------------------------------

		public DataTable FaultStatisticsByContainerAttribute6()
		{
			// Same pattern, reading usp_fault_stats_chassis_attribute6.
			DataTable dt = new DataTable();
			SqlConnection con = CreateOpenConnection();

			try
			{
				using (SqlCommand command = new SqlCommand("usp_fault_stats_chassis_attribute6", con, _transaction))
				{
					command.CommandType = CommandType.StoredProcedure;
					SqlDataAdapter da = new SqlDataAdapter(command);
					da.Fill(dt);
				}
			}
			catch (SqlException sqle)
			{
				HandleSqlError(sqle);
			}
			finally
			{
				CloseConnection(con);
			}
			return dt;
		}

		//-----------------------------------------------------------------------------------------

		public DataTable FaultStatisticsByPart()
		{
			// Same pattern, reading usp_fault_stats_bypart; the related FaultsByPart method below
			// also takes a filter.
			DataTable dt = new DataTable();
			SqlConnection con = CreateOpenConnection();

			try
			{
				using (SqlCommand command = new SqlCommand("usp_fault_stats_bypart", con, _transaction))
				{
					command.CommandType = CommandType.StoredProcedure;
					SqlDataAdapter da = new SqlDataAdapter(command);
					da.Fill(dt);
				}
			}
			catch (SqlException sqle)
			{
				HandleSqlError(sqle);
			}
			finally
			{
				CloseConnection(con);
			}
			return dt;
		}

		//-----------------------------------------------------------------------------------------

		public DataTable FaultsByPart(bool includeClosed)
		{
			// This is the only procedure call in this file that sends a parameter.
			DataTable dt = new DataTable();
			SqlConnection con = CreateOpenConnection();

			try
			{
				using (SqlCommand command = new SqlCommand("usp_fault_bypart", con, _transaction))
				{
					command.CommandType = CommandType.StoredProcedure;
					// AddWithValue infers SqlDbType.Bit from the bool, so the procedure receives 1
					// or 0.
					command.Parameters.AddWithValue("@includeclosed", includeClosed);
					SqlDataAdapter da = new SqlDataAdapter(command);
					da.Fill(dt);
				}
			}
			catch (SqlException sqle)
			{
				HandleSqlError(sqle);
			}
			finally
			{
				CloseConnection(con);
			}
			return dt;
		}

		//-----------------------------------------------------------------------------------------

		public List<string> GetDistinctChassisAttribute5()
		{
			List<string> distinctValues = new List<string>();

			// ISNULL turns NULL into the text <Unassigned> before DISTINCT runs, so every NULL
			// collapses into a single entry that sorts by that text.
			string selectQuery = "SELECT DISTINCT(ISNULL(fault_chassis_attr5, '<Unassigned>')) AS team_name FROM fault ORDER BY team_name;";

			foreach (DataRow row in PopulateTable(selectQuery, NoParams).Rows)
			{
				// The cast needs the column to be a character type; ISNULL keeps DBNull out, so
				// every row casts cleanly.
				distinctValues.Add((string)row[0]);
			}
			return distinctValues;
		}

		//-----------------------------------------------------------------------------------------

		public List<string> GetDistinctChassisAttribute6()
		{
			List<string> distinctValues = new List<string>();

			// Same as attribute 5, with its own alias; the alias only names the column so ORDER BY
			// can refer to it.
			string selectQuery = "SELECT DISTINCT(ISNULL(fault_chassis_attr6, '<Unassigned>')) AS chassistype_name FROM fault ORDER BY chassistype_name";

			foreach (DataRow row in PopulateTable(selectQuery, NoParams).Rows)
			{
				distinctValues.Add((string)row[0]);
			}
			return distinctValues;
		}
	}
}
