/*
 * Reads and writes received components, sections, security questions and answers, sessions,
 * settings, subsections and suppliers in SQL Server. Calls take one of two routes. Some open their
 * own connection and run a stored procedure or parameterised text on it, reading new ids from an
 * output parameter or from @@IDENTITY. Others build SQL text into the shared _sql field and then
 * call a base helper that takes no query argument (GetRow, PopulateTable, ExecuteNonQuery), so
 * _sql must be assigned immediately before that call. Add and update calls for sections, sessions,
 * subsections and suppliers also pass the affected id to RecordDetachedAction with an add or
 * modify action.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Configuration;
using System.Security.Cryptography;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CALDARIO.Common;
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck
{
    public partial class DatabaseDataAccess : Database.DatabaseDataAccess
    {
        #region Received Component

        /// <summary>
        /// Runs usp_receivedcomponent_enumerate for one purchase order and turns the filled
        /// DataTable into a list. If the procedure raises a SqlException and HandleSqlError returns
        /// normally, the table is still empty when it reaches FromTable.
        /// </summary>
        public ReceivedComponentList ReceivedComponentEnumerate(int purchaseOrderId)
        {
            // Define working variables
            DataTable table = new DataTable();

            // CreateOpenConnection returns a connection that is used without any Open call. The
            // using block disposes it even if an exception other than SqlException leaves the try.
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    // Define command parameter
                    SqlParameter[] parameters = { new SqlParameter("@poid", SqlDbType.Int) };
                    // The purchase order id goes in as a typed Int parameter rather than being
                    // concatenated into text.
                    parameters[0].Value = purchaseOrderId;

                    // Prepare command
                    SqlCommand cmd = new SqlCommand("usp_receivedcomponent_enumerate", conn)
                    {
                        CommandType = CommandType.StoredProcedure
                    };
                    // The parameter array must be attached before Fill, because the procedure
                    // needs @poid to run.
                    cmd.Parameters.AddRange(parameters);

                    // Execute command and fill results into table
                    new SqlDataAdapter(cmd).Fill(table);
                }
                catch (SqlException ex)
                {
                    HandleSqlError(ex);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            // Return results
            return ReceivedComponentList.FromTable(table);
        }

        /// <summary>
        /// Lists the received components of one purchase order line, oldest first. Because
        /// poline_id is an int, concatenation can only insert digits and an optional minus sign.
        /// For example, 42 yields "... WHERE ipoline_id=42 ORDER BY ireceivedcomponent_date".
        /// </summary>
        public ReceivedComponentList ReceivedComponentEnumerateForLine(int poline_id)
        {
            DataTable table = new DataTable();

            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    // The query is stored in the shared _sql field, but here it is consumed
                    // locally by the adapter below, not by a base helper.
                    _sql = "SELECT ireceivedcomponent.* FROM ireceivedcomponent" +
                        " WHERE ipoline_id=" + poline_id +
                        " ORDER BY ireceivedcomponent_date";

                    // Fill runs the SELECT on the connection that is already open and adds one
                    // DataRow per received component, in date order.
                    SqlDataAdapter adp = new SqlDataAdapter(new SqlCommand(_sql, conn));
                    adp.Fill(table);
                }
                catch (SqlException ex)
                {
                    base.HandleSqlError(ex);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            return ReceivedComponentList.FromTable(table);
        }

        /// <summary>
        /// Enumerate received parts in date range
        /// </summary>
        /// <param name="from">Start date</param>
        /// <param name="to">End date</param>
        public ReceivedComponentList ReceivedComponentEnumerate(DateTime from, DateTime to)
        {
            // Define working variables
            DataTable table = new DataTable();

            // Restricts by calendar day. Both bounds are formatted as yyyyMMdd with the invariant
            // culture, so the digits follow the Gregorian calendar whatever the thread culture is.
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    // Because yyyyMMdd puts the year first, then the month, then the day, string
                    // comparison orders the values the same way as the days. Time of day drops
                    // out, so a `from` value at 15:30 still matches records from earlier that same
                    // day.
                    _sql = "SELECT ireceivedcomponent.* FROM ireceivedcomponent WHERE" +
                        " CONVERT(char(8), ireceivedcomponent_date, 112) >=" +
                        " '" + from.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "'" +
                        "  AND" +
                        " CONVERT(char(9), ireceivedcomponent_date, 112) <=" +
                        " '" + to.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "'" +
                        " ORDER BY ireceivedcomponent_date";

                    // Execute command and fill results into table
                    new SqlDataAdapter(new SqlCommand(_sql, conn)).Fill(table);
                }
                catch (SqlException ex)
                {
                    HandleSqlError(ex);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            // Return results
            return ReceivedComponentList.FromTable(table);
        }

        public int ReceivedComponentAdd(ReceivedComponent receivedComponent)
        {
            // Define return
            int nReturn = 0;

            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    // Define command parameters
                    SqlParameter[] parameters =
					{
						new SqlParameter("@polineid", SqlDbType.Int),
						new SqlParameter("@PartNumber", SqlDbType.NVarChar, 512),
                        new SqlParameter("@lifecode", SqlDbType.NVarChar, 255),
                        new SqlParameter("@advicenote", SqlDbType.NVarChar, 255),
                        new SqlParameter("@grn", SqlDbType.NVarChar, 255),
                        new SqlParameter("@Description", SqlDbType.NVarChar, 510),
                        new SqlParameter("@nReturnId", SqlDbType.Int)
					};

                    // Values are assigned by array index, so they must follow the order in which
                    // the parameters were declared. Inserting a parameter would shift the output
                    // parameter away from index 6.
                    parameters[0].Value = receivedComponent.POLineID;
                    parameters[1].Value = receivedComponent.PartNumber;
                    parameters[2].Value = receivedComponent.LifeCode;
                    parameters[3].Value = receivedComponent.AdviceNote;
                    parameters[4].Value = receivedComponent.GRN;
                    parameters[5].Value = receivedComponent.Description;
                    // Marking index 6 as Output makes ExecuteNonQuery copy the procedure's value
                    // back into parameters[6].Value.
                    parameters[6].Direction = ParameterDirection.Output;

                    // Prepare command
                    SqlCommand cmd = new SqlCommand("[usp_receivedcomponent_add]", conn)
                    {
                        CommandType = CommandType.StoredProcedure
                    };
                    cmd.Parameters.AddRange(parameters);
                    // The value read after this call is cast straight to int, so the procedure
                    // must assign @nReturnId. An unassigned output comes back as DBNull, and that
                    // cast throws InvalidCastException, which the SqlException handler does not
                    // catch.
                    cmd.ExecuteNonQuery();

                    // Get response from return parameter
                    nReturn = (int)parameters[6].Value;
                }
                catch (SqlException ex)
                {
                    base.HandleSqlError(ex);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            // Return
            return nReturn;
        }

        /// <summary>
        /// Looks up one received component by its id. The id is formatted into _sql first, because
        /// GetRow reads its query from that field. The method returns null when GetRow yields no
        /// row.
        /// </summary>
        public ReceivedComponent ReceivedComponentFind(int id)
        {
            _sql = string.Format("SELECT ireceivedcomponent.* FROM ireceivedcomponent WHERE ireceivedcomponent_id = {0}", id);


            // GetRow must follow the _sql assignment directly; any other helper that rewrites _sql
            // in between would change what is fetched.
            DataRow dr = GetRow();
            if (dr != null)
                return new ReceivedComponent(dr);

            return null;
        }

        /// <summary>
        /// Always returns CALDARIOError.NONE. The result of TableItemDelete is not checked.
        /// </summary>
        public int ReceivedComponentDelete(ReceivedComponent item)
        {
            TableItemDelete("ireceivedcomponent", item.ID);

            return (int)CALDARIOError.NONE;
        }

        #endregion

        #region Section

        /// <summary>
        /// Views all sections
        /// </summary>
        public SectionList EnumerateSections()
        {
            // Passes null as the second argument, where EnumerateSessions passes the column name
            // isession_order.
            return SectionList.FromTable(TableItemEnumerate("isection", null));
        }

        /// <summary>
        /// Adds a new section
        /// </summary>
        /// <param name="section">Section structure</param>
        /// <returns>Identity of new section</returns>
        public int SectionAdd(Section section)
        {
            // Define return
            int nReturn = 0;

            // The object initialisers set each parameter's value and direction together, so no
            // index-based assignment is needed afterwards.
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    // Define command parameters
                    SqlParameter[] parameters =
					{
						new SqlParameter("@name", SqlDbType.VarChar, 255) { Value = section.Name },
						new SqlParameter("@nReturnId", SqlDbType.Int) { Direction = ParameterDirection.Output }
					};

                    // Prepare command
                    SqlCommand cmd = new SqlCommand("[usp_section_add]", conn)
                    {
                        CommandType = CommandType.StoredProcedure
                    };
                    // The parameters must be attached before ExecuteNonQuery so that the output
                    // parameter at index 1 is filled in.
                    cmd.Parameters.AddRange(parameters);
                    cmd.ExecuteNonQuery();

                    // Get response from return parameter
                    nReturn = (int)parameters[1].Value;
                }
                catch (SqlException ex)
                {
                    HandleSqlError(ex);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            // Record detached update
            RecordDetachedAction(DetachedUpdate.TABLE.section, nReturn, DetachedUpdate.ACTION.add);
            // nReturn is the new section id, or 0 if the insert raised a handled SqlException. The
            // detached action above is recorded with that same value in both cases.
            return nReturn;
        }

        /// <summary>
        /// Renames a section through usp_section_update. Once the connection has been released, it
        /// records a modify action for section.ID.
        /// </summary>
        public void SectionUpdate(Section section)
        {
            // Establish database connection
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    // Define command parameters
                    SqlParameter[] parameters =
					{
						new SqlParameter("@id", SqlDbType.Int) { Value = section.ID },
						new SqlParameter("@name", SqlDbType.VarChar, 255) { Value = section.Name }
					};

                    // Prepare command
                    SqlCommand cmd = new SqlCommand("usp_section_update", conn)
                    {
                        CommandType = CommandType.StoredProcedure
                    };
                    cmd.Parameters.AddRange(parameters);
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    // HandleSqlError is called here explicitly through base; it is the same
                    // handler the other methods reach without the prefix.
                    base.HandleSqlError(ex);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            // This call sits outside the try, so it also runs after an update whose SqlException
            // was handled.
            RecordDetachedAction(DetachedUpdate.TABLE.section, section.ID, DetachedUpdate.ACTION.modify);
        }

        /// <summary>
        /// Deletes a section
        /// </summary>
        public int SectionDelete(Section item)
        {
            // Deletes the isection row by its id through the base helper. The method returns
            // CALDARIOError.NONE without looking at the helper's outcome.
            TableItemDelete("isection", item.ID);

            return (int)CALDARIOError.NONE;
        }

        /// <summary>
        /// Loads one section by id. The method reads Rows.Count directly, so TableItemGetDetails
        /// must return a table, not null. An empty table gives null.
        /// </summary>
        public Section SectionGetDetails(int id)
        {
            Section section = null;

            DataTable sectionTable = TableItemGetDetails("isection", id);
            if (sectionTable.Rows.Count != 0)
            {
                section = new Section(sectionTable.Rows[0]);
            }

            return section;
        }

        #endregion

        #region Security Answer

        /// <summary>
        /// Inserts a security answer with named parameters, then reads its identity. Here the try
        /// encloses the using, so a SqlException raised while the connection opens also goes to
        /// HandleSqlError and the method returns 0.
        /// </summary>
        public int SecurityAnswerAdd(SecurityAnswer item)
        {
            int nReturn = 0;

            try
            {
                //Open connection to the database
                using (SqlConnection conn = CreateOpenConnection())
                {
                    //Insert new security answer into the database
                    _sql = "INSERT INTO [dbo].[securityanswer] " +
                           "([team_id], [teamuser_id], [securityquestion_id], [answer]) " +
                           "VALUES (@team_id, @teamuser_id, @securityquestion_id, @answer)";

                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        // item.Answer is stored exactly as given. SecurityAnswerIsCorrect compares
                        // this column with EncryptSha256WithSalt(answer, user salt), so only a
                        // value stored in that form can later match.
                        cmd.Parameters.AddWithValue("@team_id", item.TeamId);
                        cmd.Parameters.AddWithValue("@teamuser_id", item.UserId);
                        cmd.Parameters.AddWithValue("@securityquestion_id", item.QuestionId);
                        cmd.Parameters.AddWithValue("@answer", item.Answer);
                        // AddWithValue infers each SQL type from the runtime value. A null
                        // property leaves the parameter without a value, and the INSERT then fails
                        // with a SqlException.
                        cmd.ExecuteNonQuery();
                    }

                    //Get id from newly inserted record
                    using (SqlCommand cmd = new SqlCommand("SELECT @@IDENTITY", conn))
                        nReturn = Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
            catch (SqlException ex)
            {
                base.HandleSqlError(ex);
            }

            return nReturn;
        }

        /// <summary>
        /// Overwrites only the answer column of one row. The answer and the limit 510 go through
        /// PrepareSqlString, and its result is placed in the statement text, while the int id is
        /// formatted in directly.
        /// </summary>
        public void SecurityAnswerUpdate(SecurityAnswer item)
        {
            _sql = string.Format("UPDATE [securityanswer] SET " +
                                 "[answer] = {0} " +
                                 "WHERE [id] = {1};",
                                 PrepareSqlString(item.Answer, 510),
                                 item.Id);

            // base.ExecuteNonQuery runs whatever is in _sql, so the assignment above must come
            // first.
            base.ExecuteNonQuery();
        }

        public void SecurityAnswerDelete(SecurityAnswer item)
        {
            // Deletes one answer row, chosen by the answer's own id.
            TableItemDelete("securityanswer", item.Id);
        }

        public void SecurityAnswerDelete(SecurityQuestion item)
        {
            // Deletes every user's answer to the given question. SecurityQuestionDelete calls this
            // before it removes the question row.
            _sql = string.Format("DELETE FROM [securityanswer] " +
                                 "WHERE [securityquestion_id] = {0};",
                item.Id);
            ExecuteNonQuery();
        }

        /// <summary>
        /// Loads one answer by id through TableItemGetDetails and builds it with
        /// SecurityAnswer.FromData from the first row. The method returns null when no row comes
        /// back.
        /// </summary>
        public SecurityAnswer SecurityAnswerGet(int id)
        {
            SecurityAnswer item = null;

            DataTable itemTable = TableItemGetDetails("securityanswer", id);
            if (itemTable.Rows.Count != 0)
            {
                item = SecurityAnswer.FromData(itemTable.Rows[0]);
            }

            return item;
        }

        /// <summary>
        /// Checks a user's answer by hashing it with that user's salt and counting rows that match
        /// the user, the question and the hash. The user returned by TeamUserGet is dereferenced
        /// for its Salt, so userId must resolve to a user object.
        /// </summary>
        public bool SecurityAnswerIsCorrect(int userId, int questionId, string answer)
        {
            var teamUser = TeamUserGet(userId);

            // Get hash of answer
            var answerHash = Utility.EncryptSha256WithSalt(answer, teamUser.Salt);

            // Seek corresponding entry in database table
            _sql = string.Format("SELECT COUNT(*) FROM [securityanswer] " +
                                 "WHERE [teamuser_id] = {0} " +
                                 "AND [securityquestion_id] = {1} " +
                                 "AND [answer] = {2};",
                                 userId,
                                 questionId,
                                 PrepareSqlString(answerHash, 510));

            // Return true if found
            return (int)ExecuteScalar(_sql) == 1;
        }

        #endregion

        #region Security Question

        public SecurityQuestions SecurityQuestionsGetAll()
        {
            // Returns every row of securityquestion through the base enumerate helper, with null
            // as the second argument.
            return SecurityQuestions.FromTable(TableItemEnumerate("securityquestion", null));
        }

        public SecurityQuestions SecurityQuestionsGetSelected(TeamUser teamUser)
        {
            // Returns the questions the user has answered, sorted by question id. The join yields
            // one row per matching answer, so a user with two answers to the same question gets
            // that question twice.
            _sql = "SELECT SQ.* FROM securityquestion SQ " +
                   string.Format("JOIN securityanswer SA ON SA.securityquestion_id = SQ.securityquestion_id " +
                   "AND SA.teamuser_id = {0} " +
                   "ORDER BY SQ.securityquestion_id;", teamUser.Id);

            // PopulateTable executes the _sql assembled just above; no other statement may be
            // placed into _sql between the two.
            return SecurityQuestions.FromTable(PopulateTable());
        }

        public int SecurityQuestionAdd(SecurityQuestion item)
        {
            // Inserts a question whose text is passed through PrepareSqlString with limit 510 and
            // concatenated into the VALUES list. It then reads the new id with @@IDENTITY on the
            // same connection, and returns 0 if a SqlException is handled.
            var nReturn = 0;

            try
            {
                //Open connection to the database
                using (SqlConnection conn = CreateOpenConnection())
                {
                    //Insert new security question into the database
                    _sql = "INSERT INTO [securityquestion] ([question]) " +
                           "VALUES (" + PrepareSqlString(item.Question, 510) + ");";

                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                        cmd.ExecuteNonQuery();

                    //Get id from newly inserted record
                    using (SqlCommand cmd = new SqlCommand("SELECT @@IDENTITY", conn))
                        nReturn = Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
            catch (SqlException ex)
            {
                base.HandleSqlError(ex);
            }

            return nReturn;
        }

        public void SecurityQuestionUpdate(SecurityQuestion item)
        {
            // Rewrites only the question text, keyed by securityquestion_id; the value is built
            // the same way as in SecurityQuestionAdd.
            _sql = string.Format("UPDATE [securityquestion] SET " +
                   "[question] = {0} " +
                   "WHERE [securityquestion_id] = {1};",
                   PrepareSqlString(item.Question, 510),
                   item.Id);

            base.ExecuteNonQuery();
        }

        /// <summary>
        /// Answers are removed first, so that no securityanswer row keeps the id of the deleted
        /// question. The method always returns CALDARIOError.NONE.
        /// </summary>
        public int SecurityQuestionDelete(SecurityQuestion item)
        {
            //Delete security answers associated with security question
            SecurityAnswerDelete(item);

            TableItemDelete("securityquestion", item.Id);

            return (int)CALDARIOError.NONE;
        }

        public void SecurityQuestionDelete(TeamUser teamUser)
        {
            // Deletes every securityanswer row belonging to this user, which resets their chosen
            // questions; the securityquestion table is not changed. For Id 5 the statement is
            // "DELETE FROM [securityanswer] WHERE [teamuser_id] = 5".
            _sql = "DELETE FROM [securityanswer] WHERE [teamuser_id] = " + teamUser.Id;
            ExecuteNonQuery();
        }

        /// <summary>
        /// Loads one question by id and builds it with SecurityQuestion.FromData. The method
        /// returns null when the table has no rows.
        /// </summary>
        public SecurityQuestion SecurityQuestionGet(int id)
        {
            SecurityQuestion item = null;

            DataTable itemTable = TableItemGetDetails("securityquestion", id);
            if (itemTable.Rows.Count != 0)
            {
                item = SecurityQuestion.FromData(itemTable.Rows[0]);
            }

            return item;
        }

        #endregion

        #region Session

        /// <summary>
        /// Views all sessions
        /// </summary>
        public SessionList EnumerateSessions()
        {
            // The second argument names isession_order here, which is the column the session's
            // order is stored in.
            return SessionList.FromTable(TableItemEnumerate("isession", "isession_order"));
        }

        /// <summary>
        /// Adds a new session
        /// </summary>
        /// <param name="session">Session structure</param>
        /// <returns>Identity of new session</returns>
        public int SessionAdd(Session session)
        {
            // Define return
            int nReturn = 0;

            // Only name and distance are sent to usp_session_add, so the new row's order value is
            // left to the procedure. The new id comes back through @nReturnId, and is 0 if a
            // SqlException is handled.
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    // Define command parameters
                    SqlParameter[] parameters =
					{
						new SqlParameter("@name", SqlDbType.VarChar, 255),
						new SqlParameter("@distance", SqlDbType.Real),
						new SqlParameter("@nReturnId", SqlDbType.Int)
					};

                    parameters[0].Value = session.Name;
                    // @distance is declared as SqlDbType.Real, SQL Server's single-precision
                    // float, so the value is held at that precision.
                    parameters[1].Value = session.Distance;
                    parameters[2].Direction = ParameterDirection.Output;

                    // Prepare command
                    SqlCommand cmd = new SqlCommand("[usp_session_add]", conn)
                    {
                        CommandType = CommandType.StoredProcedure
                    };
                    cmd.Parameters.AddRange(parameters);
                    cmd.ExecuteNonQuery();

                    // Get response from return parameter
                    nReturn = (int)parameters[2].Value;
                }
                catch (SqlException ex)
                {
                    base.HandleSqlError(ex);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            // Record detached update
            RecordDetachedAction(DetachedUpdate.TABLE.session, nReturn, DetachedUpdate.ACTION.add);
            return nReturn;
        }

        /// <summary>
        /// Sends id, name, distance and order to usp_session_update, records a modify action for
        /// the session, and always returns CALDARIOError.NONE. Unlike SessionAdd, this method also
        /// writes the order value, typed as Real.
        /// </summary>
        public int SessionUpdate(Session Session)
        {
            // Establish database connection
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    // Define command parameters
                    SqlParameter[] parameters =
					{
						new SqlParameter("@id", SqlDbType.Int),
						new SqlParameter("@name", SqlDbType.VarChar, 255),
						new SqlParameter("@distance", SqlDbType.Real),
						new SqlParameter("@order", SqlDbType.Real)
					};

                    parameters[0].Value = Session.ID;
                    parameters[1].Value = Session.Name;
                    parameters[2].Value = Session.Distance;
                    parameters[3].Value = Session.Order;

                    // Prepare command
                    SqlCommand cmd = new SqlCommand("usp_session_update", conn)
                    {
                        CommandType = CommandType.StoredProcedure
                    };
                    cmd.Parameters.AddRange(parameters);
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    base.HandleSqlError(ex);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            // Record detached update
            RecordDetachedAction(DetachedUpdate.TABLE.session, Session.ID, DetachedUpdate.ACTION.modify);

            return (int)CALDARIOError.NONE;
        }

        public int SessionDelete(Session item)
        {
            // Runs both deletes as one batch, with ievents rows removed before the session so that
            // no event keeps the deleted session id. For ID 7 the batch is "DELETE FROM ievents
            // WHERE isession_id = 7; DELETE FROM isession WHERE isession_id = 7".
            _sql = "DELETE FROM ievents WHERE isession_id = " + item.ID + "; DELETE FROM isession WHERE isession_id = " + item.ID;
            ExecuteNonQuery();

            return (int)CALDARIOError.NONE;
        }

        public Session SessionGetDetails(int id)
        {
            Session session = null;

            // A missing id gives an empty table, so the method returns null instead of throwing.
            DataTable sessionTable = TableItemGetDetails("isession", id);
            if (sessionTable.Rows.Count != 0)
            {
                session = new Session(sessionTable.Rows[0]);
            }

            return session;
        }

        #endregion

        #region Setting

        public DataTable EnumerateSettings()
        {
            // Returns the raw DataTable of isettings rather than a typed list, so callers read the
            // columns by name.
            return TableItemEnumerate("isettings", null);
        }

        public void SetSetting(LifeCheckSettings.LifeCheckSetting setting, string value)
        {
            // The enum value is cast to its int key, so both overloads write the same row for the
            // same setting.
            SetSetting((int)setting, value);
        }

        public void SetSetting(int setting, string value)
        {
            // A null value is replaced with an empty string before the text is built, so a setting
            // is never cleared to NULL by this method.
            if (value == null)
            {
                value = "";
            }

            // Builds one batch that updates the row if the key exists and inserts it otherwise, so
            // repeated calls never add duplicate keys. For key 3 and value "abc", the IF EXISTS
            // checks isettings_key = 3 and then runs either the UPDATE or the INSERT with the
            // prepared literal.
            _sql = string.Format("IF EXISTS (SELECT * FROM isettings WHERE isettings_key = {0}) ", setting) +
                " BEGIN " +
                string.Format(" UPDATE isettings SET isettings_value = {0} WHERE isettings_key = {1} ",
                    PrepareSqlString(value, 255), setting) +
                " END " +
                " ELSE " +
                " BEGIN " +
                string.Format(" INSERT INTO isettings (isettings_key, isettings_value) VALUES ({0}, {1}) ",
                    setting, PrepareSqlString(value, 255)) +
                " END ";

            ExecuteNonQuery();
        }

        public int GetSetting(int setting, out string value)
        {
            // Reads one setting through the output parameter and returns a CALDARIOError code as
            // an int.
            _sql = string.Format("SELECT [value] FROM [isettings] WHERE [key] = {0}", setting);

            // Get setting from database
            object obj = ExecuteScalar(_sql);

            // No corresponding entry?
            if (obj == DBNull.Value)
            {
                value = "";
                return (int)CALDARIOError.DATABASE_NO_MATCH;
            }

            // Return setting
            value = (string)obj;
            return (int)CALDARIOError.NONE;
        }

        #endregion

        #region SubSection

        /// <summary>
        /// Views all subsections of a section
        /// </summary>
        public SubSectionList EnumerateSubSections(int sectionID)
        {
            //Define working variables
            DataTable DwLstTable = new DataTable();

            // Runs usp_subsection_enumerate for one section id and turns the result into a
            // SubSectionList; a handled SqlException leaves that table empty.
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    //Define command parameter
                    SqlParameter[] parameters = { new SqlParameter("@section_id", SqlDbType.Int) };
                    parameters[0].Value = sectionID;

                    //Prepare command
                    SqlCommand cmd = new SqlCommand("usp_subsection_enumerate", conn)
                    {
                        CommandType = CommandType.StoredProcedure
                    };
                    cmd.Parameters.AddRange(parameters);

                    // Execute command and fill results into table
                    new SqlDataAdapter(cmd).Fill(DwLstTable);
                }
                catch (SqlException ex)
                {
                    HandleSqlError(ex);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            //Return results
            return SubSectionList.FromTable(DwLstTable);
        }

        /// <summary>
        /// Adds a new subsection
        /// </summary>
        /// <param name="subsection">Subsection structure</param>
        /// <returns>Identity of new subsection</returns>
        public int SubSectionAdd(SubSection subsection)
        {
            // Define return
            int nReturn = 0;

            // Inserts a subsection under SectionID through usp_subsection_add and reads the id
            // from @nReturnID. The method returns 0 if a SqlException is handled, and records an
            // add action with that value.
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    // Define command parameters
                    SqlParameter[] parameters =
					{
						new SqlParameter("@section_id", SqlDbType.Int),
						new SqlParameter("@name", SqlDbType.NVarChar, 255),
						new SqlParameter("@nReturnID", SqlDbType.Int)
					};

                    parameters[0].Value = subsection.SectionID;
                    parameters[1].Value = subsection.Name;
                    // The output parameter is at index 2. The value is read from parameters[2]
                    // after execution, so the two indices must agree.
                    parameters[2].Direction = ParameterDirection.Output;

                    // Prepare command
                    SqlCommand cmd = new SqlCommand("usp_subsection_add", conn)
                    {
                        CommandType = CommandType.StoredProcedure
                    };
                    cmd.Parameters.AddRange(parameters);
                    cmd.ExecuteNonQuery();

                    // Get response from return parameter
                    nReturn = (int)parameters[2].Value;
                }
                catch (SqlException ex)
                {
                    HandleSqlError(ex);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            // Record detached update
            RecordDetachedAction(DetachedUpdate.TABLE.subsection, nReturn, DetachedUpdate.ACTION.add);

            return nReturn;
        }

        /// <summary>
        /// Sends SectionID together with the name, so an update can also move a subsection to
        /// another section. The method records a modify action and returns CALDARIOError.NONE.
        /// </summary>
        public int SubSectionUpdate(SubSection subsection)
        {
            // Establish database connection
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    // Define command parameters
                    SqlParameter[] parameters =
					{
						new SqlParameter("@id", SqlDbType.Int),
						new SqlParameter("@section_id", SqlDbType.Int),
						new SqlParameter("@name", SqlDbType.NVarChar, 255)
					};

                    parameters[0].Value = subsection.ID;
                    parameters[1].Value = subsection.SectionID;
                    parameters[2].Value = subsection.Name;

                    // Prepare command
                    SqlCommand cmd = new SqlCommand("usp_subsection_update", conn)
                    {
                        CommandType = CommandType.StoredProcedure
                    };
                    cmd.Parameters.AddRange(parameters);
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    HandleSqlError(ex);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            // Record detached update
            RecordDetachedAction(DetachedUpdate.TABLE.subsection, subsection.ID, DetachedUpdate.ACTION.modify);

            return (int)CALDARIOError.NONE;
        }

        /// <summary>
        /// Deletes a subsection
        /// </summary>
        public int SubSectionDelete(SubSection item)
        {
            // Deletes the isubsection row by id and always reports CALDARIOError.NONE.
            TableItemDelete("isubsection", item.ID);

            return (int)CALDARIOError.NONE;
        }

        public SubSection SubSectionGetDetails(int id)
        {
            SubSection subSection = null;

            // An id with no row gives an empty table, and the method returns null.
            DataTable subSectionTable = TableItemGetDetails("isubsection", id);
            if (subSectionTable.Rows.Count != 0)
            {
                subSection = new SubSection(subSectionTable.Rows[0]);
            }

            return subSection;
        }

        public int SubSectionPartsCount(int subsectionId)
        {
            // Counts ipart rows assigned to the subsection. An empty subsection gives 0, and
            // COUNT(ipart_id) skips rows whose ipart_id is NULL.
            _sql = string.Format("SELECT COUNT(ipart_id) FROM ipart WHERE ipart.isubsection_id = {0};", subsectionId);
            return (int)ExecuteScalar(_sql);
        }

        /// <summary>
        /// Returns the lowest subsection id, or 0 when there is no subsection.
        /// </summary>
        public int GetFirstSubSection()
        {
            _sql = "SELECT MIN(isubsection_id) FROM isubsection;";
            object obj = ExecuteScalar(_sql);
            // MIN over an empty table gives NULL, which arrives here as DBNull. It is checked
            // before the cast because unboxing DBNull to int would throw.
            return obj == DBNull.Value ? 0 : (int)obj;
        }

        /// <summary>
        /// Finds a subsection by the pair of section name and subsection name. Both names are bound
        /// as parameters. If several rows match, the first row returned is used. The method returns
        /// null when nothing matches or when a SqlException is handled.
        /// </summary>
        public SubSection SubSectionFind(string sectionname, string subsectionname)
        {
            // Define return
            SubSection nReturn = null;

            // Holds database results
            DataTable matchingSubSections = new DataTable();

            try
            {
                //Open connection to the database
                using (SqlConnection conn = CreateOpenConnection())
                {
                    // Build query
                    _sql = "SELECT SS.* FROM isubsection SS " +
                           "LEFT JOIN isection S ON SS.isection_id = S.isection_id " +
                           "WHERE S.isection_name = @sectionname " +
                           "AND SS.isubsection_name = @subsectionname";

                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@sectionname", sectionname);
                        cmd.Parameters.AddWithValue("@subsectionname", subsectionname);

                        // Execute command & fill results into table
                        new SqlDataAdapter(cmd).Fill(matchingSubSections);
                    }

                    // Process results
                    if (matchingSubSections.Rows.Count != 0)
                    {
                        nReturn = new SubSection(matchingSubSections.Rows[0]);
                    }
                }
            }
            catch (SqlException ex)
            {
                base.HandleSqlError(ex);
            }

            // Return
            return nReturn;
        }

        #endregion

        #region Supplier

        public SupplierList EnumerateSuppliers(int supplierTypeId)
        {
            // A supplierTypeId of 0 means no type filter, and any other value is concatenated as
            // an int. For example, 2 gives "SELECT * FROM isupplier WHERE isuppliertype_id = 2
            // ORDER BY isupplier_name".
            _sql = "SELECT * FROM isupplier";

            if (supplierTypeId != 0)
            {
                _sql += " WHERE isuppliertype_id = " + supplierTypeId;
            }

            _sql += " ORDER BY isupplier_name";

            return SupplierList.FromTable(PopulateTable());
        }

        /// <summary>
        /// Insert new supplier
        /// </summary>
        /// <param name="supplier">Supplier details</param>
        /// <returns>Identity of new supplier</returns>
        public int SupplierAdd(Supplier supplier)
        {
            // Define return
            int nReturn = 0;

            // Inserts a supplier with named parameters and reads the new id with @@IDENTITY on the
            // same connection. The method returns 0 if a SqlException is handled, and records an
            // add action with that value either way.
            try
            {
                //Open connection to the database
                using (SqlConnection conn = CreateOpenConnection())
                {
                    //Insert new supplier into the database
                    _sql = "INSERT INTO isupplier " +
                        "(isupplier_name ,isupplier_address ,isupplier_city ,isupplier_region ,isupplier_postcode ,isupplier_contact_telephone , " +
                        "isupplier_contact_name ,isupplier_contact_email ,isupplier_www ,isupplier_terms ,isupplier_notes, isupplier_payment_days, " +
                        "isupplier_payment_method, isupplier_bank_name, isupplier_bank_address, " +
                        "isupplier_bank_country, isupplier_bank_swift, isupplier_bank_iban, " +
                        "isupplier_bank_vat, isupplier_code, icountry_id, isuppliertype_id) " +
                        "VALUES (@cName, @cAddress, @cCity, @cRegion, @cPostcode, @cContactTelephone, @cContactName, @cContactEmail, @cWWW, @cTerms, @cNotes, @paymentdays, @paymentmethod, @bankName, @bankAddress, @bankCountry, @bankSWIFT, @bankIBAN, @bankVAT, @code, @countryID, @supplierTypeID)";

                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@cName", supplier.Name);
                        cmd.Parameters.AddWithValue("@cAddress", supplier.Address);
                        cmd.Parameters.AddWithValue("@cCity", supplier.City);
                        cmd.Parameters.AddWithValue("@cRegion", supplier.Region);
                        cmd.Parameters.AddWithValue("@cPostcode", supplier.Postcode);
                        cmd.Parameters.AddWithValue("@cContactTelephone", supplier.Telephone);
                        cmd.Parameters.AddWithValue("@cContactName", supplier.Contact);
                        cmd.Parameters.AddWithValue("@cContactEmail", supplier.Email);
                        cmd.Parameters.AddWithValue("@cWWW", supplier.WWW);
                        // The terms column is always written as an empty string, whatever the
                        // supplier object holds.
                        cmd.Parameters.AddWithValue("@cTerms", "");
                        cmd.Parameters.AddWithValue("@cNotes", supplier.Notes);
                        cmd.Parameters.AddWithValue("@paymentdays", supplier.PaymentDays);
                        cmd.Parameters.AddWithValue("@paymentmethod", supplier.PaymentMethod);
                        cmd.Parameters.AddWithValue("@bankName", supplier.BankName);
                        cmd.Parameters.AddWithValue("@bankAddress", supplier.BankAddress);
                        // The bank country column holds the country's name, not its id. When
                        // CountryId is non-zero, supplier.Country must be populated.
                        cmd.Parameters.AddWithValue("@bankCountry", supplier.CountryId == 0 ? "" : supplier.Country.Name);
                        cmd.Parameters.AddWithValue("@bankSWIFT", supplier.BankSwift);
                        cmd.Parameters.AddWithValue("@bankIBAN", supplier.BankIban);
                        cmd.Parameters.AddWithValue("@bankVAT", supplier.BankVat);
                        cmd.Parameters.AddWithValue("@code", supplier.Code);
                        // Country and supplier type go through SetNullableParameter instead of
                        // AddWithValue, unlike the other fields.
                        SetNullableParameter(cmd, "@countryID", supplier.CountryId);
                        SetNullableParameter(cmd, "@supplierTypeID", supplier.SupplierTypeID);
                        cmd.ExecuteNonQuery();
                    }

                    //Get id from newly inserted record
                    using (SqlCommand cmd = new SqlCommand("SELECT @@IDENTITY", conn))
                        nReturn = Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
            catch (SqlException ex)
            {
                base.HandleSqlError(ex);
            }

            // Runs after the using block, so the add is recorded even when nReturn is still 0.
            RecordDetachedAction(DetachedUpdate.TABLE.supplier, nReturn, DetachedUpdate.ACTION.add);
            return nReturn;
        }

        /// <summary>
        /// Overwrites every supplier column, keyed by supplier.Id, with the same parameter set as
        /// SupplierAdd. Terms is reset to an empty string on each update. A modify action is
        /// recorded afterwards, whether or not a SqlException was handled.
        /// </summary>
        public void SupplierUpdate(Supplier supplier)
        {
            try
            {
                //Open connection to the database
                using (SqlConnection conn = CreateOpenConnection())
                {
                    //Update supplier in the database
                    _sql = "UPDATE isupplier " +
                        "SET  " +
                            "isupplier_name = @cName " +
                            ",isupplier_address = @cAddress " +
                            ",isupplier_city	= @cCity " +
                            ",isupplier_region = @cRegion " +
                            ",isupplier_postcode = @cPostcode " +
                            ",isupplier_contact_telephone = @cContactTelephone " +
                            ",isupplier_contact_name	= @cContactName " +
                            ",isupplier_contact_email	= @cContactEmail " +
                            ",isupplier_www			= @cWWW " +
                            ",isupplier_notes			= @cNotes " +
                            ",isupplier_terms			= @cTerms " +
                            ",isupplier_payment_days	= @paymentdays " +
                            ",isupplier_payment_method = @paymentmethod " +
                            ",isupplier_bank_name		= @bankName " +
                            ",isupplier_bank_address	= @bankAddress " +
                            ",isupplier_bank_country	= @bankCountry " +
                            ",isupplier_bank_swift	= @bankSWIFT " +
                            ",isupplier_bank_iban		= @bankIBAN " +
                            ",isupplier_bank_vat		= @bankVAT " +
                            ",isupplier_code			= @code " +
                            ",icountry_id				= @countryID " +
                            ",isuppliertype_id		= @supplierTypeID " +
                        "WHERE isupplier_id = @nSupplierID";

                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@cName", supplier.Name);
                        cmd.Parameters.AddWithValue("@cAddress", supplier.Address);
                        cmd.Parameters.AddWithValue("@cCity", supplier.City);
                        cmd.Parameters.AddWithValue("@cRegion", supplier.Region);
                        cmd.Parameters.AddWithValue("@cPostcode", supplier.Postcode);
                        cmd.Parameters.AddWithValue("@cContactTelephone", supplier.Telephone);
                        cmd.Parameters.AddWithValue("@cContactName", supplier.Contact);
                        cmd.Parameters.AddWithValue("@cContactEmail", supplier.Email);
                        cmd.Parameters.AddWithValue("@cWWW", supplier.WWW);
                        cmd.Parameters.AddWithValue("@cTerms", "");
                        cmd.Parameters.AddWithValue("@cNotes", supplier.Notes);
                        cmd.Parameters.AddWithValue("@paymentdays", supplier.PaymentDays);
                        cmd.Parameters.AddWithValue("@paymentmethod", supplier.PaymentMethod);
                        cmd.Parameters.AddWithValue("@bankName", supplier.BankName);
                        cmd.Parameters.AddWithValue("@bankAddress", supplier.BankAddress);
                        cmd.Parameters.AddWithValue("@bankCountry", supplier.CountryId == 0 ? "" : supplier.Country.Name);
                        cmd.Parameters.AddWithValue("@bankSWIFT", supplier.BankSwift);
                        cmd.Parameters.AddWithValue("@bankIBAN", supplier.BankIban);
                        cmd.Parameters.AddWithValue("@bankVAT", supplier.BankVat);
                        cmd.Parameters.AddWithValue("@code", supplier.Code);
                        SetNullableParameter(cmd, "@countryID", supplier.CountryId);
                        SetNullableParameter(cmd, "@supplierTypeID", supplier.SupplierTypeID);
                        // @nSupplierID binds the WHERE clause. If the id matches no row, the
                        // UPDATE changes nothing and no error is raised.
                        cmd.Parameters.AddWithValue("@nSupplierID", supplier.Id);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException ex)
            {
                base.HandleSqlError(ex);
            }

            // Called outside the try, so a modify action is logged for supplier.Id even if the
            // UPDATE failed and the error was handled.
            RecordDetachedAction(DetachedUpdate.TABLE.supplier, supplier.Id, DetachedUpdate.ACTION.modify);
        }

        #endregion
    }
}
