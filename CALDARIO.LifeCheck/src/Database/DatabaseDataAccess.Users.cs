/*
 * Implements the people, user, permission and part-component operations of DatabaseDataAccess as
 * parameterised SQL statements run through helpers such as PopulateTable, ExecuteNonQuery,
 * ExecuteScalar and AddRecord. Person changes write to ipersonnel and, for adds and updates, are
 * logged through RecordDetachedAction. User rows are soft-deleted by clearing their department,
 * which decides whether a user is listed as active, retired or able to log in. User loaders attach
 * permission collections read from iuserpermission. Component queries share baseComponentQuery and
 * baseComponenWhere, and can add a readable ancestor path to each component.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using CALDARIO.Common;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Interfaces;

namespace CALDARIO.LifeCheck.Database
{
    public partial class DatabaseDataAccess : ILifeCheckDataProvider
    {
        /// <summary>
        /// Inserts a person and returns the new id from AddRecord, then logs the add against that
        /// id for the personnel table. Every text field is trimmed, so none of them may be null.
        /// The person is always stored as enabled, and a CustomerId that DbIntOrNull turns into a
        /// database null is allowed.
        /// </summary>
        public int PersonAdd(Person item)
        {
            string sql = @"INSERT INTO [dbo].[ipersonnel] 
						  (
							 customer_id, idepartment_id, ipersonnel_name, ipersonnel_initials, person_title, person_position, person_telephone, person_mobile, person_email, person_notes, person_notificationflags, person_disabled
						  )
						  VALUES 
						  (
							@customer_id, @department_id, @name, @initials, @title ,@position, @telephone, @mobile, @email, @notes, @notification_flags, 0
						  )";
            SqlParameter[] sqlParams = new[]
                {
                    new SqlParameter("@customer_id", SqlDbType.Int) { Value = DbIntOrNull(item.CustomerId), IsNullable = true },
                    new SqlParameter("@department_id", SqlDbType.Int) { Value = item.DepartmentId },
                    new SqlParameter("@name", SqlDbType.NVarChar, 255) { Value = item.Name.Trim() },
                    new SqlParameter("@initials", SqlDbType.NVarChar, 32) { Value = item.Initials.Trim() },
                    new SqlParameter("@title", SqlDbType.NVarChar, 32) { Value = item.Title.Trim() },
                    new SqlParameter("@position", SqlDbType.NVarChar, 128) { Value = item.Position.Trim() },
                    new SqlParameter("@telephone", SqlDbType.NVarChar, 50) { Value = item.Telephone.Trim() },
                    new SqlParameter("@mobile", SqlDbType.NVarChar, 50) { Value = item.Mobile.Trim() },
                    new SqlParameter("@email", SqlDbType.NVarChar, 128) { Value = item.Email.Trim() },
                    new SqlParameter("@notes", SqlDbType.VarChar, 2048) { Value = item.Notes.Trim() },
                    new SqlParameter("@notification_flags", SqlDbType.Int) { Value = item.MyNotificationFlags }
                };

            // The id is needed before the detached action can be logged, so the insert must come
            // first.
            int id = AddRecord(sql, sqlParams);
            RecordDetachedAction(DetachedUpdate.TABLE.personnel, id, DetachedUpdate.ACTION.add);
            return id;
        }
        /// <summary>
        /// Overwrites every editable column of the person row with the given id, including the
        /// disabled flag, and then logs a modify action. Text fields are trimmed and must be
        /// non-null. The customer id is not changed here.
        /// </summary>
        public void PersonUpdate(Person item)
        {
            string sql = @"UPDATE [dbo].[ipersonnel] SET 
							[idepartment_id] = @departmentId,
							[ipersonnel_name] = @name,
							[ipersonnel_initials] = @initials, 
							[person_title] = @title,
							[person_position] = @position, 
							[person_telephone] = @telephone, 
							[person_mobile] = @mobile, 
							[person_email] = @email, 
							[person_notes] = @notes, 
							[person_disabled] = @disabled, 
							[person_notificationflags] = @notificationFlags
						  WHERE 
							ipersonnel_id = @id;";

            SqlParameter[] sqlParams = new[]
                {
                    new SqlParameter("@departmentId", SqlDbType.Int) { Value = item.DepartmentId },
                    new SqlParameter("@name", SqlDbType.NVarChar, 255) { Value = item.Name.Trim() },
                    new SqlParameter("@initials", SqlDbType.NVarChar, 32) { Value = item.Initials.Trim() },
                    new SqlParameter("@title", SqlDbType.NVarChar, 32) { Value = item.Title.Trim() },
                    new SqlParameter("@position", SqlDbType.NVarChar, 128) { Value = item.Position.Trim() },
                    new SqlParameter("@telephone", SqlDbType.NVarChar, 50) { Value = item.Telephone.Trim() },
                    new SqlParameter("@mobile", SqlDbType.NVarChar, 50) { Value = item.Mobile.Trim() },
                    new SqlParameter("@email", SqlDbType.NVarChar, 128) { Value = item.Email.Trim() },
                    new SqlParameter("@notes", SqlDbType.VarChar, 2048) { Value = item.Notes.Trim() },
                    new SqlParameter("@disabled", SqlDbType.Bit) { Value = item.Disabled },
                    new SqlParameter("@notificationFlags", SqlDbType.Int) { Value = item.MyNotificationFlags },
                    new SqlParameter("@id", SqlDbType.Int) { Value = item.Id }
                };

            ExecuteNonQuery(sql, sqlParams);
            RecordDetachedAction(DetachedUpdate.TABLE.personnel, item.Id, DetachedUpdate.ACTION.modify);
        }
        /// <summary>
        /// Removes a person's group memberships in all cases, and then deletes the person only if
        /// no fault refers to them.
        /// </summary>
        public void PersonDelete(Person person)
        {
            string sql = @"DELETE FROM [grouppersonnel] WHERE [ipersonnel_id] = @personId";

            ExecuteNonQuery(sql, new List<SqlParameter> { new SqlParameter("@personId", person.Id) });

            // A person named as creator, owner or responsible on any fault is only marked
            // disabled, so those fault rows still point at an existing person; otherwise the row
            // is deleted.
            sql = @"IF EXISTS(SELECT 1 FROM [fault] WHERE [fault_creator_id] = @personId OR [fault_owner_id] = @personId OR [fault_responsible_id] = @personId) 
				      BEGIN
						UPDATE ipersonnel SET [person_disabled] = 1 WHERE [ipersonnel_id] = @personId
					  END
				   ELSE
				      BEGIN
						DELETE FROM [ipersonnel] WHERE [ipersonnel_id] = @personId
					  END;";

            ExecuteNonQuery(sql, new List<SqlParameter> { new SqlParameter("@personId", person.Id) });
        }
        /// <summary>
        /// Returns the first matching row as a Person, or null when no row has this id.
        /// </summary>
        public Person PersonGetDetails(int id)
        {
            string sql = "SELECT * FROM [ipersonnel] WHERE [ipersonnel_id] = @id;";
            DataTable dt = PopulateTable(sql, new List<SqlParameter> { new SqlParameter("@id", id) });

            if (dt.Rows.Count == 0) return null;

            return Person.FromData(dt.Rows[0]);
        }
        /// <summary>
        /// Looks the person up by exact name. If several people share the name, the first row the
        /// database returns is used; null means no match.
        /// </summary>
        public Person PersonGetDetails(string name)
        {
            string sql = "SELECT * FROM [ipersonnel] WHERE [ipersonnel_name] = @name;";
            DataTable dt = PopulateTable(sql, new List<SqlParameter> { new SqlParameter("@name", name) });

            if (dt.Rows.Count == 0) return null;

            return Person.FromData(dt.Rows[0]);
        }
        /// <summary>
        /// Returns only the groups that have a membership row for this person, ordered by sequence
        /// and then by name.
        /// </summary>
        public Groups PersonGetGroups(int personId)
        {
            string sql = @"SELECT * FROM [group] 
				 JOIN grouppersonnel ON grouppersonnel.group_id = [group].group_id AND grouppersonnel.ipersonnel_id = @personId 
				 ORDER BY group_sequence, group_name;";

            DataTable dt = PopulateTable(sql, new List<SqlParameter> { new SqlParameter("@personId", personId) });

            return Groups.FromTable(dt);
        }

        /// <summary>
        /// ExecuteScalar yields the membership id, so a null result or a zero id means the person
        /// is not in the group.
        /// </summary>
        public bool PersonIsInGroup(int personId, int groupId)
        {
            string sql = "SELECT grouppersonnel_id FROM grouppersonnel WHERE ipersonnel_id = @personId AND group_id = @groupId;";
            var did = ExecuteScalar(sql, new List<SqlParameter>
                {
                    new SqlParameter("@personId", personId),
                    new SqlParameter("@groupId", groupId)
                });

            return did != null && (int)did != 0;
        }

        /// <summary>
        /// True when person1 belongs to at least one group that person2 also belongs to. The
        /// subquery collects person2's group ids, and the outer query looks for a membership of
        /// person1 in any of them.
        /// </summary>
        public bool PersonIsInSameGroup(int person1Id, int person2Id)
        {
            string sql = @"SELECT grouppersonnel_id FROM grouppersonnel WHERE group_id IN 
				(SELECT group_id FROM grouppersonnel WHERE ipersonnel_id = @person2Id) 
				AND ipersonnel_id = @person1Id;";
            var did = ExecuteScalar(sql, new List<SqlParameter>
                {
                    new SqlParameter("@person1Id", person1Id),
                    new SqlParameter("@person2Id", person2Id)
                });

            return did != null && (int)did != 0;
        }


        /// <summary>
        /// A departmentId of 0 lists every user who still has a department. Any other value lists
        /// only that department's users. Users whose department is null, the state UserDelete
        /// leaves them in, are excluded either way.
        /// </summary>
        public Users EnumerateUsers(int departmentId)
        {
            string sql = "SELECT * FROM [user] ";
            if (departmentId != 0)
            {
                sql += String.Format(" WHERE [department_id] = {0};", departmentId);
            }
            else
            {
                sql += " WHERE [department_id] IS NOT NULL;";
            }

            return GetUserData(sql);
        }
        /// <summary>
        /// Lists the users that UserDelete has detached from their department.
        /// </summary>
        public Users EnumerateUsersRetired()
        {
            string sql = "SELECT * FROM [user] WHERE [department_id] IS NULL;";

            return GetUserData(sql);
        }
        /// <summary>
        /// The inner join on department leaves out users with a null department and users of
        /// detached departments, and the result is sorted by login.
        /// </summary>
        public Users EnumerateLoginUsers()
        {
            string sql = @"SELECT * FROM [user] 
				 JOIN idepartment ON idepartment.idepartment_id = [user].department_id 
					AND idepartment.idepartment_isdetached = 0 
				 ORDER BY user_login;";

            return GetUserData(sql);
        }

        /// <summary>
        /// Loads the users, then reads the whole permission table once and groups it by user id
        /// instead of querying once per user. A user with no permission rows gets an empty
        /// collection, so Permissions is always set on every returned user.
        /// </summary>
        private Users GetUserData(string sql)
        {
            var users = Users.FromTable(PopulateTable(sql));

            var allPermissions = GetAllUserPermissions();
            var permissionLookup = allPermissions
                .GroupBy(p => p.UserId)
                .ToDictionary(g => g.Key, g => g.ToList());

            foreach (var user in users)
            {
                if (permissionLookup.TryGetValue(user.Id, out var permissions))
                {
                    user.Permissions = new UserPermissions(permissions);
                }
                else
                {
                    user.Permissions = new UserPermissions(new List<UserPermission>());
                }
            }

            return users;
        }

        /// <summary>
        /// Inserts a user and returns the new id. The initial stored password is copied by subquery
        /// from the password column of the user's department, and the owner colour is stored as an
        /// HTML colour string.
        /// </summary>
        public int UserAdd(User item)
        {
            SimpleAES encryptor = new SimpleAES();
            encryptor.EncryptToString(string.Empty);
            string sql = @"INSERT INTO [user] ([customer_id], [department_id], [team_id], [user_name], [user_email], [user_login], [user_password], [user_accesslevel], [user_rights], [user_ownercolor]) "
                       + " VALUES (@customer_id, @department_id, @team_id, @user_name, @user_email, @user_login, " +
                       "  (SELECT idepartment_password FROM idepartment WHERE idepartment_id = @department_id), " +
                       "  @user_accesslevel, @user_rights, @user_ownercolor);";

            List<SqlParameter> parameters = new List<SqlParameter>
                {
                    new SqlParameter("@customer_id", item.CustomerId),
                    new SqlParameter("@department_id", item.DepartmentId),
                    new SqlParameter("@team_id", SqlDbType.Int) {  Value = DbIntOrNull(item.TeamId), IsNullable = true },
                    new SqlParameter("@user_name", item.Name),
                    new SqlParameter("@user_email", item.Email),
                    new SqlParameter("@user_login", item.Login),
                    new SqlParameter("@user_accesslevel", (int)item.AccessLevel),
                    new SqlParameter("@user_rights", item.UserRights),
                    new SqlParameter("@user_ownercolor", System.Drawing.ColorTranslator.ToHtml(item.OwnerColor))
                };

            return AddRecord(sql, parameters);
        }
        /// <summary>
        /// Creates a fresh salt on the user object, stores the salted SHA-256 of the plain password
        /// with that salt, and stamps the password update time. user.Salt is changed before the
        /// write, so it matches the stored salt once the update succeeds.
        /// </summary>
        public void UserSetPassword(User user, string password)
        {
            user.Salt = Common.Utility.GenerateSalt();
            string encrypted = Common.Utility.EncryptSha256WithSalt(password, user.Salt);
            string sql = "UPDATE [user] SET [user_password] = @password, [user_salt] = @salt, user_password_lastupdated = GETDATE() WHERE user_id = @id;";
            SqlParameter[] sqlParams = new[]
                {
                    new SqlParameter("@password", SqlDbType.VarChar, 512) { Value = encrypted },
                    new SqlParameter("@salt", SqlDbType.VarChar, 512) { Value = user.Salt },
                    new SqlParameter("@id", SqlDbType.Int) { Value = user.Id }
                };

            base.ExecuteNonQuery(sql, sqlParams);
        }
        public void SetLoggedIn(User user)
        {
            string sql = "";
            if (user.LoggedIn)
            {
                sql = "UPDATE [user] SET user_loggedin = 1, user_login_count = ISNULL(user_login_count, 0) + 1, user_login_token = @token, user_lastlogin = GETDATE() WHERE user_id = @id;";
            }
            else
            {
                sql = "UPDATE [user] SET user_loggedin = 0, user_login_token = '' WHERE user_id = @id;";
            }

            SqlParameter[] sqlParams = new[]
                {
                    new SqlParameter("@token", SqlDbType.VarChar, 512) { Value = user.LoginToken },
                    new SqlParameter("@id", SqlDbType.Int) { Value = user.Id }
                };

            base.ExecuteNonQuery(sql, sqlParams);
        }
        /// <summary>
        /// Sets the password-updated time of every user to the current server time.
        /// </summary>
        public void ResetAllPasswordExpirations()
        {
            string sql = "UPDATE [user] SET user_password_lastupdated = GETDATE();";
            base.ExecuteNonQuery(sql, DataAccessBase.NoParams);
        }


        /// <summary>
        /// Checks that some user row has this login together with the computed password value. With
        /// isEncrypted set, the given password is compared exactly as passed. Otherwise it is
        /// hashed with user.Salt first.
        /// </summary>
        public bool UserCheckPassword(User user, string password, bool isEncrypted = false)
        {
            string enteredPwd;

            if (isEncrypted)
            {
                enteredPwd = password;
            }
            else
            {
                // With an empty salt, the stored value is AES-decrypted and passed to
                // user.SetPassword before hashing, so the hash below uses whatever salt the user
                // holds after that call.
                if (user.Salt == string.Empty)
                {
                    // Old user with old password encryption
                    var encryptor = new SimpleAES();
                    var pwd = encryptor.DecryptString(user.Pwd);
                    user.SetPassword(pwd);
                }
                enteredPwd = Common.Utility.EncryptSha256WithSalt(password, user.Salt);
            }

            string sql = "SELECT user_id FROM [user] WHERE [user_login] = @login AND user_password = @password;";
            List<SqlParameter> sqlParams = new List<SqlParameter>
                {
                    new SqlParameter("@login", user.Login),
                    new SqlParameter("@password", enteredPwd)
                };

            DataTable dt = PopulateTable(sql, sqlParams);
            return (dt.Rows.Count != 0);
        }
        /// <summary>
        /// Returns null when no row has this login; otherwise the user with permissions of every
        /// type loaded.
        /// </summary>
        public User UserGetDetails(string login)
        {
            User myUser = null;
            DataTable dt = TableItemGetDetailsByColumn("user", "user_login", login);
            if (dt.Rows.Count != 0)
            {
                myUser = User.FromData(dt.Rows[0]);
                myUser.Permissions = UserPermissionGetAll(myUser.Id, UserPermission.UserPermissionType.Any);
            }

            return myUser;
        }
        /// <summary>
        /// Same as the login lookup, but by user id.
        /// </summary>
        public User UserGetDetails(int id)
        {
            User myUser = null;
            DataTable dt = TableItemGetDetails("user", id);
            if (dt.Rows.Count != 0)
            {
                myUser = User.FromData(dt.Rows[0]);
                myUser.Permissions = UserPermissionGetAll(myUser.Id, UserPermission.UserPermissionType.Any);
            }

            return myUser;
        }
        /// <summary>
        /// Updates the user's core columns on a connection created here, inside the current
        /// _transaction. Password, salt and customer id are not touched. A SqlException goes to
        /// HandleSqlError instead of propagating from here, and the connection is closed in finally
        /// whether or not the update succeeded.
        /// </summary>
        public void UserUpdate(User user)
        {
            SqlConnection conn = this.CreateOpenConnection();
            try
            {
                using (SqlCommand updateCmd = new SqlCommand(
                            "UPDATE [user] SET [department_id] = @department_id, [team_id] = @team_id, [user_name] = @user_name, [user_email] = @user_email, [user_login] = @user_login, [user_accesslevel] = @user_accesslevel, [user_rights] = @user_rights, [user_ownercolor] = @user_ownercolor " +
                            " WHERE user_id = @user_id; " +
                            "", conn, _transaction))
                {
                    updateCmd.Parameters.AddWithValue("@department_id", user.DepartmentId);
                    // TeamId is set through SetNullableParameter so that a user without a team can
                    // be stored.
                    SetNullableParameter(updateCmd, "@team_id", user.TeamId);
                    updateCmd.Parameters.AddWithValue("@user_name", user.Name);
                    updateCmd.Parameters.AddWithValue("@user_email", user.Email);
                    updateCmd.Parameters.AddWithValue("@user_login", user.Login);
                    updateCmd.Parameters.AddWithValue("@user_accesslevel", (int)user.AccessLevel);
                    updateCmd.Parameters.AddWithValue("@user_rights", user.UserRights);
                    string color = System.Drawing.ColorTranslator.ToHtml(user.OwnerColor);
                    updateCmd.Parameters.AddWithValue("@user_ownercolor", color);
                    updateCmd.Parameters.AddWithValue("@user_id", user.Id);

                    updateCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException myError)
            {
                base.HandleSqlError(myError);
            }
            finally
            {
                base.CloseConnection(conn);
            }
        }
        /// <summary>
        /// Soft delete: clearing department_id keeps the row but moves the user to
        /// EnumerateUsersRetired and out of the active and login lists.
        /// </summary>
        public void UserDelete(User user)
        {
            string sql = "UPDATE [user] SET department_id = NULL WHERE user_id = @id;";
            SqlParameter[] sqlParams = new[]
                {
                    new SqlParameter("@id", SqlDbType.Int) { Value = user.Id }
                };

            ExecuteNonQuery(sql, sqlParams);
        }
        /// <summary>
        /// Inserts the permission and returns its identity. SCOPE_IDENTITY returns a numeric value
        /// that Convert.ToInt32 turns into int.
        /// </summary>
        public int UserPermissionAdd(UserPermission permission)
        {
            string sql = @"INSERT INTO dbo.iuserpermission (user_id, iuserpermission_type, iuserpermission_control_id, iuserpermission_enable) VALUES (@user_id, @iuserpermission_type, @iuserpermission_control_id, @iuserpermission_enable); SELECT SCOPE_IDENTITY();";
            SqlParameter[] sqlParams = new[]
                {
                    new SqlParameter("@user_id", SqlDbType.Int) { Value = permission.UserId },
                    new SqlParameter("@iuserpermission_type", SqlDbType.Int) { Value = (int)permission.PermissionType },
                    new SqlParameter("@iuserpermission_control_id", SqlDbType.Int) { Value = permission.ControlId },
                    new SqlParameter("@iuserpermission_enable", SqlDbType.Bit) { Value = permission.Enabled }
                };

            return System.Convert.ToInt32(ExecuteScalar(sql, sqlParams));
        }
        public void UserPermissionDelete(UserPermission userPermission)
        {
            string sql = "DELETE FROM iuserpermission WHERE iuserpermission_id = @id;";
            SqlParameter[] sqlParams = new[]
                {
                    new SqlParameter("@id", SqlDbType.Int) { Value = userPermission.Id }
                };

            ExecuteNonQuery(sql, sqlParams);
        }
        public UserPermissions UserPermissionGetAll(int userid, UserPermission.UserPermissionType permissionType)
        {
            string sql = "SELECT * FROM [iuserpermission] WHERE user_id = @userid ";

            if (permissionType != UserPermission.UserPermissionType.Any)
            {
                sql += "AND iuserpermission_type = @permissiontype;";
            }

            SqlParameter[] sqlParams = new SqlParameter[]
                {
                    new SqlParameter("@userid", SqlDbType.Int) { Value = userid },
                    new SqlParameter("@permissiontype", SqlDbType.Int) { Value = (int)permissionType }
                };

            return UserPermissions.FromTable(PopulateTable(sql, sqlParams, true, 30));
        }


        /// <summary>
        /// Error 208 means the permission table does not exist. In that case an empty collection is
        /// returned, so user loading still works. Any other SQL error propagates.
        /// </summary>
        public UserPermissions GetAllUserPermissions()
        {
            try
            {
                string sql = "SELECT * FROM [iuserpermission];";
                return UserPermissions.FromTable(PopulateTable(sql, DataAccessBase.NoParams, true, 30));
            }
            catch (SqlException e) when (e.Number == 208)// Invalid object name
            {
                return new UserPermissions();
            }
        }


        /// <summary>
        /// Appends a team filter and a part filter only for non-null arguments, then orders the
        /// rows by parent component id and life code.
        /// </summary>
        public DataTable WebGetPartComponents(Part forPart, Team forTeam)
        {
            string sql = baseComponentQuery + baseComponenWhere;

            if (forTeam != null) sql += String.Format(" AND C.team_id = {0} ", forTeam.Id);
            if (forPart != null) sql += String.Format(" AND C.ipart_id = {0} ", forPart.ID);
            sql += " ORDER BY C.icomponent_parent_id, C.icomponent_lifecode;";
            DataTable components = PopulateTable(sql);

            return components;
        }

        /// <summary>
        /// Exactly one of partId and partClassId must be non-zero. For example, (5, 0) filters by
        /// part 5, while (0, 0) and (5, 3) both throw.
        /// </summary>
        public ComponentList GetPartComponents(int partId, int partClassId, bool includeParentPath, List<int> holdingAreaLocationIds)
        {
            if (partId == 0 && partClassId == 0 || (partId != 0 && partClassId != 0)) throw new ArgumentException("Either partId or partClassId must be specified but not both");

            string sql = baseComponentQuery;
            string where = baseComponenWhere;

            if (partId != 0)
            {
                where += "AND C.ipart_id = @partid ";
            }
            else if (partClassId != 0)
            {
                where += "AND PC.ipartclass_id = @partclassid ";
            }
            // With no holding locations given, holding-area components are always excluded. With
            // ids 4 and 9, components at locations 4 or 9 are kept, together with those that pass
            // the exclusion.
            if (holdingAreaLocationIds == null || holdingAreaLocationIds.Count == 0)
            {
                where += " AND " + baseComponentExcludeHolding;
            }
            else
            {
                string holdingLocsStr = string.Join(",", holdingAreaLocationIds);
                where += " AND (L.ilocation_id IN (" + holdingLocsStr + ") OR " + baseComponentExcludeHolding + ")";
            }

            // The finished where text is kept separate from sql because the parent-path query
            // below reuses it.
            sql += where + " ORDER BY P.ipart_number, C.icomponent_lifecode ";

            SqlParameter[] sqlParams = new SqlParameter[]
            {
                new SqlParameter("@partid", SqlDbType.Int) { Value = partId },
                new SqlParameter("@partclassid", SqlDbType.Int) { Value = partClassId }
            };

            ComponentList componentList = ComponentList.FromTable(PopulateTable(sql, sqlParams));

            if (includeParentPath)
            {
                // The anchor repeats the component joins under the same aliases so that the same
                // where text applies, and starts each matched component with an empty path. Each
                // recursive step moves to the parent and puts the parent's part number and life
                // code in front. Take C whose parent B (part P2, code L2) has parent A (P1, L1):
                // the B row gets "P2 [L2] > ", and the A row, which has no parent, gets "P1 [L1] >
                // P2 [L2] > ". Only rootless rows are returned, keyed by the starting component
                // TOPC.
                sql = @"WITH RecursiveCTE AS
						(
							SELECT
								C.icomponent_id AS TOPC,
								C.icomponent_id,
								C.ipart_id,
								C.icomponent_parent_id,
								CAST('' AS VARCHAR(1024)) AS PartPath
							FROM icomponent C
							LEFT JOIN ipart P ON C.ipart_id = P.ipart_id
							LEFT JOIN ipartclass PC ON P.ipartclass_id = PC.ipartclass_id
							LEFT JOIN ilocation L ON C.ilocation_id = L.ilocation_id
							LEFT JOIN idepartment D ON L.idepartment_id = D.idepartment_id

							" + where + @"

							UNION ALL

							SELECT
								CP.TOPC,
								C2.icomponent_id,
								C2.ipart_id,
								C2.icomponent_parent_id,
								CAST(P.ipart_number + ' [' + C2.icomponent_lifecode + '] > ' + CP.PartPath AS VARCHAR(1024)) AS PartPath
							FROM icomponent C2
							JOIN RecursiveCTE CP ON C2.icomponent_id = CP.icomponent_parent_id
							INNER JOIN ipart P ON C2.ipart_id = P.ipart_id
						)
						SELECT
							TOPC,
							PartPath
						FROM RecursiveCTE
						WHERE icomponent_parent_id IS NULL
						ORDER BY TOPC;";

                // A new parameter array is built for the second query instead of reusing the first
                // one.
                sqlParams = new SqlParameter[]
                {
                    new SqlParameter("@partid", SqlDbType.Int) { Value = partId },
                    new SqlParameter("@partclassid", SqlDbType.Int) { Value = partClassId }
                };

                DataTable dt = PopulateTable(sql, sqlParams);

                foreach (DataRow myRow in dt.Rows)
                {
                    // TOPC is the id of the component the path belongs to. Rows whose component is
                    // not in the list are ignored.
                    int componentId = Utility.GetDataColumnValueAsInt(myRow, "TOPC", 0);
                    string parentPath = Utility.GetDataColumnValueAsString(myRow, "PartPath");
                    Component thisComponent = componentList.Find(componentId, false);
                    if (thisComponent != null)
                    {
                        // Removes the trailing separator, so "P1 [L1] > P2 [L2] > " becomes "P1
                        // [L1] > P2 [L2]". A component without a parent keeps the empty path.
                        if (parentPath.EndsWith(" > "))
                        {
                            thisComponent.ParentPath = parentPath.Substring(0, parentPath.Length - 3);
                        }
                        else
                        {
                            thisComponent.ParentPath = parentPath;
                        }
                    }
                }
            }

            return componentList;
        }
    }
}
