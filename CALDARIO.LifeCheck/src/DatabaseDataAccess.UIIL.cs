/*
 * Stores and reads UIIL submission records in the uiil table through the shared _sql field and
 * this class's helper methods. Add runs a parameterised insert and then reads the new identity
 * value on the same open connection. Update, Get, GetAll and Delete build their SQL text into _sql
 * and pass it to ExecuteNonQuery, GetRow or PopulateTable, so _sql must be set immediately before
 * each of those calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CALDARIO.LifeCheck;

namespace CALDARIO.LifeCheck
{
	public partial class DatabaseDataAccess
	{
		public int UiilSubmissionAdd(UiilSubmission uiilSubmission)
		{
			// Stays 0 when a SqlException reaches the catch, unless HandleSqlError itself throws,
			// so callers see 0 in place of a new id.
			int result = 0;
			try {
				using (SqlConnection connection = CreateOpenConnection()) {
					_sql = "INSERT INTO[dbo].[uiil] ([uiil_type],  [created_date], [created_by], [revision], [file_name], [sheet_name], [event_name], [session_name]) VALUES (  @uiiltype, @createddate, @createdby, @revision, @filename, @sheetname, @eventname, @sessionname);";
					using (SqlCommand command = new SqlCommand(_sql, connection)) {
						command.Parameters.AddWithValue("@uiiltype", uiilSubmission.UiilType);
						command.Parameters.AddWithValue("@createddate", uiilSubmission.CreatedDate);
						command.Parameters.AddWithValue("@createdby", uiilSubmission.CreatedBy);
						command.Parameters.AddWithValue("@revision", uiilSubmission.Revision);
						command.Parameters.AddWithValue("@filename", uiilSubmission.FileName);
						command.Parameters.AddWithValue("@sheetname", uiilSubmission.SheetName);
						command.Parameters.AddWithValue("@eventname", uiilSubmission.EventName);
						command.Parameters.AddWithValue("@sessionname", uiilSubmission.SessionName);
						command.ExecuteNonQuery();
					}
					// Runs on the same connection as the insert because @@IDENTITY reports the
					// last identity value produced in that session; a new connection would not
					// return the new row's id.
					using (SqlCommand updateSqlCommand = new SqlCommand("SELECT @@IDENTITY", connection)) {
						result = System.Convert.ToInt32(updateSqlCommand.ExecuteScalar());
					}
				}
			} catch (SqlException ex) {
				HandleSqlError(ex);
			}
			return result;
		}

		public void UiilSubmissionUpdate(UiilSubmission uiilSubmission)
		{
			// Uses the same year/month/day text with a 24-hour clock as the date filter in
			// UiilSubmissionGetAll.
			string theDate = uiilSubmission.SubmittedDate.ToString("yyyy/MM/dd HH:mm:ss");
			_sql = string.Format("UPDATE [dbo].[uiil] SET [submitted_date] = '{0}', [submitted_by] = '{1}' WHERE [uiil_id] = {2};", theDate, EscapeSqlText(uiilSubmission.SubmittedBy), uiilSubmission.Id);
			ExecuteNonQuery();
		}

		public UiilSubmission UiilSubmissionGet(int id)
		{
			// The id is an int, so it goes straight into the text; a null row from GetRow gives a
			// null submission.
			_sql = string.Format("SELECT * FROM [dbo].[uiil] WHERE [uiil_id] = {0};", id);
			DataRow dr = GetRow();
			if (dr != null) {
				return UiilSubmission.FromData(dr);
			}
			return null;
		}

		public UiilSubmissions UiilSubmissionGetAll(DateTime sinceDate, string ofType)
		{
			// The trailing space lets the WHERE, AND and ORDER BY pieces be appended.
			// DateTime.MinValue means no date filter and "All" means no type filter, so MinValue
			// with type X gives WHERE uiil_type = 'X', while a date with X gives the date clause
			// followed by AND uiil_type = 'X'.
			_sql = "SELECT * FROM [dbo].[uiil] ";
			// if passed a date, then return the date forward from the given value.
			if (sinceDate != DateTime.MinValue) {
				_sql += " WHERE [created_date] >= '" + sinceDate.ToString("yyyy/MM/dd HH:mm:ss") + "'";
			}
			// if specifying a type for the UIIL, then use it in the query. 
			if (ofType != "All") {
				// The date branch has already written WHERE, so the type condition must be joined
				// with AND.
				if (sinceDate != DateTime.MinValue) {
					_sql += " AND [uiil_type] = '" + EscapeSqlText(ofType) + "'";
				} else {
					_sql += " WHERE [uiil_type] = '" + EscapeSqlText(ofType) + "'";
				}
			}
			// Rows come back oldest created first.
			_sql += " ORDER BY [created_date];";
			return UiilSubmissions.FromTable(PopulateTable());
		}

		public void UiilSubmissionDelete(UiilSubmission uiilSubmission)
		{
			// Removes the row outright, unlike UserDelete, which keeps its row.
			_sql = "DELETE FROM [uiil] WHERE [uiil_id] = " + uiilSubmission.Id.ToString() + ";";
			ExecuteNonQuery();
		}
	}
}
