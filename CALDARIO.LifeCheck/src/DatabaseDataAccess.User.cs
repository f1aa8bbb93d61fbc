/*
 * Manages rows of the user table: listing users by department state, adding and updating them with
 * parameterised commands, setting salted SHA-256 passwords, recording log-in state and checking
 * credentials. Queries are built into the shared _sql field and run by PopulateTable or
 * ExecuteNonQuery, so each method sets _sql right before that call. Removing a user only clears
 * its department, which moves it from EnumerateUsers to EnumerateUsersRetired. UserCheckPassword
 * may move an unsalted user to a salted password before comparing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using CALDARIO.Common;
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck
{
	public partial class DatabaseDataAccess
	{
		// careful: some of these will return users in non-attached departments! 
		public Users EnumerateUsers(int departmentId)
		{
			_sql = "SELECT * FROM [user] ";
			// A departmentId of 0 means every user that still has a department; any other value
			// limits the list to that one department.
			if (departmentId != 0) {
				_sql += string.Format(" WHERE [department_id] = {0};", departmentId);
			} else {
				_sql += " WHERE [department_id] IS NOT NULL;";
			}
			return Users.FromTable(PopulateTable());
		}

		public Users EnumerateUsersRetired()
		{
			// Retired users are those whose department was cleared by UserDelete.
			_sql = "SELECT * FROM [user] WHERE [department_id] IS NULL;";
			return Users.FromTable(PopulateTable());
		}

		/// <summary>
		/// The inner join also drops users with a NULL department, since they match no idepartment
		/// row; the result is sorted by login.
		/// </summary>
		public Users EnumerateLoginUsers()
		{
			// filter out users in detached departments
			_sql = "SELECT * FROM [user] JOIN idepartment ON idepartment.idepartment_id = [user].department_id AND idepartment.idepartment_isdetached = 0 ORDER BY user_login;";
			return Users.FromTable(PopulateTable());
		}

		public int UserAdd(User item)
		{
			int result = 0;

			SimpleAES aes = new SimpleAES();
			aes.EncryptToString("");

			try {
				using (SqlConnection connection = CreateOpenConnection()) {
					// The password column is filled from the department's idepartment_password,
					// not from the user, and user_salt is not set, so a new user holds that value
					// until UserSetPassword runs.
					_sql = "INSERT INTO [user] ([customer_id], [department_id], [team_id], [user_name], [user_email], [user_login], [user_password], [user_accesslevel], [user_rights], [user_ownercolor]) "
						+ " VALUES "
						+ " (@customer_id, @department_id, @team_id, @user_name, @user_email, @user_login, "
						+ "  (SELECT idepartment_password FROM idepartment WHERE idepartment_id = @department_id), "
						+ "  @user_accesslevel, @user_rights, @user_ownercolor);";

					using (SqlCommand command = new SqlCommand(_sql, connection)) {
						command.Parameters.AddWithValue("@customer_id", item.CustomerId);
						command.Parameters.AddWithValue("@department_id", item.DepartmentId);
						// Team id is the only column passed through SetNullableParameter.
						SetNullableParameter(command, "@team_id", item.TeamId);
						command.Parameters.AddWithValue("@user_name", item.Name);
						command.Parameters.AddWithValue("@user_email", item.Email);
						command.Parameters.AddWithValue("@user_login", item.Login);
						command.Parameters.AddWithValue("@user_accesslevel", (int)item.AccessLevel);
						command.Parameters.AddWithValue("@user_rights", item.UserRights);

						// The color is stored as HTML text: a named color gives its name, while
						// Color.FromArgb(255, 0, 0) gives #FF0000.
						string htmlColorString = ColorTranslator.ToHtml(item.OwnerColor);
						command.Parameters.AddWithValue("@user_ownercolor", htmlColorString);
						command.ExecuteNonQuery();
					}

					// Same connection as the insert, so @@IDENTITY returns this session's new
					// user_id.
					using (SqlCommand command = new SqlCommand("SELECT @@IDENTITY", connection)) {
						result = System.Convert.ToInt32(command.ExecuteScalar());
					}
				}
			} catch (SqlException ex) {
				HandleSqlError(ex);
			}
			return result;
		}

		public void UserSetPassword(User user, string password)
		{
			// The new salt is also written onto the passed User, keeping the object in step with
			// the row; UserCheckPassword hashes with this salt.
			user.Salt = Utility.GenerateSalt();
			string encrypted = Utility.EncryptSha256WithSalt(password, user.Salt);
			_sql = string.Format("UPDATE [user] SET [user_password] = '{0}', [user_salt] = '{1}', user_password_lastupdated = GETDATE() WHERE user_id = {2};", encrypted, user.Salt, user.Id);
			ExecuteNonQuery();
		}

		public void SetLoggedIn(User user)
		{
			// Logging in stores the token, adds one to the count (a NULL count counts as 0, so the
			// first login gives 1) and stamps the time; logging out clears the flag and token but
			// keeps the count and last login.
			if (user.LoggedIn) {
				_sql = string.Format("UPDATE [user] SET user_loggedin = 1, user_login_count = ISNULL(user_login_count, 0) + 1, user_login_token = '{0}', user_lastlogin = GETDATE() WHERE user_id = {1};", EscapeSqlText(user.LoginToken), user.Id);
			} else {
				_sql = string.Format("UPDATE [user] SET user_loggedin = 0, user_login_token = '' WHERE user_id = {0};", user.Id);
			}
			ExecuteNonQuery();
		}

		public void ResetAllPasswordExpirations()
		{
			// Restamps every row with the server time, so no password appears expired right after.
			_sql = "UPDATE [user] SET user_password_lastupdated = GETDATE();";
			ExecuteNonQuery();
		}

		public bool UserCheckPassword(User user, string password, bool isEncrypted = false)
		{
			// if password is already encrypted, use this as is. if passwords need to be encrypted, use the salt from this user entry.
			string usePassword;
			// With isEncrypted the caller passes the stored hash, which is compared unchanged.
			if (isEncrypted) {
				usePassword = password;
			} else {
				// users without a salt still hold the older stored password; move it over to a salted one first
				if (user.Salt == string.Empty) {
					string storedPassword = new SimpleAES().DecryptString(user.Pwd);
					user.SetPassword(storedPassword);
				}
				usePassword = Utility.EncryptSha256WithSalt(password, user.Salt);
			}

			// Both login and stored hash must match; any returned row means success.
			_sql = "SELECT user_id FROM [user] WHERE [user_login] = " + PrepareSqlString(user.Login, 255) + " AND user_password = '" + EscapeSqlText(usePassword) + "';";
			DataTable dtResult = PopulateTable();
			return (dtResult.Rows.Count != 0);
		}

		public User UserGetDetails(string login)
		{
			User result = null;
			// Only the first matching row is used; null when the login is not found.
			DataTable dtResult = TableItemGetDetailsByColumn("user", "user_login", login);
			if (dtResult.Rows.Count != 0) {
				result = User.FromData(dtResult.Rows[0]);
			}
			return result;
		}

		public User UserGetDetails(int id)
		{
			User result = null;
			DataTable dtResult = TableItemGetDetails("user", id);

			if (dtResult.Rows.Count != 0) {
				result = User.FromData(dtResult.Rows[0]);
			}
			return result;
		}

		public void UserUpdate(User user)
		{
			using (SqlConnection connection = CreateOpenConnection()) {
				try {
					// Customer, password and salt columns are not listed, so they keep their
					// stored values.
					_sql = "UPDATE [user] SET "
						+ "[department_id] = @department_id, [team_id] = @team_id, "
						+ "[user_name] = @user_name, [user_email] = @user_email, [user_login] = @user_login, "
						+ "[user_accesslevel] = @user_accesslevel, [user_rights] = @user_rights, [user_ownercolor] = @user_ownercolor "
						+ " WHERE user_id = @user_id; ";
					using (SqlCommand command = new SqlCommand(_sql, connection)) {
						command.Parameters.AddWithValue("@department_id", user.DepartmentId);
						SetNullableParameter(command, "@team_id", user.TeamId);
						command.Parameters.AddWithValue("@user_name", user.Name);
						command.Parameters.AddWithValue("@user_email", user.Email);
						command.Parameters.AddWithValue("@user_login", user.Login);
						command.Parameters.AddWithValue("@user_accesslevel", (int)user.AccessLevel);
						command.Parameters.AddWithValue("@user_rights", user.UserRights);

						string htmlColorString = ColorTranslator.ToHtml(user.OwnerColor);
						command.Parameters.AddWithValue("@user_ownercolor", htmlColorString);
						command.Parameters.AddWithValue("@user_id", user.Id);
						command.ExecuteNonQuery();
					}
				} catch (SqlException ex) {
					HandleSqlError(ex);
				} finally {
					connection.Dispose();
					connection.Close();
				}
			}
		}

		public void UserDelete( User user )
		{
			// instead of deleting the user, just detach it from its department
			_sql = string.Format("UPDATE [user] SET department_id = NULL WHERE user_id = {0};", user.Id );
			ExecuteNonQuery();
		}
	}
}
