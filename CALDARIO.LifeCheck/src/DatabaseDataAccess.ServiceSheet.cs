/*
 * Data access for service sheets: sheet definitions, their links to parts and checks, their
 * questions, the sheets completed for components and the answers recorded on them. Lookups and
 * simple deletes build SQL in the shared _sql field and then call PopulateTable, GetRow,
 * ExecuteNonQuery or the TableItem helpers, which run that text. Inserts and most updates open a
 * connection, bind parameters and read the new id back with SELECT @@IDENTITY on the same
 * connection. Sheets are retired instead of deleted, and the sheet enumerations skip retired ones.
 * Result tables become typed objects through FromTable, FromData or a DataRow constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using CALDARIO.LifeCheck;

namespace CALDARIO.LifeCheck
{
	public partial class DatabaseDataAccess
	{
		/// <summary>
		/// Lists completed sheets whose sheet is not retired, ordered by the stored sheet name. A
		/// nonzero componentId takes priority over partId: with componentId 7 and partId 3 only
		/// component 7 is used; partId alone selects every component of that part, and both 0 give
		/// all components.
		/// </summary>
		public ServiceSheetCompletedList ServiceSheetEnumerateCompleted(int partId, int componentId, string checkName)
		{
			_sql = "SELECT SSC.* FROM iservicesheetcompleted SSC " +
			       " LEFT JOIN iservicesheet SS ON SS.iservicesheet_id = SSC.iservicesheet_id " +
			       " WHERE SS.iservicesheet_retired = 0 ";
			// The WHERE on SS.iservicesheet_retired also drops completed rows with no matching
			// sheet, so the LEFT JOIN acts as an inner join.
			if (componentId != 0) {
				_sql += " AND SSC.icomponent_id = " + componentId.ToString();
			} else if (partId != 0) {
				_sql += string.Format(" AND SSC.icomponent_id IN (SELECT icomponent_id FROM icomponent WHERE ipart_id = {0}) ", partId);
			}
			// An empty check name means no filter on check; otherwise the name is escaped and
			// quoted into the text.
			if (checkName != "") {
				_sql += " AND SSC.iservicesheetcompleted_checkname = '" + EscapeSqlText(checkName) + "'";
			}
			_sql += " ORDER BY iservicesheetcompleted_sheetname";
			return ServiceSheetCompletedList.FromTable(PopulateTable());
		}

		/// <summary>
		/// Non-retired sheets ordered by name; a nonzero partid keeps only sheets linked to that
		/// part in iservicesheetpart, in any check.
		/// </summary>
		public ServiceSheetList ServiceSheetEnumerate( int partid )
		{
			_sql = "SELECT * FROM iservicesheet WHERE iservicesheet_retired = 0 ";
			if (partid != 0) {
				_sql += string.Format(" AND iservicesheet_id IN (SELECT SSP.iservicesheet_id FROM iservicesheetpart SSP WHERE SSP.ipart_id = {0})", partid);
			}
			_sql += " ORDER BY iservicesheet_name";
			return ServiceSheetList.FromTable(this.PopulateTable());
		}

		/// <summary>
		/// Only the name is inserted; the returned id is 0 when the insert raised a SqlException
		/// and HandleSqlError returned.
		/// </summary>
		public int ServiceSheetAdd( ServiceSheet item )
        {
			int result = 0;
			try {
				using (SqlConnection connection = CreateOpenConnection()) {
					_sql = "INSERT INTO iservicesheet (iservicesheet_name) VALUES (@name)";
					using (SqlCommand command = new SqlCommand(_sql, connection)) {
						command.Parameters.AddWithValue("@name", item.Name);
						command.ExecuteNonQuery();
					}

					// Must run on the same connection as the INSERT, since @@IDENTITY is
					// session-scoped.
					using (SqlCommand command = new SqlCommand("SELECT @@IDENTITY", connection)) {
						result = System.Convert.ToInt32(command.ExecuteScalar());
					}
				}
			}
			catch (SqlException ex) {
				HandleSqlError(ex);
			}
			return result;
		}

		/// <summary>
		/// The name goes into the text unquoted, so PrepareSqlString has to return a complete SQL
		/// literal.
		/// </summary>
		public void ServiceSheetUpdate( ServiceSheet item )
		{
			_sql = string.Format("UPDATE iservicesheet SET iservicesheet_name = {0} WHERE iservicesheet_id = {1}", this.PrepareSqlString(item.Name, 255), item.Id);
			ExecuteNonQuery();
		}

		/// <summary>
		/// Retires rather than deletes: the name gets a "_RETIRED" suffix and the retired flag is
		/// set, so the sheet leaves the enumerations and no longer matches its old name in
		/// ServiceSheetFindByName. Each call adds another suffix.
		/// </summary>
		public void ServiceSheetDelete( ServiceSheet item )
		{
			_sql = "UPDATE iservicesheet SET iservicesheet_name = iservicesheet_name + '_RETIRED', iservicesheet_retired = 1 WHERE iservicesheet_id = " + item.Id.ToString();
			ExecuteNonQuery();
		}

		/// <summary>
		/// Returns null when no row has that id.
		/// </summary>
		public ServiceSheet ServiceSheetFind( int id)
		{
			ServiceSheet result = null;
			DataTable dtResult = TableItemGetDetails("iservicesheet", id);
			if (dtResult.Rows.Count != 0) {
				result = new ServiceSheet(dtResult.Rows[0]);
			}
			return result;
		}

		/// <summary>
		/// When several sheets share the name, the first row returned is used.
		/// </summary>
		public ServiceSheet ServiceSheetFindByName( string name )
		{
			ServiceSheet result = null;
			DataTable dtResult = TableItemGetDetails("iservicesheet", "iservicesheet_name", name);
			if (dtResult.Rows.Count != 0) {
				result = new ServiceSheet(dtResult.Rows[0]);
			}
			return result;
		}

		/// <summary>
		/// Distinct categories of one sheet's questions, each read as a string from the first
		/// column.
		/// </summary>
		public List<string> ServiceSheetCategories(int serviceSheetId)
		{
			_sql = string.Format("SELECT distinct(iservicesheetquestion_category) FROM iservicesheetquestion WHERE iservicesheet_id = {0}", serviceSheetId);
			return this.PopulateTable().Rows.Cast<DataRow>().Select(row => (string)row[0]).ToList();
		}

		/// <summary>
		/// The category is escaped and quoted into the text; the result lists the distinct
		/// subcategories under it.
		/// </summary>
		public List<string> ServiceSheetSubCategories(int serviceSheetId, string category)
		{
			_sql = string.Format("SELECT distinct(iservicesheetquestion_subcategory) FROM iservicesheetquestion WHERE iservicesheet_id = {0} AND iservicesheetquestion_category = '{1}'", serviceSheetId, EscapeSqlText(category));
			DataTable dtResult = this.PopulateTable();
			List<String> list = new List<String>();
			foreach (DataRow row in dtResult.Rows) {
				list.Add((string)row[0]);
			}
			return list;
		}

		/// <summary>
		/// Adds the sheet-part-check link only when that exact triple is missing, so calling this
		/// twice leaves one row, unlike ServiceSheetPartAdd, which always inserts.
		/// </summary>
		public void ServiceSheetAssignForPartAndCheck( ServiceSheet serviceSheet, int partId, int checkId )
		{
			_sql = string.Format("IF NOT EXISTS (SELECT TOP(1) iservicesheetpart_id FROM iservicesheetpart WHERE iservicesheet_id = {0} AND ichecknames_id = {1} AND ipart_id = {2})",
				serviceSheet.Id, checkId, partId)
				+ string.Format(" INSERT INTO iservicesheetpart (iservicesheet_id, ichecknames_id, ipart_id) VALUES ({0}, {1}, {2})",
				serviceSheet.Id, checkId, partId);
			ExecuteNonQuery();
		}

		/// <summary>
		/// Lists links joined to their sheets, retired sheets included. Each nonzero argument adds
		/// a filter: sheetId 0, partId 5 and checkId 2 give " WHERE  SSP.ipart_id = 5 AND
		/// SSP.ichecknames_id = 2", and all zeros return every link.
		/// </summary>
		public ServiceSheetPartList ServiceSheetPartEnumerate( int sheetId, int partId, int checkId )
		{
			_sql = "SELECT SS.*, SSP.* FROM iservicesheetpart SSP" +
				   " LEFT JOIN iservicesheet SS ON SS.iservicesheet_id = SSP.iservicesheet_id ";
			string whereClause = "";
			if (sheetId != 0) {
				whereClause = string.Format(" WHERE SSP.iservicesheet_id = {0}", sheetId);
			}
			if (partId != 0) {
				// The first filter present opens with WHERE, and each later one is joined with
				// AND.
				whereClause = whereClause == "" ? " WHERE " : whereClause + " AND ";
				whereClause += " SSP.ipart_id = " + partId.ToString();
			}
			if (checkId != 0) {
				whereClause = whereClause == "" ? " WHERE " : whereClause + " AND ";
				whereClause += " SSP.ichecknames_id = " + checkId.ToString();
			}

			_sql += whereClause;
			return ServiceSheetPartList.FromTable(this.PopulateTable());
		}

		/// <summary>
		/// Inserts a link without checking for an existing identical one; returns the new id, or 0
		/// after a handled error.
		/// </summary>
		public int ServiceSheetPartAdd( ServiceSheetPart item )
        {
			int result = 0;

			try {
				using (SqlConnection connection = CreateOpenConnection()) {
					_sql = "INSERT INTO iservicesheetpart (iservicesheet_id, ipart_id, ichecknames_id) " +
						" VALUES (@servicesheet_id, @part_id, @check_id)";
					using (SqlCommand command = new SqlCommand(_sql, connection)) {
						command.Parameters.AddWithValue("@servicesheet_id", item.ServiceSheetId);
						command.Parameters.AddWithValue("@part_id", item.PartId);
						command.Parameters.AddWithValue("@check_id", item.CheckId);
						command.ExecuteNonQuery();
					}

					using (SqlCommand command = new SqlCommand("SELECT @@IDENTITY", connection)) {
						result = System.Convert.ToInt32(command.ExecuteScalar());
					}
				}
			}
			catch (SqlException ex) {
				HandleSqlError(ex);
			}
			return result;
		}

		public void ServiceSheetPartDelete( ServiceSheetPart item )
		{
			_sql = "DELETE FROM iservicesheetpart WHERE iservicesheetpart_id = " + item.Id.ToString();
			ExecuteNonQuery();
		}

		public ServiceSheetPart ServiceSheetPartFind( int id)
		{
			ServiceSheetPart result = null;
			DataTable dtResult = TableItemGetDetails("iservicesheetpart", id);
			if (dtResult.Rows.Count != 0) {
				result = ServiceSheetPart.FromData(dtResult.Rows[0]);
			}
			return result;
		}

		/// <summary>
		/// Questions of one sheet, read through TableItemSelectiveEnumerate with
		/// iservicesheetquestion_id passed as its last argument.
		/// </summary>
		public ServiceSheetQuestionList ServiceSheetQuestionEnumerate(int sheetId )
		{
			return ServiceSheetQuestionList.FromTable(TableItemSelectiveEnumerate("iservicesheetquestion", "iservicesheet_id", sheetId, "iservicesheetquestion_id"));
		}

		/// <summary>
		/// Stores the answer type along with the texts; ServiceSheetQuestionUpdate does not change
		/// the type or the sheet afterwards.
		/// </summary>
		public int ServiceSheetQuestionAdd( ServiceSheetQuestion item )
		{
			int result = 0;

			try {
				using (SqlConnection connection = CreateOpenConnection()) {
					_sql = "INSERT INTO iservicesheetquestion (iservicesheet_id, iservicesheetquestion_category, iservicesheetquestion_subcategory, iservicesheetquestion_text, iservicesheetquestion_type) " +
						" VALUES (@servicesheet_id, @category, @subcategory, @text, @type)";
					using (SqlCommand command = new SqlCommand(_sql, connection)) {
						command.Parameters.AddWithValue("@servicesheet_id", item.ServiceSheetId);
						command.Parameters.AddWithValue("@category", item.Category);
						command.Parameters.AddWithValue("@subcategory", item.SubCategory);
						command.Parameters.AddWithValue("@text", item.Text);
						command.Parameters.AddWithValue("@type", item.AnswerType);
						command.ExecuteNonQuery();
					}

					using (SqlCommand command = new SqlCommand("SELECT @@IDENTITY", connection)) {
						result = System.Convert.ToInt32(command.ExecuteScalar());
					}
				}
			}
			catch (SqlException ex) {
				HandleSqlError(ex);
			}
			return result;
		}

		/// <summary>
		/// Changes only category, subcategory and text of the question with item.Id.
		/// </summary>
		public void ServiceSheetQuestionUpdate( ServiceSheetQuestion item )
        {
			try {
				using (SqlConnection connection = CreateOpenConnection()) {
					_sql = "UPDATE iservicesheetquestion SET iservicesheetquestion_category = @category, iservicesheetquestion_subcategory = @subcategory, iservicesheetquestion_text = @text " +
						" WHERE iservicesheetquestion_id = @id;";
					using (SqlCommand command = new SqlCommand(_sql, connection)) {
						command.Parameters.AddWithValue("@category", item.Category);
						command.Parameters.AddWithValue("@subcategory", item.SubCategory);
						command.Parameters.AddWithValue("@text", item.Text);
						command.Parameters.AddWithValue("@id", item.Id);
						command.ExecuteNonQuery();
					}
				}
			}
			catch (SqlException ex) {
				HandleSqlError(ex);
			}
		}

		/// <summary>
		/// Removes the question row only; ServiceSheetQuestionHasAnswers reports whether answers
		/// still refer to it.
		/// </summary>
		public void ServiceSheetQuestionDelete(ServiceSheetQuestion item)
		{
			_sql = "DELETE FROM iservicesheetquestion WHERE iservicesheetquestion_id = " + item.Id.ToString();
			ExecuteNonQuery();
		}

		public ServiceSheetQuestion ServiceSheetQuestionFind( int id )
		{
			ServiceSheetQuestion result = null;
			DataTable dtResult = TableItemGetDetails("iservicesheetquestion", id);
			if (dtResult.Rows.Count != 0) {
				result = new ServiceSheetQuestion(dtResult.Rows[0]);
			}
			return result;
		}

		/// <summary>
		/// Completed sheets of one sheet id, or all of them for 0; retired sheets are not filtered
		/// out here.
		/// </summary>
		public ServiceSheetCompletedList ServiceSheetCompletedEnumerate( int sheetid )
		{
			_sql = "SELECT * FROM iservicesheetcompleted " + (sheetid == 0 ? "" : " WHERE iservicesheet_id = " + sheetid.ToString());
			return ServiceSheetCompletedList.FromTable(this.PopulateTable());
		}

		/// <summary>
		/// The sheet name and check name are stored as text on the completed row;
		/// ServiceSheetEnumerateCompleted filters and sorts on these stored copies.
		/// </summary>
		public int ServiceSheetCompletedAdd(ServiceSheetCompleted item)
		{
			int result = 0;

			try {
				using (SqlConnection connection = CreateOpenConnection()) {
					_sql = "INSERT INTO iservicesheetcompleted (iservicesheet_id, icomponent_id, icomponenthistory_id, iservicesheetcompleted_notes, iservicesheetcompleted_byname, iservicesheetcompleted_date, iservicesheetcompleted_sheetname, iservicesheetcompleted_checkname) " +
						" VALUES (@servicesheet_id, @component_id, @componenthistory_id, @notes, @byname ,@date, @sheetname, @checkname)";
					using (SqlCommand command = new SqlCommand(_sql, connection)) {
						command.Parameters.AddWithValue("@servicesheet_id", item.ServiceSheetId);
						command.Parameters.AddWithValue("@component_id", item.ComponentId);
						command.Parameters.AddWithValue("@componenthistory_id", item.ComponentHistoryId);
						command.Parameters.AddWithValue("@notes", item.Notes);
						command.Parameters.AddWithValue("@byname", item.ByName);
						command.Parameters.AddWithValue("@date", item.Date);
						command.Parameters.AddWithValue("@sheetname", item.ServiceSheetName);
						// item.Operation is what fills the check-name column.
						command.Parameters.AddWithValue("@checkname", item.Operation);
						command.ExecuteNonQuery();
					}

					using (SqlCommand command = new SqlCommand("SELECT @@IDENTITY", connection)) {
						result = System.Convert.ToInt32(command.ExecuteScalar());
					}
				}
			}
			catch (SqlException ex) {
				HandleSqlError(ex);
			}
			return result;
		}

		/// <summary>
		/// Only the notes of a completed sheet can change.
		/// </summary>
		public void ServiceSheetCompletedUpdate(ServiceSheetCompleted item)
		{
			try {
				using (SqlConnection connection = CreateOpenConnection()) {
					_sql = "UPDATE iservicesheetcompleted SET iservicesheetcompleted_notes = @notes " +
						" WHERE iservicesheetcompleted_id = @id;";
					using (SqlCommand command = new SqlCommand(_sql, connection)) {
						command.Parameters.AddWithValue("@notes", item.Notes);
						command.Parameters.AddWithValue("@id", item.Id);
						command.ExecuteNonQuery();
					}
				}
			}
			catch (SqlException ex) {
				HandleSqlError(ex);
			}
		}

		public void ServiceSheetCompletedDelete(ServiceSheetCompleted item)
		{
			_sql = "DELETE FROM iservicesheetcompleted WHERE iservicesheetcompleted_id = " + item.Id.ToString();
			ExecuteNonQuery();
		}

		public ServiceSheetCompleted ServiceSheetCompletedFind( int id )
		{
			ServiceSheetCompleted result = null;
			DataTable dtResult = TableItemGetDetails("iservicesheetcompleted", id);
			if (dtResult.Rows.Count != 0) {
				result = new ServiceSheetCompleted(dtResult.Rows[0]);
			}
			return result;
		}

		/// <summary>
		/// Matches icomponenthistory_id through the name-based TableItemGetDetails overload,
		/// passing the id as a string; the first row wins when several match.
		/// </summary>
		public ServiceSheetCompleted GetForHistory( int componenthistoryId )
		{
			ServiceSheetCompleted result = null;
			DataTable dtResult = TableItemGetDetails("iservicesheetcompleted", "icomponenthistory_id", componenthistoryId.ToString());
			if (dtResult.Rows.Count != 0) {
				result = new ServiceSheetCompleted(dtResult.Rows[0]);
			}
			return result;
		}

		/// <summary>
		/// Answers from every completed sheet linked to that component history; answers with no
		/// completed sheet row fail the WHERE and are left out.
		/// </summary>
		public ServiceSheetAnswerList ServiceSheetAnswerGetForHistory(int componentHistoryId)
		{
			_sql = "SELECT SSA.* FROM iservicesheetanswer SSA" +
				   " LEFT JOIN iservicesheetcompleted SSC ON SSC.iservicesheetcompleted_id = SSA.iservicesheetcompleted_id " +
				   " WHERE SSC.icomponenthistory_id = " + componentHistoryId.ToString();
			return ServiceSheetAnswerList.FromTable(this.PopulateTable());
		}

		/// <summary>
		/// Each answer row also carries the columns of its question, for one completed sheet.
		/// </summary>
		public ServiceSheetAnswerList ServiceSheetAnswerGetForSheet( int serviceSheetCompletedId)
		{
			_sql = "SELECT SSA.*, SSQ.* FROM iservicesheetanswer SSA" +
				   " LEFT JOIN iservicesheetquestion SSQ ON SSQ.iservicesheetquestion_id = SSA.iservicesheetquestion_id " +
				" WHERE SSA.iservicesheetcompleted_id = " + serviceSheetCompletedId.ToString();
			return ServiceSheetAnswerList.FromTable(this.PopulateTable());
		}

		public int ServiceSheetAnswerAdd(ServiceSheetAnswer item)
		{
			int result = 0;

			try {
				using (SqlConnection connection = CreateOpenConnection()) {
					_sql = "INSERT INTO iservicesheetanswer (iservicesheetquestion_id, iservicesheetcompleted_id, iservicesheetanswer_answer, iservicesheetanswer_notes) " +
						" VALUES (@servicesheetquestion_id, @servicesheetcompleted_id, @answer, @notes)";
					using (SqlCommand command = new SqlCommand(_sql, connection)) {
						command.Parameters.AddWithValue("@servicesheetquestion_id", item.ServiceSheetQuestionId);
						command.Parameters.AddWithValue("@servicesheetcompleted_id", item.ServiceSheetCompletedId);
						command.Parameters.AddWithValue("@answer", item.Answer);
						command.Parameters.AddWithValue("@notes", item.Notes);
						command.ExecuteNonQuery();
					}

					using (SqlCommand command = new SqlCommand("SELECT @@IDENTITY", connection)) {
						result = System.Convert.ToInt32(command.ExecuteScalar());
					}
				}
			}
			catch (SqlException ex) {
				HandleSqlError(ex);
			}
			return result;
		}

		/// <summary>
		/// Changes only answer and notes of the answer with item.Id.
		/// </summary>
		public void ServiceSheetAnswerUpdate(ServiceSheetAnswer item)
		{
			try {
				using (SqlConnection connection = CreateOpenConnection()) {
					_sql = "UPDATE iservicesheetanswer SET iservicesheetanswer_answer = @answer, iservicesheetanswer_notes = @notes " +
						" WHERE iservicesheetanswer_id = @id;";
					using (SqlCommand command = new SqlCommand(_sql, connection)) {
						command.Parameters.AddWithValue("@answer", item.Answer);
						command.Parameters.AddWithValue("@notes", item.Notes);
						command.Parameters.AddWithValue("@id", item.Id);
						command.ExecuteNonQuery();
					}
				}
			}
			catch (SqlException ex) {
				HandleSqlError(ex);
			}
		}

		public void ServiceSheetAnswerDelete(ServiceSheetAnswer item)
		{
			_sql = "DELETE FROM iservicesheetanswer WHERE iservicesheetanswer_id = " + item.Id.ToString();
			ExecuteNonQuery();
		}

		public ServiceSheetAnswer ServiceSheetAnswerFind(int id)
		{
			ServiceSheetAnswer result = null;
			DataTable dtResult = TableItemGetDetails("iservicesheetanswer", id);
			if (dtResult.Rows.Count != 0) {
				result = new ServiceSheetAnswer(dtResult.Rows[0]);
			}
			return result;
		}

		/// <summary>
		/// TOP(1) is enough for an existence test: true when at least one answer refers to the
		/// question.
		/// </summary>
		public bool ServiceSheetQuestionHasAnswers( int questionId )
		{
			_sql = "SELECT TOP(1) iservicesheetanswer_id FROM iservicesheetanswer WHERE iservicesheetquestion_id = " + questionId.ToString();
			return GetRow() != null;
		}
	}
}
