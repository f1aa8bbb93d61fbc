using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public partial class DatabaseDataAccess : Database.DatabaseDataAccess
    {
        /// <summary>
        /// returns a list of team users for a team filtered by active or inactive or both
        /// </summary>
        /// <param name="teamId">team id</param>
        /// <param name="active">true to include active users</param>
        /// <param name="inactive">true to include inactive users</param>
        /// <returns>team users</returns>
        public TeamUsers EnumerateTeamUsers(int teamId, bool active, bool inactive)
        {
            string whereclause = "";

            _sql = "SELECT * FROM [dbo].[teamuser] ";

            // A teamId of 0 means no team filter, so users from all teams are returned.
            if (teamId !=0)
            {
                whereclause = string.Format(" WHERE [team_id] = {0} ", teamId);
            }

            // When both flags are true or both are false, no [enabled] filter is added and every
            // user is returned.
            if (active && ! inactive)
            {
                // The WHERE or AND keyword depends on whether the team filter was already added.
                whereclause = whereclause + (whereclause == "" ? " WHERE " : " AND ") + "[enabled] = 1 ";
            }
            else if (! active && inactive)
            {
                whereclause = whereclause + (whereclause == "" ? " WHERE " : " AND ") + "[enabled] = 0 ";
            }

            _sql = _sql + whereclause + " ORDER BY name;";

            return TeamUsers.FromTable(PopulateTable());
        }

        /// <summary>
        /// adds a team user to a team
        /// </summary>
        /// <param name="teamUser">team user object</param>
        /// <returns>record id</returns>
        public int TeamUserAdd(TeamUser teamUser)
        {
            int ret = 0;

            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    // New users are always stored disabled. They become enabled only when the
                    // invite is accepted.
                    _sql = "INSERT INTO [teamuser] ([team_id], [admin], [name], [logon], [email], [telephone], [2fa_method], [enabled]) VALUES " +
                        string.Format("({0}, {1}, {2}, ", teamUser.TeamId, teamUser.Administrator ? 1 : 0, PrepareSqlString(teamUser.Name, 255)) +
                        string.Format("{0}, {1}, {2}, '{3}', 0)", PrepareSqlString(teamUser.Logon, 255), PrepareSqlString(teamUser.Email, 255), PrepareSqlString(teamUser.Telephone, 255), EscapeSqlLiteral(teamUser.TFA_Method));

                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    // This must run on the same connection as the insert, because @@IDENTITY is
                    // scoped to the session. If the insert throws, HandleSqlError runs and 0 is
                    // returned.
                    using (SqlCommand cmd = new SqlCommand("SELECT @@IDENTITY", conn))
                    {
                        ret = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }

            return ret;
        }

        /// <summary>
        /// updates a team user record
        /// </summary>
        /// <param name="teamUser">team user object</param>
        public void TeamUserUpdate(TeamUser teamUser)
        {
            _sql = "UPDATE [teamuser] SET [name] = " + PrepareSqlString(teamUser.Name, 255) + ", " +
                        "[email] = " + PrepareSqlString(teamUser.Email, 255) + ", " +
                        "[logon] = " + PrepareSqlString(teamUser.Logon, 255) + ", " +
                        "[telephone] = " + PrepareSqlString(teamUser.Telephone, 255) + ", " +
                        string.Format("[2fa_method] = '{0}', ", EscapeSqlLiteral(teamUser.TFA_Method)) +
                        string.Format("[enabled] = {0}, ", teamUser.Enabled ? 1 : 0) +
                        string.Format("[admin] = {0} ", teamUser.Administrator ? 1 : 0) +
                        string.Format("WHERE teamuser_id = {0};", teamUser.Id);

            ExecuteNonQuery();
        }

        /// <summary>
        /// updates the value of team user isenabled
        /// </summary>
        /// <param name="teamUserId">team user id</param>
        /// <param name="enable">true to enable, false to disable</param>
        public void TeamUserEnable(int teamUserId, bool enable)
        {
            _sql = string.Format("UPDATE [teamuser] SET [enabled] = {0} WHERE teamuser_id = {1};", enable ? "1" : "0", teamUserId);

            ExecuteNonQuery();
        }

        /// <summary>
        /// checks if a user invite token is valid
        /// </summary>
        /// <param name="teamUserId">team user id</param>
        /// <param name="token">token</param>
        /// <returns>0 if not found;-1 if expired;1 if valid token</returns>
        public int IsValidTeamUserInviteToken(int teamUserId, string token)
        {
            int ret;

            DatabaseDataAccess da = new DatabaseDataAccess();

            TeamUser teamUser = da.TeamUserGet(teamUserId);

            if (teamUser == null || teamUser.InviteToken != token)
            {
                ret = 0;
            }
            else
            {
                // The expiry is compared with local time. An expiry equal to the current moment
                // counts as expired and returns -1.
                if (teamUser.InviteExpiry > DateTime.Now)
                {
                    ret = 1;
                }
                else
                {
                    ret = -1;
                }
            }

            return ret;
        }

        /// <summary>
        /// sets the flags and populates the fields required when an invite is sent to a user
        /// </summary>
        /// <param name="teamUser">team user</param>
        public void TeamUserInviteSent(TeamUser teamUser)
        {
            _sql = "UPDATE [teamuser] SET " +
                "[invite_sent] = " + AddDateParameter(teamUser.InviteSent, true) + ", " +
                "[invite_expiry] = " + AddDateParameter(teamUser.InviteExpiry, true) + ", " +
                "[invite_token]=" + PrepareSqlString(teamUser.InviteToken, 50) + " " +
                string.Format("WHERE teamuser_id = {0};", teamUser.Id);

            ExecuteNonQuery();
        }

        /// <summary>
        /// accepts an invite to the database for a user
        /// </summary>
        /// <param name="teamUser">team user</param>
        public void TeamUserInviteAccept(TeamUser teamUser, string password, List<SecurityAnswer> securityAnswers)
        {
            // set the login password
            TeamUserSetPassword(teamUser, password);

            // Accepting the invite enables the user and clears all invite fields, so the same
            // token cannot be accepted again.
            _sql = string.Format("UPDATE [teamuser] SET [enabled] = 1, [invite_sent] = NULL, [invite_expiry] = NULL, [invite_token] = NULL WHERE [teamuser_id] = {0};", teamUser.Id);

            ExecuteNonQuery();

            // Existing answers are removed first so the new set replaces them rather than adding
            // to them. Because the password is set before this, the salt used to hash the answers
            // already exists.
            _sql = string.Format("DELETE FROM [securityanswer] WHERE teamuser_id = {0};", teamUser.Id);

            ExecuteNonQuery();

            // Each answer is stored through the stored procedure with its own connection. An empty
            // list leaves the user with no answers.
            foreach (SecurityAnswer securityAnswer in securityAnswers)
            {
                TeamUserAnswerSecurityQuestion(teamUser, securityAnswer);
            }
        }

        /// <summary>
        /// initialises the forgot password process for a team user
        /// </summary>
        /// <param name="teamUser">team user</param>
        public void TeamUserInitialiseForgottenPassword(TeamUser teamUser)
        {
            _sql = "UPDATE [teamuser] SET [forgot_password_expiry] = " + AddDateParameter(teamUser.ForgotPasswordExpiry, true) + ", " +
                "[forgot_password_token] = " + PrepareSqlString(teamUser.ForgotPasswordToken, 50) + " " +
                string.Format("WHERE [teamuser_id] = {0};", teamUser.Id);

            ExecuteNonQuery();
        }

        /// <summary>
        /// sets the password for a team user
        /// </summary>
        /// <param name="teamUser">team user</param>
        /// <param name="password">password</param>
        public void TeamUserSetPassword(TeamUser teamUser, string password)
        {
            // A salt is generated only when the user has none. It is stored on the object as well
            // as in the row, because security answers are hashed with the same salt.
            if (string.IsNullOrEmpty(teamUser.Salt))
            {
                teamUser.Salt = Utility.GenerateSalt();
            }

            string hashedPassword = Utility.EncryptSha256WithSalt(password, teamUser.Salt);

            // Setting a password also clears any forgotten-password token and expiry, so a reset
            // link stops working once it has been used.
            _sql = "UPDATE [teamuser] SET [password] = '" + EscapeSqlLiteral(hashedPassword) + "', " +
                "[salt] = '" + EscapeSqlLiteral(teamUser.Salt) + "', " + 
                "password_lastupdated = GETDATE(), " +
                "[forgot_password_expiry] = null, " +
                "[forgot_password_token] = null " +
                string.Format("WHERE teamuser_id = {0};", teamUser.Id);

            ExecuteNonQuery();
        }

        /// <summary>
        /// checks if a forgotten password token is valid
        /// </summary>
        /// <param name="teamUserId">team user id</param>
        /// <param name="token">token</param>
        /// <returns>0 if not found;-1 if expired;1 if valid token</returns>
        public int IsValidForgottenPasswordToken(int teamUserId, string token)
        {
            int ret;

            DatabaseDataAccess da = new DatabaseDataAccess();

            TeamUser teamUser = da.TeamUserGet(teamUserId);

            if (teamUser == null || teamUser.ForgotPasswordToken != token)
            {
                ret = 0;
            }
            else
            {
                // The expiry is compared with local time. An expiry equal to the current moment
                // counts as expired and returns -1.
                if (teamUser.ForgotPasswordExpiry > DateTime.Now)
                {
                    ret = 1;
                }
                else
                {
                    ret = -1;
                }
            }

            return ret;
        }

        /// <summary>
        /// deletes a user
        /// </summary>
        /// <param name="item">team user object</param>
        public void TeamUserDelete(TeamUser item)
        {
            // delete any answers that the user has set

            _sql = string.Format("DELETE FROM [securityanswer] WHERE teamuser_id = {0}; " +
                "DELETE FROM [teamuser] WHERE [teamuser_id] = {1};", item.Id, item.Id);

            ExecuteNonQuery();
        }

        /// <summary>
        /// retrieves a single record
        /// </summary>
        /// <param name="id">team user id</param>
        /// <returns>team user object</returns>
        public TeamUser TeamUserGet(int id)
        {
            DataTable table = TableItemGetDetails("teamuser", id);

            // Null means no row with that id exists.
            if (table.Rows.Count == 0)
            {
                return null;
            }

            return TeamUser.FromData(table.Rows[0]);
        }

        /// <summary>
        /// retrieves a single record
        /// </summary>
        /// <param name="logon">logon name</param>
        /// <returns>team user object</returns>
        public TeamUser TeamUserGet(string logon)
        {
            // If more than one row matches the logon, only the first row returned is used.
            _sql = "SELECT * FROM [teamuser] WHERE logon = " + PrepareSqlString(logon, 255) + ";";

            DataTable table = PopulateTable();

            if (table.Rows.Count == 0)
            {
                return null;
            }

            return TeamUser.FromData(table.Rows[0]);
        }

        /// <summary>
        /// stores the answer for a security question
        /// </summary>
        public void TeamUserAnswerSecurityQuestion(TeamUser teamUser, SecurityAnswer securityAnswer)
        {
            // encrypt the answer otherwise it can be seen by looking at the database
            string encAnswer = Utility.EncryptSha256WithSalt(securityAnswer.Answer, teamUser.Salt);

            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    using (SqlCommand cmd = new SqlCommand("usp_securityanswer_set", conn)
                    {
                        CommandType = CommandType.StoredProcedure
                    })
                    {
                        cmd.Parameters.AddWithValue("@team_id", teamUser.TeamId);
                        cmd.Parameters.AddWithValue("@teamuser_id", teamUser.Id);
                        cmd.Parameters.AddWithValue("@securityquestion_id", securityAnswer.QuestionId);
                        cmd.Parameters.AddWithValue("@answer", encAnswer);

                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
        }

        /// <summary>
        /// validates a user's credentials
        /// </summary>
        /// <param name="logon">logon name</param>
        /// <param name="password">password</param>
        /// <returns>team user object or null if not found</returns>
        public TeamUser TeamUserValidateLogin(string logon, string password)
        {
            // The user is looked up by logon first to get the salt. The salt is needed to hash the
            // supplied password before comparing it with the stored hash.
            TeamUser ret = TeamUser.Get(logon);

            if (ret != null)
            {
                string hashedPassword = Utility.EncryptSha256WithSalt(password, ret.Salt);

                _sql = "SELECT * FROM [dbo].[teamuser] WHERE logon = " + PrepareSqlString(logon, 254) + " AND [password] = '" + EscapeSqlLiteral(hashedPassword) + "';";

                DataTable table = PopulateTable();

                // Null is returned both for an unknown logon and for a wrong password, so callers
                // cannot tell the two apart.
                ret = table.Rows.Count == 0 ? null : TeamUser.FromData(table.Rows[0]);
            }

            return ret;
        }

        /// <summary>
        /// initialises the two-factor authentication process for a user
        /// </summary>
        /// <param name="teamUser">team user</param>
        public void TeamUserInitialise2FA(TeamUser teamUser)
        {
            // Each new code overwrites any earlier one, so only the latest code sent can be
            // verified.
            _sql = "UPDATE [teamuser] SET [2fa_sent] = " + AddDateParameter(teamUser.TFASent, true) + ", " +
                "[2fa_expiry] = " + AddDateParameter(teamUser.TFAExpiry, true) + ", " +
                "[2fa_token] = '" + EscapeSqlLiteral(teamUser.TFAToken) + "' " +
                string.Format("WHERE [teamuser_id] = {0};", teamUser.Id);

            ExecuteNonQuery();
        }

        /// <summary>
        /// resets the two-factor authentication token after it has been successfully verified
        /// </summary>
        /// <param name="teamUser">team user</param>
        public void TeamUserUpdate2FA(TeamUser teamUser)
        {
            // Once a code has been verified, the sent time, expiry and token are cleared, so the
            // same code cannot be used twice. The chosen method is kept.
            _sql = "UPDATE [teamuser] SET " + 
                string.Format("[2fa_sent] = null, [2fa_expiry] = null, [2fa_token] = null, [2fa_method] = '{0}' ", EscapeSqlLiteral(teamUser.TFA_Method)) +
                string.Format("WHERE  [teamuser_id] = {0};", teamUser.Id);

            ExecuteNonQuery();
        }

        /// <summary>
        /// returns a value as text for use inside a quoted sql string literal
        /// </summary>
        /// <param name="value">value</param>
        /// <returns>text with quotes doubled</returns>
        private static string EscapeSqlLiteral(object value)
        {
            // A null value becomes an empty string. Single quotes are doubled, so O'Neil becomes
            // O''Neil. The result is meant to go inside a pair of single quotes that the caller
            // writes.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// runs a database maintenance script
        /// </summary>
        /// <param name="aCmdText">script</param>
        /// <returns>"Command(s) completed successfully." on success; error message on failure</returns>
        public string RunMaintenanceScript(string aCmdText)
        {
            string ret = "Command(s) completed successfully.";

            using (SqlConnection conn = CreateOpenConnection())
            {
                SqlTransaction trans = conn.BeginTransaction();

                try
                {
                    // The script is split on every semicolon and each piece runs as its own
                    // command. Empty pieces, such as the one after a trailing semicolon, are
                    // dropped.
                    string[] script = aCmdText.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string sql in script)
                    {
                        using (SqlCommand cmd = new SqlCommand(sql, conn))
                        {
                            cmd.Transaction = trans;
                            cmd.ExecuteNonQuery();
                        }
                    }

                    // All pieces share one transaction, so the first failing piece rolls back
                    // every earlier piece. A SqlException is not thrown to the caller; its message
                    // is returned instead of the success text.
                    trans.Commit();
                }
                catch (SqlException ex)
                {
                    try
                    {
                        // If the rollback itself fails, that error goes to HandleSqlError. The
                        // original error message is still the one returned.
                        trans.Rollback();
                    }
                    catch (SqlException ex2)
                    {
                        HandleSqlError(ex2);
                    }

                    ret = ex.Message;
                }
            }

            return ret;
        }

        /// <summary>
        /// executes a simple query
        /// </summary>
        /// <param name="sql">query text</param>
        /// <returns>query results</returns>
        public DataTable ExecuteGenericQuery(string sql)
        {
            DataTable dataTable = new DataTable();

            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    new SqlDataAdapter(new SqlCommand(sql, conn)).Fill(dataTable);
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

            return dataTable;
        }

        #region COPY DATABASE STUFF

        /// <summary>
        /// copies a database - from the primary connection to the specified database
        /// </summary>
        /// <param name="targetDatabase">target database</param>
        /// <param name="targetDatabaseName">name of target database</param>
        /// <param name="confirmDropTarget">if true the user is asked before an existing target database is dropped</param>
        /// <returns>true on success; false on failure</returns>
        public bool CopyDatabase(LifeCheckDatabase targetDatabase, string targetDatabaseName, bool confirmDropTarget)
        {
            // The four steps must run in this order: drop, create, build the schema, then copy the
            // rows. Each step returns false on failure or refusal, and the later steps are
            // skipped.
            if (!DropExistingTargetDatabase(targetDatabase, targetDatabaseName, confirmDropTarget))
            {
                // the user decided not to drop the database (if it exists) so return false
                return false;
            }

            if (!CreateTargetDatabase(targetDatabase, targetDatabaseName))
            {
                return false;
            }

            // The name is assigned only after the drop and create steps. Those two steps run with
            // the target's connection string as it was before this assignment. The later steps run
            // with the object carrying the new name.
            targetDatabase.DatabaseName = targetDatabaseName;

            if (!CreateTargetDatabaseObjects(targetDatabase))
            {
                return false;
            }

            if (!CopySourceDatabaseToTarget(targetDatabase))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// drops the database specified by the DatabaseName field [-after confirmation-]
        /// </summary>
        /// <param name="targetDatabase">target database</param>
        /// <param name="targetDatabaseName">name of target database</param>
        /// <param name="confirmdrop">if true the user is asked before the target database is dropped</param>
        /// <returns>true on success; false on failure</returns>
        private bool DropExistingTargetDatabase(LifeCheckDatabase targetDatabase, string targetDatabaseName, bool confirmdrop)
        {
            try
            {
                using (SqlConnection conn = CreateOpenConnectionFromString(targetDatabase.ConnectionString()))
                {
                    using (SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM master..sysdatabases WHERE name = @name", conn))
                    {
                        // A null name is sent as an empty string, so the existence check returns
                        // zero instead of failing.
                        cmd.Parameters.AddWithValue("@name", targetDatabaseName ?? "");

                        if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                        {
                            // the database already exists

                            if (confirmdrop && MessageBox.Show("A LifeCheck database already exists on the selected server.  This database will have to be dropped before proceeding.  Are you sure that you want to do this?", 
                                "Confirm Satabase Drop", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            {
                                // user has decided not to drop the database so quit
                                return false;
                            }

                            // drop it               
                            _sql = "DROP DATABASE " + QuoteDatabaseName(targetDatabaseName);

                            using (SqlCommand cmd2 = new SqlCommand(_sql, conn))
                            {
                                cmd2.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error has occurred whilst dropping the target database [Create Database]." + Environment.NewLine + Environment.NewLine +
                    "The error was " + ex.Message, 
                    "LifeCheck", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return false;
            }

            return true;
        }

        /// <summary>
        /// creates the target database
        /// </summary>
        /// <param name="targetDatabase">target database</param>
        /// <param name="targetDatabaseName">name of target database</param>
        /// <returns>true on success; false on failure</returns>
        private bool CreateTargetDatabase(LifeCheckDatabase targetDatabase, string targetDatabaseName)
        {
            using (SqlConnection conn = CreateOpenConnectionFromString(targetDatabase.ConnectionString()))
            {
                try
                {
                    _sql = "CREATE DATABASE " + QuoteDatabaseName(targetDatabaseName);

                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("An error has occurred whilst creating the database [Create Database]." + Environment.NewLine + Environment.NewLine +
                        "The error was " + ex.Message, "LifeCheck", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// returns a database name as a delimited identifier
        /// </summary>
        /// <param name="name">database name</param>
        /// <returns>delimited database name</returns>
        private static string QuoteDatabaseName(string name)
        {
            // Closing brackets are doubled so the name stays one delimited identifier. For
            // example, "a]b" becomes "[a]]b]" and null becomes "[]".
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// creates the objects in the target database
        /// </summary>
        /// <param name="targetDatabase">target database</param>
        /// <returns>true on success; false on failure</returns>
        private bool CreateTargetDatabaseObjects(LifeCheckDatabase targetDatabase)
        {
            try
            {
                string connString = targetDatabase.ConnectionString();

                using (SqlConnection conn = CreateOpenConnectionFromString(connString))
                {
                    // The scripts run in order: tables, then indexes, then stored procedures. Each
                    // script gets a fresh connection, and the first script that throws stops the
                    // rest.
                    ExecuteScript(Application.StartupPath + @"\Database Scripts\CreateTables.sql", conn);
                }

                using (SqlConnection conn = CreateOpenConnectionFromString(connString))
                {
                    ExecuteScript(Application.StartupPath + @"\Database Scripts\CreateIndexes.sql", conn);
                }
                
                using (SqlConnection conn = CreateOpenConnectionFromString(connString))
                {
                    ExecuteScript(Application.StartupPath + @"\Database Scripts\CreateStoredProcedures.sql", conn);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error has occurred whilst creating the database [Creating Objects]." + Environment.NewLine + Environment.NewLine +
                    "The error was " + ex.Message, "LifeCheck", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return false;
            }

            return true;
        }

        /// <summary>
        /// copies all the information in the primary database to the new target database
        /// </summary>
        /// <param name="targetDatabase">target database</param>
        /// <returns>true on success; false on failure</returns>
        private bool CopySourceDatabaseToTarget(LifeCheckDatabase targetDatabase)
        {
            DatabaseDataAccess da = new DatabaseDataAccess();

            using (SqlConnection conn = CreateOpenConnectionFromString(targetDatabase.ConnectionString()))
            {
                try
                {
                    List<string> tablenames = da.GetDatabaseTableNames();

                    foreach (string tablename in tablenames)
                    {
                        // Tables whose names start with "sys" or "database" are not copied.
                        if (tablename.StartsWith("sys") || tablename.StartsWith("database"))
                        {
                            continue;
                        }

                        try
                        {
                            TransferTableData(conn, tablename);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Failed to transfer data from [" + tablename + "]." + Environment.NewLine + Environment.NewLine +
                                "The error was " + ex.Message, "LifeCheck", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("An error has occurred whilst creating the target database [Creating Objects]." + Environment.NewLine + Environment.NewLine +
                        "The error was " + ex.Message, "LifeCheck", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// transfers data from one database table to another
        /// </summary>
        /// <param name="conn">open connection to target database</param>
        /// <param name="tableName">table name</param>
        private void TransferTableData(SqlConnection conn, string tableName)
        {
            DatabaseDataAccess da = new DatabaseDataAccess();

            // KeepIdentity writes the source identity values unchanged, so ids referenced from
            // other tables still match in the copy.
            SqlBulkCopy bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.KeepIdentity, null);

            using (SqlConnection conn2 = da.CreateOpenConnection())
            {                
                try
                {
                    List<string> columnnames = da.GetTableColumnNames(tableName);

                    // Reading the source table may take up to 120 seconds before it times out.
                    SqlCommand command = new SqlCommand("SELECT * FROM [" + tableName + "]", conn2) { CommandTimeout = 120 };
                    SqlDataReader dataReader = command.ExecuteReader();

                    bulkCopy.DestinationTableName = "[" + tableName + "]";

                    foreach (string columnname in columnnames)
                    {
                        // Columns are mapped by name, so the copy does not depend on column order
                        // matching between source and target.
                        bulkCopy.ColumnMappings.Add("[" + columnname + "]", "[" + columnname + "]");
                    }

                    // A timeout of 0 lets the bulk write run without a time limit.
                    bulkCopy.BulkCopyTimeout = 0;
                    bulkCopy.WriteToServer(dataReader);
                }
                catch (Exception ex)
                {
                    // The original exception is wrapped with the table name, and the caller
                    // reports it.
                    throw new Exception("Failed to transfer data from table [" + tableName + "]\n\nThe error was " + ex.Message);
                }
            }
        }

        #endregion // COPY DATABASE STUFF

        /// <summary>
        /// set the RACE flag - this marks a LifeCheck database as a RACE Database
        /// </summary>
        /// <param name="database">LifeCheckDatabase object</param>
        /// <param name="markasrace">true to mark as race</param>
        /// <returns>true on success; false on failure</returns>
        public bool MarkRaceActive(LifeCheckDatabase database, bool markasrace)
        {
            using (SqlConnection conn = CreateOpenConnectionFromString(database.ConnectionString()))
            {
                try
                {
                    SqlParameter[] @params = new SqlParameter[2];
                    @params[0] = new SqlParameter("@key", SqlDbType.Int);
                    @params[0].Value = 92;  // mark race key
                    @params[1] = new SqlParameter("@value", SqlDbType.NVarChar, 255);
                    @params[1].Value = markasrace ? "Y" : "N";

                    SqlCommand cmd = new SqlCommand("usp_settings_setsetting", conn) { CommandType = CommandType.StoredProcedure };
                    cmd.Parameters.AddRange(@params);

                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("An error has occurred whilst initialising the RACE database." + Environment.NewLine + Environment.NewLine +
                        "The error was " + ex.Message,
                        "LifeCheck", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// returns records where life remaining doesn't match distance run
        /// </summary>
        /// <param name="includeLifed">include lifed parts</param>
        /// <param name="includeNonLifed">include non-lifed parts</param>
        /// <returns>component histories</returns>
        public DataTable Diagnostic_ComponentMileageCheck(bool includeLifed, bool includeNonLifed)
        {
            // A component is listed when the absolute distance run does not equal the sum of its
            // session distances plus the life carried forward. For example, run 500 with sessions
            // totalling 450 and 40 carried forward gives 490, which does not equal 500, so the
            // component is listed. Weighted values are returned for display only and do not affect
            // which rows are selected.
            _sql = "SELECT icomponent.icomponent_id , CAST(MAX(icomponent_life_new) AS int) AS LIFENEW, ABS(CAST((MAX(icomponent.icomponent_distance_run)) AS int)) AS RUN , CAST(SUM(CHASHIST.ichassishistory_distance) AS int) AS SESSION_TOTAL , CAST(MAX(icomponent.icomponent_life_cfwd) AS int) AS LIFE_CFWD , ABS(CAST(MAX(icomponent.icomponent_life_weighted) AS int)) AS LIFE_WEIGHTED , CAST(SUM(CHASHIST.ichassishistory_distance * COMPHIST.icomponenthistory_factor_value) AS int) AS WEIGHTED_TOTAL FROM icomponent " +
                "LEFT JOIN icomponenthistory COMPHIST ON COMPHIST.icomponent_id = icomponent.icomponent_id " +
                "LEFT JOIN ichassishistory CHASHIST ON CHASHIST.ichassishistory_id = COMPHIST.ichassishistory_id WHERE CHASHIST.ichassishistory_sessionname <> '' AND CHASHIST.ichassishistory_description <> 'Manual Update (Distance Run)' ";
          
            if (!includeLifed || !includeNonLifed)
            {
                // Here a lifed part means a component whose life_new is not 0. When includeLifed
                // is false, only non-lifed parts are kept, whatever includeNonLifed is set to.
                if (!includeLifed)
                {
                    _sql = _sql + "AND icomponent.icomponent_life_new = 0 ";
                }
                else
                {
                    _sql = _sql + "AND icomponent.icomponent_life_new <> 0 ";
                }
            }

            _sql = _sql + "GROUP BY icomponent.icomponent_id, icomponent.icomponent_life_new " +
                "HAVING (ABS(MAX(icomponent.icomponent_distance_run)) <> (SUM(CHASHIST.ichassishistory_distance) + MAX(icomponent.icomponent_life_cfwd))) " +
                "ORDER BY icomponent.icomponent_life_new, icomponent.icomponent_id";

            return PopulateTable();                            
        }

        /// <summary>
        /// enumerates components that are not in the same chassis as their parent component
        /// </summary>
        /// <returns>list of components</returns>
        public ComponentList Diagnostic_OrphanedComponentCheck()
        {
            ComponentList components = new ComponentList();

            // get all components

            _sql = "SELECT * FROM icomponent order by icomponent_id";

            ComponentList childcomponents = ComponentList.FromTable(PopulateTable());

            foreach (Component childcomponent in childcomponents)
            {
                // A ParentId of 0 means the component has no parent. A child whose parent is not
                // in the list is not reported.
                if (childcomponent.ParentId != 0)
                {
                    Component parentcomponent = childcomponents.Find(childcomponent.ParentId, true);

                    if (parentcomponent != null)
                    {
                        // A child is reported only when its location differs from its parent's
                        // location.
                        if (parentcomponent.LocationId != childcomponent.LocationId)
                        {
                            // child component and parent component are not in the same chassis

                            components.Add(childcomponent);
                        }
                    }
                }
            }

            // return the faulty component records

            return components;
        }

        /// <summary>
        /// assigns all chassis locations with the same name to one primary location by 
        /// moving all associated information to the primary location
        /// </summary>
        public void Diagnostic_Fix_MergeChassis()
        {
            using (SqlConnection conn = CreateOpenConnection())
            {
                SqlTransaction trans = conn.BeginTransaction();

                try
                {
                    // create a temporary table with all chassis 

                    _sql = "SELECT " +
                        "  ilocation_id, ilocation_name, idepartment_id, " +
                        "(SELECT TOP(1) ilocation_id FROM ilocation as [il2] WHERE[il2].ilocation_name = ilocation.ilocation_name AND [il2].ilocation_ischassis = 1 ORDER BY [il2].ilocation_id) AS ilocationprimary " +
                        "INTO #TMPChassisLoc FROM ilocation WHERE ilocation_ischassis = 1; ";

                    // The temporary table exists only on this connection. Every following command
                    // must use the same connection and transaction.
                    new SqlCommand(_sql, conn, trans).ExecuteNonQuery();

                    // move all component information to primary chassis

                    _sql = "UPDATE icomponent SET ilocation_id = (SELECT ilocationprimary FROM #TMPChassisLoc WHERE #TMPChassisLoc.ilocation_id = icomponent.ilocation_id) " +
                        "WHERE ilocation_id IN(SELECT ilocation_id FROM #TMPChassisLoc) ";

                    // Components, chassis history and faults are all moved to the primary location
                    // before any location is deleted, so nothing is left pointing at a removed
                    // location.
                    new SqlCommand(_sql, conn, trans).ExecuteNonQuery();

                    // move all component history information to primary chassis

                    _sql = "UPDATE ichassishistory SET ilocation_id = (SELECT ilocationprimary FROM #TMPChassisLoc WHERE #TMPChassisLoc.ilocation_id = ichassishistory.ilocation_id) " +
                        "WHERE ilocation_id IN(SELECT ilocation_id FROM #TMPChassisLoc) ";

                    new SqlCommand(_sql, conn, trans).ExecuteNonQuery();

                    // move all fault history information to primary chassis

                    _sql = "UPDATE [fault] SET[ilocation_id] = (SELECT[ilocationprimary] FROM[#TMPChassisLoc] WHERE [#TMPChassisLoc].[ilocation_id] = [fault].[ilocation_id]) WHERE[ilocation_id] IN(SELECT[ilocation_id] FROM[#TMPChassisLoc]) ";

                    new SqlCommand(_sql, conn, trans).ExecuteNonQuery();

                    // delete the duplicate chassis

                    _sql = "DELETE FROM[ilocation] WHERE [ilocation_id] IN(SELECT[ilocation_id] FROM #TMPChassisLoc) AND [ilocation_id] NOT IN(SELECT ISNULL([ilocationprimary], 0) FROM #TMPChassisLoc) ";

                    // Only non-primary duplicate locations are deleted. Each primary location is
                    // kept because it appears in the ilocationprimary column.
                    new SqlCommand(_sql, conn, trans).ExecuteNonQuery();

                    // drop temp table

                    _sql = "DROP TABLE #TMPChassisLoc;";

                    new SqlCommand(_sql, conn, trans).ExecuteNonQuery();

                    // Either the whole merge is committed, or the rollback below undoes all of it.
                    trans.Commit();
                }
                catch (SqlException ex)
                {
                    try
                    {
                        trans.Rollback();
                    }
                    catch (Exception)
                    {
                        // If the rollback itself fails, the original error is passed to
                        // HandleSqlError before the rethrow.
                        HandleSqlError(ex);
                    }

                    // The exception is always rethrown after the rollback, so callers see the
                    // failure.
                    throw;
                }
            }
        }

        /// <summary>
        /// retrieves a list of part calibration items
        /// </summary>
        /// <returns>PartCalibrations object or null</returns>
        public PartCalibrations EnumeratePartCalibrations()
        {
            return PartCalibrations.FromTable(TableItemEnumerate("partcalibration", "id"));
        }

        /// <summary>
        /// adds a part calibration record
        /// </summary>
        /// <param name="item">PartCalibration object</param>
        /// <returns>record id</returns>
        public int Add(PartCalibration item)
        {
            int ret = 0;
            
            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    _sql = "INSERT INTO partcalibration (ipart_id, icalibration_id, limit_min, limit_max) VALUES (@partid, @calibrationid, @limit_min, @limit_max)";

                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@partid", item.PartId);
                        cmd.Parameters.AddWithValue("@calibrationid", item.CalibrationId);

                        // A limit that has not been set is stored as NULL, not 0, so "no limit"
                        // stays distinct from a limit of zero.
                        if (item.MinimumSet)
                        {
                            cmd.Parameters.AddWithValue("@limit_min", item.Minimum);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@limit_min", DBNull.Value);
                        }
                        
                        if (item.MaximumSet)
                        {
                            cmd.Parameters.AddWithValue("@limit_max", item.Maximum);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@limit_max", DBNull.Value);
                        }

                        cmd.ExecuteNonQuery();
                    }

                    // This must run on the same connection as the insert so that it returns this
                    // insert's identity. On a SqlException, 0 is returned.
                    using (SqlCommand cmd = new SqlCommand("SELECT @@IDENTITY", conn))
                    {
                        ret = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }

            return ret;
        }

        /// <summary>
        /// updates a part calibration record
        /// </summary>
        /// <param name="item">PartCalibration object</param>
        public void Update(PartCalibration item)
        {
            _sql = "UPDATE partcalibration SET ";

            // Both limit columns are written. A limit that has not been set is stored as NULL.
            _sql = _sql + (item.MinimumSet ? string.Format("limit_min = {0}", item.Minimum) : "limit_min = NULL");
            _sql = _sql + (item.MaximumSet ? string.Format(", limit_max = {0}", item.Maximum) : ", limit_max = NULL");

            _sql = _sql + string.Format(" WHERE id = {0};", item.Id);

            ExecuteNonQuery();
        }

        /// <summary>
        /// deletes a part calibration record
        /// </summary>
        /// <param name="item">PartCalibration object to delete</param>
        public void Delete(PartCalibration item)
        {
            // The calibration values for this part and calibration are deleted before the
            // calibration row itself, so no values remain for a removed calibration.
            _sql = string.Format("DELETE FROM icalibrationvalue WHERE icalibration_id = {0} AND ipart_id = {1};", item.CalibrationId, item.PartId);

            ExecuteNonQuery();

            _sql = string.Format("DELETE FROM partcalibration WHERE id = {0};", item.Id);

            ExecuteNonQuery();
        }

        /// <summary>
        /// locates a part calibration item
        /// </summary>
        /// <param name="id">PartCalibration database identifier</param>
        /// <returns>PartCalibration object or null if not found</returns>
        public PartCalibration PartCalibrationFind(int id)
        {
            DataTable dt = TableItemGetDetailsNew("partcalibration", id);

            if (dt.Rows.Count > 0)
            {
                return new PartCalibration(dt.Rows[0]);
            }

            return null;
        }

        /// <summary>
        /// locates a part calibration item
        /// </summary>
        /// <param name="calibrationId">calibration identifier</param>
        /// <param name="partId">part identifier</param>
        /// <returns>PartCalibration object or null if not found</returns>
        public PartCalibration PartCalibrationFind(int calibrationId, int partId)
        {
            // Only the first matching row is returned if the part and calibration pair appears
            // more than once.
            _sql = string.Format("SELECT * FROM partcalibration WHERE ipart_id = {0} AND icalibration_id = {1}", partId, calibrationId);

            DataTable dt = PopulateTable();

            if (dt.Rows.Count > 0)
            {
                return new PartCalibration(dt.Rows[0]);
            }

            return null;
        }

        /// <summary>
        /// organise data for the part life chassis history report
        /// </summary>
        /// <param name="sessionDate">session date</param>
        /// <param name="circuit">circuit</param>
        /// <param name="distance">distance</param>
        /// <returns>datatable or empty datatable</returns>
        public DataTable FindPartLifeChassisHistory(DateTime sessionDate, string circuit, float distance)
        {
            DataTable table = new DataTable();

            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    // The date, description and distance must all match exactly. The distance is
                    // compared as a float, so a rounded value may find no row.
                    _sql = "SELECT * FROM ichassishistory WHERE ichassishistory_date = @sessiondate " +
                        " AND ichassishistory_description = @circuit AND Ichassishistory_distance = @distance";

                    SqlCommand cmd = new SqlCommand(_sql, conn);
                    cmd.Parameters.AddWithValue("@sessiondate", sessionDate);
                    cmd.Parameters.AddWithValue("@circuit", circuit);
                    cmd.Parameters.AddWithValue("@distance", distance);

                    new SqlDataAdapter(cmd).Fill(table);
                }
                catch (Exception) { }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            return table;         
        }

        /// <summary>
        /// report data for session history report
        /// </summary>
        /// <param name="listPartNumbers">list of part numbers</param>
        /// <param name="chassisId">chassis id</param>
        /// <param name="circuit">circuit</param>
        /// <param name="session">session</param>
        /// <param name="driver">driver</param>
        /// <param name="startDate">session from date</param>
        /// <param name="endDate">session to date</param>
        /// <returns>SessionHistory object</returns>
        public SessionHistory SessionHistoryReport(List<string> listPartNumbers, int chassisId, string circuit, string session, string driver, DateTime startDate, DateTime endDate)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < listPartNumbers.Count; i++)
            {
                // Part numbers are written as a comma-separated list of quoted literals, with
                // quotes doubled. For example, A1 and B'2 become 'A1','B''2'.
                sb.AppendFormat("{0}'{1}'", i == 0 ? "" : ",", listPartNumbers[i]?.Replace("'", "''"));
            }

            string partNumberString = sb.ToString();

            _sql = "SELECT C.* ,P.* ,L.*, COH.*  FROM icomponent C " +
                "LEFT JOIN ipart P ON (C.ipart_id = P.ipart_id) LEFT JOIN ilocation L ON (L.ilocation_id = C.ilocation_id) " +
                "LEFT JOIN icomponenthistory COH ON C.icomponent_id = COH.icomponent_id " +
                " WHERE  P.ipart_number IN (" + partNumberString + ")  AND COH.ichassishistory_id IN " +
                " (   SELECT DISTINCT(ichassishistory_id) FROM ichassishistory CHH WHERE CHH.ichassishistory_date BETWEEN " + AddDateParameter(startDate, false) + " AND " + AddDateParameter(endDate, false) + "  AND (CharIndex('Relife', CHH.ichassishistory_description) = 0) AND CHH.ilocation_id IS NOT NULL";

            // A chassisId of 0 means no chassis filter.
            if (chassisId != 0)
            {
                _sql = _sql + string.Format(" AND CHH.ilocation_id = {0}", chassisId);
            }

            // A null circuit, session or driver skips that filter. An empty string filters for an
            // empty value.
            if (circuit != null)
            {
                _sql = _sql + " AND CHH.ichassishistory_description = '" + circuit.Replace("'", "''") + "'";
            }

            if (session != null)
            {
                _sql = _sql + " AND CHH.ichassishistory_sessionname = '" + session.Replace("'", "''") + "'";
            }

            if (driver != null)
            {
                _sql = _sql + " AND CHH.ichassishistory_drivername = '" + driver.Replace("'", "''") + "'";
            }

            _sql = _sql + ")";

            DataTable table = PopulateTable();

            ComponentList components = new ComponentList();
            ComponentHistoryList componentHistories = new ComponentHistoryList();

            // Each row produces one component and one history entry. A component with several
            // matching histories therefore appears once for each of them (added through
            // List.Add, which keeps the repeats that ComponentList.Add drops), so the two lists
            // pair up by index.
            foreach (DataRow row in table.Rows)
            {
                Component component = Component.FromData(row);
                ComponentHistory history = ComponentHistory.FromData(row);

                ((List<Component>)components).Add(component);
                componentHistories.Add(history);
            }

            return new SessionHistory(components, componentHistories);
        }
    }
}
