/*
 * Reads and writes rows for security answers and questions, sessions, settings, specification
 * names and values, teams and team users. Some methods build a SQL batch and hand it to the shared
 * ExecuteNonQuery, ExecuteScalar, PopulateTable or AddRecord helpers. Others open their own
 * connection, run a stored procedure inside the shared _transaction, send any SqlException to
 * HandleSqlError and close the connection in finally. Adds and updates of sessions, specification
 * names and specification values also call RecordDetachedAction after the connection is closed.
 * Deletes remove the rows that point at a parent before the parent row itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Interfaces;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck.Database
{
	public partial class DatabaseDataAccess : DataAccessBase
	{
		#region SECURITY ANSWER FUNCTIONS

		/// <summary>
		/// Writes item.Answer through PrepareSqlStringParameter capped at 510, with no salting.
		/// SecurityAnswerIsCorrect compares this column with the salted form of the typed answer,
		/// so the caller must pass an answer already in that form.
		/// </summary>
		public void SecurityAnswerUpdate(SecurityAnswer item)
		{
			// preparation
			const string _sql = @"UPDATE [securityanswer] SET [answer] = @answer WHERE [id] = @id;";
			var parameters = new[]
										{
											new SqlParameter("@answer", SqlDbType.NVarChar, 510) {Value = PrepareSqlStringParameter(item.Answer, 510)},
											new SqlParameter("@id", SqlDbType.Int) {Value = item.Id}
										};

			// execute the command
			ExecuteNonQuery(_sql, parameters);
		}
		public void SecurityAnswerDelete(SecurityAnswer item)
		{
			// delete the item
			TableItemDelete("securityanswer", item.Id);
		}
		/// <summary>
		/// Deletes every answer to the question, from all users. SecurityQuestionDelete calls this
		/// before it removes the question row.
		/// </summary>
		public void SecurityAnswerDelete(SecurityQuestion question)
		{
			// preparation
			string _sql = $"DELETE FROM [securityanswer] WHERE [securityquestion_id] = {question.Id};";

			// execute the command
			ExecuteNonQuery(_sql, NoParams);
		}
		/// <summary>
		/// Returns null when no row has this id; otherwise builds the answer from the first row.
		/// </summary>
		public SecurityAnswer SecurityAnswerGet(int id)
		{
			SecurityAnswer item = null;

			// attempt to retrieve the record
			var _table = TableItemGetDetails("securityanswer", id);
			if (_table.Rows.Count != 0)
				item = SecurityAnswer.FromData(_table.Rows[0]);

			return item;
		}
		/// <summary>
		/// Returns false at once for an unknown user, because the user's salt is needed to
		/// transform the answer.
		/// </summary>
		public bool SecurityAnswerIsCorrect(int userId, int questionId, string answer)
		{
			TeamUser t = TeamUserGet(userId);
			if (t == null) return false;

			// The stored column holds the transformed value, so the plain answer is run through
			// EncryptSha256WithSalt with this user's salt before the comparison.
			string _encrypted = answer.EncryptSha256WithSalt(t.Salt);

			string _sql = "SELECT COUNT(*) FROM [securityanswer] WHERE [teamuser_id] = @userId AND [securityquestion_id] = @questionId AND [answer] = @answer;";
			var parameters = new List<SqlParameter>
											{
												new SqlParameter("@userId", userId),
												new SqlParameter("@questionId", questionId),
												new SqlParameter("@answer", _encrypted)
											};

			// True only when exactly one row matches. A count of 0, or of 2 or more duplicate rows
			// for the same user and question, gives false.
			return (int)ExecuteScalar(_sql, parameters) == 1;
		}

		#endregion

		#region SECURITY QUESTION FUNCTIONS

		public SecurityQuestions SecurityQuestionsGetAll()
		{
			return SecurityQuestions.FromTable(TableItemEnumerate("securityquestion", null));
		}
		/// <summary>
		/// Returns only the questions this user has answered, ordered by question id. Because of
		/// the inner join, a question with two answer rows for the user appears twice.
		/// </summary>
		public SecurityQuestions SecurityQuestionsGetSelected(TeamUser teamUser)
		{
			// preparation
			const string _sqlBase = "SELECT SQ.* FROM securityquestion SQ ";
			string _sql = _sqlBase + $"JOIN securityanswer SA ON SA.securityquestion_id = SQ.securityquestion_id AND SA.teamuser_id = {teamUser.Id} ORDER BY SQ.securityquestion_id;";

			// execute the command
			return SecurityQuestions.FromTable(PopulateTable(_sql, NoParams, false));
		}

		/// <summary>
		/// AddRecord gets the insert and its parameters and returns an int, which is passed
		/// straight to the caller.
		/// </summary>
		public int SecurityQuestionAdd(SecurityQuestion question)
		{
			// preparation
			const string _sql = @"INSERT INTO [securityquestion] ([question]) VALUES (@question);";
			var parameters = new[] {new SqlParameter("@question", SqlDbType.NVarChar, 510) { Value = question.Question }};

			// execute the command
			return AddRecord(_sql, parameters);
		}
		public void SecurityQuestionUpdate(SecurityQuestion question)
		{
			// preparation
			const string _sql = @"UPDATE [securityquestion] SET [question] = @question WHERE [securityquestion_id] = @id;";
			var parameters = new[]
			{
				new SqlParameter("@question", SqlDbType.NVarChar, 510) {Value = question.Question},
				new SqlParameter("@id", question.Id)
			};

			// execute the command
			ExecuteNonQuery(_sql, parameters);
		}
		/// <summary>
		/// The question's answers go first, so the question row is no longer referenced when it is
		/// deleted.
		/// </summary>
		public void SecurityQuestionDelete(SecurityQuestion question)
		{
			// delete records that reference this question
			SecurityAnswerDelete(question);

			// delete the question
			TableItemDelete("securityquestion", question.Id);
		}
		/// <summary>
		/// Despite the name, this deletes only the user's securityanswer rows and leaves every
		/// securityquestion row in place.
		/// </summary>
		public void SecurityQuestionDelete(TeamUser teamUser)
		{
			// preparation
			string _sql = $"DELETE FROM [securityanswer] WHERE [teamuser_id] = {teamUser.Id};";

			// execute the command
			ExecuteNonQuery(_sql, NoParams);
		}
		/// <summary>
		/// Returns null when the id has no row.
		/// </summary>
		public SecurityQuestion SecurityQuestionGet(int id)
		{
			SecurityQuestion question = null;

			// attempt to retrieve the question
			var _table = TableItemGetDetails("securityquestion", id);
			if (_table.Rows.Count != 0)
				question = SecurityQuestion.FromData(_table.Rows[0]);

			return question;
		}

		#endregion

		#region SESSION FUNCTIONS

		public SessionList EnumerateSessions()
		{
			// The list comes back sorted by isession_order, which SessionUpdate sets and
			// SessionResetSequencing rebuilds.
			return SessionList.FromTable(TableItemEnumerate("isession", "isession_order"));
		}

		public int SessionAdd(Session session)
		{
			// preparation
			int id = 0;
			SqlConnection conn = CreateOpenConnection();
			try
			{
				SqlParameter[] parameters = new SqlParameter[3];
				parameters[0] = new SqlParameter("@name", SqlDbType.VarChar, 255);
				parameters[0].Value = session.Name;
				parameters[1] = new SqlParameter("@distance", SqlDbType.Real);
				parameters[1].Value = session.Distance;
				// Output-only parameter. Its Value is read after ExecuteNonQuery and cast to int,
				// so the procedure is expected to set it.
				parameters[2] = new SqlParameter("@nReturnId", SqlDbType.Int);
				parameters[2].Direction = ParameterDirection.Output;

				SqlCommand cmd = new SqlCommand("[usp_session_add]", conn, _transaction);
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(parameters);

				// execute command
				cmd.ExecuteNonQuery();
				id = (int)parameters[2].Value;
			}
			catch (SqlException ex)
			{
				// If HandleSqlError returns instead of throwing, id is still 0, and the detached
				// add below is recorded for id 0. The caller also gets 0.
				HandleSqlError(ex, null);
			}
			finally
			{
				CloseConnection(conn);
			}

            //record a detached action
            RecordDetachedAction(DetachedUpdate.TABLE.session, id, DetachedUpdate.ACTION.add);

			return id;
		}

		/// <summary>
		/// Always returns 0. The detached modify is recorded with session.ID even when the
		/// procedure failed and HandleSqlError returned.
		/// </summary>
		public int SessionUpdate(Session session)
		{
			SqlConnection conn = CreateOpenConnection();
			try
			{

				SqlParameter[] parameters = new SqlParameter[4];
				parameters[0] = new SqlParameter("@id", SqlDbType.Int);
				parameters[0].Value = session.ID;
				parameters[1] = new SqlParameter("@name", SqlDbType.VarChar, 255);
				parameters[1].Value = session.Name;
				parameters[2] = new SqlParameter("@distance", SqlDbType.Real);
				parameters[2].Value = session.Distance;
				// The order is sent as Real, the same type as the distance.
				parameters[3] = new SqlParameter("@order", SqlDbType.Real);
				parameters[3].Value = session.Order;

				SqlCommand cmd = new SqlCommand("usp_session_update", conn, _transaction);
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(parameters);

				// execute command
				cmd.ExecuteNonQuery();
			}
			catch (SqlException ex)
			{
				HandleSqlError(ex, null);
			}
			finally
			{
				CloseConnection(conn);
			}

            //record a detached action
            RecordDetachedAction(DetachedUpdate.TABLE.session, session.ID, DetachedUpdate.ACTION.modify);

			return 0;
		}

		/// <summary>
		/// A single batch deletes the session's ievents rows first and then the session, so no
		/// event is left pointing at a missing session. Unlike add and update, it records no
		/// detached action.
		/// </summary>
		public int SessionDelete(Session session)
		{
			// preparation
			string _sql = $"DELETE FROM ievents WHERE isession_id = {session.ID}; ";
			_sql += $"DELETE FROM isession WHERE isession_id = {session.ID};";

			// execute the command
			ExecuteNonQuery(_sql, NoParams);

			return 0;
		}

		public Session SessionGetDetails(int id)
		{
			Session session = null;

			// attempt to retrieve the record
			var _table = TableItemGetDetails("isession", id);
			if (_table.Rows.Count != 0)
				session = new Session(_table.Rows[0]);

			return session;
		}

		/// <summary>
		/// Sets each session's order to its own id. Afterwards EnumerateSessions returns sessions
		/// in id order, for example ids 3, 7, 9 get orders 3, 7, 9.
		/// </summary>
		public void SessionResetSequencing()
		{
			// prepration
			const string _sql = "UPDATE isession SET isession_order = isession_id";

			// execute the command
			ExecuteNonQuery(_sql, NoParams);
		}

		#endregion

		#region SETTING FUNCTIONS

		public DataTable EnumerateSettings()
		{
			return TableItemEnumerate("isettings", null);
		}

		/// <summary>
		/// A null value is turned into an empty string, so this method never writes NULL.
		/// </summary>
		public void SetSetting(int setting, string value)
		{
			// preparation
			if (value == null) value = "";
			// Upsert keyed on isettings_key: it updates the row if the key exists and inserts it
			// if not. Either way one call leaves the key with this value.
			const string _sql = @"IF EXISTS (SELECT * FROM isettings WHERE isettings_key = @setting) 
							  UPDATE isettings SET isettings_value = @value WHERE isettings_key = @setting
						   ELSE 
							  INSERT INTO isettings (isettings_key, isettings_value) VALUES (@setting, @value);";

			var parameters = new[]
										{
											new SqlParameter("@value", SqlDbType.VarChar, 255) {Value = value},
											new SqlParameter("@setting", setting)
										};
			
			// execute the command
			ExecuteNonQuery(_sql, parameters);
		}

		/// <summary>
		/// Returns -1 with value "" when there is no row or the column is NULL. Otherwise it
		/// returns 0 and the stored text. Callers tell "missing" from "set to empty" by the return
		/// code.
		/// </summary>
		public int GetSetting(int setting, out string value)
		{
			const string _sql = @"SELECT [isettings_value] FROM [isettings] WHERE [isettings_key] = @setting";
			var parameters = new[] { new SqlParameter("@setting", setting) };

			object val = ExecuteScalar(_sql, parameters);

			if (val == null || val == DBNull.Value)
			{
				value = "";
				return -1;
			}

			// A direct cast, so the column must come back as a string.
			value = (string)val;
			return 0;
		}

		#endregion

		#region SPECIFICATION NAME FUNCTIONS

		/// <summary>
		/// Sorted by name rather than by id.
		/// </summary>
		public SpecificationNamesList EnumerateSpecificationNames()
		{
			return SpecificationNamesList.FromTable(TableItemEnumerate("ispecificationnames", "ispecificationnames_name"));
		}

		public int SpecificationNamesAdd(SpecificationNames specificationName)
		{
			// preparation
			int id = 0;
			SqlConnection conn = CreateOpenConnection();
			try
			{
				SqlParameter[] parameters = new SqlParameter[2];
				parameters[0] = new SqlParameter("@name", SqlDbType.VarChar, 255);
				parameters[0].Value = specificationName.Name;
				parameters[1] = new SqlParameter("@nReturnId", SqlDbType.Int);
				parameters[1].Direction = ParameterDirection.Output;

				SqlCommand cmd = new SqlCommand("[usp_SpecificationNames_add]", conn, _transaction);
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(parameters);

				// execute command
				cmd.ExecuteNonQuery();
				id = (int)parameters[1].Value;
			}
			catch (SqlException ex)
			{
				HandleSqlError(ex, null);
			}
			finally
			{
				CloseConnection(conn);
			}

            //record a detached action
            RecordDetachedAction(DetachedUpdate.TABLE.specificationame, id, DetachedUpdate.ACTION.add);

			return id;
		}

		/// <summary>
		/// Updates through the stored procedure, then records a detached modify for the same ID
		/// whether or not the command succeeded.
		/// </summary>
		public void SpecificationNamesUpdate(SpecificationNames specificationName)
		{
			SqlConnection conn = CreateOpenConnection();
			try
			{

				SqlParameter[] parameters = new SqlParameter[2];
				parameters[0] = new SqlParameter("@id", SqlDbType.Int);
				parameters[0].Value = specificationName.ID;
				parameters[1] = new SqlParameter("@name", SqlDbType.VarChar, 255);
				parameters[1].Value = specificationName.Name;

				SqlCommand cmd = new SqlCommand("usp_SpecificationNames_update", conn, _transaction);
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(parameters);

				// execute command
				cmd.ExecuteNonQuery();
			}
			catch (SqlException ex)
			{
				HandleSqlError(ex, null);
			}
			finally
			{
				CloseConnection(conn);
			}

            //record a detached action
			RecordDetachedAction(DetachedUpdate.TABLE.specificationame, specificationName.ID, DetachedUpdate.ACTION.modify);
		}

		/// <summary>
		/// A plain table delete that, unlike add and update, records no detached action.
		/// </summary>
		public void SpecificationNamesDelete(SpecificationNames specificationName)
		{
			TableItemDelete("ispecificationnames", specificationName.ID);
		}

		#endregion

		#region SPECIFICATION FUNCTIONS

		/// <summary>
		/// An id of 0 returns at once without opening a connection. Any other id runs
		/// usp_specification_clearallvalues inside the current transaction.
		/// </summary>
		public void SpecificationClearAllValues(int specificationId)
		{
			// skip
			if (specificationId == 0) return;

			SqlConnection conn = CreateOpenConnection();
			try
			{

				SqlParameter[] parameters = new SqlParameter[1];
				parameters[0] = new SqlParameter("@specification_id", SqlDbType.Int);
				parameters[0].Value = specificationId;

				SqlCommand cmd = new SqlCommand("usp_specification_clearallvalues", conn, _transaction);
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(parameters);

				// execute command
				cmd.ExecuteNonQuery();

			}
			catch (SqlException ex)
			{
				HandleSqlError(ex, null);
			}
			finally
			{
				CloseConnection(conn);
			}

		}

		/// <summary>
		/// Returns null when the id has no row.
		/// </summary>
		public SpecificationNames SpecificationNamesGetDetails(int id)
		{
			SpecificationNames specificationName = null;

			// attempt to retrieve the record
			var _table = TableItemGetDetails("ispecificationnames", id);
			if (_table.Rows.Count != 0)
				specificationName = new SpecificationNames(_table.Rows[0]);

			return specificationName;
		}

		#endregion

		#region SPECIFICATION VALUE FUNCTIONS

		/// <summary>
		/// Fills a table from usp_SpecificationValues_enumerate, then converts it together with the
		/// specification id.
		/// </summary>
		public SpecificationValuesList EnumerateSpecificationValues(int specificationId)
		{
			// fill table with data
			DataTable _table = new DataTable();
			// _table is created before the try, so FromTable still gets a table object even if the
			// query fails and HandleSqlError returns.
			SqlConnection conn = CreateOpenConnection();
			try
			{
				SqlParameter[] _params = new SqlParameter[1];
				_params[0] = new SqlParameter("@specification_id", SqlDbType.Int);
				_params[0].Value = specificationId;

				SqlCommand _cmd = new SqlCommand("usp_SpecificationValues_enumerate", conn, _transaction);
				_cmd.CommandType = CommandType.StoredProcedure;
				_cmd.Parameters.AddRange(_params);

				// extract the data
				SqlDataAdapter _da = new SqlDataAdapter(_cmd);
				_da.Fill(_table);

			}
			catch (SqlException ex)
			{
				HandleSqlError(ex, null);
			}
			finally
			{
				CloseConnection(conn);
			}

			return SpecificationValuesList.FromTable(_table, specificationId);
		}

		public int SpecificationValuesAdd(SpecificationValues specificationValue)
		{
			// preparation
			int id = 0;
			SqlConnection conn = CreateOpenConnection();
			try
			{
				SqlParameter[] parameters = new SqlParameter[4];
				parameters[0] = new SqlParameter("@specificationname_id", SqlDbType.Int);
				parameters[0].Value = specificationValue.SpecificationNameID;
				parameters[1] = new SqlParameter("@part_id", SqlDbType.Int);
				parameters[1].Value = specificationValue.PartID;
				parameters[2] = new SqlParameter("@quantity", SqlDbType.Real);
				parameters[2].Value = specificationValue.Quantity;
				parameters[3] = new SqlParameter("@nReturnId", SqlDbType.Int);
				parameters[3].Direction = ParameterDirection.Output;

				SqlCommand cmd = new SqlCommand("[usp_SpecificationValues_add]", conn, _transaction);
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(parameters);

				// execute command
				cmd.ExecuteNonQuery();
				id = (int)parameters[3].Value;
			}
			catch (SqlException ex)
			{
				HandleSqlError(ex, null);
			}
			finally
			{
				CloseConnection(conn);
			}

            //record a detached action
            RecordDetachedAction(DetachedUpdate.TABLE.specificationvalue, id, DetachedUpdate.ACTION.add);

			return id;
		}

		/// <summary>
		/// Always returns 0. The detached modify uses specificationValue.ID even if the procedure
		/// failed and HandleSqlError returned.
		/// </summary>
		public int SpecificationValuesUpdate(SpecificationValues specificationValue)
		{
			SqlConnection conn = CreateOpenConnection();
			try
			{

				SqlParameter[] parameters = new SqlParameter[4];
				parameters[0] = new SqlParameter("@id", SqlDbType.Int);
				parameters[0].Value = specificationValue.ID;
				parameters[1] = new SqlParameter("@specificationname_Id", SqlDbType.Int);
				parameters[1].Value = specificationValue.SpecificationNameID;
				parameters[2] = new SqlParameter("@part_id", SqlDbType.Int);
				parameters[2].Value = specificationValue.PartID;
				parameters[3] = new SqlParameter("@quantity", SqlDbType.Real);
				parameters[3].Value = specificationValue.Quantity;

				SqlCommand cmd = new SqlCommand("usp_SpecificationValues_update", conn, _transaction);
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(parameters);

				// execute command
				cmd.ExecuteNonQuery();
			}
			catch (SqlException ex)
			{
				HandleSqlError(ex, null);
			}
			finally
			{
				CloseConnection(conn);
			}

            //record a detached action
            RecordDetachedAction(DetachedUpdate.TABLE.specificationvalue, specificationValue.ID, DetachedUpdate.ACTION.modify);

			return 0;
		}

		/// <summary>
		/// Deletes by ID, always returns 0, and records no detached action.
		/// </summary>
		public int SpecificationValuesDelete(SpecificationValues specificationValue)
		{
			TableItemDelete("ispecificationvalues", specificationValue.ID);
			return 0;
		}

		/// <summary>
		/// Returns null when the id has no row.
		/// </summary>
		public SpecificationValues SpecificationValuesGetDetails(int id)
		{
			SpecificationValues specificationValue = null;

			// attempt to retrieve the record
			var _table = TableItemGetDetails("ispecificationvalues", id);
			if (_table.Rows.Count != 0)
				specificationValue = new SpecificationValues(_table.Rows[0]);

			return specificationValue;
		}

		#endregion

		#region TEAM FUNCTIONS

		public Teams EnumerateTeams()
		{
			// Every team, sorted by team_name.
			return Teams.FromTable(PopulateTable("SELECT * FROM [dbo].[team] ORDER BY team_name;", NoParams, false));
		}

		/// <summary>
		/// White is stored as 0. Any other colour is stored as its ToArgb value, for example opaque
		/// red gives -65536, and the value goes into the customer_id column. The name is trimmed
		/// before it is inserted.
		/// </summary>
		public int TeamAdd(Team team)
		{
			// preparation
			int color = team.OwnerColor == Color.White ? 0 : team.OwnerColor.ToArgb();
			const string _sql = @"INSERT INTO [team] ([customer_id], [team_name], [enable_web]) VALUES (@color, @name, @enabled);";
			var parameters = new[]
										{
											new SqlParameter("@color", SqlDbType.Int) {Value = color},
											new SqlParameter("@name", SqlDbType.VarChar, 512) {Value = team.Name.Trim()},
											new SqlParameter("@enabled", SqlDbType.Bit) {Value = team.WebEnabled}
										};

			// execute command
			return AddRecord(_sql, parameters);
		}

		public void TeamUpdate(Team team, string oldName)
		{
			// if the name has changed, we need to update the users as their logons are a combination of team name and email address
			if (team.Name != oldName)
			{
				// Runs only when the name differs from oldName. Each logon in the team is rebuilt
				// as the new name, a slash, and everything after the first slash of the old logon.
				// This runs before the team row is updated, and both
				// statements take the name from team.
				string sql = @"UPDATE teamuser SET logon = @newName + '/' + SUBSTRING(logon, CHARINDEX('/', logon) + 1, LEN(logon)) WHERE team_id = @teamId;";
				var parms = new List<SqlParameter>
				{
					new SqlParameter("@newName", SqlDbType.NVarChar, 255) { Value = team.Name },
					new SqlParameter("@teamId", SqlDbType.Int) { Value = team.Id }
				};
				
				// execute command
				ExecuteNonQuery(sql, parms);
			}

			// Uses the same colour rule as TeamAdd: white becomes 0, any other colour becomes its
			// ARGB int.
			int color = team.OwnerColor == Color.White ? 0 : team.OwnerColor.ToArgb();
			string _sql = @"UPDATE [team] SET [customer_id] = @color, [team_name] = @name, [enable_web] = @enabled WHERE team_id = @teamId;";
			var _parms = new List<SqlParameter>
			{
				new SqlParameter("@color", SqlDbType.Int) { Value = color },
				new SqlParameter("@name", SqlDbType.VarChar, 512) { Value = team.Name.Trim() },
				new SqlParameter("@enabled", SqlDbType.Bit) { Value = team.WebEnabled },
				new SqlParameter("@teamId", SqlDbType.Int) { Value = team.Id }
			};

			// execute command
			ExecuteNonQuery(_sql, _parms);
		}
		/// <summary>
		/// In one batch, clears team_id in ichassisdetails and icomponent and deletes the team's
		/// users. Only after that is the team row deleted, so no row still points at it.
		/// </summary>
		public void TeamDelete(Team team)
		{
			// clear references to the team and delete its users
			const string _sql = @"UPDATE ichassisdetails SET team_id = NULL WHERE team_id = @teamId; UPDATE icomponent SET team_id = NULL WHERE team_id = @teamId; DELETE FROM teamuser WHERE team_id = @teamId;";
			var parms = new[] { new SqlParameter("@teamId", SqlDbType.Int) {Value = team.Id} };

			// execute the command
			ExecuteNonQuery(_sql, parms);

			// delete the team
			TableItemDelete("team", team.Id);
		}

		public Team TeamGetDetails(int id)
		{
			var _table = TableItemGetDetails("team", id);
			return _table.Rows.Count != 0 ? Team.FromData(_table.Rows[0]) : null;
		}
		/// <summary>
		/// Looks the team up by team_name and returns only the first row. Returns null when no team
		/// has that name.
		/// </summary>
		public Team TeamGetDetails(string name)
		{
			var _table = TableItemGetDetailsByColumn("team", "team_name", name);
			return _table.Rows.Count != 0 ? Team.FromData(_table.Rows[0]) : null;
		}

		/// <summary>
		/// The UNION of at most one row from each table is non-empty when either the chassis
		/// details or the components still hold this team_id.
		/// </summary>
		public bool TeamIsReferenced(int teamId)
		{
			string _sql = $"SELECT TOP(1) ichassisdetails_id FROM ichassisdetails WHERE team_id = {teamId} " +
						  $"UNION SELECT TOP(1) icomponent_id FROM icomponent WHERE team_id = {teamId};";

			// execute command
			return (PopulateTable(_sql, NoParams, false).Rows.Count != 0);
		}

		#endregion

		#region TEAM USER FUNCTIONS

		/// <summary>
		/// A teamId of 0 means all teams. Only active gives enabled = 1, only inactive gives
		/// enabled = 0, and both or neither apply no enabled filter. For example, teamId 5 with
		/// active only builds " WHERE [team_id] = 5  AND [enabled] = 1 ".
		/// </summary>
		public TeamUsers EnumerateTeamUsers(int teamId, bool active, bool inactive)
		{
			string _where = teamId == 0 ? "" : $" WHERE [team_id] = {teamId} ";
			if (active && !inactive)
				_where += _where == "" ? " WHERE [enabled] = 1 " : " AND [enabled] = 1 ";
			else if (!active && inactive)
				_where += _where == "" ? " WHERE [enabled] = 0 " : " AND [enabled] = 0 ";

			return TeamUsers.FromTable(PopulateTable("SELECT * FROM [dbo].[teamuser] " + _where + " ORDER BY name;", NoParams, false));
		}

		/// <summary>
		/// New users are always inserted with enabled false, whatever teamUser holds.
		/// TeamUserEnable or TeamUserUpdate switches them on later.
		/// </summary>
		public int TeamUserAdd(TeamUser teamUser)
		{
			// preparation
			const string _sql = @"INSERT INTO [teamuser] ([team_id], [admin], [name], [logon], [email], [telephone], [2fa_method], [enabled]) VALUES (@teamId, @administrator, @name, @logon, @email, @telephone, @tfaMethod, @enabled)";
			var parameters = new[]
										{
											new SqlParameter("@teamId", SqlDbType.Int) {Value = teamUser.TeamId},
											new SqlParameter("@administrator", SqlDbType.Bit) {Value = teamUser.Administrator},
											new SqlParameter("@name", SqlDbType.NVarChar, 255) {Value = teamUser.Name},
											new SqlParameter("@logon", SqlDbType.NVarChar, 255) {Value = teamUser.Logon},
											new SqlParameter("@email", SqlDbType.NVarChar, 255) {Value = teamUser.Email},
											new SqlParameter("@telephone", SqlDbType.NVarChar, 255) {Value = teamUser.Telephone},
											new SqlParameter("@tfaMethod", SqlDbType.Char, 1) {Value = teamUser.TFA_Method},
											new SqlParameter("@enabled", SqlDbType.Bit) {Value = false}
										};

			// execute command
			return AddRecord(_sql, parameters);
		}

		/// <summary>
		/// Overwrites every editable column, including enabled and admin, for the row with
		/// teamUser.Id. team_id is not changed.
		/// </summary>
		public void TeamUserUpdate(TeamUser teamUser)
		{
			const string _sql = @"UPDATE [teamuser] SET [name] = @name, [email] = @email, [logon] = @logon, [telephone] = @telephone, [2fa_method] = @tfaMethod, [enabled] = @enabled, [admin] = @administrator WHERE teamuser_id = @id;";
			var parameters = new[]
										{
											new SqlParameter("@name", SqlDbType.NVarChar, 255) {Value = teamUser.Name},
											new SqlParameter("@email", SqlDbType.NVarChar, 255) {Value = teamUser.Email},
											new SqlParameter("@logon", SqlDbType.NVarChar, 255) {Value = teamUser.Logon},
											new SqlParameter("@telephone", SqlDbType.NVarChar, 255) {Value = teamUser.Telephone},
											new SqlParameter("@tfaMethod", SqlDbType.Char, 1) {Value = teamUser.TFA_Method},
											new SqlParameter("@enabled", SqlDbType.Bit) {Value = teamUser.Enabled},
											new SqlParameter("@administrator", SqlDbType.Bit) {Value = teamUser.Administrator},
											new SqlParameter("@id", SqlDbType.Int) {Value = teamUser.Id}
										};

			// execute command
			ExecuteNonQuery(_sql, parameters);
		}

		public void TeamUserEnable(int teamUserId, bool enable)
		{
			// update the user
			const string _sql = @"UPDATE [teamuser] SET [enabled] = @enabled WHERE teamuser_id = @id;";
			var parameters = new[]
										{
											new SqlParameter("@id", SqlDbType.Int) {Value = teamUserId},
											new SqlParameter("@enabled", SqlDbType.Bit) {Value = enable}
										};

			ExecuteNonQuery(_sql, parameters);
		}

		/// <summary>
		/// Returns 0 when the user is unknown or the token differs, and -1 when the token matches
		/// but InviteExpiry is at or before local now. Returns 1 otherwise. The token is checked
		/// before the expiry, so a wrong token always gives 0, never -1.
		/// </summary>
		public int IsValidTeamUserInviteToken(int teamUserId, string token)
		{
			// retrieve the user
			TeamUser user = TeamUserGet(teamUserId);
			if (user == null || user.InviteToken != token)
				return 0;

			// check whether the invite has expired
			if (user.InviteExpiry <= DateTime.Now)
				return -1;

			return 1;
		}

		#endregion
	}
}
